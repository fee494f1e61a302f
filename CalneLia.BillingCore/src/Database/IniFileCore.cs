/*
 * Reads and writes values in an INI file through the Windows profile-string functions of kernel32.
 * Both directions touch the file only when it already exists: a missing file makes reads return
 * the given default and writes do nothing. Errors are recorded in ExceptionCopy and
 * ExceptionCopyMessage instead of being thrown, and later successful calls do not clear them.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.IO;

namespace CalneLia.BillingCore.Database
{
    public class IniFileCore
    {
        public string Path { get; }

        /// <summary>
        /// ExceptionCopyMessage is set when a read finds no file; ExceptionCopy holds the exception
        /// caught by a read or write. Each keeps its latest value for the life of the instance.
        /// </summary>
        public string ExceptionCopyMessage { get; set; }
        public Exception ExceptionCopy { get; set; }

        /// <summary>
        /// Size in characters of the read buffer; longer values come back truncated by
        /// GetPrivateProfileString.
        /// </summary>
        private static readonly int BUFFER_SIZE = 65535;

        public IniFileCore(string path)
        {
            Path = path;
            ExceptionCopyMessage = null;
            ExceptionCopy = null;
        }

        [DllImport("kernel32", EntryPoint = "WritePrivateProfileString")]
        static extern long WritePrivateProfileString(string section, string key, string val, string filePath);

        [DllImport("kernel32", EntryPoint = "GetPrivateProfileString")]
        static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);

        public void IniWriteValue(string section, string key, string val)
        {
            try
            {
                // The file is never created here; writes to a missing file are skipped, and a null
                // val throws on Trim, landing in ExceptionCopy.
                if (File.Exists(Path))
                {
                    WritePrivateProfileString(section, key, val.Trim(), Path);
                }
            }
            catch (Exception ex)
            {
                ExceptionCopy = ex;
            }
        }

        public string IniReadValue(string section, string key)
        {
            return IniReadValue(section, key, string.Empty);
        }

        public string ReadValue(string section, string key)
        {
            return IniReadValue(section, key);
        }

        public string ReadValue(string section, string key, string defaultValue)
        {
            return IniReadValue(section, key, defaultValue);
        }

        public void WriteValue(string section, string key, string val)
        {
            IniWriteValue(section, key, val);
        }

        /// <summary>
        /// Example: reading a key absent from an existing file returns defaultValue, because the
        /// API copies the default into the buffer.
        /// </summary>
        public string IniReadValue(string section, string key, string defaultValue)
        {
            StringBuilder temp = new StringBuilder(BUFFER_SIZE);
            try
            {
                if (File.Exists(Path))
                {
                    GetPrivateProfileString(section, key, defaultValue, temp, BUFFER_SIZE, Path);
                }
                else
                {
                    // A missing file returns defaultValue.
                    temp.Append(defaultValue);
                    ExceptionCopyMessage = "File '" + Path + "' does not exists";
                }
            }
            catch (Exception ex)
            {
                ExceptionCopy = ex;
            }

            // Trimmed at both ends, so surrounding spaces in stored values and defaults are
            // dropped.
            return temp.ToString().Trim();
        }
    }
}
