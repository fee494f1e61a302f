/*
 * Turns the DISQUES, ENTITES and DOSSIERS values of the Configuration section of the client Coala
 * ini into lists of logical-name and physical-path pairs, and converts paths between logical and
 * physical form. Path lookups begin with bLoadDecryptEntryDisquesCoalaIni, which fills a fresh
 * StruRcPathEnts with disk pairs; bDecrypteEntryEntites then resolves each entity entry against
 * those disks through bRechNomLogiqueDisque and bDecrypteOneEnt. Most bActiver methods write a
 * boolean to the GI section of the local ini and then send an XML file carrying all eight input
 * flags. Rights checks read the GI SQL base and open and close it only when their bOpenClose
 * argument is true, so nested calls pass false and reuse the caller's open base.
 */
using ADODB;
using BillingDAO.ConstantsTypes;
using BillingDAO.Forms;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.Tables;
using Microsoft.VisualBasic;
using CalneLia.BillingCore.Database;
using System;
using System.Collections.Generic;

namespace BillingDAO.Libraries
{

	/// <summary>
	/// Keeps no per-call data in fields. The path methods that load the ini build fresh
	/// StruRcPathEnts or StruPathEntGrp locals on each call, so results never carry over between
	/// calls and the ini is read again every time.
	/// </summary>
	public class CoalaIni02
	{
		/// <summary>
		/// Passed on to each StruSaisieTP, StruMouli, TempJournal01, password form and
		/// GererBaseDonneeSqlADODB this class creates. Its strFiltrePrcp01 data is read by the
		/// password check and by the numbering check.
		/// </summary>
		private ArgumentsDAO ArgumentsDAO { get; set; }
		/// <summary>
		/// Gives access to every helper used here: ini reading and writing, the SQL base, record
		/// lookups, dialogs and the XML flag tests. All database and ini work goes through it.
		/// </summary>
		private ClassesDAO ClassesDAO { get; set; }
		/// <summary>
		/// Used only by LoadCollaboAndDroitUtilisateurForForm, to reset the collaborator record for
		/// system users.
		/// </summary>
		private RazStructTables RazStructTables { get; set; }


		/// <summary>
		/// Stores the shared objects as given. No ini or database access happens until a method is
		/// called.
		/// </summary>
		public CoalaIni02(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
		{
			this.ArgumentsDAO = myArgumentsDAO;
			this.ClassesDAO = myClassesDAO;
			RazStructTables = new RazStructTables();
		}

		/// <summary>
		/// Linear search of the first lNbreDisques disk pairs for one whose logical name equals
		/// szNomLogiqueDskArg exactly. The comparison is case-sensitive, unlike the upper-cased
		/// comparisons in the path converters. On a hit it stores the index in lCpteurArg and stops
		/// at the first match. On a miss it returns false and leaves lCpteurArg untouched. When
		/// lNbreDisques is 0 the first pass ends the loop. Example: pairs [**ENT, **GRP] searched
		/// for **GRP give lCpteurArg 1 and true.
		/// </summary>
		private bool bRechNomLogiqueDisque(ref ConstantsTypes.StruRcPathEnts strRcPathEntsArg, string szNomLogiqueDskArg, ref int lCpteurArg)
		{

			bool z;
			bool functionReturnValue = false;
			int lInd = 0;
			z = false;
			while (!z)
			{
				// The bound is lNbreDisques, not the list's Count. bDecrypteEntryDisques keeps the
				// two equal, and this search relies on that.
				if (lInd < strRcPathEntsArg.lNbreDisques)
				{
					if (szNomLogiqueDskArg == strRcPathEntsArg.strLogPhysIniDisques[lInd].szNomLogiqueWithGuillemets)
					{
						z = true;
						// The caller passes strRcPathEntsArg.lInd here. This write therefore lands
						// in the same struct field that bDecrypteOneEnt reads next.
						lCpteurArg = lInd;
						functionReturnValue = true;
					}
				}
				else
				{
					z = true;
				}
				lInd += 1;
			}
			return functionReturnValue;
		}

		/// <summary>
		/// Builds the physical entry for one decoded entity. The matched disk, selected by
		/// strRcPathEntsArg.lInd, supplies the physical root. Everything after the first backslash
		/// of szTabOne[1] (position lPos) is appended to that root after szRajouteAntiBarre. The
		/// result is added to strLogPhysIniEntGrp with the entity label szTabOne[0]; the root and
		/// the remainder are also kept apart in szRacinePhysique and szPathRestant. It needs
		/// szTabOne to hold at least two items and lInd and lPos to be set by
		/// bDecrypteEntryEntites. Otherwise the exception is caught and false is returned.
		/// </summary>
		private bool bDecrypteOneEnt(ref ConstantsTypes.StruRcPathEnts strRcPathEntsArg, ref ConstantsTypes.StruPathEntGrp strPathEntGrpArg, int lCpteurArg)
		{

			string szLogique;
			string szRepertoire;
			string szNomPhysiqueLogiqueCompletLoc;
			bool functionReturnValue = true;
			try
			{
				// szLogique receives the matched disk's physical root, its szNomPhysique, and is
				// stored below as szRacinePhysique.
				szLogique = strRcPathEntsArg.strLogPhysIniDisques[strRcPathEntsArg.lInd].szNomPhysique;
				// Example: szTabOne[1] = **ENT\sub\dir gives lPos 6. Mid from 7 keeps sub\dir,
				// dropping the disk name and its backslash.
				szNomPhysiqueLogiqueCompletLoc = Strings.Mid(strRcPathEntsArg.szTabOne[1], strRcPathEntsArg.lPos + 1);
				szRepertoire = this.ClassesDAO.CopyLibrary.szRajouteAntiBarre(szLogique);
				szRepertoire = szRepertoire + szNomPhysiqueLogiqueCompletLoc;

				// Set from the caller's loop index, not from the list count: the entry at index 2
				// gives 3. Entries skipped earlier in the loop still count toward this value.
				strPathEntGrpArg.lNbrePhysiques = lCpteurArg + 1;

				ConstantsTypes.StruLogPhysIni strLogPhysIniLoc;
				strLogPhysIniLoc = new ConstantsTypes.StruLogPhysIni();
				strLogPhysIniLoc.Initialize();
				strLogPhysIniLoc.szNomPhysique = szRepertoire;
				strLogPhysIniLoc.szNomLogiqueWithGuillemets = strRcPathEntsArg.szTabOne[0];
				strLogPhysIniLoc.szRacinePhysique = szLogique;
				strLogPhysIniLoc.szPathRestant = szNomPhysiqueLogiqueCompletLoc;
				// Appends only. The list is never cleared here, so entries accumulate in whatever
				// list the caller supplies.
				strPathEntGrpArg.strLogPhysIniEntGrp.Add(strLogPhysIniLoc);
			}
			catch (Exception e)
			{
				// Any failure ends here, such as an index beyond szTabOne or beyond the disk list.
				// False is returned and the exception is handed to
				// AfficherDialogBoxErrorWithException with this method's name.
				functionReturnValue = false;
				this.ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(e, "bDecrypteOneEnt", "", EnumWithArgLineCmde.No, EnumEndPrgException.Yes, EnumAffDialogException.No, EnumFileNameLog.LocalBaseErreursLog);
			}
			return functionReturnValue;
		}


		/// <summary>
		/// Splits szEntry into entity entries and resolves each against the disk pairs already in
		/// strRcPathEntsArg. Entries are separated by ; and take the form label:disk\path. The text
		/// before the first backslash of the second part must be a known disk logical name. The
		/// result is false for an empty szEntry, or when any entry lacks that backslash, names an
		/// unknown disk or fails to decode. The loop keeps going after a failure, so entries that
		/// did resolve are still added.
		/// </summary>
		private bool bDecrypteEntryEntites(ref ConstantsTypes.StruRcPathEnts strRcPathEntsArg, ref ConstantsTypes.StruPathEntGrp strPathEntGrpArg)
		{

			int nInd;
			string[] Tab2;
			string szTemp;
			bool functionReturnValue = false;
			try
			{
				// An empty entry returns false at once. From here the result starts true, and each
				// failing entry turns it false without stopping the loop.
				if (Strings.Len(strPathEntGrpArg.szEntry) != 0)
				{
					functionReturnValue = true;
					// When there is at least one separator, the string goes through
					// szAjoutePointVirguleEndOfString before the split. The loop stops at UBound -
					// 1, so the last element of the split is never read, and any empty element has
					// no : and is skipped. Example: A:x;B:y; splits into A:x, B:y and an empty
					// last element; indices 0 and 1 are read.
					if (Strings.InStr(strPathEntGrpArg.szEntry, ";", CompareMethod.Binary) > 0)
					{
						strPathEntGrpArg.szEntry = this.ClassesDAO.Library.szAjoutePointVirguleEndOfString(strPathEntGrpArg.szEntry);
						int lLenLoc = Strings.Len(strPathEntGrpArg.szEntry);
						Tab2 = Strings.Split(strPathEntGrpArg.szEntry, ";", -1, CompareMethod.Binary);
					}
					else
					{
						// Without a separator, the single entry goes in slot 0 of a three-slot
						// array, so the UBound - 1 bound still reaches it. Slot 1 stays null,
						// splits into a single empty element and is skipped by the Length > 1
						// test.
						Tab2 = new string[3];
						Tab2[0] = strPathEntGrpArg.szEntry;
					}
					for (nInd = 0; nInd <= Information.UBound(Tab2, 1) - 1; nInd++)
					{
						// A fresh list per entry, so parts of an earlier entry never carry into a
						// later one.
						strRcPathEntsArg.szTabOne = new List<string>();
						string[] stringSplitTemp = Strings.Split(Tab2[nInd], ":", -1, CompareMethod.Binary);
						// Entries without a : leave the list empty and are skipped without
						// changing the result. When there is more than one :, every part is added
						// but only parts 0 and 1 are used, so text after a second : is lost.
						if (stringSplitTemp.Length > 1)
						{
							// Add each item from the split to the List<string>
							foreach (var item in stringSplitTemp)
							{
								strRcPathEntsArg.szTabOne.Add(item);
							}
						}
						// Count is either 0 or at least 2 here, so szTabOne[1] always exists when
						// this branch runs.
						if (strRcPathEntsArg.szTabOne.Count > 0)
						{
							//Disque inter
							strRcPathEntsArg.lPos = Strings.InStr(strRcPathEntsArg.szTabOne[1], "\\", CompareMethod.Binary);
							if (strRcPathEntsArg.lPos == 0)
								functionReturnValue = false;
							else
							{
								// The disk logical name is the text before that backslash: for
								// **ENT\sub it is **ENT.
								szTemp = Strings.Mid(strRcPathEntsArg.szTabOne[1], 1, strRcPathEntsArg.lPos - 1);
								// lInd is passed by ref, so the matched disk index is written into
								// the struct that bDecrypteOneEnt reads. nInd tells
								// bDecrypteOneEnt which entry position this is.
								if (bRechNomLogiqueDisque(ref strRcPathEntsArg, szTemp, ref strRcPathEntsArg.lInd))
								{
									if (!bDecrypteOneEnt(ref strRcPathEntsArg, ref strPathEntGrpArg, nInd))
										functionReturnValue = false;
								}
								else
									functionReturnValue = false;
							}
						}
					} //Fin For nInd
				}
			}
			catch (Exception e)
			{
				functionReturnValue = false;
				this.ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(e, "bDecrypteEntryEntites", "", EnumWithArgLineCmde.No, EnumEndPrgException.Yes, EnumAffDialogException.No, EnumFileNameLog.LocalBaseErreursLog);
			}
			return functionReturnValue;
		}

		/// <summary>
		/// Parses szEntryDisques, a ;-separated list of logical physical pairs, into
		/// strLogPhysIniDisques, keeping lNbreDisques equal to the list size. Only the first two
		/// space-separated tokens of a pair are used, so a physical path containing a space is cut
		/// at it. Pairs with no space are skipped. The list is appended to, not cleared; every
		/// caller in this class starts from a freshly initialised StruRcPathEnts. It returns false
		/// only for an empty entry or an exception. True does not mean a pair was found, which is
		/// why callers also test lNbreDisques &gt; 0.
		/// </summary>
		private bool bDecrypteEntryDisques(ref ConstantsTypes.StruRcPathEnts strRcPathEntsArg)
		{

			int nInd;
			string[] Tab2;
			string[] Tab3;
			bool functionReturnValue = false;
			try
			{
				// An empty value gives false with no disks. Any non-empty value gives true, even
				// if no pair in it is valid.
				if (Strings.Len(strRcPathEntsArg.szEntryDisques) != 0)
				{
					functionReturnValue = true;
					if (Strings.InStr(strRcPathEntsArg.szEntryDisques, ";", CompareMethod.Binary) > 0)
					{
						strRcPathEntsArg.szEntryDisques = this.ClassesDAO.Library.szAjoutePointVirguleEndOfString(strRcPathEntsArg.szEntryDisques);
						int lLenLoc = Strings.Len(strRcPathEntsArg.szEntryDisques);
						Tab2 = Strings.Split(strRcPathEntsArg.szEntryDisques, ";", -1, CompareMethod.Binary);
					}
					else
					{
						// Single-entry handling works as in bDecrypteEntryEntites: the null slot 1
						// splits into one element and fails the UBound > 0 test.
						Tab2 = new string[3];
						Tab2[0] = strRcPathEntsArg.szEntryDisques;
					}
					for (nInd = 0; nInd <= Information.UBound(Tab2, 1) - 1; nInd++)
					{
						// Example: **ENT Z:\DATA splits into **ENT and Z:\DATA. Two spaces in a
						// row yield an empty middle token, which becomes the physical name. Only
						// the whole value is trimmed, so with **ENT Z:\A; **GRP Z:\B the second
						// pair starts with a space: it is stored with an empty logical name and
						// **GRP as its physical name.
						Tab3 = Strings.Split(Tab2[nInd], " ", -1, CompareMethod.Binary);
						if (Information.UBound(Tab3, 1) > 0)
						{
							// The count follows the number of items in the list, including the one
							// added below. A skipped item does not count toward lNbreDisques.
							strRcPathEntsArg.lNbreDisques = strRcPathEntsArg.strLogPhysIniDisques.Count + 1;

							ConstantsTypes.StruLogPhysIni strLogPhysIniLoc;
							strLogPhysIniLoc = new ConstantsTypes.StruLogPhysIni();
							strLogPhysIniLoc.Initialize();
							strLogPhysIniLoc.szNomLogiqueWithGuillemets = Tab3[0];
							strLogPhysIniLoc.szNomPhysique = Tab3[1];
							strRcPathEntsArg.strLogPhysIniDisques.Add(strLogPhysIniLoc);
						}
					} //Fin For nInd
				}
			}
			catch (Exception e)
			{
				functionReturnValue = false;
				this.ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(e, "bDecrypteEntryDisques", "", EnumWithArgLineCmde.No, EnumEndPrgException.Yes, EnumAffDialogException.No, EnumFileNameLog.LocalBaseErreursLog);
			}
			return functionReturnValue;
		}

		/// <summary>
		/// Tells whether the last folder of szPathArg equals szCodeEntiteArg, ignoring case. The
		/// path goes through szRajouteAntiBarre and loses its final character. The text after the
		/// last remaining backslash is then compared with the code. A path with no backslash left
		/// gives false. Example: for a path whose last folder is ENT01, code ent01 gives true and
		/// code ENT0 gives false. szRechRepertoireBaseEntite only calls it with a non-empty path,
		/// inside its try block.
		/// </summary>
		private bool bTesteCodeEntiteExisteInPath(string szPathArg, string szCodeEntiteArg)
		{

			int lCpteurLoc;
			string szPath;
			bool functionReturnValue;
			szPath = this.ClassesDAO.CopyLibrary.szRajouteAntiBarre(szPathArg);
			szPath = Strings.Mid(szPath, 1, Strings.Len(szPath) - 1);
			functionReturnValue = false;
			lCpteurLoc = Strings.InStrRev(szPath, "\\", -1, CompareMethod.Binary);
			if (lCpteurLoc != 0)
			{
				if (Strings.UCase(Strings.Mid(szPath, lCpteurLoc + 1)) == Strings.UCase(szCodeEntiteArg))
					functionReturnValue = true;
			}
			return functionReturnValue;
		}

		/// <summary>
		/// Reads DISQUES from the Configuration section of the client ini, found through
		/// szPathCoalaIniCoalaClient and szNameIniCoalaClient. It trims the value and parses it
		/// into strRcPathEntsArg. A blank value gives false with no disks. A non-blank value with
		/// no valid pair gives true with lNbreDisques still 0.
		/// </summary>
		public bool bLoadDecryptEntryDisquesCoalaIni(ConstantsTypes.StruArg strArgArg, ref ConstantsTypes.StruRcPathEnts strRcPathEntsArg)
		{

			bool functionReturnValue;

			try{
				string szPathCoalaIniLoc;
				szPathCoalaIniLoc = this.ClassesDAO.CoalaIni.szPathCoalaIniCoalaClient();
				strRcPathEntsArg.szEntryDisques = Strings.Trim(this.ClassesDAO.CoalaIni.szLitInit("Configuration", "DISQUES", this.ClassesDAO.CoalaIni.szNameIniCoalaClient(), szPathCoalaIniLoc));
				functionReturnValue = bDecrypteEntryDisques(ref strRcPathEntsArg);
			}
			catch (Exception e)
			{
				functionReturnValue = false;
				this.ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(e, "bLoadDecryptEntryDisquesCoalaIni", "", EnumWithArgLineCmde.No, EnumEndPrgException.Yes, EnumAffDialogException.No, EnumFileNameLog.LocalBaseErreursLog);
			}
			return functionReturnValue;
		}

		/// <summary>
		/// Loads the disk pairs into a local StruRcPathEnts. Only if that worked and gave at least
		/// one disk does it read ENTITES and decode it into strPathEntGrpArg. The disk pairs are
		/// dropped on return; only the decoded entity list reaches the caller. A non-blank DISQUES
		/// value with no valid pair gives true, with szEntry untouched and no entities. Callers
		/// therefore also test lNbrePhysiques or the list.
		/// </summary>
		public bool bRechListeEntitesInCoalaIni(ConstantsTypes.StruArg strArgArg, ref ConstantsTypes.StruPathEntGrp strPathEntGrpArg)
		{

			string szPathCoalaIniLoc;
			bool functionReturnValue;
			ConstantsTypes.StruRcPathEnts strRcPathEntsLoc;
			strRcPathEntsLoc = new ConstantsTypes.StruRcPathEnts();
			try
			{
				strRcPathEntsLoc.Initialize();
				// Read once and reused for ENTITES; bLoadDecryptEntryDisquesCoalaIni reads the
				// path again on its own.
				szPathCoalaIniLoc = this.ClassesDAO.CoalaIni.szPathCoalaIniCoalaClient();
				//              'Lit disques
				functionReturnValue = bLoadDecryptEntryDisquesCoalaIni(strArgArg, ref strRcPathEntsLoc);
				if (functionReturnValue && strRcPathEntsLoc.lNbreDisques > 0)
				{
					strPathEntGrpArg.szEntry = Strings.Trim(this.ClassesDAO.CoalaIni.szLitInit("Configuration", "ENTITES", this.ClassesDAO.CoalaIni.szNameIniCoalaClient(), szPathCoalaIniLoc));
					functionReturnValue = bDecrypteEntryEntites(ref strRcPathEntsLoc, ref strPathEntGrpArg);
				}
			}
			catch (Exception e)
			{
				functionReturnValue = false;
				this.ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(e, "bRechListeEntitesInCoalaIni", "", EnumWithArgLineCmde.No, EnumEndPrgException.Yes, EnumAffDialogException.No, EnumFileNameLog.LocalBaseErreursLog);
			}
			return functionReturnValue;
		}

		/// <summary>
		/// Converts a logical path to a physical one using the disk pairs in strRcPathEntsArg.
		/// Every pair is tried. When the path starts with the pair's logical name, ignoring case,
		/// the result is the pair's physical root passed through szRajouteAntiBarre, followed by
		/// the path from character lLen + 2. That skips the logical name and the one character
		/// after it. Later matches overwrite earlier ones, so if one logical name is a prefix of
		/// another, the last listed pair wins. An empty path, or a path no pair matches, gives an
		/// empty string.
		/// </summary>
		public string szNomPhysiqueMultiSiteWithStruRcPathEnts(ref ConstantsTypes.StruArg strArgArg, ref ConstantsTypes.StruRcPathEnts strRcPathEntsArg, string szPathLogiqueArg)
		{

			int lLen;
			string szFILE_NAME_PHYSIQUE;
			int nInd;
			szFILE_NAME_PHYSIQUE = "";
			if (Strings.Len(this.ClassesDAO.CopyLibrary.szNullVide(szPathLogiqueArg)) > 0)
			{
				bool z;
				nInd = 0;
				z = false;
				while (!z)
				{
					// The loop body runs before the bound check, so index 0 is read even when
					// lNbreDisques is 0. Every caller in this class checks lNbreDisques > 0 first.
					lLen = Strings.Len(strRcPathEntsArg.strLogPhysIniDisques[nInd].szNomLogiqueWithGuillemets);
					if (Strings.UCase(strRcPathEntsArg.strLogPhysIniDisques[nInd].szNomLogiqueWithGuillemets) == Strings.UCase(Strings.Mid(szPathLogiqueArg, 1, lLen)))
					{
						szFILE_NAME_PHYSIQUE = this.ClassesDAO.CopyLibrary.szRajouteAntiBarre(strRcPathEntsArg.strLogPhysIniDisques[nInd].szNomPhysique);
						// Example: logical name **ENT (lLen 5) with path **ENT:\CLI gives Mid from
						// 7, which keeps \CLI.
						szFILE_NAME_PHYSIQUE = szFILE_NAME_PHYSIQUE + Strings.Mid(szPathLogiqueArg, lLen + 2); //+ 2 car ** ENT:
					}
					nInd++;
					if (nInd >= strRcPathEntsArg.lNbreDisques)
						z = true;
				} //Fin while
			}
			return szFILE_NAME_PHYSIQUE;
		}

		/// <summary>
		/// Loads the disk pairs from the ini on each call and converts szPathLogiqueArg. It gives
		/// an empty string when DISQUES is blank, holds no valid pair, or no pair matches.
		/// szPathLogiqueArg is passed by ref but not changed here.
		/// </summary>
		public string szNomPhysiqueMultiSite(ref ConstantsTypes.StruArg strArgArg, ref string szPathLogiqueArg)
		{

			ConstantsTypes.StruRcPathEnts strRcPathEntsStat;
			strRcPathEntsStat = new ConstantsTypes.StruRcPathEnts();
			strRcPathEntsStat.Initialize();
			string functionReturnValue = "";

			if (bLoadDecryptEntryDisquesCoalaIni(strArgArg, ref strRcPathEntsStat))
			{
				if (strRcPathEntsStat.lNbreDisques > 0)
					functionReturnValue = szNomPhysiqueMultiSiteWithStruRcPathEnts(ref strArgArg, ref strRcPathEntsStat, szPathLogiqueArg);
			}
			return functionReturnValue;
		}

		/// <summary>
		/// Finds a Dossiers record by its code and returns the physical form of its logical folder,
		/// vszDosRepertoireLogiqueDossier. Disks are loaded first, so without disk pairs the base
		/// is never opened and an empty string comes back. With bOpenCloseDatabaseArg false the GI
		/// base must already be open, and it stays open. With true it is opened before the lookup
		/// and closed after. A code with no record also gives an empty string.
		/// </summary>
		public string szRechRepertoireBaseDossier(ref ConstantsTypes.StruArg strArgArg, string szCodeDossierArg, bool bOpenCloseDatabaseArg)
		{

			TableDossiers strTableDossiersLoc;
			string functionReturnValue;
			ConstantsTypes.StruRcPathEnts strRcPathEntsLocStat;
			strRcPathEntsLocStat = new ConstantsTypes.StruRcPathEnts();
			strRcPathEntsLocStat.Initialize();
			strTableDossiersLoc = new TableDossiers();

			functionReturnValue = "";
			if (bLoadDecryptEntryDisquesCoalaIni(strArgArg, ref strRcPathEntsLocStat))
			{
				if (strRcPathEntsLocStat.lNbreDisques > 0)
				{
					if (bOpenCloseDatabaseArg)
					{
						this.ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strArgArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);
					}
					strTableDossiersLoc.vszDosCodeDossier = szCodeDossierArg;
					if (this.ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithCode(strArgArg, strTableDossiersLoc))
					{
						functionReturnValue = szNomPhysiqueMultiSiteWithStruRcPathEnts(ref strArgArg, ref strRcPathEntsLocStat, strTableDossiersLoc.vszDosRepertoireLogiqueDossier);
					}
					if (bOpenCloseDatabaseArg)
					{
						this.ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strArgArg.strTbaSql);
					}
				}
			}
			return functionReturnValue;
		}

