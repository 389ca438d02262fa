using System;

namespace EuroCodeTalvorixES
{
    public enum TRequestedOutput
    {
        BeamAreasReport, BeamForcesReport, ColumnAreasReport, ColumnForcesReport
    }

    [System.Serializable]
    public class TClienttoServeClass
    {
        public TClienttoServeClass()
        {
            // ClientInfo is created here so it is never null on a new request.
            ClientInfo = new TInfoToServer();
        }

        public string FingerPrint;//The Fingerprint of the client.
        public string InputFileName;//The name of the input file ending with .zes
        public string ProductName;//The product name like ETABS

        public TInfoToServer ClientInfo;//Some info that the client will send to the server

        public TRequestedOutput RequiredOutputs;

        /// <summary>
        /// Raw characters of the whole input file travel with the request.
        /// </summary>
        public char[] InputData;//The complete data of the input file (All contents of the zes File)
    }
}
