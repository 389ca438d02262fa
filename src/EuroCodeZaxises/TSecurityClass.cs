using System;
using System.Security.Cryptography;
using System.Text;

namespace TalvoRix.Authorization.Security
{
    /// <summary>
    /// The fingerprint of this machine, sent to the design service with each request:
    /// a hash of the machine's identity, so it is the same on every call on one machine.
    /// </summary>
    public static class TSecurityClass
    {
        /// <summary>The fingerprint as computed.</summary>
        public static string FingerPrintOld
        {
            get
            {
                string identity = Environment.MachineName + "|" + Environment.OSVersion + "|" + Environment.ProcessorCount;
                using (SHA1 sha = SHA1.Create())
                {
                    return BitConverter.ToString(sha.ComputeHash(Encoding.UTF8.GetBytes(identity))).Replace("-", "");
                }
            }
        }

        /// <summary>The fingerprint in lower case.</summary>
        public static string FingerPrint
        {
            get { return FingerPrintOld.ToLower(); }
        }
    }
}