		/// <summary>
		/// Returns the physical folder of the ENTITES entry whose last folder equals
		/// szCodeEntiteArg, ignoring case. All decoded entries are scanned, so the last match wins.
		/// Entries with an empty physical name are skipped. No match, no disks or an exception all
		/// give an empty string; an exception is also reported with the code as extra text.
		/// </summary>
		public string szRechRepertoireBaseEntite(ConstantsTypes.StruArg strArgArg, string szCodeEntiteArg)
		{

			int nInd;
			string functionReturnValue;
			ConstantsTypes.StruPathEntGrp strPathEntGrpLoc;
			strPathEntGrpLoc = new ConstantsTypes.StruPathEntGrp();
			try
			{
				strPathEntGrpLoc.Initialize();
				functionReturnValue = "";
				if (bRechListeEntitesInCoalaIni(strArgArg, ref strPathEntGrpLoc))
				{
					// Any decoded entry sets lNbrePhysiques to at least 1, so this test passes
					// whenever one entry resolved.
					if (strPathEntGrpLoc.lNbrePhysiques > 0)
					{
						for (nInd = 0; nInd <= strPathEntGrpLoc.strLogPhysIniEntGrp.Count - 1; nInd++)
						{
							if (this.ClassesDAO.CopyLibrary.LenNullVide(strPathEntGrpLoc.strLogPhysIniEntGrp[nInd].szNomPhysique) > 0)
							{
								if (bTesteCodeEntiteExisteInPath(strPathEntGrpLoc.strLogPhysIniEntGrp[nInd].szNomPhysique, szCodeEntiteArg))
								{
									functionReturnValue = strPathEntGrpLoc.strLogPhysIniEntGrp[nInd].szNomPhysique;
								}
							}
						}
					}
				}
			}
			catch (Exception e)
			{
				functionReturnValue = "";
				this.ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(e, "szRechRepertoireBaseEntite", szCodeEntiteArg, EnumWithArgLineCmde.No, EnumEndPrgException.Yes, EnumAffDialogException.No, EnumFileNameLog.LocalBaseErreursLog);
			}
			return functionReturnValue;
		}

