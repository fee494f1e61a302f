using System;
using System.IO;
using System.Security.Cryptography;
namespace CalneLia.BillingCore.FileCopier
{
    /// <summary>
    /// In extension class
    /// </summary>
    public static class FileInfoExtension
    {
        /// <summary>
        /// Used to calculate checksum MD5 on a file
        /// </summary>
        /// <param name="fi"></param>
        /// <returns></returns>
        public static string Md5CheckSum(this FileInfo fi)
        {
            // A missing file yields an empty string rather than an exception, so callers cannot
            // tell a missing file from a failed comparison by the result alone.
            if (fi.Exists)
            {
                using (var md5 = MD5.Create())
                {
                    using (var stream = File.OpenRead(fi.FullName))
                    {
                        // The hash is returned as uppercase hex with the dashes removed, 32
                        // characters for the 16-byte digest.
                        return BitConverter.ToString(md5.ComputeHash(stream)).Replace("-", String.Empty);
                    }
                }
            }
            else
            {
                return string.Empty;
            }
        }
    }
}
