using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using CalneLia.BillingCore.Database;
using System;
using System.IO;
using System.Text;

namespace BillingDAO.Compta
{
	/// <summary>
	/// Decides how the ARF text file should be read on import. When the source is Mac Roman, it
	/// first rewrites the file as a UTF-8 temporary file. TreatEncodingFileImportARF is the entry
	/// point, and the other members serve only its MAC-ROMAN branch.
	/// </summary>
	public class WorkEncodingARF
	{
		/// <summary>
		/// Holds the user's settings under strFiltrePrcp01.strGiTempsMdbXml: the encoding name, the
		/// BOM choice and the source path. TreatEncodingFileImportARF reads them, and
		/// ConvertFileMacRomanToUtf8 reads the source path again.
		/// </summary>
		private ArgumentsDAO ArgumentsDAO { get; set; }
		/// <summary>
		/// Holds the helper libraries used for string handling, temporary paths, folder and file
		/// operations, and error reporting.
		/// </summary>
		private ClassesDAO ClassesDAO { get; set; }

		/// <summary>
		/// Both dependencies are stored as given with no null check, so a null argument fails only
		/// later, when a method dereferences it.
		/// </summary>
		public WorkEncodingARF(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
		{
			ArgumentsDAO = myArgumentsDAO;
			ClassesDAO = myClassesDAO;
		}

		/// <summary>
		/// Fills the caller's struct with an encoding name and the path of the file to read, and
		/// returns true on success. On an unknown encoding name or any exception it returns false,
		/// and the struct may be left untouched or partly filled.
		/// </summary>
		public bool TreatEncodingFileImportARF(ref StruSynchroOlg strSynchroOlgArg)
		{
			bool bRet = true;

			try
			{
				// Only the exact value "- BOM", after szNullVide, turns BOM stripping on. The flag
				// is used only by the MAC-ROMAN branch.
				bool withBOM = false;
				if (ClassesDAO.CopyLibrary.szNullVide(
				ArgumentsDAO.strFiltrePrcp01.strGiTempsMdbXml.szBOMEncodingARFFrm) == "- BOM")
					withBOM = true;

				// Matching is exact and case-sensitive, so a lower-case "utf-8" falls to default
				// and the method returns false.
				switch (ArgumentsDAO.strFiltrePrcp01.strGiTempsMdbXml.szTypeEncodingARFFrm)
				{
					// For UCS-2, UTF-16 and UTF-8 the source path is passed through unchanged, and
					// only the lower-case encoding name is set.
					case "UCS-2":
						strSynchroOlgArg.szTypeEncodingARF = "ucs-2";
						strSynchroOlgArg.szPathFileNameTxtARF =
							ArgumentsDAO.strFiltrePrcp01.strGiTempsMdbXml.szPathFileNameTxtARFFrm;
						break;
					case "UTF-16":
						strSynchroOlgArg.szTypeEncodingARF = "utf-16";
						strSynchroOlgArg.szPathFileNameTxtARF =
							ArgumentsDAO.strFiltrePrcp01.strGiTempsMdbXml.szPathFileNameTxtARFFrm;
						break;
					case "UTF-8":
						strSynchroOlgArg.szTypeEncodingARF = "utf-8";
						strSynchroOlgArg.szPathFileNameTxtARF =
							ArgumentsDAO.strFiltrePrcp01.strGiTempsMdbXml.szPathFileNameTxtARFFrm;
						break;
					// Mac Roman is reported as utf-8 because the file is converted before import,
					// and the caller is pointed at the converted copy rather than the source.
					case "MAC-ROMAN":
						strSynchroOlgArg.szTypeEncodingARF = "utf-8";

						string szFileName = "MAC-ROMAN_UTF-8";
						// The temporary path is the temporary-files folder from CoalaIni, with a
						// trailing separator added by szRajouteAntiBarre, plus a name that
						// szRenvFileTempoTxt builds from the fixed stem. Repeated imports
						// therefore reuse and overwrite the same file.
						string txtMDB532Temp = ClassesDAO.CopyLibrary.szRajouteAntiBarre(
							ClassesDAO.CoalaIni.szPathLocalBasesTemporaryFiles())
							+ ClassesDAO.CopyLibraries.szRenvFileTempoTxt(szFileName);
						// The encoding is already set to utf-8 at this point, but the path is set
						// only after the conversion returns. If the conversion throws, the path
						// field keeps its previous value.
						ConvertFileMacRomanToUtf8(txtMDB532Temp, withBOM);
						strSynchroOlgArg.szPathFileNameTxtARF = txtMDB532Temp;
						break;
					// Any other value, including null or empty, leaves both struct fields
					// unchanged.
					default:
						bRet = false;
						break;
				}
			}
			catch (Exception ex)
			{
				bRet = false;
				// The exception goes to AfficherDialogBoxErrorWithException with this method's
				// name and the LocalBaseErreursLog target. The method then returns false instead
				// of rethrowing.
				ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, nameof(TreatEncodingFileImportARF), "", CalneLia.BillingCore.Database.EnumWithArgLineCmde.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
			}

			return bRet;
		}

		// Decodes a UTF-8 byte sequence given as Latin-1 characters; other values are returned unchanged
		private string RenvUnicodeHexFromUTF8Hexa(string val)
		{
			// Because the result starts as the input, null, one-character, four-or-more-character
			// strings and any pattern that fails the checks below are returned as they came in.
			string strRen = val;

			if (val == null)
				return strRen;

			// Each input character stands for one byte, since all are below U+0100, so a
			// two-character string is a two-byte UTF-8 sequence.
			if (val.Length == 2)
			{
				char lead = val[0];
				char trail = val[1];

				// Only leads from C2 through CF are decoded here, and the trail must be a
				// continuation character.
				if (lead >= '\u00C2' && lead <= '\u00CF' && IsContinuationChar(trail))
				{
					int code = ((lead & 0x1F) << 6) | (trail & 0x3F);
					strRen = Convert.ToString((char)code);
				}
			}
			else if (val.Length == 3)
			{
				char lead = val[0];
				char middle = val[1];
				char trail = val[2];

				// A three-character input needs a lead from E0 to EF and two continuation
				// characters. Four-byte sequences are never decoded.
				if (lead >= '\u00E0' && lead <= '\u00EF' && IsContinuationChar(middle) && IsContinuationChar(trail))
				{
					int code = ((lead & 0x0F) << 12) | ((middle & 0x3F) << 6) | (trail & 0x3F);
					strRen = Convert.ToString((char)code);
				}
			}

			return strRen;
		}

		/// <summary>
		/// Checks whether a character is in 0x80–0xBF, the range UTF-8 uses for every byte after
		/// the lead.
		/// </summary>
		private static bool IsContinuationChar(char c)
		{
			return c >= '\u0080' && c <= '\u00BF';
		}

		/// <summary>
		/// Returns the text for one source byte. Each byte from 0x80 to 0xFF has a case holding its
		/// UTF-8 byte sequence spelled as Latin-1 characters, which RenvUnicodeHexFromUTF8Hexa
		/// decodes into one character. Bytes below 0x80 have no case and are handled after the
		/// switch.
		/// </summary>
		private string ConvertMacRomanCharacterToUtf8(byte c)
		{
			string strUtf8 = null;

			switch (c)
			{
				case 0x80:
					strUtf8 = RenvUnicodeHexFromUTF8Hexa("Ã\u0084");
					break;
				case 0x81:
					strUtf8 = RenvUnicodeHexFromUTF8Hexa("Ã\u0085");
					break;
				case 0x82:
					strUtf8 = RenvUnicodeHexFromUTF8Hexa("Ã\u0087");
					break;
				case 0x83:
					strUtf8 = RenvUnicodeHexFromUTF8Hexa("Ã\u0089");
					break;
				case 0x84:
					strUtf8 = RenvUnicodeHexFromUTF8Hexa("Ã\u0091");
					break;
				case 0x85:
					strUtf8 = RenvUnicodeHexFromUTF8Hexa("Ã\u0096");
					break;
				case 0x86:
					strUtf8 = RenvUnicodeHexFromUTF8Hexa("Ã\u009C");
					break;
				case 0x87:
					strUtf8 = RenvUnicodeHexFromUTF8Hexa("Ã¡");
					break;
				case 0x88:
					strUtf8 = RenvUnicodeHexFromUTF8Hexa("Ã\u00A0");
					break;
				case 0x89:
					strUtf8 = RenvUnicodeHexFromUTF8Hexa("Ã¢");
					break;
				case 0x8A:
					strUtf8 = RenvUnicodeHexFromUTF8Hexa("Ã¤");
					break;
				case 0x8B:
					strUtf8 = RenvUnicodeHexFromUTF8Hexa("Ã£");
					break;
				case 0x8C:
					strUtf8 = RenvUnicodeHexFromUTF8Hexa("Ã¥");
					break;
				case 0x8D:
					strUtf8 = RenvUnicodeHexFromUTF8Hexa("Ã§");
					break;
				case 0x8E:
					strUtf8 = RenvUnicodeHexFromUTF8Hexa("Ã©");
					break;
				case 0x8F:
					strUtf8 = RenvUnicodeHexFromUTF8Hexa("Ã¨");
					break;
				case 0x90:
					strUtf8 = RenvUnicodeHexFromUTF8Hexa("Ãª");
					break;
				case 0x91:
					strUtf8 = RenvUnicodeHexFromUTF8Hexa("Ã«");
					break;
				case 0x92:
					strUtf8 = RenvUnicodeHexFromUTF8Hexa("Ã\u00AD");
					break;
				case 0x93:
					strUtf8 = RenvUnicodeHexFromUTF8Hexa("Ã¬");
					break;
				case 0x94:
					strUtf8 = RenvUnicodeHexFromUTF8Hexa("Ã®");
					break;
				case 0x95:
					strUtf8 = RenvUnicodeHexFromUTF8Hexa("Ã¯");
					break;
				case 0x96:
					strUtf8 = RenvUnicodeHexFromUTF8Hexa("Ã±");
					break;
				case 0x97:
					strUtf8 = RenvUnicodeHexFromUTF8Hexa("Ã³");
					break;
				case 0x98:
					strUtf8 = RenvUnicodeHexFromUTF8Hexa("Ã²");
					break;
				case 0x99:
					strUtf8 = RenvUnicodeHexFromUTF8Hexa("Ã´");
					break;
				case 0x9A:
					strUtf8 = RenvUnicodeHexFromUTF8Hexa("Ã¶");
					break;
				case 0x9B:
					strUtf8 = RenvUnicodeHexFromUTF8Hexa("Ãµ");
					break;
				case 0x9C:
					strUtf8 = RenvUnicodeHexFromUTF8Hexa("Ãº");
					break;
				case 0x9D:
					strUtf8 = RenvUnicodeHexFromUTF8Hexa("Ã¹");
					break;
				case 0x9E:
					strUtf8 = RenvUnicodeHexFromUTF8Hexa("Ã»");
					break;
				case 0x9F:
					strUtf8 = RenvUnicodeHexFromUTF8Hexa("Ã¼");
					break; //  0x9F 	0xC3 0xBC
				case 0xA0:
					strUtf8 = RenvUnicodeHexFromUTF8Hexa("â\u0080\u00A0");
					break;
				case 0xA1:
					strUtf8 = RenvUnicodeHexFromUTF8Hexa("Â°");
					break;
				case 0xA2:
					strUtf8 = RenvUnicodeHexFromUTF8Hexa("Â¢");
					break;
				case 0xA3:
					strUtf8 = RenvUnicodeHexFromUTF8Hexa("Â£");
					break;
				case 0xA4:
					strUtf8 = RenvUnicodeHexFromUTF8Hexa("Â§");
					break;
				case 0xA5:
					strUtf8 = RenvUnicodeHexFromUTF8Hexa("â\u0080¢");
					break;
				case 0xA6:
					strUtf8 = RenvUnicodeHexFromUTF8Hexa("Â¶");
					break;
				case 0xA7:
					strUtf8 = RenvUnicodeHexFromUTF8Hexa("Ã\u009F");
					break;
				case 0xA8:
					strUtf8 = RenvUnicodeHexFromUTF8Hexa("Â®");
					break;
				case 0xA9:
					strUtf8 = RenvUnicodeHexFromUTF8Hexa("Â©");
					break;
				case 0xAA:
					strUtf8 = RenvUnicodeHexFromUTF8Hexa("â\u0084¢");
					break;
				case 0xAB:
					strUtf8 = RenvUnicodeHexFromUTF8Hexa("Â´");
					break;
				case 0xAC:
					strUtf8 = RenvUnicodeHexFromUTF8Hexa("Â¨");
					break;
				case 0xAD:
					strUtf8 = RenvUnicodeHexFromUTF8Hexa("â\u0089\u00A0");
					break;
				case 0xAE:
					strUtf8 = RenvUnicodeHexFromUTF8Hexa("Ã\u0086");
					break;
				case 0xAF:
					strUtf8 = RenvUnicodeHexFromUTF8Hexa("Ã\u0098");
					break;
				case 0xB0:
					strUtf8 = RenvUnicodeHexFromUTF8Hexa("â\u0088\u009E");
					break;
				case 0xB1:
					strUtf8 = RenvUnicodeHexFromUTF8Hexa("Â±");
					break;
				case 0xB2:
					strUtf8 = RenvUnicodeHexFromUTF8Hexa("â\u0089¤");
					break;
				case 0xB3:
					strUtf8 = RenvUnicodeHexFromUTF8Hexa("â\u0089¥");
					break;
				case 0xB4:
					strUtf8 = RenvUnicodeHexFromUTF8Hexa("Â¥");
					break;
				case 0xB5:
					strUtf8 = RenvUnicodeHexFromUTF8Hexa("Âµ");
					break;
				case 0xB6:
					strUtf8 = RenvUnicodeHexFromUTF8Hexa("â\u0088\u0082");
					break;
				case 0xB7:
					strUtf8 = RenvUnicodeHexFromUTF8Hexa("â\u0088\u0091");
					break;
				case 0xB8:
					strUtf8 = RenvUnicodeHexFromUTF8Hexa("â\u0088\u008F");
					break;
				case 0xB9:
					strUtf8 = RenvUnicodeHexFromUTF8Hexa("Ï\u0080");
					break;
				case 0xBA:
					strUtf8 = RenvUnicodeHexFromUTF8Hexa("â\u0088«");
					break;
				case 0xBB:
					strUtf8 = RenvUnicodeHexFromUTF8Hexa("Âª");
					break;
				case 0xBC:
					strUtf8 = RenvUnicodeHexFromUTF8Hexa("Âº");
					break;
				case 0xBD:
					strUtf8 = RenvUnicodeHexFromUTF8Hexa("Î©");
					break;
				case 0xBE:
					strUtf8 = RenvUnicodeHexFromUTF8Hexa("Ã¦");
					break;
				case 0xBF:
					strUtf8 = RenvUnicodeHexFromUTF8Hexa("Ã¸");
					break;
				case 0xC0:
					strUtf8 = RenvUnicodeHexFromUTF8Hexa("Â¿");
					break;
				case 0xC1:
					strUtf8 = RenvUnicodeHexFromUTF8Hexa("Â¡");
					break;
				case 0xC2:
					strUtf8 = RenvUnicodeHexFromUTF8Hexa("Â¬");
					break;
				case 0xC3:
					strUtf8 = RenvUnicodeHexFromUTF8Hexa("â\u0088\u009A");
					break;
				case 0xC4:
					strUtf8 = RenvUnicodeHexFromUTF8Hexa("Æ\u0092");
					break;
				case 0xC5:
					strUtf8 = RenvUnicodeHexFromUTF8Hexa("â\u0089\u0088");
					break;
				case 0xC6:
					strUtf8 = RenvUnicodeHexFromUTF8Hexa("â\u0088\u0086");
					break;
				case 0xC7:
					strUtf8 = RenvUnicodeHexFromUTF8Hexa("Â«");
					break;
				case 0xC8:
					strUtf8 = RenvUnicodeHexFromUTF8Hexa("Â»");
					break;
				case 0xC9:
					strUtf8 = RenvUnicodeHexFromUTF8Hexa("â\u0080¦");
					break;
				case 0xCA:
					strUtf8 = RenvUnicodeHexFromUTF8Hexa("Â\u00A0");
					break;
				case 0xCB:
					strUtf8 = RenvUnicodeHexFromUTF8Hexa("Ã\u0080");
					break;
				case 0xCC:
					strUtf8 = RenvUnicodeHexFromUTF8Hexa("Ã\u0083");
					break;
				case 0xCD:
					strUtf8 = RenvUnicodeHexFromUTF8Hexa("Ã\u0095");
					break;
				case 0xCE:
					strUtf8 = RenvUnicodeHexFromUTF8Hexa("Å\u0092");
					break;
				case 0xCF:
					strUtf8 = RenvUnicodeHexFromUTF8Hexa("Å\u0093");
					break;
				case 0xD0:
					strUtf8 = RenvUnicodeHexFromUTF8Hexa("â\u0080\u0093");
					break;
				case 0xD1:
					strUtf8 = RenvUnicodeHexFromUTF8Hexa("â\u0080\u0094");
					break;
				case 0xD2:
					strUtf8 = RenvUnicodeHexFromUTF8Hexa("â\u0080\u009C");
					break;
				case 0xD3:
					strUtf8 = RenvUnicodeHexFromUTF8Hexa("â\u0080\u009D");
					break;
				case 0xD4:
					strUtf8 = RenvUnicodeHexFromUTF8Hexa("â\u0080\u0098");
					break;
				case 0xD5:
					strUtf8 = RenvUnicodeHexFromUTF8Hexa("â\u0080\u0099");
					break;
				case 0xD6:
					strUtf8 = RenvUnicodeHexFromUTF8Hexa("Ã·");
					break;
				case 0xD7:
					strUtf8 = RenvUnicodeHexFromUTF8Hexa("â\u0097\u008A");
					break;
				case 0xD8:
					strUtf8 = RenvUnicodeHexFromUTF8Hexa("Ã¿");
					break;
				case 0xD9:
					strUtf8 = RenvUnicodeHexFromUTF8Hexa("Å¸");
					break;
				case 0xDA:
					strUtf8 = RenvUnicodeHexFromUTF8Hexa("â\u0081\u0084");
					break;
				case 0xDB:
					strUtf8 = RenvUnicodeHexFromUTF8Hexa("â\u0082¬");
					break;
				case 0xDC:
					strUtf8 = RenvUnicodeHexFromUTF8Hexa("â\u0080¹");
					break;
				case 0xDD:
					strUtf8 = RenvUnicodeHexFromUTF8Hexa("â\u0080º");
					break;
				case 0xDE:
					strUtf8 = RenvUnicodeHexFromUTF8Hexa("ï¬\u0081");
					break;
				case 0xDF:
					strUtf8 = RenvUnicodeHexFromUTF8Hexa("ï¬\u0082");
					break;
				case 0xE0:
					strUtf8 = RenvUnicodeHexFromUTF8Hexa("â\u0080¡");
					break;
				case 0xE1:
					strUtf8 = RenvUnicodeHexFromUTF8Hexa("Â·");
					break;
				case 0xE2:
					strUtf8 = RenvUnicodeHexFromUTF8Hexa("â\u0080\u009A");
					break;
				case 0xE3:
					strUtf8 = RenvUnicodeHexFromUTF8Hexa("â\u0080\u009E");
					break;
				case 0xE4:
					strUtf8 = RenvUnicodeHexFromUTF8Hexa("â\u0080°");
					break;
				case 0xE5:
					strUtf8 = RenvUnicodeHexFromUTF8Hexa("Ã\u0082");
					break;
				case 0xE6:
					strUtf8 = RenvUnicodeHexFromUTF8Hexa("Ã\u008A");
					break;
				case 0xE7:
					strUtf8 = RenvUnicodeHexFromUTF8Hexa("Ã\u0081");
					break;
				case 0xE8:
					strUtf8 = RenvUnicodeHexFromUTF8Hexa("Ã\u008B");
					break;
				case 0xE9:
					strUtf8 = RenvUnicodeHexFromUTF8Hexa("Ã\u0088");
					break;
				case 0xEA:
					strUtf8 = RenvUnicodeHexFromUTF8Hexa("Ã\u008D");
					break;
				case 0xEB:
					strUtf8 = RenvUnicodeHexFromUTF8Hexa("Ã\u008E");
					break;
				case 0xEC:
					strUtf8 = RenvUnicodeHexFromUTF8Hexa("Ã\u008F");
					break;
				case 0xED:
					strUtf8 = RenvUnicodeHexFromUTF8Hexa("Ã\u008C");
					break;
				case 0xEE:
					strUtf8 = RenvUnicodeHexFromUTF8Hexa("Ã\u0093");
					break;
				case 0xEF:
					strUtf8 = RenvUnicodeHexFromUTF8Hexa("Ã\u0094");
					break;
				case 0xF0:
					strUtf8 = RenvUnicodeHexFromUTF8Hexa("ï£¿");
					break;
				case 0xF1:
					strUtf8 = RenvUnicodeHexFromUTF8Hexa("Ã\u0092");
					break;
				case 0xF2:
					strUtf8 = RenvUnicodeHexFromUTF8Hexa("Ã\u009A");
					break;
				case 0xF3:
					strUtf8 = RenvUnicodeHexFromUTF8Hexa("Ã\u009B");
					break;
				case 0xF4:
					strUtf8 = RenvUnicodeHexFromUTF8Hexa("Ã\u0099");
					break;
				case 0xF5:
					strUtf8 = RenvUnicodeHexFromUTF8Hexa("Ä±");
					break;
				case 0xF6:
					strUtf8 = RenvUnicodeHexFromUTF8Hexa("Ë\u0086");
					break;
				case 0xF7:
					strUtf8 = RenvUnicodeHexFromUTF8Hexa("Ë\u009C");
					break;
				case 0xF8:
					strUtf8 = RenvUnicodeHexFromUTF8Hexa("Â¯");
					break;
				case 0xF9:
					strUtf8 = RenvUnicodeHexFromUTF8Hexa("Ë\u0098");
					break;
				case 0xFA:
					strUtf8 = RenvUnicodeHexFromUTF8Hexa("Ë\u0099");
					break;
				case 0xFB:
					strUtf8 = RenvUnicodeHexFromUTF8Hexa("Ë\u009A");
					break;
				case 0xFC:
					strUtf8 = RenvUnicodeHexFromUTF8Hexa("Â¸");
					break;
				case 0xFD:
					strUtf8 = RenvUnicodeHexFromUTF8Hexa("Ë\u009D");
					break;
				case 0xFE:
					strUtf8 = RenvUnicodeHexFromUTF8Hexa("Ë\u009B");
					break;
				case 0xFF:
					strUtf8 = RenvUnicodeHexFromUTF8Hexa("Ë\u0087");
					break;
				default:
					strUtf8 = null;
					break;
			}

			// This is reached for bytes below 0x80, which mean the same character in both
			// encodings. A one-byte array decoded as UTF-8 yields that same character.
			if (strUtf8 == null)
			{
				byte[] byt = new byte[1];

				if (c >= 128)
				{
					byt[0] = (byte)(c - 128);
				}
				else
				{
					byt[0] = c;
				}

				return Encoding.UTF8.GetString(byt);
			}

			return strUtf8;
		}

		/// <summary>
		/// Reads the whole source file named in the settings, not a parameter, and converts it byte
		/// by byte. It writes the UTF-8 result to pathFileNameTemp, and the output never starts
		/// with a BOM, whatever withBOM is.
		/// </summary>
		private void ConvertFileMacRomanToUtf8(string pathFileNameTemp, bool withBOM)
		{
			// FileMode.Open throws if the source file does not exist. The exception reaches the
			// catch in TreatEncodingFileImportARF.
			FileStream inputStream = new FileStream(
				ArgumentsDAO.strFiltrePrcp01.strGiTempsMdbXml.szPathFileNameTxtARFFrm,
				FileMode.Open);

			MemoryStream memoryStreamIn = new MemoryStream();
			MemoryStream memoryStreamOut = new MemoryStream();

			// The whole file is buffered in memory, and a second buffer holds the converted
			// output, so memory use grows with file size.
			inputStream.CopyTo(memoryStreamIn);
			inputStream.Close();

			int ctrBOM = 0;

			// Only with the BOM setting on does withbom2 start equal to withBOM, so only then are
			// the first two source bytes dropped as a byte-order mark.
			bool withbom2 = true;
			// ToArray returns the buffered bytes as an array, which is walked in file order.
			foreach (var item in memoryStreamIn.ToArray())
			{
				bool write = true;
				if (withbom2 == withBOM)
				{
					ctrBOM++;

					// With BOM on, bytes 1 and 2 raise ctrBOM to 1 and 2 and are skipped. Byte 3
					// raises it to 3, flips withbom2 to false so the test never matches again, and
					// is written.
					if (ctrBOM > 2)
					{
						withbom2 = !withBOM;
					}
					else
					{
						write = false;
					}
				}

				if (write)
				{
					// Each source byte becomes a string, which is re-encoded as one to three UTF-8
					// bytes and appended to the output buffer.
					byte[] bytes = Encoding.UTF8.GetBytes(ConvertMacRomanCharacterToUtf8(item));
					memoryStreamOut.Write(bytes, 0, bytes.Length);
				}
			}

			byte[] b = null;

			b = memoryStreamOut.ToArray();

			// The folder is created first, in case the temporary directory does not exist yet.
			ClassesDAO.CopyLibraries.CreerRepertoire(
				Path.GetDirectoryName(pathFileNameTemp));

			// Any earlier copy at the same path is removed before the new content is written.
			ClassesDAO.CopyLibraries.DetruireFichierWithTest(
				pathFileNameTemp);

			// The whole buffer is written in one call and the stream is closed. The file is
			// therefore complete before the caller stores its path.
			FileStream iStream = new FileStream(pathFileNameTemp,
				FileMode.Create);
			iStream.Write(b, 0, b.Length);
			iStream.Close();
		}
	}
}