		/// <summary>
		/// Builds the documents folder of one collaborator under an entity. It takes the entity's
		/// physical folder, then collabos, the collaborator code and doc, each joined through
		/// szRajouteAntiBarre. Example: entity E1 and collaborator C7 give the folder of E1
		/// followed by collabos, C7 and doc. The result is an empty string when the entity is not
		/// found.
		/// </summary>
		public string szPathDocJustifsOneCollabo(ref ConstantsTypes.StruArg strArgArg, ref string szCodeEntiteArg, ref string szCodeCollaboArg)
		{

			string szPath1;
			string szPath;
			string functionReturnValue = "";
			szPath = szRechRepertoireBaseEntite(strArgArg, this.ClassesDAO.CopyLibrary.szNullVide(szCodeEntiteArg));
			if (this.ClassesDAO.CopyLibrary.szNullVide(szPath) != "")
			{
				szPath1 = this.ClassesDAO.CopyLibrary.szRajouteAntiBarre(szPath) + "collabos";
				szPath1 = this.ClassesDAO.CopyLibrary.szRajouteAntiBarre(szPath1) + this.ClassesDAO.CopyLibrary.szNullVide(szCodeCollaboArg);
				szPath1 = this.ClassesDAO.CopyLibrary.szRajouteAntiBarre(szPath1) + "doc";

				functionReturnValue = szPath1;
			}
			return functionReturnValue;
		}

		/// <summary>
		/// Works like bRechListeEntitesInCoalaIni but reads DOSSIERS and then DOSSIERS0 to
		/// DOSSIERS10. All twelve values are joined into one ;-separated szEntry before decoding.
		/// Each value is trimmed and passed through szAjoutePointVirguleEndOfString, so two values
		/// never run together. Keys that are absent or blank add at most empty segments, which have
		/// no : and are skipped by the decoder. Entries from every key go into the same
		/// strLogPhysIniEntGrp list.
		/// </summary>
		public bool bRechListeGroupesDossiersInCoalaIni(ref ConstantsTypes.StruArg strArgArg, ref ConstantsTypes.StruPathEntGrp strPathEntGrpArg)
		{

			ConstantsTypes.StruRcPathEnts strRcPathEntsLoc;
			string szPathCoalaIniLoc;
			int nInd;
			bool bFin;
			bool functionReturnValue;
			strRcPathEntsLoc = new ConstantsTypes.StruRcPathEnts();
			try
			{
				strRcPathEntsLoc.Initialize();
				szPathCoalaIniLoc = this.ClassesDAO.CoalaIni.szPathCoalaIniCoalaClient();
				//              'Lit disques
				functionReturnValue = bLoadDecryptEntryDisquesCoalaIni(strArgArg, ref strRcPathEntsLoc);
				if (functionReturnValue && strRcPathEntsLoc.lNbreDisques > 0)
				{
					//              'Lit Entreprises
					strPathEntGrpArg.szEntry = this.ClassesDAO.Library.szAjoutePointVirguleEndOfString(Strings.Trim(this.ClassesDAO.CoalaIni.szLitInit("Configuration", "DOSSIERS", this.ClassesDAO.CoalaIni.szNameIniCoalaClient(), szPathCoalaIniLoc)));
					//              'Lit Entreprises valeurs incluses entre 0 et 10 DOSSIERS0 à DOSSIERS10
					nInd = 0;
					bFin = false;
					// nInd runs from 0 to 10 inclusive; the pass with nInd 11 only ends the loop.
					while (!bFin)
					{
						if (nInd <= 10)
						{
							strPathEntGrpArg.szEntry = strPathEntGrpArg.szEntry + this.ClassesDAO.Library.szAjoutePointVirguleEndOfString(Strings.Trim(this.ClassesDAO.CoalaIni.szLitInit("Configuration", "DOSSIERS" + Convert.ToString(nInd), this.ClassesDAO.CoalaIni.szNameIniCoalaClient(), szPathCoalaIniLoc)));
						}
						else
						{
							bFin = true;
						}
						nInd += 1;
					} //Fin while

					functionReturnValue = bDecrypteEntryEntites(ref strRcPathEntsLoc, ref strPathEntGrpArg);
				}
			}
			catch (Exception e)
			{
				functionReturnValue = false;
				this.ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(e, "bRechListeGroupesDossiersInCoalaIni", "", EnumWithArgLineCmde.No, EnumEndPrgException.Yes, EnumAffDialogException.No, EnumFileNameLog.LocalBaseErreursLog);
			}
			return functionReturnValue;
		}

		/// <summary>
		/// Converts a physical path to logical form, then replaces every : with a backslash.
		/// Example: a logical result of **ENT:\CLI becomes **ENT\\CLI. When no disk matches, the
		/// unchanged physical path goes through the same replacement, so a drive letter's colon is
		/// replaced too.
		/// </summary>
		public string szNomLogiqueForCoala(ref ConstantsTypes.StruArg strArgArg, string szPathArg)
		{

			return Strings.Replace(szNomLogiqueMultiSite(ref strArgArg, szPathArg), ":", "\\", 1, -1, CompareMethod.Binary);
		}

		/// <summary>
		/// Converts a physical path back to logical form. For each disk pair whose physical root
		/// appears anywhere in the path, ignoring case, the result becomes the logical name
		/// followed by the path minus its first Len(root) characters. Later matches overwrite
		/// earlier ones. The match is a substring test, but the cut always removes characters from
		/// the start. Example: root Z:\DATA (7 characters) and path Z:\DATA\CLI give the logical
		/// name followed by \CLI. szPathArg comes back unchanged when DISQUES is blank, holds no
		/// valid pair, or nothing matches.
		/// </summary>
		public string szNomLogiqueMultiSite(ref ConstantsTypes.StruArg strArgArg, string szPathArg)
		{

			ConstantsTypes.StruRcPathEnts strRcPathEntsStat;
			strRcPathEntsStat = new ConstantsTypes.StruRcPathEnts();
			strRcPathEntsStat.Initialize();
			string functionReturnValue = szPathArg;

			if (bLoadDecryptEntryDisquesCoalaIni(strArgArg, ref strRcPathEntsStat))
			{
				//            'Multi-Sites avec disques
				//            'Convertir  Z:\ENT\  en :   **ENT:\
				if (strRcPathEntsStat.lNbreDisques > 0)
				{
					bool bFin;
					int nInd = 0;
					bFin = false;
					while (!bFin)
					{
						if (Strings.InStr(Strings.UCase(szPathArg), Strings.UCase(strRcPathEntsStat.strLogPhysIniDisques[nInd].szNomPhysique), CompareMethod.Binary) > 0)
						{
							functionReturnValue = strRcPathEntsStat.strLogPhysIniDisques[nInd].szNomLogiqueWithGuillemets;
							functionReturnValue = functionReturnValue + Strings.Mid(szPathArg, Strings.Len(strRcPathEntsStat.strLogPhysIniDisques[nInd].szNomPhysique) + 1);
						}
						nInd++;
						if (nInd >= strRcPathEntsStat.lNbreDisques)
							bFin = true;
					} //Fin while
				}
			}
			return functionReturnValue;
		}

