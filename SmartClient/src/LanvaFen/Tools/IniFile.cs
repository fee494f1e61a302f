/*
 * Reads and writes single key values in the INI file at the given path through the Windows
 * profile-string functions, trimming whitespace both ways.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace LanvaFen.Tools
{
	public class IniFile
	{
		private static readonly ReaderWriterLockSlim iniLock = new ReaderWriterLockSlim();
		private static readonly int BUFFER_SIZE = 65535;

		[DllImport("kernel32")]
		static extern long WritePrivateProfileString(string section, string key, string val, string filePath);
		[DllImport("kernel32")]
		static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);

		/// <summary>
		/// Path du fichier ini
		/// </summary>
		public string Path { get; }

		public IniFile(string path) => Path = path;

		public void IniWriteValue(string section, string key, string val)
		{
			var tmpVal = val;
			// A value already wrapped in matching quotes gets one more pair, so that a reader
			// stripping one pair still gets the quotes back.
			if      (tmpVal.StartsWith("'") && tmpVal.EndsWith("'"))
			{
				tmpVal = "'" + val + "'";
			}
			else if (tmpVal.StartsWith("\"") && tmpVal.EndsWith("\""))
			{
				tmpVal = "\"" + val + "\"";
			}

			WritePrivateProfileString(section, key, tmpVal.Trim(), Path );
		}

		public string IniReadValue(string section, string key)
		{
			var retVal = new StringBuilder(BUFFER_SIZE);
			
			// A missing key or section reads back as an empty string, and results are capped by
			// the buffer size.
			GetPrivateProfileString(section, key, string.Empty, retVal, BUFFER_SIZE, Path );

			return retVal.ToString().Trim();
		}
	}
}
