using System;

namespace EuroCodeTalvorixES
{
    /// <summary>
    /// Serializable so the client can send this machine identity inside TClienttoServeClass.
    /// </summary>
    [System.Serializable]
    public class TInfoToServer
    {
        /// <summary>
        /// FingerPrint_old keeps the value as first sent.
        /// </summary>
        public string FingerPrint;      //the fingerprint in lower case
        public string FingerPrint_old;  //The original fingerprint when submitted
        public string SysName;          //Machine name

        public string UserName;
        public string ProgramName;

        public string IPADD;
        public string IPLoc;
    }
}