		/// <summary>
		/// Lists non-archived Dossiers with dosCabinetEntite = 1 whose DossierAutre row has no
		/// dodCoolIdFacturation. It shows one message per such entity, with its name and code. It
		/// returns false if at least one row is found and true otherwise. It calls
		/// OuvrirBaseSqlServerADO and CloseBaseSqlServerADO itself, whatever state the caller's
		/// base is in.
		/// </summary>
		private bool bRechCoolIdFacturationRensAllEntites(ref ConstantsTypes.StruArg strArgArg)
		{

			Recordset adoRstLoc;
			adoRstLoc = new Recordset();
			string szTemp;

			bool functionReturnValue = true;

			this.ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strArgArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);
			bool z;
			szTemp = "Select * From DossierAutre As Dod01";
			szTemp += " Inner Join Dossiers As Dos01 On (Dod01.dodNoEnregDos = Dos01.dosNoEnreg)";
			szTemp = szTemp + Strings.Space(1) + "Where" + Strings.Space(1) + "IsNull(Dos01.dosCabinetEntite, 0) = 1";
			szTemp += " And IsNull(Dos01.dosArchive, 0) = 0";
			szTemp += " And IsNull(Dod01.dodCoolIdFacturation, '') = ''";
			this.ClassesDAO.LibraryBdd.OpenRecordSetADODB(adoRstLoc, szTemp, strArgArg);
			if (adoRstLoc.RecordCount > 0)
			{
				z = false;
				// The loop walks to EOF, so every entity missing a Cool Id gets its own message
				// before the method returns.
				while (!z)
				{
					if (!adoRstLoc.EOF)
					{
						// Set inside the loop, so a single row is enough to refuse.
						functionReturnValue = false;
						szTemp = "Entité " + this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(adoRstLoc, "dosNomDossier"));
						szTemp = szTemp + " / " + this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(adoRstLoc, "dosCodeDossier")) + " :\r\n";
						szTemp = szTemp + "son Cool Id facturation n'est pas renseigné.\r\n";
						szTemp = szTemp + "Opération annulée.";
						this.ClassesDAO.CopyLibrary.DialogMess(true, szTemp);
						adoRstLoc.MoveNext();
					}
					else
					{
						z = true;
						break;
					}
				}
			}
			adoRstLoc.Close();
			this.ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strArgArg.strTbaSql);
			return functionReturnValue;
		}

		/// <summary>
		/// Turns disconnected input on or off. Turning it on requires web services to be active and
		/// every entity to have a Cool Id; turning it off runs no checks. Only when allowed is
		/// SAISIEMODEDECONNECTE written to the GI section of the local ini and the XML with all
		/// eight input flags sent. A refusal shows a message and returns false.
		/// </summary>
		public bool bActiverSaisieModeDeconnectee(ConstantsTypes.StruArg strArgArg, bool bValueArg, EnumAffDialogException enumAffDialogExceptionArg)
		{

			bool functionReturnValue;
			string szTemp;

			ConstantsTypes.StruSaisieTP strSaisieDeconnecteeLoc;
			strSaisieDeconnecteeLoc = new ConstantsTypes.StruSaisieTP(this.ArgumentsDAO, this.ClassesDAO);
			strSaisieDeconnecteeLoc.Initialize();

			functionReturnValue = true;
			if (bValueArg)
			{
				if (!this.ClassesDAO.CoalaIni.bServicesWebActivesOnCoala())
				{
					szTemp = "Les servicesWeb ne sont pas activés.\r\n";
					szTemp = szTemp + "Opération annulée.";
					this.ClassesDAO.CopyLibrary.DialogMess(true, szTemp);
					functionReturnValue = false;
				}
				if (functionReturnValue)
				{
					// Runs only when web services are active, so at most one refusal message comes
					// from the web-service test.
					if (!bRechCoolIdFacturationRensAllEntites(ref strArgArg))
						functionReturnValue = false;
				}
			} //Fin if services actifs
			if (functionReturnValue)
			{
				// The ini is written before the XML is built. This flag comes from bValueArg; the
				// other seven come from the FichierXml01 bTesterEcrire calls.
				this.ClassesDAO.CoalaIni.bSetBooleanValueOnLocalBinCoalaIni("GI", "SAISIEMODEDECONNECTE", bValueArg, true);

				strSaisieDeconnecteeLoc.strArg = strArgArg;
				strSaisieDeconnecteeLoc.strSaisieDeconnecteeXml.bSaisieModeDeconnecteeActiveeFrm = bValueArg;
				strSaisieDeconnecteeLoc.strSaisieDeconnecteeXml.bSaisieCompteAuxiliaireFDActiveeFrm = (this.ClassesDAO.FichierXml01.bTesterEcrireSaisieCompteAuxiliaireFD(strSaisieDeconnecteeLoc.strArg));
				strSaisieDeconnecteeLoc.strSaisieDeconnecteeXml.bSaisieSectionAnalytiqueFDActiveeFrm = (this.ClassesDAO.FichierXml01.bTesterEcrireSaisieSectionAnalytiqueFD(strSaisieDeconnecteeLoc.strArg));
				strSaisieDeconnecteeLoc.strSaisieDeconnecteeXml.bSaisieForfaitActiviteActiveeFrm = (this.ClassesDAO.FichierXml01.bTesterEcrireSaisieForfaitActivite(strSaisieDeconnecteeLoc.strArg));
				strSaisieDeconnecteeLoc.strSaisieDeconnecteeXml.bSaisieLibelleLibreSaisieFDActiveeFrm = (this.ClassesDAO.FichierXml01.bTesterEcrireSaisieLibelleLibreSaisieFD(strSaisieDeconnecteeLoc.strArg));
				strSaisieDeconnecteeLoc.strSaisieDeconnecteeXml.bSaisieAssisteeTempsFrm = (this.ClassesDAO.FichierXml01.bTesterEcrireSaisieAssisteeTemps(strSaisieDeconnecteeLoc.strArg));
				strSaisieDeconnecteeLoc.strSaisieDeconnecteeXml.bSaisieColonneCodeActiviteSaisieTempsFrm = (this.ClassesDAO.FichierXml01.bTesterEcrireSaisieColonneCodeActiviteSaisieTemps(strSaisieDeconnecteeLoc.strArg));
				strSaisieDeconnecteeLoc.strSaisieDeconnecteeXml.bSaisieColonneCodeActiviteSaisieFDFrm = (this.ClassesDAO.FichierXml01.bTesterEcrireSaisieColonneCodeActiviteSaisieFD(strSaisieDeconnecteeLoc.strArg));

				this.ClassesDAO.FichierSaisieTP03.EnvoyerFichierXMLSaisieDeconnectee(ref strSaisieDeconnecteeLoc, enumAffDialogExceptionArg);
			}
			return functionReturnValue;
		}

		/// <summary>
		/// Returns true when viewExerciceAnalytique01 holds at least one row, counted with
		/// Count(*). It opens and closes the GI base itself.
		/// </summary>
		private bool bRechComptaAnalytiqueActivee(ref ConstantsTypes.StruArg strArgArg)
		{

			bool functionReturnValue;
			Recordset adoRstLoc;
			string szTemp;
			adoRstLoc = new Recordset();
			//Ouvre la bdd ou les bdd
			functionReturnValue = false;
			this.ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strArgArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);
			szTemp = "SELECT Count(*) As Nbre001 FROM viewExerciceAnalytique01";
			this.ClassesDAO.LibraryBdd.OpenRecordSetADODB(adoRstLoc, szTemp, strArgArg);
			if (adoRstLoc.RecordCount > 0)
			{
				if (this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(adoRstLoc, "Nbre001")) != 0)
					functionReturnValue = true;
			}
			adoRstLoc.Close();
			this.ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strArgArg.strTbaSql);
			return functionReturnValue;
		}

		/// <summary>
		/// Turns display of the analytic section in FD input on or off. Turning it on needs at
		/// least one row in viewExerciceAnalytique01 and the auxiliary account FD option already
		/// on. The first check that fails shows its message, and the call returns false without
		/// running the second check. On success SAISIESECTIONANALYTIQUEFD is written and the XML
		/// with all eight flags is sent, this flag taken from bValueArg.
		/// </summary>
		public bool bActiverAffichageSectionAnalytiqueFD(ConstantsTypes.StruArg strArgArg, bool bValueArg, EnumAffDialogException enumAffDialogExceptionArg)
		{

			bool functionReturnValue;
			string szTemp;

			ConstantsTypes.StruSaisieTP strSaisieDeconnecteeLoc;
			strSaisieDeconnecteeLoc = new ConstantsTypes.StruSaisieTP(this.ArgumentsDAO, this.ClassesDAO);
			strSaisieDeconnecteeLoc.Initialize();

			functionReturnValue = true;
			if (bValueArg)
			{
				if (!bRechComptaAnalytiqueActivee(ref strArgArg))
				{
					szTemp = "Aucune entité n'a la comptabilité analytique activée.\r\n";
					szTemp = szTemp + "Opération annulée.";
					this.ClassesDAO.CopyLibrary.DialogMess(true, szTemp);
					functionReturnValue = false;
				}
				if (functionReturnValue)
				{
					// Ties the section option to the auxiliary account option.
					// bActiverAffichageCompteAuxiliaireFD turns the section off whenever the
					// auxiliary option is turned off.
					if (!this.ClassesDAO.FichierXml01.bTesterEcrireSaisieCompteAuxiliaireFD(strArgArg))
					{
						szTemp = "L'affichage du compte auxiliaire FD n'est pas activé.\r\n";
						szTemp = szTemp + "Opération annulée.";
						this.ClassesDAO.CopyLibrary.DialogMess(true, szTemp);
						functionReturnValue = false;
					}
				}
			}
			//Fin if activer affichage section analytique FD
			if (functionReturnValue)
			{
				this.ClassesDAO.CoalaIni.bSetBooleanValueOnLocalBinCoalaIni("GI", "SAISIESECTIONANALYTIQUEFD", bValueArg, true);

				strSaisieDeconnecteeLoc.strArg = strArgArg;
				strSaisieDeconnecteeLoc.strSaisieDeconnecteeXml.bSaisieSectionAnalytiqueFDActiveeFrm = bValueArg;
				strSaisieDeconnecteeLoc.strSaisieDeconnecteeXml.bSaisieCompteAuxiliaireFDActiveeFrm = (this.ClassesDAO.FichierXml01.bTesterEcrireSaisieCompteAuxiliaireFD(strSaisieDeconnecteeLoc.strArg));
				strSaisieDeconnecteeLoc.strSaisieDeconnecteeXml.bSaisieModeDeconnecteeActiveeFrm = (this.ClassesDAO.FichierXml01.bTesterEcrireSaisieModeDeconnecte(strSaisieDeconnecteeLoc.strArg));
				strSaisieDeconnecteeLoc.strSaisieDeconnecteeXml.bSaisieForfaitActiviteActiveeFrm = (this.ClassesDAO.FichierXml01.bTesterEcrireSaisieForfaitActivite(strSaisieDeconnecteeLoc.strArg));
				strSaisieDeconnecteeLoc.strSaisieDeconnecteeXml.bSaisieLibelleLibreSaisieFDActiveeFrm = (this.ClassesDAO.FichierXml01.bTesterEcrireSaisieLibelleLibreSaisieFD(strSaisieDeconnecteeLoc.strArg));
				strSaisieDeconnecteeLoc.strSaisieDeconnecteeXml.bSaisieAssisteeTempsFrm = (this.ClassesDAO.FichierXml01.bTesterEcrireSaisieAssisteeTemps(strSaisieDeconnecteeLoc.strArg));
				strSaisieDeconnecteeLoc.strSaisieDeconnecteeXml.bSaisieColonneCodeActiviteSaisieTempsFrm = (this.ClassesDAO.FichierXml01.bTesterEcrireSaisieColonneCodeActiviteSaisieTemps(strSaisieDeconnecteeLoc.strArg));
				strSaisieDeconnecteeLoc.strSaisieDeconnecteeXml.bSaisieColonneCodeActiviteSaisieFDFrm = (this.ClassesDAO.FichierXml01.bTesterEcrireSaisieColonneCodeActiviteSaisieFD(strSaisieDeconnecteeLoc.strArg));

				this.ClassesDAO.FichierSaisieTP03.EnvoyerFichierXMLSaisieDeconnectee(ref strSaisieDeconnecteeLoc, enumAffDialogExceptionArg);
			}
			return functionReturnValue;
		}

		/// <summary>
		/// Turns the auxiliary account FD option on or off and always returns true. Turning it off
		/// also writes SAISIESECTIONANALYTIQUEFD false and forces that flag off in the XML, so the
		/// section option never stays on without the auxiliary one. Turning it on leaves the
		/// section option as stored.
		/// </summary>
		public bool bActiverAffichageCompteAuxiliaireFD(ConstantsTypes.StruArg strArgArg, bool bValueArg, EnumAffDialogException enumAffDialogExceptionArg)
		{

			ConstantsTypes.StruSaisieTP strSaisieDeconnecteeLoc;
			strSaisieDeconnecteeLoc = new ConstantsTypes.StruSaisieTP(this.ArgumentsDAO, this.ClassesDAO);
			strSaisieDeconnecteeLoc.Initialize();
			bool functionReturnValue = true;
			this.ClassesDAO.CoalaIni.bSetBooleanValueOnLocalBinCoalaIni("GI", "SAISIECOMPTEAUXILIAIREFD", bValueArg, true);

			if (!bValueArg)
				this.ClassesDAO.CoalaIni.bSetBooleanValueOnLocalBinCoalaIni("GI", "SAISIESECTIONANALYTIQUEFD", bValueArg, true);
			//            'EnvoyerFichierXMLSaisieDeconnectee
			strSaisieDeconnecteeLoc.strArg = strArgArg;
			strSaisieDeconnecteeLoc.strSaisieDeconnecteeXml.bSaisieCompteAuxiliaireFDActiveeFrm = bValueArg;
			if (!bValueArg)
			{
				//'Forcer le flag 'section analytique FD' à off
				strSaisieDeconnecteeLoc.strSaisieDeconnecteeXml.bSaisieSectionAnalytiqueFDActiveeFrm = bValueArg;
			}
			else
			{
				// When turning on, the section flag is read back as stored rather than switched
				// on.
				strSaisieDeconnecteeLoc.strSaisieDeconnecteeXml.bSaisieSectionAnalytiqueFDActiveeFrm = (this.ClassesDAO.FichierXml01.bTesterEcrireSaisieSectionAnalytiqueFD(strSaisieDeconnecteeLoc.strArg));
			}
			strSaisieDeconnecteeLoc.strSaisieDeconnecteeXml.bSaisieModeDeconnecteeActiveeFrm = (this.ClassesDAO.FichierXml01.bTesterEcrireSaisieModeDeconnecte(strSaisieDeconnecteeLoc.strArg));
			strSaisieDeconnecteeLoc.strSaisieDeconnecteeXml.bSaisieForfaitActiviteActiveeFrm = (this.ClassesDAO.FichierXml01.bTesterEcrireSaisieForfaitActivite(strSaisieDeconnecteeLoc.strArg));
			strSaisieDeconnecteeLoc.strSaisieDeconnecteeXml.bSaisieLibelleLibreSaisieFDActiveeFrm = (this.ClassesDAO.FichierXml01.bTesterEcrireSaisieLibelleLibreSaisieFD(strSaisieDeconnecteeLoc.strArg));
			strSaisieDeconnecteeLoc.strSaisieDeconnecteeXml.bSaisieAssisteeTempsFrm = (this.ClassesDAO.FichierXml01.bTesterEcrireSaisieAssisteeTemps(strSaisieDeconnecteeLoc.strArg));
			strSaisieDeconnecteeLoc.strSaisieDeconnecteeXml.bSaisieColonneCodeActiviteSaisieTempsFrm = (this.ClassesDAO.FichierXml01.bTesterEcrireSaisieColonneCodeActiviteSaisieTemps(strSaisieDeconnecteeLoc.strArg));
			strSaisieDeconnecteeLoc.strSaisieDeconnecteeXml.bSaisieColonneCodeActiviteSaisieFDFrm = (this.ClassesDAO.FichierXml01.bTesterEcrireSaisieColonneCodeActiviteSaisieFD(strSaisieDeconnecteeLoc.strArg));
			this.ClassesDAO.FichierSaisieTP03.EnvoyerFichierXMLSaisieDeconnectee(ref strSaisieDeconnecteeLoc, enumAffDialogExceptionArg);
			return functionReturnValue;
		}

		/// <summary>
		/// Writes COLONNECODEACTIVITESAISIETEMPS, then sends the XML with all eight flags: this one
		/// from bValueArg and the other seven read back through FichierXml01. It runs no checks and
		/// always returns true.
		/// </summary>
		public bool bActiverSaisieColonneCodeActiviteSaisieTemps(ConstantsTypes.StruArg strArgArg, bool bValueArg, EnumAffDialogException enumAffDialogExceptionArg)
		{

			ConstantsTypes.StruSaisieTP strSaisieDeconnecteeLoc;
			strSaisieDeconnecteeLoc = new ConstantsTypes.StruSaisieTP(this.ArgumentsDAO, this.ClassesDAO);
			strSaisieDeconnecteeLoc.Initialize();
			bool functionReturnValue = true;
			this.ClassesDAO.CoalaIni.bSetBooleanValueOnLocalBinCoalaIni("GI", "COLONNECODEACTIVITESAISIETEMPS", bValueArg, true);
			//            'EnvoyerFichierXMLSaisieDeconnectee
			strSaisieDeconnecteeLoc.strArg = strArgArg;
			strSaisieDeconnecteeLoc.strSaisieDeconnecteeXml.bSaisieModeDeconnecteeActiveeFrm = (this.ClassesDAO.FichierXml01.bTesterEcrireSaisieModeDeconnecte(strSaisieDeconnecteeLoc.strArg));
			strSaisieDeconnecteeLoc.strSaisieDeconnecteeXml.bSaisieCompteAuxiliaireFDActiveeFrm = (this.ClassesDAO.FichierXml01.bTesterEcrireSaisieCompteAuxiliaireFD(strSaisieDeconnecteeLoc.strArg));
			strSaisieDeconnecteeLoc.strSaisieDeconnecteeXml.bSaisieSectionAnalytiqueFDActiveeFrm = (this.ClassesDAO.FichierXml01.bTesterEcrireSaisieSectionAnalytiqueFD(strSaisieDeconnecteeLoc.strArg));
			strSaisieDeconnecteeLoc.strSaisieDeconnecteeXml.bSaisieForfaitActiviteActiveeFrm = (this.ClassesDAO.FichierXml01.bTesterEcrireSaisieForfaitActivite(strSaisieDeconnecteeLoc.strArg));
			strSaisieDeconnecteeLoc.strSaisieDeconnecteeXml.bSaisieLibelleLibreSaisieFDActiveeFrm = (this.ClassesDAO.FichierXml01.bTesterEcrireSaisieLibelleLibreSaisieFD(strSaisieDeconnecteeLoc.strArg));
			strSaisieDeconnecteeLoc.strSaisieDeconnecteeXml.bSaisieAssisteeTempsFrm = (this.ClassesDAO.FichierXml01.bTesterEcrireSaisieAssisteeTemps(strSaisieDeconnecteeLoc.strArg));
			strSaisieDeconnecteeLoc.strSaisieDeconnecteeXml.bSaisieColonneCodeActiviteSaisieFDFrm = (this.ClassesDAO.FichierXml01.bTesterEcrireSaisieColonneCodeActiviteSaisieFD(strSaisieDeconnecteeLoc.strArg));
			strSaisieDeconnecteeLoc.strSaisieDeconnecteeXml.bSaisieColonneCodeActiviteSaisieTempsFrm = bValueArg;
			this.ClassesDAO.FichierSaisieTP03.EnvoyerFichierXMLSaisieDeconnectee(ref strSaisieDeconnecteeLoc, enumAffDialogExceptionArg);
			return functionReturnValue;
		}

		/// <summary>
		/// Same pattern for COLONNECODEACTIVITESAISIEFD: ini write, then the XML with this flag
		/// from bValueArg and the other seven read back. Always returns true.
		/// </summary>
		public bool bActiverSaisieColonneCodeActiviteSaisieFD(ConstantsTypes.StruArg strArgArg, bool bValueArg, EnumAffDialogException enumAffDialogExceptionArg)
		{

			ConstantsTypes.StruSaisieTP strSaisieDeconnecteeLoc;
			strSaisieDeconnecteeLoc = new ConstantsTypes.StruSaisieTP(this.ArgumentsDAO, this.ClassesDAO);
			strSaisieDeconnecteeLoc.Initialize();
			bool functionReturnValue = true;
			this.ClassesDAO.CoalaIni.bSetBooleanValueOnLocalBinCoalaIni("GI", "COLONNECODEACTIVITESAISIEFD", bValueArg, true);
			//            'EnvoyerFichierXMLSaisieDeconnectee
			strSaisieDeconnecteeLoc.strArg = strArgArg;
			strSaisieDeconnecteeLoc.strSaisieDeconnecteeXml.bSaisieModeDeconnecteeActiveeFrm = (this.ClassesDAO.FichierXml01.bTesterEcrireSaisieModeDeconnecte(strSaisieDeconnecteeLoc.strArg));
			strSaisieDeconnecteeLoc.strSaisieDeconnecteeXml.bSaisieCompteAuxiliaireFDActiveeFrm = (this.ClassesDAO.FichierXml01.bTesterEcrireSaisieCompteAuxiliaireFD(strSaisieDeconnecteeLoc.strArg));
			strSaisieDeconnecteeLoc.strSaisieDeconnecteeXml.bSaisieSectionAnalytiqueFDActiveeFrm = (this.ClassesDAO.FichierXml01.bTesterEcrireSaisieSectionAnalytiqueFD(strSaisieDeconnecteeLoc.strArg));
			strSaisieDeconnecteeLoc.strSaisieDeconnecteeXml.bSaisieForfaitActiviteActiveeFrm = (this.ClassesDAO.FichierXml01.bTesterEcrireSaisieForfaitActivite(strSaisieDeconnecteeLoc.strArg));
			strSaisieDeconnecteeLoc.strSaisieDeconnecteeXml.bSaisieLibelleLibreSaisieFDActiveeFrm = (this.ClassesDAO.FichierXml01.bTesterEcrireSaisieLibelleLibreSaisieFD(strSaisieDeconnecteeLoc.strArg));
			strSaisieDeconnecteeLoc.strSaisieDeconnecteeXml.bSaisieAssisteeTempsFrm = (this.ClassesDAO.FichierXml01.bTesterEcrireSaisieAssisteeTemps(strSaisieDeconnecteeLoc.strArg));
			strSaisieDeconnecteeLoc.strSaisieDeconnecteeXml.bSaisieColonneCodeActiviteSaisieTempsFrm = (this.ClassesDAO.FichierXml01.bTesterEcrireSaisieColonneCodeActiviteSaisieTemps(strSaisieDeconnecteeLoc.strArg));
			strSaisieDeconnecteeLoc.strSaisieDeconnecteeXml.bSaisieColonneCodeActiviteSaisieFDFrm = bValueArg;
			this.ClassesDAO.FichierSaisieTP03.EnvoyerFichierXMLSaisieDeconnectee(ref strSaisieDeconnecteeLoc, enumAffDialogExceptionArg);
			return functionReturnValue;
		}

		/// <summary>
		/// Looks for time or FD entries that were never sent, before direct SQL Server input is
		/// enabled. It calls LancerControleGiTempsMdb with a cloned argument set covering all
		/// collaborators and clears earlier CTRL_TEMPS errors. It then reads TempCtrlTemps rows for
		/// the current Coala user id where the base exists and unsent records remain, adding one
		/// error line per row. If any were found, it advises printing and shows the report through
		/// TempJournal01. Exceptions are caught here and passed to
		/// AfficherDialogBoxErrorWithException; the caller never sees them.
		/// </summary>
		private void SaisieDirecteTempsTesterBaseGiTemps(ref ConstantsTypes.StruArg strArgArg)
		{

			int lCpteurLoc;
			bool bFin;
			string szTemp;
			string szWhereTemp;

			Recordset adoRstLoc;
			ConstantsTypes.StruMouli strMouliLoc;
			adoRstLoc = new Recordset();
			strMouliLoc = new ConstantsTypes.StruMouli(this.ArgumentsDAO, this.ClassesDAO);
			try
			{

				lCpteurLoc = 0;
				szWhereTemp = "CTRL_TEMPS";
				strMouliLoc.Initialize();
				// The flags below are set on strMouliLoc.strArg, the value returned by Clone().
				// The later queries in this method use strArgArg.
				strMouliLoc.strArg = strArgArg.Clone();
				strMouliLoc.strArg.strArgTrait.bCollaboFrm = true;
				strMouliLoc.strArg.strArgTrait.vszFileNameDelAmiFrm = this.ClassesDAO.CopyLibraries.szRenvFileTempoTxt("LstFileDelAmi");
				strMouliLoc.strArg.strArgTrait.vszFileNameDelCmiFrm = this.ClassesDAO.CopyLibraries.szRenvFileTempoTxt("LstFileDelCmi");
				strMouliLoc.strArg.strArgTrait.vszFileNameGenerXmlTPFrm = this.ClassesDAO.CopyLibraries.szRenvFileTempoTxt("XmlTP");
				strMouliLoc.strArg.strArgTrait.bNoAffichageFormFrm = false;
				strMouliLoc.strArg.strArgTrait.bRenvTempsNonEnvoyesFrm = false;
				strMouliLoc.strArg.strArgTrait.iCollabosArchivesFrm = 3;
				//          'CollabosArchivesFrm : 0 inactifs, 1 cette année, 2 cet exercice ou année, 3 tous

				this.ClassesDAO.ControleGiTempsMdb01.LancerControleGiTempsMdb(strMouliLoc.strArg, 2, null, EnumWithCodeEntite.SansCode);

				this.ClassesDAO.CopyLibraries.CreerRepertoire(this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.CoalaIni.szPathLocalBasesTemporaryFiles()));
				//            'Ouvre la bdd ou les bdd
				this.ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strArgArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);
				// Earlier CTRL_TEMPS errors are removed first, so the report lists only what this
				// pass finds.
				this.ClassesDAO.SupprTablesTemp01.SupprTableErreur(strArgArg, szWhereTemp);
				//Tcr TempCtrlTemps==> dans la base sql gpi
				szTemp = "Select * From TempCtrlTemps";
				// The filter keeps rows for the current user id under CTRL_TEMPS with the base
				// present and a non-zero unsent count. Null columns count as 0.
				szTemp = szTemp + Strings.Space(1) + "Where" + Strings.Space(1) + "tcrNoPoste = " + this.ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm());
				szTemp = szTemp + " And tcrCodeApplication = " + this.ClassesDAO.Library.szRenvChaineSQL(szWhereTemp);
				szTemp = szTemp + " And IsNull(tcrBaseExiste, 0) = 1";
				szTemp = szTemp + " And IsNull(tcrNombreEnregNonEnvoyes, 0) <> 0";
				this.ClassesDAO.LibraryBdd.OpenRecordSetADODB(adoRstLoc, szTemp, strArgArg);
				if (adoRstLoc.RecordCount > 0)
				{
					bFin = false;
					while (!bFin)
					{
						if (!adoRstLoc.EOF)
						{
							lCpteurLoc++;
							szTemp = "Collaborateur : " + this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(adoRstLoc, "tcrCodeCollabo"));
							szTemp = szTemp + Strings.Space(1) + this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(adoRstLoc, "tcrNomCollabo")) + ". ";
							szTemp = szTemp + "Des temps ou des FD ne sont pas envoyés (du ";
							szTemp = szTemp + this.ClassesDAO.Library.szRenvoieDatePourExportCoala(this.ClassesDAO.LibraryBdd.vDateNullValueDbADODB(adoRstLoc, "tcrDateDebut"));
							szTemp = szTemp + " au ";
							szTemp = szTemp + this.ClassesDAO.Library.szRenvoieDatePourExportCoala(this.ClassesDAO.LibraryBdd.vDateNullValueDbADODB(adoRstLoc, "tcrDateFin"));
							szTemp = szTemp + ").\r\n";
							// Each row becomes one error record under CTRL_TEMPS. The message
							// gives the collaborator code, the name and the date range of what was
							// not sent.
							this.ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strArgArg, szWhereTemp, szTemp);
							adoRstLoc.MoveNext();
						}
						else
						{
							bFin = true;
						}
					} //Fin while
				}
				adoRstLoc.Close();
				this.ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strArgArg.strTbaSql);

				// lCpteurLoc counts the rows recorded above. When it is 0, no advice message or
				// report appears.
				if (lCpteurLoc > 0)
				{
					szTemp = "Nous vous conseillons d'imprimer le bilan qui va être affiché et ";
					szTemp = szTemp + "\r\n";
					szTemp = szTemp + "d'apporter les corrections nécessaires.";
					this.ClassesDAO.CopyLibrary.DialogMess(true, szTemp);

					TempJournal01 clsTempJournalLoc;
					clsTempJournalLoc = new TempJournal01(ArgumentsDAO, ClassesDAO);
					// The report is chosen by the CTRL_TEMPS code, so it shows the error records
					// written in the loop above.
					clsTempJournalLoc.TransfertErrVersTjoAndAfficheReport(strArgArg, szWhereTemp, true, true);
				}
			}
			catch (Exception e)
			{
				this.ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(e, "SaisieDirecteTempsTesterBaseGiTemps", "", EnumWithArgLineCmde.No, EnumEndPrgException.No, EnumAffDialogException.No, EnumFileNameLog.LocalBaseErreursLog);
			}
		}

		/// <summary>
		/// Same pattern for SAISIELIBELLELIBRESAISIEFD: ini write, then the XML with this flag from
		/// bValueArg and the other seven read back. No checks; always returns true.
		/// </summary>
		public bool bActiverSaisieLibelleLibreSaisieFD(ConstantsTypes.StruArg strArgArg, bool bValueArg, EnumAffDialogException enumAffDialogExceptionArg)
		{

			ConstantsTypes.StruSaisieTP strSaisieDeconnecteeLoc;
			strSaisieDeconnecteeLoc = new ConstantsTypes.StruSaisieTP(this.ArgumentsDAO, this.ClassesDAO);
			strSaisieDeconnecteeLoc.Initialize();
			bool functionReturnValue = true;
			this.ClassesDAO.CoalaIni.bSetBooleanValueOnLocalBinCoalaIni("GI", "SAISIELIBELLELIBRESAISIEFD", bValueArg, true);
			//            'EnvoyerFichierXMLSaisieDeconnectee
			strSaisieDeconnecteeLoc.strArg = strArgArg;
			strSaisieDeconnecteeLoc.strSaisieDeconnecteeXml.bSaisieSectionAnalytiqueFDActiveeFrm = (this.ClassesDAO.FichierXml01.bTesterEcrireSaisieSectionAnalytiqueFD(strSaisieDeconnecteeLoc.strArg));
			strSaisieDeconnecteeLoc.strSaisieDeconnecteeXml.bSaisieCompteAuxiliaireFDActiveeFrm = (this.ClassesDAO.FichierXml01.bTesterEcrireSaisieCompteAuxiliaireFD(strSaisieDeconnecteeLoc.strArg));
			strSaisieDeconnecteeLoc.strSaisieDeconnecteeXml.bSaisieModeDeconnecteeActiveeFrm = (this.ClassesDAO.FichierXml01.bTesterEcrireSaisieModeDeconnecte(strSaisieDeconnecteeLoc.strArg));
			strSaisieDeconnecteeLoc.strSaisieDeconnecteeXml.bSaisieForfaitActiviteActiveeFrm = (this.ClassesDAO.FichierXml01.bTesterEcrireSaisieForfaitActivite(strSaisieDeconnecteeLoc.strArg));
			strSaisieDeconnecteeLoc.strSaisieDeconnecteeXml.bSaisieColonneCodeActiviteSaisieTempsFrm = (this.ClassesDAO.FichierXml01.bTesterEcrireSaisieColonneCodeActiviteSaisieTemps(strSaisieDeconnecteeLoc.strArg));
			strSaisieDeconnecteeLoc.strSaisieDeconnecteeXml.bSaisieColonneCodeActiviteSaisieFDFrm = (this.ClassesDAO.FichierXml01.bTesterEcrireSaisieColonneCodeActiviteSaisieFD(strSaisieDeconnecteeLoc.strArg));
			strSaisieDeconnecteeLoc.strSaisieDeconnecteeXml.bSaisieLibelleLibreSaisieFDActiveeFrm = bValueArg;
			strSaisieDeconnecteeLoc.strSaisieDeconnecteeXml.bSaisieAssisteeTempsFrm = (this.ClassesDAO.FichierXml01.bTesterEcrireSaisieAssisteeTemps(strSaisieDeconnecteeLoc.strArg));
			this.ClassesDAO.FichierSaisieTP03.EnvoyerFichierXMLSaisieDeconnectee(ref strSaisieDeconnecteeLoc, enumAffDialogExceptionArg);
			return functionReturnValue;
		}

		/// <summary>
		/// Same pattern for SAISIEASSISTEETEMPS: ini write, then the XML with this flag from
		/// bValueArg and the other seven read back. No checks; always returns true.
		/// </summary>
		public bool bActiverSaisieAssisteeTemps(ConstantsTypes.StruArg strArgArg, bool bValueArg, EnumAffDialogException enumAffDialogExceptionArg)
		{

			ConstantsTypes.StruSaisieTP strSaisieDeconnecteeLoc;
			strSaisieDeconnecteeLoc = new ConstantsTypes.StruSaisieTP(this.ArgumentsDAO, this.ClassesDAO);
			strSaisieDeconnecteeLoc.Initialize();
			bool functionReturnValue = true;
			this.ClassesDAO.CoalaIni.bSetBooleanValueOnLocalBinCoalaIni("GI", "SAISIEASSISTEETEMPS", bValueArg, true);
			//            'EnvoyerFichierXMLSaisieDeconnectee
			strSaisieDeconnecteeLoc.strArg = strArgArg;
			strSaisieDeconnecteeLoc.strSaisieDeconnecteeXml.bSaisieSectionAnalytiqueFDActiveeFrm = (this.ClassesDAO.FichierXml01.bTesterEcrireSaisieSectionAnalytiqueFD(strSaisieDeconnecteeLoc.strArg));
			strSaisieDeconnecteeLoc.strSaisieDeconnecteeXml.bSaisieCompteAuxiliaireFDActiveeFrm = (this.ClassesDAO.FichierXml01.bTesterEcrireSaisieCompteAuxiliaireFD(strSaisieDeconnecteeLoc.strArg));
			strSaisieDeconnecteeLoc.strSaisieDeconnecteeXml.bSaisieModeDeconnecteeActiveeFrm = (this.ClassesDAO.FichierXml01.bTesterEcrireSaisieModeDeconnecte(strSaisieDeconnecteeLoc.strArg));
			strSaisieDeconnecteeLoc.strSaisieDeconnecteeXml.bSaisieForfaitActiviteActiveeFrm = (this.ClassesDAO.FichierXml01.bTesterEcrireSaisieForfaitActivite(strSaisieDeconnecteeLoc.strArg));
			strSaisieDeconnecteeLoc.strSaisieDeconnecteeXml.bSaisieColonneCodeActiviteSaisieTempsFrm = (this.ClassesDAO.FichierXml01.bTesterEcrireSaisieColonneCodeActiviteSaisieTemps(strSaisieDeconnecteeLoc.strArg));
			strSaisieDeconnecteeLoc.strSaisieDeconnecteeXml.bSaisieColonneCodeActiviteSaisieFDFrm = (this.ClassesDAO.FichierXml01.bTesterEcrireSaisieColonneCodeActiviteSaisieFD(strSaisieDeconnecteeLoc.strArg));
			strSaisieDeconnecteeLoc.strSaisieDeconnecteeXml.bSaisieLibelleLibreSaisieFDActiveeFrm = (this.ClassesDAO.FichierXml01.bTesterEcrireSaisieLibelleLibreSaisieFD(strSaisieDeconnecteeLoc.strArg));
			strSaisieDeconnecteeLoc.strSaisieDeconnecteeXml.bSaisieAssisteeTempsFrm = bValueArg;
			this.ClassesDAO.FichierSaisieTP03.EnvoyerFichierXMLSaisieDeconnectee(ref strSaisieDeconnecteeLoc, enumAffDialogExceptionArg);
			return functionReturnValue;
		}

		/// <summary>
		/// Turns direct SQL Server time input on or off. Turning it on first runs
		/// SaisieDirecteTempsTesterBaseGiTemps, which only reports unsent entries and never
		/// refuses. SAISIEDEPORTEE stores the opposite of bValueArg: enabling writes false and
		/// disabling writes true. It always returns true and sends no XML.
		/// </summary>
		public bool bActiverSaisieDirecteTempsSqlServer(ConstantsTypes.StruArg strArgArg, bool bValueArg)
		{

			bool functionReturnValue = true;
			if (bValueArg)
			{
				SaisieDirecteTempsTesterBaseGiTemps(ref strArgArg);
			}
			this.ClassesDAO.CoalaIni.bSetBooleanValueOnLocalBinCoalaIni("GI", "SAISIEDEPORTEE", !bValueArg, true);
			return functionReturnValue;
		}

		/// <summary>
		/// Same pattern for SAISIEFORFAITACTIVITE: ini write, then the XML with this flag from
		/// bValueArg and the other seven read back. No checks; always returns true.
		/// </summary>
		public bool bActiverSaisieForfaitParActivite(ConstantsTypes.StruArg strArgArg, bool bValueArg, EnumAffDialogException enumAffDialogExceptionArg)
		{

			ConstantsTypes.StruSaisieTP strSaisieDeconnecteeLoc;
			strSaisieDeconnecteeLoc = new ConstantsTypes.StruSaisieTP(this.ArgumentsDAO, this.ClassesDAO);
			strSaisieDeconnecteeLoc.Initialize();
			bool functionReturnValue = true;
			this.ClassesDAO.CoalaIni.bSetBooleanValueOnLocalBinCoalaIni("GI", "SAISIEFORFAITACTIVITE", bValueArg, true);
			//            'EnvoyerFichierXMLSaisieDeconnectee
			strSaisieDeconnecteeLoc.strArg = strArgArg;
			strSaisieDeconnecteeLoc.strSaisieDeconnecteeXml.bSaisieSectionAnalytiqueFDActiveeFrm = (this.ClassesDAO.FichierXml01.bTesterEcrireSaisieSectionAnalytiqueFD(strSaisieDeconnecteeLoc.strArg));
			strSaisieDeconnecteeLoc.strSaisieDeconnecteeXml.bSaisieCompteAuxiliaireFDActiveeFrm = (this.ClassesDAO.FichierXml01.bTesterEcrireSaisieCompteAuxiliaireFD(strSaisieDeconnecteeLoc.strArg));
			strSaisieDeconnecteeLoc.strSaisieDeconnecteeXml.bSaisieModeDeconnecteeActiveeFrm = (this.ClassesDAO.FichierXml01.bTesterEcrireSaisieModeDeconnecte(strSaisieDeconnecteeLoc.strArg));
			strSaisieDeconnecteeLoc.strSaisieDeconnecteeXml.bSaisieLibelleLibreSaisieFDActiveeFrm = (this.ClassesDAO.FichierXml01.bTesterEcrireSaisieLibelleLibreSaisieFD(strSaisieDeconnecteeLoc.strArg));
			strSaisieDeconnecteeLoc.strSaisieDeconnecteeXml.bSaisieAssisteeTempsFrm = (this.ClassesDAO.FichierXml01.bTesterEcrireSaisieAssisteeTemps(strSaisieDeconnecteeLoc.strArg));
			strSaisieDeconnecteeLoc.strSaisieDeconnecteeXml.bSaisieColonneCodeActiviteSaisieTempsFrm = (this.ClassesDAO.FichierXml01.bTesterEcrireSaisieColonneCodeActiviteSaisieTemps(strSaisieDeconnecteeLoc.strArg));
			strSaisieDeconnecteeLoc.strSaisieDeconnecteeXml.bSaisieColonneCodeActiviteSaisieFDFrm = (this.ClassesDAO.FichierXml01.bTesterEcrireSaisieColonneCodeActiviteSaisieFD(strSaisieDeconnecteeLoc.strArg));
			strSaisieDeconnecteeLoc.strSaisieDeconnecteeXml.bSaisieForfaitActiviteActiveeFrm = bValueArg;
			this.ClassesDAO.FichierSaisieTP03.EnvoyerFichierXMLSaisieDeconnectee(ref strSaisieDeconnecteeLoc, enumAffDialogExceptionArg);
			return functionReturnValue;
		}

		/// <summary>
		/// Runs the same checks as bActiverSaisieModeDeconnectee: web services first, then Cool
		/// Ids, the second only when the first passes. On success it writes only SAISIETPDECONNECTE
		/// and sends no XML. Turning off always succeeds.
		/// </summary>
		public bool bActiverSaisieTempsSiteModeDeconnecte(ConstantsTypes.StruArg strArgArg, bool bValueArg)
		{

			bool functionReturnValue;

			string szTemp;

			functionReturnValue = true;
			if (bValueArg)
			{
				if (!this.ClassesDAO.CoalaIni.bServicesWebActivesOnCoala())
				{
					szTemp = "Les servicesWeb ne sont pas activés.";
					szTemp = szTemp + "\r\n" + "Opération annulée.";
					this.ClassesDAO.CopyLibrary.DialogMess(true, szTemp);
					functionReturnValue = false;
				}
				else if (!bRechCoolIdFacturationRensAllEntites(ref strArgArg))
				{
					functionReturnValue = false;
				}
			}
			if (functionReturnValue)
			{
				this.ClassesDAO.CoalaIni.bSetBooleanValueOnLocalBinCoalaIni("GI", "SAISIETPDECONNECTE", bValueArg, true);
			}
			return functionReturnValue;
		}

		/// <summary>
		/// True when the current user's Collaborateurs record has profile Manager, compared without
		/// case. The lookup's own result is not tested; the comparison runs on whatever the record
		/// holds afterwards. Pass bOpenCloseDataBaseArg false when the GI base is already open, as
		/// LoadCollaboAndDroitUtilisateurForForm does.
		/// </summary>
		public bool bDroitManagerUtilisateur(ConstantsTypes.StruArg strArgArg, bool bOpenCloseDataBaseArg)
		{

			TableCollaborateurs strTableCollaborateursLoc;
			bool functionReturnValue = false;
			strTableCollaborateursLoc = new TableCollaborateurs();
			if (bOpenCloseDataBaseArg)
			{
				this.ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strArgArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);
			}

			strTableCollaborateursLoc.vszColCodeCollabo = strArgArg.GetUserIdCoalaFrm();
			this.ClassesDAO.RechEnregTables.bRechEnregTableCollaborateursWithCode(strArgArg, strTableCollaborateursLoc);
			if (Strings.UCase(strTableCollaborateursLoc.vszColProfilCollaborateur) == Strings.UCase("Manager"))
				functionReturnValue = true;
			if (bOpenCloseDataBaseArg)
			{
				this.ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strArgArg.strTbaSql);
			}
			return functionReturnValue;
		}

		/// <summary>
		/// Rights check shared by this method and the four below it. It finds the current user's
		/// Collaborateurs record by user id, then uses that record number with an application and a
		/// sub-application code to find the DroitUtilisateur row. The result is that row's boolean
		/// value. A missing collaborator, a missing right row or a false value all give false. This
		/// one checks AdministrationDuCabinet/AdministrateurFacturation.
		/// </summary>
		public bool bDroitAdministrateurFacturationUtilisateur(ConstantsTypes.StruArg strArgArg, bool bOpenCloseDataBaseArg)
		{

			TableCollaborateurs strTableCollaborateursLoc;
			TableDroitUtilisateur strTableDroitUtilisateurLoc;
			bool functionReturnValue = false;
			strTableCollaborateursLoc = new TableCollaborateurs();
			strTableDroitUtilisateurLoc = new TableDroitUtilisateur();

			if (bOpenCloseDataBaseArg)
				this.ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strArgArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);

			strTableCollaborateursLoc.vszColCodeCollabo = strArgArg.GetUserIdCoalaFrm();
			if (this.ClassesDAO.RechEnregTables.bRechEnregTableCollaborateursWithCode(strArgArg, strTableCollaborateursLoc))
			{
				strTableDroitUtilisateurLoc.vlBvcNoEnregCol = strTableCollaborateursLoc.vlColNoEnreg;
				strTableDroitUtilisateurLoc.vszBvcCodeApplication = "AdministrationDuCabinet";
				strTableDroitUtilisateurLoc.vszBvcCodeSousApplication = "AdministrateurFacturation";
				if (this.ClassesDAO.RechEnregTables.bRechEnregTableDroitUtilisateur(strArgArg, strTableDroitUtilisateurLoc))
				{
					if (this.ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strTableDroitUtilisateurLoc.viBvcValeurBoolean))
						functionReturnValue = true;
				}
			}

			if (bOpenCloseDataBaseArg)
				this.ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strArgArg.strTbaSql);
			return functionReturnValue;
		}

		/// <summary>
		/// Same rights lookup for AdministrationDuCabinet/FraisEtDebours. With
		/// bOpenCloseDataBaseArg false the caller's open base is used and left open.
		/// </summary>
		public bool bDroitDroitSaisieFDOnSaisieTemps(ConstantsTypes.StruArg strArgArg, bool bOpenCloseDataBaseArg)
		{

			TableCollaborateurs strTableCollaborateursLoc;
			TableDroitUtilisateur strTableDroitUtilisateurLoc;
			strTableCollaborateursLoc = new TableCollaborateurs();
			strTableDroitUtilisateurLoc = new TableDroitUtilisateur();
			bool functionReturnValue = false;
			if (bOpenCloseDataBaseArg)
				this.ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strArgArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);

			strTableCollaborateursLoc.vszColCodeCollabo = strArgArg.GetUserIdCoalaFrm();
			if (this.ClassesDAO.RechEnregTables.bRechEnregTableCollaborateursWithCode(strArgArg, strTableCollaborateursLoc))
			{
				strTableDroitUtilisateurLoc.vlBvcNoEnregCol = strTableCollaborateursLoc.vlColNoEnreg;
				strTableDroitUtilisateurLoc.vszBvcCodeApplication = "AdministrationDuCabinet";
				strTableDroitUtilisateurLoc.vszBvcCodeSousApplication = "FraisEtDebours";
				if (this.ClassesDAO.RechEnregTables.bRechEnregTableDroitUtilisateur(strArgArg, strTableDroitUtilisateurLoc))
				{
					if (this.ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strTableDroitUtilisateurLoc.viBvcValeurBoolean))
						functionReturnValue = true;
				}
			}

			if (bOpenCloseDataBaseArg)
				this.ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strArgArg.strTbaSql);
			return functionReturnValue;
		}

		/// <summary>
		/// Same rights lookup for Budgets/AdministrateurPRIBERELPlannings. With
		/// bOpenCloseDataBaseArg false the caller's open base is used and left open.
		/// </summary>
		public bool bDroitAdministrateurBudgetsUtilisateur(ConstantsTypes.StruArg strArgArg, bool bOpenCloseDataBaseArg)
		{

			TableCollaborateurs strTableCollaborateursLoc;
			TableDroitUtilisateur strTableDroitUtilisateurLoc;
			bool functionReturnValue = false;
			strTableCollaborateursLoc = new TableCollaborateurs();
			strTableDroitUtilisateurLoc = new TableDroitUtilisateur();
			if (bOpenCloseDataBaseArg)
				this.ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strArgArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);

			strTableCollaborateursLoc.vszColCodeCollabo = strArgArg.GetUserIdCoalaFrm();
			if (this.ClassesDAO.RechEnregTables.bRechEnregTableCollaborateursWithCode(strArgArg, strTableCollaborateursLoc))
			{
				strTableDroitUtilisateurLoc.vlBvcNoEnregCol = strTableCollaborateursLoc.vlColNoEnreg;
				strTableDroitUtilisateurLoc.vszBvcCodeApplication = "Budgets";
				strTableDroitUtilisateurLoc.vszBvcCodeSousApplication = "AdministrateurPRIBERELPlannings";
				if (this.ClassesDAO.RechEnregTables.bRechEnregTableDroitUtilisateur(strArgArg, strTableDroitUtilisateurLoc))
				{
					if (this.ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strTableDroitUtilisateurLoc.viBvcValeurBoolean))
						functionReturnValue = true;
				}
			}

			if (bOpenCloseDataBaseArg)
				this.ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strArgArg.strTbaSql);
			return functionReturnValue;
		}

		/// <summary>
		/// Same rights lookup for Budgets/VoirLesPlansDeCharges. With bOpenCloseDataBaseArg false
		/// the caller's open base is used and left open.
		/// </summary>
		public bool bDroitVoirLesPlansDeChargesUtilisateur(ConstantsTypes.StruArg strArgArg, bool bOpenCloseDataBaseArg)
		{

			TableCollaborateurs strTableCollaborateursLoc;
			TableDroitUtilisateur strTableDroitUtilisateurLoc;
			strTableCollaborateursLoc = new TableCollaborateurs();
			strTableDroitUtilisateurLoc = new TableDroitUtilisateur();
			bool functionReturnValue = false;
			if (bOpenCloseDataBaseArg)
				this.ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strArgArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);

			strTableCollaborateursLoc.vszColCodeCollabo = strArgArg.GetUserIdCoalaFrm();
			if (this.ClassesDAO.RechEnregTables.bRechEnregTableCollaborateursWithCode(strArgArg, strTableCollaborateursLoc))
			{
				strTableDroitUtilisateurLoc.vlBvcNoEnregCol = strTableCollaborateursLoc.vlColNoEnreg;
				strTableDroitUtilisateurLoc.vszBvcCodeApplication = "Budgets";
				strTableDroitUtilisateurLoc.vszBvcCodeSousApplication = "VoirLesPlansDeCharges";
				if (this.ClassesDAO.RechEnregTables.bRechEnregTableDroitUtilisateur(strArgArg, strTableDroitUtilisateurLoc))
				{
					if (this.ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strTableDroitUtilisateurLoc.viBvcValeurBoolean))
						functionReturnValue = true;
				}
			}

			if (bOpenCloseDataBaseArg)
				this.ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strArgArg.strTbaSql);
			return functionReturnValue;
		}

		/// <summary>
		/// Same rights lookup for Budgets/ValorisationBudgets. With bOpenCloseDataBaseArg false the
		/// caller's open base is used and left open.
		/// </summary>
		public bool bDroitValorisationBudgetsUtilisateur(ConstantsTypes.StruArg strArgArg, bool bOpenCloseDataBaseArg)
		{

			TableCollaborateurs strTableCollaborateursLoc;
			TableDroitUtilisateur strTableDroitUtilisateurLoc;
			bool functionReturnValue = false;
			strTableCollaborateursLoc = new TableCollaborateurs();
			strTableDroitUtilisateurLoc = new TableDroitUtilisateur();

			if (bOpenCloseDataBaseArg)
				this.ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strArgArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);

			strTableCollaborateursLoc.vszColCodeCollabo = strArgArg.GetUserIdCoalaFrm();
			if (this.ClassesDAO.RechEnregTables.bRechEnregTableCollaborateursWithCode(strArgArg, strTableCollaborateursLoc))
			{
				strTableDroitUtilisateurLoc.vlBvcNoEnregCol = strTableCollaborateursLoc.vlColNoEnreg;
				strTableDroitUtilisateurLoc.vszBvcCodeApplication = "Budgets";
				strTableDroitUtilisateurLoc.vszBvcCodeSousApplication = "ValorisationBudgets";
				if (this.ClassesDAO.RechEnregTables.bRechEnregTableDroitUtilisateur(strArgArg, strTableDroitUtilisateurLoc))
				{
					if (this.ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strTableDroitUtilisateurLoc.viBvcValeurBoolean))
						functionReturnValue = true;
				}
			}

			if (bOpenCloseDataBaseArg)
				this.ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strArgArg.strTbaSql);
			return functionReturnValue;
		}

		/// <summary>
		/// True for the fixed system user ids of bUtilisateurSysteme, or when GetCoalaEnDevFrm is
		/// set. It makes no database access.
		/// </summary>
		public bool bUtilisateurSystemeOrEnDev(ConstantsTypes.StruArg strArgArg)
		{

			bool functionReturnValue;
			if (this.bUtilisateurSysteme(strArgArg) || (strArgArg.GetCoalaEnDevFrm()))
				functionReturnValue = true;
			else
				functionReturnValue = false;
			return functionReturnValue;
		}

		/// <summary>
		/// Exact, case-sensitive match of the current user id against three fixed ids, so a
		/// lower-case id does not match.
		/// </summary>
		public bool bUtilisateurSysteme(ConstantsTypes.StruArg strArgArg)
		{
			bool functionReturnValue = false;
			if (strArgArg.GetUserIdCoalaFrm() == "SYSTEME" || strArgArg.GetUserIdCoalaFrm() == "TNI" || strArgArg.GetUserIdCoalaFrm() == "COALA")
				functionReturnValue = true;
			return functionReturnValue;
		}

		/// <summary>
		/// System or development users get super rights without any database access. Otherwise the
		/// Manager profile counts only when bAvecManagerArg is true; when it is false, the result
		/// is false without a query.
		/// </summary>
		public bool bDroitsSuperUtilisateur(ConstantsTypes.StruArg strArgArg, bool bAvecManagerArg, bool bOpenCloseDataBaseArg)
		{
			bool functionReturnValue = false;
			if (this.bUtilisateurSystemeOrEnDev(strArgArg))
				functionReturnValue = true;
			else if (bAvecManagerArg)
			{
				functionReturnValue = this.bDroitManagerUtilisateur(strArgArg, bOpenCloseDataBaseArg);
			}
			return functionReturnValue;
		}

		/// <summary>
		/// True when vszCodeCollaboRspEquArg has at least one EquipeCollabo row with role
		/// Responsable. The WHERE on Col02.colCodeCollabo keeps only rows joined to a collaborator,
		/// so the LEFT JOIN behaves as an inner join. The code and role enter the SQL text through
		/// szRenvChaineSQL. The recordset is released with CloseNothingRecordSetADO, and the base
		/// is opened and closed only when bOpenCloseDataBaseArg is true.
		/// </summary>
		public bool bDroitsResponsableEquipe(ConstantsTypes.StruArg strArgArg, string vszCodeCollaboRspEquArg, bool bOpenCloseDataBaseArg)
		{

			bool functionReturnValue;
			Recordset adoRstLoc;
			string szTemp;
			adoRstLoc = new Recordset();
			functionReturnValue = false;
			if (bOpenCloseDataBaseArg)
			{
				//            'Ouvre la bdd ou les bdd
				this.ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strArgArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);
			}
			szTemp = "SELECT Count(*) As Nbre1234 FROM EquipeCollabo As Eqc02";
			szTemp += " LEFT JOIN Collaborateurs As Col02 ON (Col02.colNoEnreg = Eqc02.eqcNoEnregCol) ";
			szTemp += " WHERE Col02.colCodeCollabo = ";
			szTemp += this.ClassesDAO.Library.szRenvChaineSQL(vszCodeCollaboRspEquArg);
			szTemp += " AND Eqc02.eqcRole = ";
			szTemp += this.ClassesDAO.Library.szRenvChaineSQL("Responsable");
			this.ClassesDAO.LibraryBdd.OpenRecordSetADODB(adoRstLoc, szTemp, strArgArg);
			if (adoRstLoc.RecordCount > 0)
			{
				if (this.ClassesDAO.CopyLibrary.lNullZero(this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(adoRstLoc, "Nbre1234")) > 0)
					functionReturnValue = true;
			}
			//              'Fermeture de la requete
			this.ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(adoRstLoc);
			//            'Ferme la bdd
			if (bOpenCloseDataBaseArg)
				this.ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strArgArg.strTbaSql);
			return functionReturnValue;
		}

		/// <summary>
		/// Builds the message shown when a collaborator exists but has no right row for an
		/// application and sub-application pair. It names the user id and the pair, and says how to
		/// update the rights.
		/// </summary>
		private string szRenvMessErrDroitNonEnregistres(ConstantsTypes.StruArg strArgArg, string szCodeApplicationArg, string szCodeSousApplicationArg)
		{
			return ("Le collaborateur courant (" + this.ClassesDAO.CopyLibrary.szNullVide(strArgArg.GetUserIdCoalaFrm()) + ")" + " n'a pas de droits enregistrés dans la base SQL." + "\r\n") + "+ Mettre à jour ses droits dans 'Profils' de l'administrateur de site :" + "\r\n" + "application " + this.ClassesDAO.CopyLibrary.szNullVide(szCodeApplicationArg) + "/" + this.ClassesDAO.CopyLibrary.szNullVide(szCodeSousApplicationArg) + "." + "\r\n" + "+ Exécuter un 'Forcer la mise à jour des droits sur les groupes de dossiers'" + "\r\n" + "pour mettre à jour ses droits dans la base SQL.";
		}

		/// <summary>
		/// Fills strGestCollOnLoadFormArg with the current collaborator and the rights a form
		/// needs. These are the no-right and read-only flags for Facturation and, as the Priberel
		/// flags, for LettreDeMission, plus the manager and administrator flags, the cost-price
		/// flag and the window title suffixes. System users skip every lookup and get every right.
		/// Flags are set only in the branches that reach them, so the others keep what the caller's
		/// struct held. With bOpenAndCloseDatabaseArg false the GI base must already be open; the
		/// nested rights checks are always called with false.
		/// </summary>
		public void LoadCollaboAndDroitUtilisateurForForm(ConstantsTypes.StruArg strArgArg, ref ConstantsTypes.StruGestCollOnLoadForm strGestCollOnLoadFormArg, ConstantsTypes.EnumDroitsUser enumDroitsUserArg, bool bOpenAndCloseDatabaseArg, bool bDialogMessArg)
		{

			string szTemp;
			string szCodeApplication;
			string szCodeSousApplication;

			TableDossierAutre strTableDossierAutreLoc;
			strTableDossierAutreLoc = new TableDossierAutre();
			// Computed before any branch, so system and non-system users both get it.
			strGestCollOnLoadFormArg.vPeriodeFinCoala = this.ClassesDAO.Library.vRenvDatePeriodeFinCoalaWithStruArgTrait(strArgArg.strArgConst);

			if (bOpenAndCloseDatabaseArg)
				this.ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strArgArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);

			//Les droits sont ignorés dans coalaClient si utilisateur actif système
			if (!this.bUtilisateurSysteme(strArgArg))
			{
				strGestCollOnLoadFormArg.strCol.vszColCodeCollabo = strArgArg.GetUserIdCoalaFrm();
				// When the collaborator is missing, both no-right flags are set and every rights
				// lookup is skipped. The manager and administrator flags keep their incoming
				// values.
				if (!this.ClassesDAO.RechEnregTables.bRechEnregTableCollaborateursWithCode(strArgArg, strGestCollOnLoadFormArg.strCol))
				{
					szTemp = "Le collaborateur courant (" + this.ClassesDAO.CopyLibrary.szNullVide(strArgArg.GetUserIdCoalaFrm()) + ")";
					szTemp += " n'existe pas dans la base SQL.\r\n";
					szTemp += "Exécuter un 'Forcer la mise à jour des collaborateurs'\r\n";
					szTemp += "pour ajouter ce collaborateur dans la base SQL.";
					this.ClassesDAO.CopyLibrary.DialogMess(bDialogMessArg, szTemp);
					strGestCollOnLoadFormArg.bDroitsAucunAdmFact = true;
					strGestCollOnLoadFormArg.bDroitsAucunAdmPriberel = true;
				}
				else
				{
					szCodeApplication = "AdministrationDuCabinet";
					szCodeSousApplication = "Facturation";
					strGestCollOnLoadFormArg.strBvc.vlBvcNoEnregCol = strGestCollOnLoadFormArg.strCol.vlColNoEnreg;
					strGestCollOnLoadFormArg.strBvc.vszBvcCodeApplication = szCodeApplication;
					strGestCollOnLoadFormArg.strBvc.vszBvcCodeSousApplication = szCodeSousApplication;
					if (this.ClassesDAO.RechEnregTables.bRechEnregTableDroitUtilisateur(strArgArg, strGestCollOnLoadFormArg.strBvc))
					{
						// Three steps, each able to override the one before. No rights applies
						// when AucunDroit is set or neither Lecture nor TousDroits is. Lecture
						// turns that into read-only. TousDroits or development mode clears both.
						// Example: AucunDroit 1, Lecture 1, TousDroits 0 ends read-only; adding
						// TousDroits 1 ends with full rights.
						if (this.ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestCollOnLoadFormArg.strBvc.viBvcAucunDroit) || (!this.ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestCollOnLoadFormArg.strBvc.viBvcLecture) && !this.ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestCollOnLoadFormArg.strBvc.viBvcTousDroits)))
						{
							// bDroitsLectureSeuleAdmFact is not reset in this step, so it keeps
							// its incoming value unless Lecture or TousDroits changes it below.
							strGestCollOnLoadFormArg.bDroitsAucunAdmFact = true;
						}
						if (this.ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestCollOnLoadFormArg.strBvc.viBvcLecture))
						{
							strGestCollOnLoadFormArg.bDroitsAucunAdmFact = false;
							strGestCollOnLoadFormArg.bDroitsLectureSeuleAdmFact = true;
						}
						if (this.ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestCollOnLoadFormArg.strBvc.viBvcTousDroits) || (strArgArg.GetCoalaEnDevFrm()))
						{
							strGestCollOnLoadFormArg.bDroitsAucunAdmFact = false;
							strGestCollOnLoadFormArg.bDroitsLectureSeuleAdmFact = false;
						}

						// Reached only when the Facturation right row exists. A manager is also
						// treated as administrator for billing and budgets, with no further
						// lookups.
						strGestCollOnLoadFormArg.bDroitManager = this.bDroitManagerUtilisateur(strArgArg, false);
						if (strGestCollOnLoadFormArg.bDroitManager)
						{
							strGestCollOnLoadFormArg.bDroitAdministrateurFacturation = true;
							strGestCollOnLoadFormArg.bDroitAdministrateurBudgets = true;
						}
						else
						{
							strGestCollOnLoadFormArg.bDroitAdministrateurFacturation = this.bDroitAdministrateurFacturationUtilisateur(strArgArg, false);
							strGestCollOnLoadFormArg.bDroitAdministrateurBudgets = this.bDroitAdministrateurBudgetsUtilisateur(strArgArg, false);
						}
					}
					else
					{
						szTemp = szRenvMessErrDroitNonEnregistres(strArgArg, szCodeApplication, szCodeSousApplication);
						this.ClassesDAO.CopyLibrary.DialogMess(bDialogMessArg, szTemp);
						strGestCollOnLoadFormArg.bDroitsAucunAdmFact = true;
					}

					szCodeApplication = "AdministrationDuCabinet";
					szCodeSousApplication = "LettreDeMission";
					// strBvc is reused for this second lookup, so after the method it holds the
					// LettreDeMission row, not the Facturation one.
					strGestCollOnLoadFormArg.strBvc.vlBvcNoEnregCol = strGestCollOnLoadFormArg.strCol.vlColNoEnreg;
					strGestCollOnLoadFormArg.strBvc.vszBvcCodeApplication = szCodeApplication;
					strGestCollOnLoadFormArg.strBvc.vszBvcCodeSousApplication = szCodeSousApplication;
					if (this.ClassesDAO.RechEnregTables.bRechEnregTableDroitUtilisateur(strArgArg, strGestCollOnLoadFormArg.strBvc))
					{
						// Same three-step rule as for Facturation, applied to the Priberel flags.
						if (this.ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestCollOnLoadFormArg.strBvc.viBvcAucunDroit) || (!this.ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestCollOnLoadFormArg.strBvc.viBvcLecture) && !this.ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestCollOnLoadFormArg.strBvc.viBvcTousDroits)))
						{
							strGestCollOnLoadFormArg.bDroitsAucunAdmPriberel = true;
						}
						if (this.ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestCollOnLoadFormArg.strBvc.viBvcLecture))
						{
							strGestCollOnLoadFormArg.bDroitsAucunAdmPriberel = false;
							strGestCollOnLoadFormArg.bDroitsLectureSeuleAdmPriberel = true;
						}
						if (this.ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestCollOnLoadFormArg.strBvc.viBvcTousDroits) || (strArgArg.GetCoalaEnDevFrm()))
						{
							strGestCollOnLoadFormArg.bDroitsAucunAdmPriberel = false;
							strGestCollOnLoadFormArg.bDroitsLectureSeuleAdmPriberel = false;
						}
					}
					else
					{
						szTemp = szRenvMessErrDroitNonEnregistres(strArgArg, szCodeApplication, szCodeSousApplication);
						this.ClassesDAO.CopyLibrary.DialogMess(bDialogMessArg, szTemp);
						strGestCollOnLoadFormArg.bDroitsAucunAdmPriberel = true;
					}
				}
				strGestCollOnLoadFormArg.szNomCollabo = this.ClassesDAO.Library.szRenvChaineWith2Chaines(this.ClassesDAO.CopyLibrary.szNullVide(strGestCollOnLoadFormArg.strCol.vszColNomCollabo), this.ClassesDAO.CopyLibrary.szNullVide(strArgArg.GetUserIdCoalaFrm()));
			}
			else
			{
				//'Si utilisateur système
				RazStructTables.RazStruTableCollaborateurs(strGestCollOnLoadFormArg.strCol);
				// System users get every right and a (Système) suffix on their name. Their
				// collaborator record is reset rather than looked up.
				strGestCollOnLoadFormArg.szNomCollabo = this.ClassesDAO.CopyLibrary.szNullVide(strArgArg.GetUserIdCoalaFrm()) + "(Système)";
				strGestCollOnLoadFormArg.bDroitsAucunAdmFact = false;
				strGestCollOnLoadFormArg.bDroitsLectureSeuleAdmFact = false;
				strGestCollOnLoadFormArg.bDroitsAucunAdmPriberel = false;
				strGestCollOnLoadFormArg.bDroitsLectureSeuleAdmPriberel = false;
				strGestCollOnLoadFormArg.bDroitManager = true;
				strGestCollOnLoadFormArg.bDroitAdministrateurFacturation = true;
				strGestCollOnLoadFormArg.bDroitAdministrateurBudgets = true;
			} //Fin si système

			//Pas 'enDev' on ne force pas à true sur automate
			if (strGestCollOnLoadFormArg.bDroitAdministrateurFacturation)
			{
				// Billing administrators always get the cost price. For others with a non-zero
				// collaborator record number, it depends on the DossierAutre row found through the
				// collaborator's vlColNoEnregDos: the cost price is granted unless
				// viDodCollaboCabinetSansPrixRevient is set. A record number of 0 leaves
				// bAffAndCalcPrixRevientForTP at its incoming value.
				strGestCollOnLoadFormArg.bAffAndCalcPrixRevientForTP = true;
			}
			else if (this.ClassesDAO.CopyLibrary.lNullZero(strGestCollOnLoadFormArg.strCol.vlColNoEnreg) != 0)
			{
				//          'Droit pour prix de revient à partir du collabo du dossier
				strTableDossierAutreLoc.vlDodNoEnregDos = strGestCollOnLoadFormArg.strCol.vlColNoEnregDos;
				if (this.ClassesDAO.RechEnregTables.bRechEnregTableDossierAutreWithNoEnregDos(strArgArg, strTableDossierAutreLoc))
				{
					if (!this.ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strTableDossierAutreLoc.viDodCollaboCabinetSansPrixRevient))
					{
						strGestCollOnLoadFormArg.bAffAndCalcPrixRevientForTP = true;
					}
				}
			}

			// The suffix is " - " plus the name, then the profile in brackets when the
			// collaborator has one. Example: name X with profile Manager gives " - X (Manager)".
			strGestCollOnLoadFormArg.szFinTitreFenForFact = " - " + strGestCollOnLoadFormArg.szNomCollabo;
			if (Strings.Len(this.ClassesDAO.CopyLibrary.szNullVide(strGestCollOnLoadFormArg.strCol.vszColProfilCollaborateur)) > 0)
			{
				strGestCollOnLoadFormArg.szFinTitreFenForFact = strGestCollOnLoadFormArg.szFinTitreFenForFact + " (" + strGestCollOnLoadFormArg.strCol.vszColProfilCollaborateur + ")";
			}

			// Only the requested kind gets the read-only mark. For BudgetsTemps the Priberel title
			// is built from the billing title plus the mark, and is left untouched when not
			// read-only.
			if (enumDroitsUserArg == ConstantsTypes.EnumDroitsUser.Facturation)
			{
				if (strGestCollOnLoadFormArg.bDroitsLectureSeuleAdmFact)
					strGestCollOnLoadFormArg.szFinTitreFenForFact = strGestCollOnLoadFormArg.szFinTitreFenForFact + " - (lecture seule)";
			}
			else if (enumDroitsUserArg == ConstantsTypes.EnumDroitsUser.BudgetsTemps)
			{
				if (strGestCollOnLoadFormArg.bDroitsLectureSeuleAdmPriberel)
					strGestCollOnLoadFormArg.szFinTitreFenForPriberel = strGestCollOnLoadFormArg.szFinTitreFenForFact + " - (lecture seule)";
			}

			// Closes only what this method opened.
			if (bOpenAndCloseDatabaseArg)
				this.ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strArgArg.strTbaSql);

		}

		/// <summary>
		/// Returns the props\ordresTxt folder under the root from GetPathCoalaRacineFrm, joined
		/// through szRajouteAntiBarre. It returns an empty string when no root is set.
		/// </summary>
		public string szPathPropsOrdresTxt(ConstantsTypes.StruArg strArgArg)
		{

			string functionReturnValue;
			if (this.ClassesDAO.CopyLibrary.LenNullVide(strArgArg.GetPathCoalaRacineFrm()) > 0)
			{
				functionReturnValue = this.ClassesDAO.CopyLibrary.szRajouteAntiBarre(strArgArg.GetPathCoalaRacineFrm());
				functionReturnValue += "props\\ordresTxt";
			}
			else
				functionReturnValue = "";
			return functionReturnValue;
		}
		/// <summary>
		/// Shows the password form modally, labelled with the processing date from the XML header
		/// data, after giving it the expected password from StruPwdPasswordSystemOld. It returns
		/// the form's abPassWordOK, read only once ShowDialog has returned, so the call blocks
		/// until the user closes the dialog.
		/// </summary>
		public bool TesterSaisirMotDePasseSysteme()
		{

			FrmPassWord01 frmPassWord01Loc;

			string szTemp;
			frmPassWord01Loc = new FrmPassWord01(this.ArgumentsDAO, this.ClassesDAO);

			szTemp = "Saisir le mot de passe du jour (" + this.ArgumentsDAO.strFiltrePrcp01.strDatasEnteteXml.vszDateTraitementXml + ")";
			frmPassWord01Loc.aszLibelleAssocie = szTemp;
			frmPassWord01Loc.aszPassWord = this.ArgumentsDAO.strFiltrePrcp01.strFlagsCommonAppli.StruPwdPasswordSystemOld.GetPassWordDecrypte();
			frmPassWord01Loc.ShowDialog();

			return frmPassWord01Loc.abPassWordOK;
		}

		/// <summary>
		/// Computes a yes or no in two stages. The first stage uses the billing country code and
		/// the currency code from the Coala ini, checked in order, so the first list wins: FR with
		/// currency XAF gives false. MA, or currency XAF or XOF, gives true. NC, PF and WF give the
		/// Jalterio numbering parameter only when avecNC_PF is No; with any other avecNC_PF value
		/// they give false, like every other country.
		/// </summary>
		public bool bTesterMA_XAF_XOF_XPF(ConstantsTypes.Enums.EnumAvecNC_PF avecNC_PF, ConstantsTypes.Enums.EnumSansTestObligRespectee sansTestObligRespecteeArg, EnumCloseDatabase enumCloseDatabase)
		{

			bool functionReturnValue = true;
			string szCodePaysFacturationCoalaIni = this.ClassesDAO.CoalaIni.szRenvCoalaIniCodePaysFacturation();
			string szCurrencyCode = this.ClassesDAO.CoalaIni.GetCurrencyCodeFromCoalaIni();

			if (szCodePaysFacturationCoalaIni == "MQ" || szCodePaysFacturationCoalaIni == "RE" || szCodePaysFacturationCoalaIni == "GF" || szCodePaysFacturationCoalaIni == "YT" || szCodePaysFacturationCoalaIni == "GP" || szCodePaysFacturationCoalaIni == "FR")
			{
				functionReturnValue = false;
			}
			else if (szCodePaysFacturationCoalaIni == "MA" || szCurrencyCode == "XAF" || szCurrencyCode == "XOF")
			{
				functionReturnValue = true;
			}
			else if (avecNC_PF == ConstantsTypes.Enums.EnumAvecNC_PF.No)
			{
				if (szCodePaysFacturationCoalaIni == "NC" || szCodePaysFacturationCoalaIni == "PF" || szCodePaysFacturationCoalaIni == "WF")
				{
					if (this.ClassesDAO.ParametreGI03.bRechBooleanParameterWithJalterio(ConstantsTypes.Enums.EnumJalterioCodeParametre.FactureSetParamNumerotationFacturesNC_PF, enumCloseDatabase))
					{
						functionReturnValue = true;
					}
					else
					{
						functionReturnValue = false;
					}
				}
				else
				{
					functionReturnValue = false;
				}
			}
			else
			{
				functionReturnValue = false;
			}

			// The second stage runs only when the first gave true and sansTestObligRespecteeArg is
			// No. A blank entity code, an unknown dossier or a missing Params_Numerotation row
			// gives false. With numbering active, the result is true only when the legal
			// obligation flag is not set. With numbering inactive, the first-stage true is kept.
			// Example: numbering on with the obligation respected gives false.
			if (functionReturnValue && sansTestObligRespecteeArg == ConstantsTypes.Enums.EnumSansTestObligRespectee.No)
			{
				// IsNullOrWhiteSpace also rejects a code made only of spaces.
				if (string.IsNullOrWhiteSpace(this.ArgumentsDAO.strFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite1Frm))
				{
					functionReturnValue = false;
				}
				else
				{
					GererBaseDonneeSqlADODB clsConnectBddLoc;
					// The lookups below go through this GererBaseDonneeSqlADODB object with the
					// RechEnregTables03 methods, not through the GI base opened by LibraryBdd.
					clsConnectBddLoc = new GererBaseDonneeSqlADODB(this.ArgumentsDAO, this.ClassesDAO);

					TableParams_Numerotation strTableParamsNumerotationLoc;
					TableDossiers strTableDossiersLoc;

					strTableParamsNumerotationLoc = new TableParams_Numerotation();
					strTableDossiersLoc = new TableDossiers();

					strTableDossiersLoc.vszDosCodeDossier = this.ArgumentsDAO.strFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite1Frm;
					if (!this.ClassesDAO.RechEnregTables03.bRechEnregTableDossiersWithCodeSqlConnection(strTableDossiersLoc, clsConnectBddLoc))
					{
						functionReturnValue = false;
					}
					else
					{
						strTableParamsNumerotationLoc.vlPanNoEnregDos = strTableDossiersLoc.vlDosNoEnreg;
						if (!this.ClassesDAO.RechEnregTables03.bRechEnregTableParams_NumerotationSqlConnection(strTableParamsNumerotationLoc, clsConnectBddLoc))
						{
							functionReturnValue = false;
						}
						else if (this.ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strTableParamsNumerotationLoc.viPanNumerotationActivee))
						{
							if (this.ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strTableParamsNumerotationLoc.viPanObligationLegaleRespectee))
							{
								functionReturnValue = false;
							}
							else
							{
								functionReturnValue = true;
							}
						}
					}
					if (enumCloseDatabase == EnumCloseDatabase.No)
					{
						clsConnectBddLoc.ConnectionBddVALBEDOR.CloseDataBaseSqlConnection();
					}
				}
			}

			return functionReturnValue;
		}
		}


}
