/*
 * Holds the server's reply to a client: a response text, an error flag, and for each report a
 * return file name paired with that report's bytes. The constructor sets every file name to an
 * empty string and every byte array to seven bytes of 0x20, so only Responce starts null.
 */
using System;

namespace EuroCodeTalvorixES
{
    [System.Serializable]
    public class TServertoClinetClass
    {
        public TServertoClinetClass()
        {
            BeamAstRetFileName = "";
            BeamForcesRetFileName = "";
            ColumnAstRetFileName = "";
            ColumnForcesRetFileName = "";
            Track2RetFileName = "";

            // Each array is a separate new instance, so writing into one leaves the others
            // unchanged.
            BeamAst = new byte[] { 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20 };
            BeamForce = new byte[] { 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20 };
            ColumnAst = new byte[] { 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20 };
            ColumnForce = new byte[] { 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20 };
            Track2Missing = new byte[] { 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20 };
        }

        public string Responce;
        public string BeamAstRetFileName;
        public string BeamForcesRetFileName;
        public string ColumnAstRetFileName;
        public string ColumnForcesRetFileName;
        public string Track2RetFileName;

        /// <summary>
        /// Left false by the constructor until set.
        /// </summary>
        public bool IsError;//To indicate that something went wrong

        //The next bytes are to send the report files to the client
        public byte[] BeamAst;
        public byte[] BeamForce;
        public byte[] ColumnAst;
        public byte[] ColumnForce;
        public byte[] Track2Missing;
    }
}
