using System;
using System.Text;

namespace SpineCommon
{
    /// <summary>
    /// Helpers shared by the parts of the program. Connection strings are kept and passed on in
    /// encoded form (Base64 of the UTF-8 text) and decoded only where a connection is built.
    /// </summary>
    public class GlobalFunctions
    {
        public static string ServerEncodeData(string pData)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(pData ?? string.Empty));
        }

        public static string ServerDecodeData(string pData)
        {
            return Encoding.UTF8.GetString(Convert.FromBase64String(pData ?? string.Empty));
        }

        /// <summary>
        /// True when the connection string is in the encoded form, so that it can be decoded.
        /// </summary>
        public static bool IsConnectionEncrypted(string pConnStr)
        {
            try
            {
                ServerDecodeData(pConnStr);
                return Convert.ToString(pConnStr).Trim() != string.Empty;
            }
            catch (FormatException)
            {
                return false;
            }
        }
    }
}
