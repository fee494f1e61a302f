/*
 * Locates, names, produces and catalogues billing PDF files. Path builders combine ini settings,
 * entity or dossier base folders and the accounting exercise found for a date into archive
 * folders, and name builders derive file names from an invoice's piece number and date.
 * LancerRecenserEtatsPDF clears this workstation's TempEditRelance rows, then scans the invoice,
 * legal-report and other-report folders and writes one row per PDF found; for invoice files it
 * adds the invoice's data, matched by the number and date parsed from each name. All passes share
 * one StruListerEtatsPdf carrying the open recordsets, the running row number and the last loaded
 * invoice. GenerationPDFGI2WithFilePS converts a PostScript file in the local temp folder through
 * psToPdf or psToPdfA, moves the result to the target folder and can offer to open it.
 */
using System;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;
using BillingDAO.ConstantsTypes;
using BillingDAO.Tables;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using CalneLia.BillingCore.Database;
using ADODB;
using BillingDAO.Libraries;
namespace BillingDAO.Libraries
{
	/// <summary>
	/// Keeps no state besides the two dependency holders, so one instance can serve several calls;
	/// each catalogue run builds its own StruListerEtatsPdf.
	/// </summary>
	public class EtatsPdf01
	{
		/// <summary>
		/// Only handed on to the StruListerEtatsPdf built in LancerRecenserEtatsPDF; no other
		/// member reads it.
		/// </summary>
		private ArgumentsDAO ArgumentsDAO { get; set; }
		/// <summary>
		/// Gateway to every helper used below: ini reading, string and path utilities, ADO access,
		/// record lookups, file copy and delete, and process launching.
		/// </summary>
		private ClassesDAO ClassesDAO { get; set; }
	
		/// <summary>
		/// Stores both references as given, with no null check; a null ClassesDAO only fails at the
		/// first helper call.
		/// </summary>
		public EtatsPdf01( 
		ArgumentsDAO myArgumentsDAO, 
		ClassesDAO myClassesDAO )  
		{
			this.ArgumentsDAO = myArgumentsDAO;
			this.ClassesDAO = myClassesDAO;
		}
		
		/// <summary>
		/// Gives just the piece number plus ".pdf", for example "F0042.pdf", with no date part,
		/// unlike szRenvNameFilePDFForOneFacture.
		/// </summary>
		public string szRenvNameFilePDFForOneFactureAndExoComptable(ref Tables.TableFactures strFacArg)
		{
			
			string szRenvNameFilePDFForOneFactureAndExoComptableRet = default;
			// A null or empty piece number gives an empty name, so callers can test the length
			// before using it as a file name.
			if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strFacArg.vszFacNumeroPiece)) > 0)
			{
				szRenvNameFilePDFForOneFactureAndExoComptableRet = strFacArg.vszFacNumeroPiece;
				szRenvNameFilePDFForOneFactureAndExoComptableRet += ".pdf";
			}
			else
			{
				szRenvNameFilePDFForOneFactureAndExoComptableRet = "";
			}
			return szRenvNameFilePDFForOneFactureAndExoComptableRet;
		}
		
		/// <summary>
		/// Builds "&lt;number&gt;_&lt;date&gt;[.FacturX].pdf". Unlike the method above, it does no
		/// empty check, so an empty piece number still gives a name starting with "_".
		/// </summary>
		public string szRenvNameFilePDFForOneFacture(ref Tables.TableFactures strFacArg, ConstantsTypes.EnumImprFactElectro enumImprFactElectroArg)
		{
			
			string szRenvNameFilePDFForOneFactureRet = default;
			string szNameFilePDFForOneFacture = "";
			
			szNameFilePDFForOneFacture = strFacArg.vszFacNumeroPiece;
			
			szNameFilePDFForOneFacture += "_";
			// The date text comes from szRenvAAAAMMJJWithPoint on the invoice date;
			// TransfererFileNameFacturesInStru reads number and date back out of names of this
			// shape by fixed offsets from the end.
			szNameFilePDFForOneFacture += ClassesDAO.Library.szRenvAAAAMMJJWithPoint(strFacArg.vFacDate);
			
			
			// Only Electro changes the name. With number "F0042", Electro gives
			// "F0042_<date>.FacturX.pdf", while NotElectro and None both give "F0042_<date>.pdf".
			// Any other enum value also falls through with no suffix.
			switch (enumImprFactElectroArg)
			{
				
				case ConstantsTypes.EnumImprFactElectro.Electro:
					
					szNameFilePDFForOneFacture += ".";
					szNameFilePDFForOneFacture += "FacturX";
					break;
				case ConstantsTypes.EnumImprFactElectro.NotElectro:
					// Aucune action
					break;
				case ConstantsTypes.EnumImprFactElectro.None:
					// Aucune action
					break;
			}
			
			szNameFilePDFForOneFacture += ".pdf";
			
			szRenvNameFilePDFForOneFactureRet = szNameFilePDFForOneFacture;
			
			return szRenvNameFilePDFForOneFactureRet;
		}
		
		/// <summary>
		/// Root folder for legal archiving, shared by szRenvPathArchivageLegalPdf and, through it,
		/// the invoice and legal-report scans. The strArgArg parameter is not read.
		/// </summary>
		public string szRenvPathArchivageLegalPdfBase(ref StruArg strArgArg)
		{
			
			string szRenvPathArchivageLegalPdfBaseRet = default;
			
			string szPathCoalaIniUserO;
			string szPathArchives;
			
			szPathCoalaIniUserO = this.ClassesDAO.CoalaIni.szPathCoalaIniLocalBin();
			
			// Reads key REP_ARCHIVES in section Configuration of the ini file found in the local
			// bin folder.
			szPathArchives = this.ClassesDAO.CoalaIni.szLitInit("Configuration", 
			"REP_ARCHIVES", "Coala.Ini", szPathCoalaIniUserO);
			
			szPathArchives = Strings.Trim(szPathArchives);
			
			// A missing or blank setting, after trimming, falls back to the default archive path
			// from szPathArchives.
			if (Strings.Len(szPathArchives) == 0)
			{
				szPathArchives = ClassesDAO.CoalaIni.szPathArchives();
			}
			
			szRenvPathArchivageLegalPdfBaseRet = szPathArchives;
			
			return szRenvPathArchivageLegalPdfBaseRet;
		}
		
		/// <summary>
		/// Returns "&lt;entity base&gt;\compta\doc\&lt;start MMAA&gt;&lt;end MMAA&gt;\pieces" for
		/// the exercise that contains vDateArg. It returns an empty string when the entity has no
		/// base folder or no exercise matches the date.
		/// </summary>
		public string szRenvPathInExoComptableEntiteForFacturePdf(ref StruArg strArgArg, 
		DateTime? vDateArg, string szCodeEntiteArg)
		{
			
			string szRenvPathInExoComptableEntiteForFacturePdfRet = default;
			
			string szLib;
			string szPathCurrent;
			
			
			// ver 9.5.1.0
			TableExercices tExercices = new TableExercices();
			TableDossiers tDossiers = new TableDossiers();
			
			szLib = "";
			// The entity code goes through szNullVide before the lookup, so a null code is looked
			// up the same way as an empty one.
			szPathCurrent = ClassesDAO.CoalaIni02.szRechRepertoireBaseEntite(strArgArg, 
			                                                                 ClassesDAO.CopyLibrary.szNullVide(szCodeEntiteArg));
			if (Strings.Len(szPathCurrent) > 0)
			{
				// ver 9.5.1.0
				szLib = ClassesDAO.CopyLibrary.szRajouteAntiBarre(szPathCurrent)
					+ "compta\\doc";
				// Only the dossier code is set on the lookup record;
				// bRechEnregTableExercicesWithOneDate receives it together with the date and fills
				// tExercices when it finds a match.
				tDossiers.vszDosCodeDossier = szCodeEntiteArg;
				if (ClassesDAO.RechEnregTables.bRechEnregTableExercicesWithOneDate(strArgArg, 
				                                                                   ref tExercices, tDossiers, vDateArg))
				{
					// The exercise folder joins the start and end MMAA with no separator. An
					// exercise whose szRenvMMAA values are "0124" and "1224" gives
					// "...\compta\doc\01241224\pieces".
					szLib = ClassesDAO.CopyLibrary.szRajouteAntiBarre(szLib) 
						+ ClassesDAO.Library.szRenvMMAA(tExercices.vExeDateDebut);
					szLib += ClassesDAO.Library.szRenvMMAA(tExercices.vExeDateFin);
					szLib = ClassesDAO.CopyLibrary.szRajouteAntiBarre(szLib)
						+ "pieces";
				}
				else
				{
					// The partial "compta\doc" path is discarded, so callers never get a folder
					// that lacks the exercise part.
					szLib = "";
				}
			}
			
			szRenvPathInExoComptableEntiteForFacturePdfRet = szLib;
			return szRenvPathInExoComptableEntiteForFacturePdfRet;
		}
		
		/// <summary>
		/// Builds "&lt;archive root&gt;\&lt;start MMAA&gt;&lt;end
		/// MMAA&gt;\&lt;entity&gt;\Grc\&lt;szCodeRepertoireArg&gt;\&lt;MMAA of vDateArg&gt;", with
		/// no trailing backslash. It returns empty when the root is blank or no exercise covers
		/// vDateArg.
		/// </summary>
		public string szRenvPathArchivageLegalPdf(ref StruArg strArgArg,
		                                          DateTime? vDateArg,
		                                          string szCodeRepertoireArg,
		                                          string szCodeEntiteArg)
		{

			string szRenvPathArchivageLegalPdfRet = default;

			string szLib;
			
			// ver 9.5.1.0
			TableExercices tExercices = new TableExercices();
			TableDossiers tDossiers = new TableDossiers();
			
			// Everything depends on the root: an empty root skips the exercise lookup and returns
			// empty at once.
			szLib = szRenvPathArchivageLegalPdfBase(ref strArgArg);
			if (Strings.Len(szLib) > 0)
			{

				// The exercise is looked up by entity code, and the same code is used below as a
				// folder name.
				tDossiers.vszDosCodeDossier = szCodeEntiteArg;

				if (ClassesDAO.RechEnregTables.
					bRechEnregTableExercicesWithOneDate(strArgArg,
					                                    ref tExercices,
					                                    tDossiers,
					                                    vDateArg))
				{
					// For entity "E01", code "Factures" and a date in March, the result reads
					// "root\<exercise>\E01\Grc\Factures\<MMAA for March>". The scan functions call
					// this with the month-end date, so each month has its own leaf folder.
					szLib = ClassesDAO.CopyLibrary.szRajouteAntiBarre(szLib)
						+ ClassesDAO.Library.szRenvMMAA(tExercices.vExeDateDebut);
					szLib += ClassesDAO.Library.szRenvMMAA(tExercices.vExeDateFin);
					szLib = szLib + "\\" + ClassesDAO.CopyLibrary.szNullVide(szCodeEntiteArg);
					szLib = szLib + "\\Grc\\" + szCodeRepertoireArg + "\\";
					szLib += ClassesDAO.Library.szRenvMMAA(vDateArg);
				}
				else
				{
					// No matching exercise clears the whole path, even though the root was valid.
					szLib = "";
				}
			}

			szRenvPathArchivageLegalPdfRet = szLib;

			return szRenvPathArchivageLegalPdfRet;
		}

		/// <summary>
		/// Returns "&lt;dossier base&gt;\Budget\doc\Etats" with no trailing backslash. When the
		/// base lookup yields nothing, that value is returned as is.
		/// </summary>
		public string szRenvPathDossierForPdfPRIBEREL(ref StruArg strArgArg, ref string szCodeDossierArg,
			bool bOpenCloseDatabaseArg)
		{
			// Retourne chemin du dossier Budget

			string szRenvPathDossierForPdfPRIBERELRet = default;

			string szCheminRepelPDF;

			szCheminRepelPDF = this.ClassesDAO.CoalaIni02.szRechRepertoireBaseDossier(ref strArgArg, szCodeDossierArg, 
			                                                                          bOpenCloseDatabaseArg);
			// The test goes through szNullVide, so both a null and an empty lookup result skip the
			// suffix and are returned unchanged.
			if (this.ClassesDAO.CopyLibrary.szNullVide(szCheminRepelPDF) != "")
			{
				szCheminRepelPDF = this.ClassesDAO.CopyLibrary.szRajouteAntiBarre(szCheminRepelPDF)
					+ "Budget\\doc\\Etats";
			}
			
			szRenvPathDossierForPdfPRIBERELRet = szCheminRepelPDF;

			return szRenvPathDossierForPdfPRIBERELRet;
		}

		/// <summary>
		/// Same pattern as szRenvPathDossierForPdfPRIBEREL, with the suffix "Gestion\doc\Etats",
		/// also without a trailing backslash.
		/// </summary>
		public string szRenvPathDossierForPdfGestCab(ref StruArg strArgArg, ref string szCodeDossierArg,
			bool bOpenCloseDatabaseArg)
		{
            // Retourne chemin du dossier Gestion cabinet

            string szRenvPathDossierForPdfGestCabRet = default;
			
			string szCheminRepelPDF;
			szCheminRepelPDF = this.ClassesDAO.CoalaIni02.szRechRepertoireBaseDossier(ref strArgArg, szCodeDossierArg, 
			                                                                          bOpenCloseDatabaseArg);
			
			if (this.ClassesDAO.CopyLibrary.szNullVide(szCheminRepelPDF) != "")
			{
				szCheminRepelPDF = this.ClassesDAO.CopyLibrary.szRajouteAntiBarre(szCheminRepelPDF) 
					+ "Gestion\\doc\\Etats";
			}
			szRenvPathDossierForPdfGestCabRet = szCheminRepelPDF;

			return szRenvPathDossierForPdfGestCabRet;
		}
		
		/// <summary>
		/// Unlike the two dossier helpers above, this path ends with a backslash, so a file name
		/// can be appended directly. It is empty when the entity has no base folder.
		/// </summary>
		public string szRenvPathEntiteGestIntPrelevementSepa(ref StruArg strArgArg, string szCodeEntiteArg)
		{
			
			string szRenvPathEntiteGestIntPrelevementSepaRet = default;
			
			// 29 nov 2019
			string tmpPathFichier = default;
			string szPathDossierForPdf;
			
			tmpPathFichier = "";
			szPathDossierForPdf = this.ClassesDAO.CoalaIni02.szRechRepertoireBaseEntite(strArgArg, 
			                                                                            this.ClassesDAO.CopyLibrary.szNullVide(szCodeEntiteArg));
			if (Strings.Len(szPathDossierForPdf) > 0)
			{
				tmpPathFichier = this.ClassesDAO.CopyLibrary.szRajouteAntiBarre(szPathDossierForPdf) 
					+ "gest_int\\PrelevementsSepa\\";
			}
			
			szRenvPathEntiteGestIntPrelevementSepaRet = tmpPathFichier;
			
			return szRenvPathEntiteGestIntPrelevementSepaRet;
		}
		
		/// <summary>
		/// Folder scanned by the "AutresEtats" pass. It does not depend on a month or exercise, so
		/// every run lists the same folder whatever period is selected. It ends with a backslash,
		/// or is empty.
		/// </summary>
		public string szRenvPathPdfEntiteEtats(ref StruArg strArgArg, string szCodeEntiteArg)
		{
			
			string szRenvPathPdfEntiteEtatsRet = default;
			
			string tmpPathFichier = default;
			string szPathDossierForPdf;
			
			// 08 dec 2017
			tmpPathFichier = "";
			szPathDossierForPdf = this.ClassesDAO.CoalaIni02.szRechRepertoireBaseEntite(strArgArg, this.ClassesDAO.CopyLibrary.szNullVide(szCodeEntiteArg));
			if (Strings.Len(szPathDossierForPdf) > 0)
			{
				tmpPathFichier = this.ClassesDAO.CopyLibrary.szRajouteAntiBarre(szPathDossierForPdf) + "Gestion cabinet\\Doc\\Etats\\";
			}
			
			szRenvPathPdfEntiteEtatsRet = tmpPathFichier;
			
			return szRenvPathPdfEntiteEtatsRet;
		}
		
		
		/// <summary>
		/// Prefixes today's date, as text from szRenvAAAAMMJJWithPoint applied to vDateJour, so a
		/// report name "Bilan" becomes "&lt;today&gt;_Bilan.pdf".
		/// </summary>
		public string szRenvNomEtatPdf(string szNomEtatArg)
		{
			
			string szRenvNomEtatPdfRet = default;
			
			szRenvNomEtatPdfRet = 
			ClassesDAO.Library.szRenvAAAAMMJJWithPoint(ClassesDAO.CopyLibrary.vDateJour()) 
			+ "_" + szNomEtatArg + ".pdf";
			
			return szRenvNomEtatPdfRet;
		}		
		
		/// <summary>
		/// Legal-archive folder with the fixed code "Etats", dated by the closing month passed in.
		/// It returns empty under the same conditions as szRenvPathArchivageLegalPdf.
		/// </summary>
		public string szRenvPathArchivageLegalEtatsPdf(ref StruArg strArgArg, 
		string szCodeEntiteArg, DateTime? vMoisClotureArg)
		{
			
			string szRenvPathArchivageLegalEtatsPdfRet = default;
			
			szRenvPathArchivageLegalEtatsPdfRet = 
			        szRenvPathArchivageLegalPdf(ref strArgArg,
			                                    vMoisClotureArg,
			                                    "Etats",
			                                    szCodeEntiteArg);
    		
			return szRenvPathArchivageLegalEtatsPdfRet;
		}
		
		/// <summary>
		/// Parses each listed file name as
		/// "&lt;number&gt;&lt;sep&gt;&lt;YYYY&gt;&lt;sep&gt;&lt;MM&gt;&lt;sep&gt;&lt;DD&gt;.pdf" by
		/// fixed offsets from the end, and appends one entry per file to struTabStruOneFactEtatPdf.
		/// The entries are matched later by RechOneFactureInStruEtatsPDF.
		/// </summary>
		private void TransfererFileNameFacturesInStru(ref StruListerEtatsPdf strListerEtatsPdfArg)
		{
			
			int lNoFile;
			string szMoisTexte;
			string szJourTexte;
			string szAnneeTexte;
			string szLib;
			DateTime? vDateDuJJMM;
			int lLongeurNom;
			
			// Runs over lNbreFiles entries of szTabNameFile; lNbreFiles must not exceed the
			// array's filled size.
			for (lNoFile = 0;lNoFile <= strListerEtatsPdfArg.strListFiles.lNbreFiles - 1;lNoFile++)
			{
				
				string tempForEachVar = strListerEtatsPdfArg.strListFiles.szTabNameFile[lNoFile];
				lLongeurNom = Strings.Len(tempForEachVar);
				
				// doit contenir au minimum xxxxxxxxJJMM.pdf
				
				vDateDuJJMM = null; // Pour effacer la valeur présente à la ligne précédente
				
				szLib = "";
				
				// The fixed tail ("<sep>YYYY<sep>MM<sep>DD.pdf") is 15 characters, so only longer
				// names get parsed. A name of 15 characters or fewer keeps an empty number and a
				// null date.
				if (lLongeurNom > 15)
				{
					
					// Trace for "F0042_2024.03.15.pdf", length 20: day is Mid(15,2) = "15", month
					// is Mid(12,2) = "03", year is Mid(7,4) = "2024", and the number is Mid(1,5) =
					// "F0042". The separators at positions 6, 11 and 14 are never checked.
					szJourTexte = Strings.Mid(strListerEtatsPdfArg.strListFiles.szTabNameFile[lNoFile], 
					                          lLongeurNom - 5, 2);
					szMoisTexte = Strings.Mid(strListerEtatsPdfArg.strListFiles.szTabNameFile[lNoFile], 
					                          lLongeurNom - 8, 2);
					szAnneeTexte = Strings.Mid(strListerEtatsPdfArg.strListFiles.szTabNameFile[lNoFile], 
					                           lLongeurNom - 13, 4);
					
					szLib = Strings.Mid(strListerEtatsPdfArg.strListFiles.szTabNameFile[lNoFile], 1, 
					                    lLongeurNom - 15);
					
					// All three parts must be numeric; otherwise the date stays null, but the
					// number prefix is still kept.
					if (Information.IsNumeric(szJourTexte) 
						&& Information.IsNumeric(szMoisTexte) 
						&& Information.IsNumeric(szAnneeTexte))
					{
						// DateSerial rolls over out-of-range values, for example month "13" moves
						// into the next year, instead of rejecting them.
						vDateDuJJMM = DateAndTime.DateSerial(Convert.ToInt32(szAnneeTexte), 
						Convert.ToInt32(szMoisTexte), 
						Convert.ToInt32(szJourTexte));
					}
				}
				
				StruOneFactEtatPdf tmpStruFacFileNamePdf = new StruOneFactEtatPdf();
				
				// Each entry is appended and then written through index lNoFile, so the list must
				// be empty on entry for the index to land on the entry just added.
				strListerEtatsPdfArg.struTabStruOneFactEtatPdf.Add(
				tmpStruFacFileNamePdf);
				strListerEtatsPdfArg.struTabStruOneFactEtatPdf[lNoFile].szFileName = 
				strListerEtatsPdfArg.strListFiles.szTabNameFile[lNoFile];
				strListerEtatsPdfArg.struTabStruOneFactEtatPdf[lNoFile].szNoFacture = szLib;
				strListerEtatsPdfArg.struTabStruOneFactEtatPdf[lNoFile].vDateFacture = 
				vDateDuJJMM;
				strListerEtatsPdfArg.struTabStruOneFactEtatPdf[lNoFile].bFactureTraitee = false;
				strListerEtatsPdfArg.struTabStruOneFactEtatPdf[lNoFile].vszCodeGroupeForPdf = 
				null;
				strListerEtatsPdfArg.struTabStruOneFactEtatPdf[lNoFile].vszLibelleDossier = 
				null;
				strListerEtatsPdfArg.struTabStruOneFactEtatPdf[lNoFile].vszCodeMillesime = 
				null;
				strListerEtatsPdfArg.struTabStruOneFactEtatPdf[lNoFile].vszLibelleMission = 
				null;
			}
		}
		
		/// <summary>
		/// Called once per invoice row. It flags every file entry whose parsed number and date
		/// equal the current invoice in strListerEtatsPdfArg.strFac, and copies that invoice's
		/// group, mission, vintage and dossier labels into the entry.
		/// </summary>
		private void RechOneFactureInStruEtatsPDF(ref StruListerEtatsPdf strListerEtatsPdfArg)
		{
			int lNoFile;
            
			for (lNoFile = 0;lNoFile <= strListerEtatsPdfArg.strListFiles.lNbreFiles - 1;lNoFile++)
			{
				// The invoice number goes through szNullVide, so a null number compares as empty
				// and can match files whose name gave no number.
				if (strListerEtatsPdfArg.struTabStruOneFactEtatPdf[lNoFile].szNoFacture 
					== ClassesDAO.CopyLibrary.szNullVide(strListerEtatsPdfArg.strFac.vszFacNumeroPiece))
				{
					// date de facture = date du titre
					DateTime? vArg = strListerEtatsPdfArg.struTabStruOneFactEtatPdf[lNoFile].vDateFacture;
					DateTime? vArg2 = strListerEtatsPdfArg.strFac.vFacDate;
					// Comparison on DateTime?: two nulls are equal, and non-null values must match
					// exactly, time part included, against the midnight value built by DateSerial.
					if (vArg == vArg2)
					{
						strListerEtatsPdfArg.struTabStruOneFactEtatPdf[lNoFile].bFactureTraitee = true;
                        
						// The return value is not tested. The lines below read strFirstMic and
						// strFirstMim, the objects handed to this lookup, so a failed lookup
						// leaves them as the previous invoice left them.
						ClassesDAO.RechEnregTables.bRechEnregFirstMissionFacture(strListerEtatsPdfArg.strArg,
						                                                         strListerEtatsPdfArg.strFirstMis,
						                                                         strListerEtatsPdfArg.strFirstMia,
						                                                         strListerEtatsPdfArg.strFirstMic,
						                                                         strListerEtatsPdfArg.strFirstMim,
						                                                         strListerEtatsPdfArg.strFac.vlFacNoEnreg);
						strListerEtatsPdfArg.struTabStruOneFactEtatPdf[lNoFile].vszCodeGroupeForPdf = strListerEtatsPdfArg.strGrpFac.vszGrpCodeGroupe;
						strListerEtatsPdfArg.struTabStruOneFactEtatPdf[lNoFile].vszCodeMillesime = strListerEtatsPdfArg.strFirstMim.vszMimCodeMillesime;
						strListerEtatsPdfArg.struTabStruOneFactEtatPdf[lNoFile].vszLibelleMission = strListerEtatsPdfArg.strFirstMic.vszMicLibelleMission;
						// The dossier label merges name, company name and code from Dos01, the
						// invoice's own dossier, through szRenvChaineWith3Chaines.
						strListerEtatsPdfArg.struTabStruOneFactEtatPdf[lNoFile].vszLibelleDossier = ClassesDAO.Library.szRenvChaineWith3Chaines(ClassesDAO.CopyLibrary.szNullVide(strListerEtatsPdfArg.strDos.vszDosNomDossier),
						                                                                                                                        ClassesDAO.CopyLibrary.szNullVide(strListerEtatsPdfArg.strDos.vszDosRaisonSociale),
						                                                                                                                        ClassesDAO.CopyLibrary.szNullVide(strListerEtatsPdfArg.strDos.vszDosCodeDossier));
					}
				}
			}
		}

		/// <summary>
		/// Writes one destination row per listed file, matched or not. Unmatched entries carry null
		/// group, mission, dossier and vintage. Every row is flagged as an invoice PDF with the
		/// label "Factures imprimées".
		/// </summary>
		private void TransfStruFacturesInTempEditRelanceWithEtatsPDF(ref StruListerEtatsPdf strListerEtatsPdfArg)
		{
			
			// Transfère les factures trouvées sur le disque dans la table des états PDF présente en base de données
			
			int lNoFile;
			bool bEtatPdfFacture = true;
			
			string szLibelleEdit = "Factures imprimées";
			
			// The loop bound is lNbreFiles, the same count that sized struTabStruOneFactEtatPdf,
			// so each index has an entry.
			for (lNoFile = 0;lNoFile <= strListerEtatsPdfArg.strListFiles.lNbreFiles - 1;lNoFile++)
			{
				// lNoEnregTer lives in the shared struct and is reset only in
				// LancerRecenserEtatsPDF, so numbering runs on across the three passes. With 3
				// invoice files and 2 legal files, the rows are numbered 1–3, then 4–5.
				strListerEtatsPdfArg.lNoEnregTer = strListerEtatsPdfArg.lNoEnregTer + 1;
				
				// Each row follows the sequence AddNew, set fields, Update. Skipping
				// UpdateAfterAddNewRecordSetRcdDest would leave the row pending on the recordset.
				ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strListerEtatsPdfArg.strRcdDestTer, 
				strListerEtatsPdfArg.strArg);
				
				// terNoPoste and terCodeApplication carry the same user id and application code
				// that the Delete at the start of LancerRecenserEtatsPDF filters on, so the next
				// run clears these rows.
				ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strListerEtatsPdfArg.strRcdDestTer.rcdDest, 
				"terNoPoste", strListerEtatsPdfArg.strArg.GetUserIdCoalaFrm());
				
				ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strListerEtatsPdfArg.strRcdDestTer.rcdDest, 
				"terCodeApplication", 
				strListerEtatsPdfArg.strArg.strArgConst.vszCodeApplicationEtatsPdfFrm);
				
				ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strListerEtatsPdfArg.strRcdDestTer.rcdDest, 
				"terNoEnreg", strListerEtatsPdfArg.lNoEnregTer);
				
				ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(
				strListerEtatsPdfArg.strRcdDestTer.rcdDest, "terCodeGroupe", 
				strListerEtatsPdfArg.struTabStruOneFactEtatPdf[lNoFile].vszCodeGroupeForPdf);
				
				ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(
				strListerEtatsPdfArg.strRcdDestTer.rcdDest, "terLibelleMission", 
				strListerEtatsPdfArg.struTabStruOneFactEtatPdf[lNoFile].vszLibelleMission);
				
				ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(
				strListerEtatsPdfArg.strRcdDestTer.rcdDest, "terLibelleDossier", 
				strListerEtatsPdfArg.struTabStruOneFactEtatPdf[lNoFile].vszLibelleDossier);
				
				ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(
				strListerEtatsPdfArg.strRcdDestTer.rcdDest, "terCodeMillesime", 
				strListerEtatsPdfArg.struTabStruOneFactEtatPdf[lNoFile].vszCodeMillesime);
				
				ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(
				strListerEtatsPdfArg.strRcdDestTer.rcdDest, "terTypeLibelleEtat", 
				szLibelleEdit);
				
				// The boolean is turned into the integer stored in terEtatPdfFacture by
				// iRenvIntegerWithBoolean.
				ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(
				strListerEtatsPdfArg.strRcdDestTer.rcdDest, "terEtatPdfFacture", 
				ClassesDAO.Library.iRenvIntegerWithBoolean(bEtatPdfFacture));
				
				ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(
				strListerEtatsPdfArg.strRcdDestTer.rcdDest, 
				"terNomFichierPDF", strListerEtatsPdfArg.struTabStruOneFactEtatPdf[lNoFile].szFileName);
				
				// Every row of the pass stores the folder that was scanned, so the full file is
				// the folder plus terNomFichierPDF.
				ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(
				strListerEtatsPdfArg.strRcdDestTer.rcdDest, 
				"terPathFichierPDF", strListerEtatsPdfArg.szPathOrig);
				
				ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(
				strListerEtatsPdfArg.strRcdDestTer, strListerEtatsPdfArg.strArg);
			}
		}
		
		/// <summary>
		/// Does nothing when the folder listed no files. Otherwise it parses the names, walks the
		/// month's invoices to enrich the matching entries, and then writes all entries. This order
		/// matters: the rows are written only after every invoice has been compared.
		/// </summary>
		private void ParcourirFacturesDuMoisEtatsPDF(ref StruListerEtatsPdf strListerEtatsPdfArg)
		{
			
			// Lit les factures en base de données afin de récupérer les informations qui vont servir à retrouver ce qui a été édité en PDF
			
			if (strListerEtatsPdfArg.strListFiles.lNbreFiles > 0)
			{
				// Must run before the invoice loop, since RechOneFactureInStruEtatsPDF indexes the
				// entries created here.
				TransfererFileNameFacturesInStru(ref strListerEtatsPdfArg);
				
				string szSqlSt = default;
				// Selects all columns of the invoice, its group, the group's optional GroupeAutre
				// row and the invoice's own dossier (Dos01). Dos02, the group's dossier, is joined
				// only to filter on the entity code.
				szSqlSt = szSqlSt 
				+ "Select Fac01.*, Grp01.*, GroupeAutre.*, Dos01.* ";
				
				szSqlSt = szSqlSt 
				+ " From Factures As Fac01 ";
				
				szSqlSt = szSqlSt 
				+ " Inner Join Dossiers As Dos01 On (Fac01.facNoEnregDos = Dos01.dosNoEnreg)";
				
				szSqlSt = szSqlSt 
				+ " Inner Join Groupes As Grp01 On (Fac01.facNoEnregGrp = Grp01.grpNoEnreg)";
				
				szSqlSt = szSqlSt
				+ " Inner Join Dossiers As Dos02 On (Grp01.grpNoEnregDos = Dos02.dosNoEnreg)";
				
				// A left join, so groups without a GroupeAutre row still return their invoices.
				szSqlSt = szSqlSt
				+ " Left Join GroupeAutre On (GroupeAutre.graNoEnregGrp = Grp01.grpNoEnreg)";
				
				szSqlSt = szSqlSt + Strings.Space(1) + "Where" + Strings.Space(1);
				
				// Filters on the group's dossier code equal to the entity chosen in the filter,
				// not on the invoice's own dossier.
				szSqlSt = szSqlSt + "Dos02.dosCodeDossier = " 
				+ ClassesDAO.Library.szRenvChaineSQL(strListerEtatsPdfArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite1Frm, false);
				
				szSqlSt = szSqlSt + " And Fac01.facDate <= " 
				+ ClassesDAO.Library.szRenvDateSQL(strListerEtatsPdfArg.vFinMoisCourant, true, false);
				
				// The invoice date must lie between the month start and end computed in
				// LancerRecenserEtatsPDF, both bounds inclusive.
				szSqlSt = szSqlSt + " And Fac01.facDate >= " + ClassesDAO.Library.szRenvDateSQL(strListerEtatsPdfArg.vDebutMoisCourant, 
				                                                                                true, false);
				// Factures Validées  et Intégrées
				szSqlSt += " And Fac01.facEtat In (";
				// Restricts to the states "I" and "C"; the two szRenvChaineSQL calls build the
				// list inside the In clause.
				szSqlSt += ClassesDAO.Library.szRenvChaineSQL("I", true);
				szSqlSt += ClassesDAO.Library.szRenvChaineSQL("C", false);
				szSqlSt = szSqlSt + ")" + Strings.Space(1);
				
				ClassesDAO.LibraryBdd.OpenRecordSetADODB(strListerEtatsPdfArg.rcdFacADO,
				                                         szSqlSt,
				                                         strListerEtatsPdfArg.strArg);
				// The loop runs only when RecordCount is positive; it then steps with MoveNext
				// until EOF.
				if (((ADODB.Recordset)strListerEtatsPdfArg.rcdFacADO).RecordCount > 0)
				{
					(( ADODB.Recordset)strListerEtatsPdfArg.rcdFacADO).MoveFirst();
					
					bool bEnd = false;
					
					while (!bEnd)
					{
						if (!(((ADODB.Recordset)strListerEtatsPdfArg.rcdFacADO).EOF))
						{                        

							// Loads the current row into the four shared table structs that
							// RechOneFactureInStruEtatsPDF reads; all four must be filled before
							// that call.
							ClassesDAO.RensStructTables.RensStruTableFactures(
							strListerEtatsPdfArg.rcdFacADO, 
							strListerEtatsPdfArg.strFac);
							
							ClassesDAO.RensStructTables.RensStruTableDossiers(
							strListerEtatsPdfArg.rcdFacADO, 
							strListerEtatsPdfArg.strDos);
							
							ClassesDAO.RensStructTables.RensStruTableGroupes(
							strListerEtatsPdfArg.rcdFacADO, 
							strListerEtatsPdfArg.strGrpFac);
							
							ClassesDAO.RensStructTables.RensStruTableGroupeAutre(
							strListerEtatsPdfArg.rcdFacADO, 
							strListerEtatsPdfArg.strGraFac);
							
							// Compares this invoice with every file entry, so the cost grows with
							// rows times files. A file matching several invoices keeps the data of
							// the last one read.
							RechOneFactureInStruEtatsPDF(ref strListerEtatsPdfArg);
							
							((ADODB.Recordset)strListerEtatsPdfArg.rcdFacADO).MoveNext();
						}
						else
						{
							bEnd = true;
						}
					}
				}
				
				// The invoice recordset is closed before the destination rows are written; the
				// destination recordset stays open.
				ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(strListerEtatsPdfArg.rcdFacADO);
				
				// Runs even when the query returned no rows, so the files are still catalogued,
				// without invoice data.
				TransfStruFacturesInTempEditRelanceWithEtatsPDF(ref strListerEtatsPdfArg);
			}
		}
		
		/// <summary>
		/// Writes one destination row per file for the "EtatsLegaux" and "AutresEtats" passes.
		/// Legal reports may get a group code cut out of their name; mission and vintage come from
		/// whatever strFirstMic and strFirstMim hold at this point, which the invoice pass may have
		/// set.
		/// </summary>
		private void ParcourirFileListEtatsLegauxEtAutres(ref StruListerEtatsPdf strListerEtatsPdfArg, ref string szTypeEtatArg)
		{
			
			// Enregistre les états PDF trouvés sur le disque dans la table des états PDF présente en base de données
			
			string szLib;
			int lNoFile;
			bool bEtatPdfFacture;
			string szLibelleEtat;
			string szCodeGroupeForPdf;
			const string szLibFile = "JournalDeFacturation";
			const string szLibLst = "ListeDesFactures";
			// These three values are reset inside each case on every iteration, so a value from
			// one file never carries over to the next.
			szCodeGroupeForPdf = null;
			bEtatPdfFacture = false;
			szLibelleEtat = "";
			
			
			for (lNoFile = 0;lNoFile <= strListerEtatsPdfArg.strListFiles.lNbreFiles - 1;lNoFile++)
			{
				
				string tempForEachVar = strListerEtatsPdfArg.strListFiles.szTabNameFile[lNoFile];
				szLib = tempForEachVar;
				
				long lLongeurNom = Strings.Len(szLib);
				
				// doit contenir au minimum xxxxxxxxDDDDDDDD.pdf   
				
				switch (szTypeEtatArg)
				{
					
					// RenseignerTempEditRelanceWithEtatsPDF never sends "Factures" here. If it
					// did, the values set above would be written unchanged.
					case "Factures": 
						// Rien par contre fait dans ParcourirFacturesDuMoisEtatsPDF
						
						break;
					case "EtatsLegaux": 
						bEtatPdfFacture = false;
						szLibelleEtat = "Etats légaux imprimés";
						szCodeGroupeForPdf = null;
						
						// True when the name ends with "JournalDeFacturation.pdf",
						// case-insensitive: the Mid starts at L-23 and spans the 20 characters
						// just before ".pdf". The code then takes characters from position 31 with
						// length L-55, which is 15 characters for a 70-character name; the name
						// therefore needs at least 55 characters.
						if (lLongeurNom - Strings.Len(szLibFile) - 3 > 0 && Strings.UCase(szLibFile) == Strings.UCase(Strings.Mid(szLib, (int) lLongeurNom - Strings.Len(szLibFile) - 3, Strings.Len(szLibFile))))
						{
							// JournalDeFacturation_CodeEntite_DateAAAMMJJ
							
							szCodeGroupeForPdf = Strings.Mid(szLib, 31, (int) ((int) lLongeurNom - 31 - Strings.Len(szLibFile) - 4));
						}
						
						// Same test and cut for names ending with "ListeDesFactures.pdf" (16
						// characters): start at L-19, extraction length L-51. When a name matched
						// both, this value would win.
						if (lLongeurNom - Strings.Len(szLibLst) - 3 > 0 && Strings.UCase(szLibLst) == Strings.UCase(Microsoft.VisualBasic.Strings.Mid(szLib, (int) lLongeurNom - Strings.Len(szLibLst) - 3, Strings.Len(szLibLst))))
						{
							// ListeDesFactures_CodeEntite_DateAAAMMJJ
							
							szCodeGroupeForPdf = Strings.Mid(szLib, 31, (int) ((int) lLongeurNom - 31 - Strings.Len(szLibLst) - 4));
						}
						
						break;
					// Other reports never carry a group code, and each is labelled "Autres états
					// imprimés".
					case "AutresEtats": 
						bEtatPdfFacture = false;
						szLibelleEtat = "Autres états imprimés";
						szCodeGroupeForPdf = null;
						break;
				}
				
				// Continues the numbering left by the earlier passes; see
				// TransfStruFacturesInTempEditRelanceWithEtatsPDF.
				strListerEtatsPdfArg.lNoEnregTer = strListerEtatsPdfArg.lNoEnregTer + 1;
				
				ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strListerEtatsPdfArg.strRcdDestTer, 
				strListerEtatsPdfArg.strArg);
				
				ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(
				strListerEtatsPdfArg.strRcdDestTer.rcdDest, "terNoPoste", 
				strListerEtatsPdfArg.strArg.GetUserIdCoalaFrm());
				
				ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(
				strListerEtatsPdfArg.strRcdDestTer.rcdDest, "terCodeApplication", 
				strListerEtatsPdfArg.strArg.strArgConst.vszCodeApplicationEtatsPdfFrm);
				
				ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(
				strListerEtatsPdfArg.strRcdDestTer.rcdDest, "terNoEnreg", 
				strListerEtatsPdfArg.lNoEnregTer);
				
				ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strListerEtatsPdfArg.strRcdDestTer.rcdDest, 
				"terCodeGroupe", szCodeGroupeForPdf);
				
				// terLibelleDossier is not set in this pass, unlike in the invoice pass.
				ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(
				strListerEtatsPdfArg.strRcdDestTer.rcdDest, "terLibelleMission", 
				strListerEtatsPdfArg.strFirstMic.vszMicLibelleMission);
				
				ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(
				strListerEtatsPdfArg.strRcdDestTer.rcdDest, "terCodeMillesime", 
				strListerEtatsPdfArg.strFirstMim.vszMimCodeMillesime);
				
				ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(
				strListerEtatsPdfArg.strRcdDestTer.rcdDest, "terTypeLibelleEtat", szLibelleEtat);
				
				ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(
				strListerEtatsPdfArg.strRcdDestTer.rcdDest, "terEtatPdfFacture", 
				ClassesDAO.Library.iRenvIntegerWithBoolean(bEtatPdfFacture));
				
				// The raw file name is stored as listed, not parsed as in the invoice pass.
				ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(
				strListerEtatsPdfArg.strRcdDestTer.rcdDest, "terNomFichierPDF", szLib);
				
				ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(
				strListerEtatsPdfArg.strRcdDestTer.rcdDest, "terPathFichierPDF", strListerEtatsPdfArg.szPathOrig);
				
				ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(
				strListerEtatsPdfArg.strRcdDestTer, strListerEtatsPdfArg.strArg);
			}
		}
		
		/// <summary>
		/// Picks the folder for one pass type, lists it, and sends the listing to the matching
		/// scan. Any exception is only logged, with no dialog and no program end, so a failing pass
		/// does not stop the following passes.
		/// </summary>
		private void RenseignerTempEditRelanceWithEtatsPDF(ref StruListerEtatsPdf strListerEtatsPdfArg, string szTypeEtatArg)
		{
			
			// Lit dans les répertoires de fichiers
			
			try
			{
				// The invoice and legal-report folders are month-specific legal-archive folders
				// using the type name as folder code, for example "...\Grc\EtatsLegaux\<MMAA>".
				// Other reports use the fixed entity folder.
				switch (szTypeEtatArg)
				{
					
					case "Factures": 
						strListerEtatsPdfArg.szPathOrig = szRenvPathArchivageLegalPdf(ref strListerEtatsPdfArg.strArg, 
						strListerEtatsPdfArg.vFinMoisCourant, szTypeEtatArg, 
						strListerEtatsPdfArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite1Frm);
						break;
						
					case "EtatsLegaux": 
						strListerEtatsPdfArg.szPathOrig = szRenvPathArchivageLegalPdf(ref strListerEtatsPdfArg.strArg, 
						strListerEtatsPdfArg.vFinMoisCourant, szTypeEtatArg, 
						strListerEtatsPdfArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite1Frm);
						break;
						
					case "AutresEtats": 
						strListerEtatsPdfArg.szPathOrig = szRenvPathPdfEntiteEtats(ref strListerEtatsPdfArg.strArg, 
						strListerEtatsPdfArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite1Frm);
						break;
				}
				
				// An empty path skips both the listing and the scan for this type, so no rows are
				// written for it.
				if (Strings.Len(strListerEtatsPdfArg.szPathOrig) > 0)
				{
					// Lists the folder into strListFiles, unsorted; the scan reads its count and
					// names.
					ClassesDAO.ContenuRepertoire01.RechContenuRepertoireNonTrie(strListerEtatsPdfArg.szPathOrig,
					                                                            strListerEtatsPdfArg.strListFiles);
					// The same scan handles both the legal and the other reports; only the type
					// string changes the labels and group code it writes.
					switch (szTypeEtatArg)
					{
						
						case "Factures": 
							ParcourirFacturesDuMoisEtatsPDF(ref strListerEtatsPdfArg);
							break;
						case "EtatsLegaux": 
							ParcourirFileListEtatsLegauxEtAutres(ref strListerEtatsPdfArg, ref szTypeEtatArg);
							break;
						case "AutresEtats": 
							ParcourirFileListEtatsLegauxEtAutres(ref strListerEtatsPdfArg, ref szTypeEtatArg);
							break;
					}
				}
			}
			catch (Exception excep)
			{
				// Logged to the local error log without a dialog, so a failing pass is noticed
				// only in the log.
				ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(excep, "RenseignerTempEditRelanceWithEtatsPDF", "",
				                                                            EnumWithArgLineCmde.No,
				                                                            EnumEndPrgException.No,
				                                                            EnumAffDialogException.No,
				                                                            EnumFileNameLog.LocalBaseErreursLog);
			}
		}
		
		/// <summary>
		/// Rebuilds this workstation's PDF catalogue for the selected period. It opens the
		/// database, deletes the earlier rows for this user and application, opens the destination
		/// recordset, runs the invoice, legal-report and other-report passes in that order, then
		/// closes the recordset and the database.
		/// </summary>
		public void LancerRecenserEtatsPDF(StruArg strArgArg)
		{
			
			string szRqSqlPrinc;
			StruListerEtatsPdf strListerEtatsPdf;
			
			// One struct is shared by all three passes: the row counter, the last invoice, mission
			// and vintage data and the destination recordset carry over from pass to pass.
			strListerEtatsPdf = new StruListerEtatsPdf(ArgumentsDAO, ClassesDAO);
			
			strListerEtatsPdf.Initialize();

			// Renseigner en fonction de argument
			strListerEtatsPdf.RensStruFiltrePrcp01(ref strArgArg);
			
			// Must come first: the Delete and every recordset below use the connection held in
			// strArg.strTbaSql.
			ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(	strListerEtatsPdf.strArg, 
			                                             3,
			                                             EnumBaseOpened.BaseGI,
			                                             EnumAffDialogException.No, 
			                                             EnumEndPrgException.No);
			
			// The Delete is scoped to this user id and application code, so other workstations'
			// rows remain.
			szRqSqlPrinc = "Delete From TempEditRelance";
			
			szRqSqlPrinc = szRqSqlPrinc + " Where terNoPoste = " 
			+ ClassesDAO.Library.szRenvChaineSQL(strListerEtatsPdf.strArg.GetUserIdCoalaFrm(), false);
			
			szRqSqlPrinc = szRqSqlPrinc + " And terCodeApplication = " 
			+ ClassesDAO.Library.szRenvChaineSQL(strListerEtatsPdf.strArg.strArgConst.vszCodeApplicationEtatsPdfFrm, 
			                                     false);
			
			ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRqSqlPrinc,
			                                              strListerEtatsPdf.strArg.strTbaSql,
			                                              EnumAffDialogException.No,
			                                              EnumEndPrgException.No,
			                                              EnumQUOTED_IDENTIFIER.No);
			
			// Opens the destination recordset that each pass appends rows to; it stays open until
			// all three passes have run.
			ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strListerEtatsPdf.strRcdDestTer, strListerEtatsPdf.strArg);
			
			// Numbering restarts at 1 for each run because the Delete above removed the old rows.
			strListerEtatsPdf.lNoEnregTer = 0;
			
			// Both month bounds come from the processing arguments; the invoice query uses them,
			// and the end date also selects the archive subfolder.
			strListerEtatsPdf.vFinMoisCourant = ClassesDAO.Library.vRenvDateFinWithStruArgTrait(strListerEtatsPdf.strArg.strArgTrait);
			
			strListerEtatsPdf.vDebutMoisCourant = ClassesDAO.Library.vRenvDateDebWithStruArgTrait(strListerEtatsPdf.strArg.strArgTrait);
			
			// Only the end date is checked for null; without it no pass runs, but the recordset
			// and the database are still closed below.
			if (!ClassesDAO.CopyLibrary.bTesteIsNull(strListerEtatsPdf.vFinMoisCourant))
			{
				// Test possible d'état pdf
				
				RenseignerTempEditRelanceWithEtatsPDF(ref strListerEtatsPdf, "Factures");
				
				// Runs after the invoice pass, so strFirstMic and strFirstMim may still hold the
				// last matched invoice's mission data.
				RenseignerTempEditRelanceWithEtatsPDF(ref strListerEtatsPdf, "EtatsLegaux");
				
				RenseignerTempEditRelanceWithEtatsPDF(ref strListerEtatsPdf, "AutresEtats");
			}
			
			ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strListerEtatsPdf.strRcdDestTer, strListerEtatsPdf.strArg);
			
			ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strListerEtatsPdf.strArg.strTbaSql);
		}
		
		/// <summary>
		/// Converts a PostScript file into a PDF in the local temp folder. It writes a Ghostscript
		/// options file and a batch that calls GsWin32c.exe with "@&lt;options file&gt;", copies a
		/// .pif next to it, and runs the batch. It returns false on any failed delete, copy or
		/// launch.
		/// </summary>
		private bool psToPdf(ref StruArg strArgArg, ref string szPathFileNamePSArg, ref string szFileNamePdfArg)
		{
			
			string szError;
			string szCommandeBatBin;
			int lScriptOpt;
			int lBatOpt;
			string szScript;
			string szBatchFile;
			string szDate;
			string szPathAntiBarre;
			string szCheminComplet;
			string szPathCoalaClient;
			string szNameIniCoalaClient;
			string szPathBinG;
			
			// 06 mars 2018  Cette version est prévue pour générer un pdf ou un PDFA
			//               La version supérieure est utilisée pour la Norme PDFA
			
			szError = "";
			// szError holds the path being opened while each file is created, so the catch can
			// report which file failed; it is reset to "" after each success.
			try
			{
				bool bNoPendantPrint = true;

				// The Ghostscript folder comes from key GS in section Configuration of the client
				// ini file, which is located by these two calls.
				szPathCoalaClient = ClassesDAO.CoalaIni.szPathCoalaIniCoalaClient();
				szNameIniCoalaClient = ClassesDAO.CoalaIni.szNameIniCoalaClient();

				// The temp folder is created first because the options file, the batch, the .pif
				// and the output PDF are all written there.
				ClassesDAO.CopyLibraries.CreerRepertoire(ClassesDAO.CoalaIni.szRenvPathTemporaireGI2OnPosteLocal());

				szPathAntiBarre = ClassesDAO.CoalaIni.szRenvPathTemporaireGI2OnPosteLocal();

				szDate = szPathAntiBarre;

				szPathBinG = ClassesDAO.CoalaIni.szLitInit("Configuration", "GS", szNameIniCoalaClient, 
						szPathCoalaClient);
				szPathBinG = Strings.Trim(szPathBinG);

				szPathAntiBarre = szDate;

				szScript = szPathFileNamePSArg;
				// szRenvFileTempoPif, szRenvFileTempoBat and szRenvFileTempoTxt build the .pif,
				// batch and options file names from the stems "GsWin32c" and "GsCmd".
				szBatchFile = ClassesDAO.CopyLibrary.szRajouteAntiBarre(szPathAntiBarre) 
					+ ClassesDAO.CopyLibraries.szRenvFileTempoPif("GsWin32c");

				szCommandeBatBin = ClassesDAO.CopyLibrary.szRajouteAntiBarre(szPathAntiBarre) 
					+ ClassesDAO.CopyLibraries.szRenvFileTempoBat("GsWin32c");

				// The PDF is written to the temp folder under its final name;
				// GenerationPDFGI2WithFilePS moves it afterwards.
				szCheminComplet = ClassesDAO.CopyLibrary.szRajouteAntiBarre(szDate)
				                                   + szFileNamePdfArg;

				string szPathscriptOption = ClassesDAO.CopyLibrary.szRajouteAntiBarre(szPathAntiBarre) 
					+ ClassesDAO.CopyLibraries.szRenvFileTempoTxt("GsCmd");

				// Leftovers from an earlier run are deleted first, so the output PDF can exist
				// afterwards only if this run wrote it. A delete that fails stops the conversion
				// with false.
				if (ClassesDAO.CopyLibraries.bTesteExisteFichierWithFSO(szBatchFile, EnumAffDialogException.Yes))
				{
					if(!ClassesDAO.CopyLibraries.DetruireFichierFileDeleteAndTest(szBatchFile, 
						EnumAffDialogException.Yes))
					{
						return false;
					}
				}

				if (ClassesDAO.CopyLibraries.bTesteExisteFichierWithFSO(szCommandeBatBin, EnumAffDialogException.Yes))
				{
					if(!ClassesDAO.CopyLibraries.DetruireFichierFileDeleteAndTest(szCommandeBatBin, 
						EnumAffDialogException.Yes))
					{
						return false;
					}
				}

				if (ClassesDAO.CopyLibraries.bTesteExisteFichierWithFSO(szPathscriptOption, EnumAffDialogException.Yes))
				{
					if(!ClassesDAO.CopyLibraries.DetruireFichierFileDeleteAndTest(szPathscriptOption, 
						EnumAffDialogException.Yes))
					{
						return false;
					}
				}

				if (ClassesDAO.CopyLibraries.bTesteExisteFichierWithFSO(szCheminComplet, EnumAffDialogException.Yes))
				{
					if(!ClassesDAO.CopyLibraries.DetruireFichierFileDeleteAndTest(szCheminComplet, 
						EnumAffDialogException.Yes))
					{
						return false;
					}
				}

				// FreeFile gives an unused VB file number; the options file is closed before the
				// batch gets its own number.
				lScriptOpt = Microsoft.VisualBasic.FileSystem.FreeFile();
				szError = szPathscriptOption;
				Microsoft.VisualBasic.FileSystem.FileOpen(lScriptOpt, szPathscriptOption, OpenMode.Output, 
					OpenAccess.Default, OpenShare.Default, -1);
				szError = "";
				// Adds the Ghostscript folder and its "fonts" subfolder to the search path, each
				// quoted in case it contains spaces.
				Microsoft.VisualBasic.FileSystem.PrintLine(lScriptOpt, 
					"-I" + Strings.Chr(34) + szPathBinG + Strings.Chr(34) + ";" + Strings.Chr(34) + szPathBinG + Strings.Chr(34) + "\\fonts");
				// Batch mode with no prompts and PDF/A-2 output. These options apply to every call
				// of this method, including the non-PDF/A branch of GenerationPDFGI2WithFilePS.
				Microsoft.VisualBasic.FileSystem.PrintLine(lScriptOpt, 
					"-q -dBATCH -dNOPAUSE -dNOPROMPT -dNOPAGEPROMPT -dPDFA=2");
				Microsoft.VisualBasic.FileSystem.PrintLine(lScriptOpt, "-sPAPERSIZE=a4");
				Microsoft.VisualBasic.FileSystem.PrintLine(lScriptOpt, "-sDEVICE=pdfwrite");
				// Output file, then the input PostScript file as the last argument, both quoted.
				Microsoft.VisualBasic.FileSystem.PrintLine(lScriptOpt,
					"-sOutputFile=" + Strings.Chr(34) + szCheminComplet + Strings.Chr(34));
				Microsoft.VisualBasic.FileSystem.PrintLine(lScriptOpt, 
					Strings.Chr(34) + szScript + Strings.Chr(34));
				Microsoft.VisualBasic.FileSystem.FileClose(lScriptOpt);
            
				lBatOpt = Microsoft.VisualBasic.FileSystem.FreeFile();
				szError = szCommandeBatBin;
				Microsoft.VisualBasic.FileSystem.FileOpen(lBatOpt, szCommandeBatBin, OpenMode.Output, 
					OpenAccess.Default, OpenShare.Default, -1);
				szError = "";
				string szLib10 = ClassesDAO.CopyLibrary.szRenvCommandeBatExeWithGuillemets(
					ClassesDAO.CopyLibrary.szRajouteAntiBarre(szPathBinG) + "GsWin32c.exe");
				// The batch passes the options file through Ghostscript's "@file" syntax, using
				// its short path form inside quotes.
				Microsoft.VisualBasic.FileSystem.PrintLine(lBatOpt, szLib10 + Strings.Space(1) + "@" 
					+ Strings.Chr(34) + ClassesDAO.Library.szGetShortPathFileName(szPathscriptOption) 
					+ Strings.Chr(34));
            
				Microsoft.VisualBasic.FileSystem.PrintLine(lBatOpt, "Exit");
				Microsoft.VisualBasic.FileSystem.FileClose(lBatOpt);
				szError = szBatchFile;

				// A .pif taken from the global print folder is copied to the temp .pif path; a
				// failed copy stops the method with false.
				if (!ClassesDAO.CopyLibraries.bCopyFileWithFSO(ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathGlobalPrintWordCompta()) + "GsWin32c.pif",
				                                               szBatchFile, EnumEndPrgException.Yes,
				                                               EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog, ""))
				{
					return false;
				}

				szError = "";
				string szLib2 = ClassesDAO.CopyLibrary.szRenvCommandeBatExeWithGuillemets(szCommandeBatBin);
				// Runs the batch; a false result from ShellProcessusOther stops the method before
				// cleanup, so the temp files stay on disk.
				if (!ClassesDAO.CopyLibraries.ShellProcessusOther(string.Empty, 
					szLib2,
				    string.Empty, 
				    true, 
				    true, 
				    bNoPendantPrint))
				{
					return false;
				}


				// Outside dev mode the batch, the .pif, the options file and the source PostScript
				// file are all deleted; in dev mode they stay on disk.
				if (!(strArgArg.GetCoalaEnDevFrm()))
				{
					// 06 mars 2018
					if (ClassesDAO.CopyLibraries.bTesteExisteFichierWithFSO(szCommandeBatBin, EnumAffDialogException.Yes))
					{
						if(!ClassesDAO.CopyLibraries.DetruireFichierFileDeleteAndTest(szCommandeBatBin, 
							EnumAffDialogException.Yes))
						{
							return false;
						}
					}
					if (ClassesDAO.CopyLibraries.bTesteExisteFichierWithFSO(szBatchFile, EnumAffDialogException.Yes))
					{
						if(!ClassesDAO.CopyLibraries.DetruireFichierFileDeleteAndTest(szBatchFile, 
							EnumAffDialogException.Yes))
						{
							return false;
						}
					}
					if (ClassesDAO.CopyLibraries.bTesteExisteFichierWithFSO(szPathscriptOption, EnumAffDialogException.Yes))
					{
						if(!ClassesDAO.CopyLibraries.DetruireFichierFileDeleteAndTest(szPathscriptOption, 
							EnumAffDialogException.Yes))
						{
							return false;
						}
					}
					if (ClassesDAO.CopyLibraries.bTesteExisteFichierWithFSO(szScript, EnumAffDialogException.Yes))
					{
						if(!ClassesDAO.CopyLibraries.DetruireFichierFileDeleteAndTest(szScript, 
							EnumAffDialogException.Yes))
						{
							return false;
						}
					}
				}
				// Returns true once the process and cleanup succeeded; this method does not check
				// whether the PDF was actually written.
				return true;
			}
			catch (Exception excep)
			{
				// The exception is logged with szError, the file being opened at the time, or ""
				// if none was.
				ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(excep, 
					"psToPdf", szError, 
					EnumWithArgLineCmde.No,
	                EnumEndPrgException.Yes,
	                EnumAffDialogException.No, 
	                EnumFileNameLog.LocalBaseErreursLog);
                return false;
			}
		
		}
        
		/// <summary>
		/// Two-step PDF/A path run through batch files in the Ghostscript folder. ps2pssup.bat
		/// receives the PostScript file, a temp options file and the Ghostscript folder;
		/// ps2pdfcoala.bat then receives the folder, the same options file and the output path. The
		/// source PostScript file is not deleted.
		/// </summary>
		public bool psToPdfA(ref StruArg strArgArg, ref string szPathFileNamePSArg, ref string szFileNamePdfArg)
		{

			string szCheminComplet;
			string szScript;
			string szScriptOption;
			
			// 06 mars 2018 Cette version est prévue pour générer un uniquement un PDFA
			
			try
			{
				bool bNoPendantPrint = true;

				ClassesDAO.CopyLibraries.CreerRepertoire(ClassesDAO.CoalaIni.szRenvPathTemporaireGI2OnPosteLocal());

				// Same temp folder and output name as psToPdf, so the move step in
				// GenerationPDFGI2WithFilePS works for either converter.
				szCheminComplet = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szRenvPathTemporaireGI2OnPosteLocal()) 
					+ szFileNamePdfArg;

				// Création d'un fichier temporaire afin de la passer
				szScriptOption = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szRenvPathTemporaireGI2OnPosteLocal()) 
					+ ClassesDAO.CopyLibraries.szRenvFileTempoTxt("psToPdfA");


				// Each argument is quoted on its own, separated by spaces, and passed as the
				// argument string of the first batch.
				szScript = Strings.Chr(34) + szPathFileNamePSArg + Strings.Chr(34) + Strings.Space(1) + Strings.Chr(34) + szScriptOption + Strings.Chr(34) + Strings.Space(2) + Strings.Chr(34) + ClassesDAO.CoalaIni.szPathBinGs() + Strings.Chr(34);

				string szPathBatchFile = ClassesDAO.CopyLibrary.szRenvCommandeBatExeWithGuillemets(
					ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathBinGs()) + "ps2pssup.bat");
				if (!ClassesDAO.CopyLibraries.ShellProcessusOther(string.Empty, 
				    szPathBatchFile,
				    szScript,
				    true,
				    true,
				    bNoPendantPrint))
				{
					return false;
				}
					
				//***  Génération du PDFA
				 
				szScript = Strings.Chr(34) + ClassesDAO.CoalaIni.szPathBinGs() + Strings.Chr(34) + Strings.Space(1) + Strings.Chr(34) + szScriptOption + Strings.Chr(34) + Strings.Space(2) + Strings.Chr(34) + szCheminComplet + Strings.Chr(34);

				// The second batch gets the same options file as the first, so the two steps must
				// run in this order.
				szPathBatchFile = ClassesDAO.CopyLibrary.szRenvCommandeBatExeWithGuillemets(
					ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathBinGs()) + "ps2pdfcoala.bat");
				// Either launch returning false ends the method with false and leaves the options
				// file on disk.
				if (!ClassesDAO.CopyLibraries.ShellProcessusOther(string.Empty, 
				    szPathBatchFile,
				    szScript,
				    true,
				    true,
				    bNoPendantPrint))
				{
					return false;
				}
				

				// The result of deleting the options file becomes the method's result, so a failed
				// delete reports failure even when the PDF was written.
				return ClassesDAO.CopyLibraries.DetruireFichier(szScriptOption);
			}
			catch (Exception excep)
			{
				ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(excep,
					"psToPdfA", "", 
					EnumWithArgLineCmde.No,
                    EnumEndPrgException.Yes,
                    EnumAffDialogException.No, 
                    EnumFileNameLog.LocalBaseErreursLog); 
                return false;	
			}

		}
		
		/// <summary>
		/// Offers to open an existing PDF in its default program, with Yes as the default button.
		/// When the size and existence check fails, it shows an error naming the file.
		/// </summary>
		public void OuvertureFilePdfForVisualisation(string szPathFileNamePDFArg)
		{
			
			string szLib;
			bool bLib;
			
			if (ClassesDAO.Library.bTesteExisteFichierTailleWithFileInfo(szPathFileNamePDFArg, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog))
			{
				szLib = "Le fichier est archivé en pdf sous :\r\n";
				szLib = szLib + szPathFileNamePDFArg + "\r\n";
				szLib += "Voulez-vous l'ouvrir ?";
				bool tempLet = ClassesDAO.Library.bDialogMess(true, szLib, "Ouvrir le fichier PDF",
				                                              EnumDefaultButtonMsgBoxYesNo.Yes);
				if (tempLet)
				{
					bLib = true;
				}
				else
				{
					bLib = false;
				}
				
				if (bLib)
				{
					// The path is quoted through szRenvCommandeBatExeWithGuillemets so that paths
					// containing spaces open as one argument.
					ClassesDAO.CopyLibraries.ShellProcessusExecute(ClassesDAO.CopyLibrary.szRenvCommandeBatExeWithGuillemets(szPathFileNamePDFArg));
				}
			}
			else
			{
				szLib = "Erreur.\r\n";
				szLib += "Le fichier PDF (";
				szLib = szLib + szPathFileNamePDFArg + ")\r\n";
				szLib += "n'a pas été généré.";
				
				ClassesDAO.CopyLibrary.DialogMess(true,
				                                  szLib,
				                                  "Sage Gestion Cabinet Experts");
			}
		}
		
		/// <summary>
		/// Converts a PostScript file to PDF and places it in szPathPdfArg under szNomEtatPdfArg,
		/// or at a path picked in a save dialog. It then can open the file. It returns false on any
		/// failed step and true otherwise, including when no target folder results.
		/// </summary>
		public bool GenerationPDFGI2WithFilePS(ref StruArg strArgArg, string szPathPdfArg, string szNomEtatPdfArg,
			string szPathFileNamePSArg, bool bSaisieNomFichierArg,
			bool bOuvertureFilePdfArg, bool bPdfAArg)
		{
			
			string szLibelleFichierForTrt;
			string szFilterName;

			// 01->02 - 04/09/2018 : ajout de la prise en charge des caractères accentués lors de la conversion des PDF

			try
			{
				// 06 mars 2017  tout à été revu.
				
				bool bSaisieNomFichier;
				string szPathOrig;
				string szFileName;
				int iLenghtFile;
				string szCodePdfA;

				bSaisieNomFichier = bSaisieNomFichierArg;

				string szPathIniCoalaUserOnPoste = ClassesDAO.CoalaIni.szPathCoalaIniLocalBin();
            
				// Key PDFA in section Configuration of the local ini file; only the trimmed value
				// "1" selects psToPdfA.
				szCodePdfA = ClassesDAO.CoalaIni.szLitInit("Configuration", 
				                                           "PDFA", 
				                                           "Coala.Ini", 
				                                           szPathIniCoalaUserOnPoste);

				szCodePdfA = Strings.Trim(szCodePdfA);

				// ajout ou les génère pas dans ProcedureStockeeWithBdFilelDirectory
				szPathOrig = szPathPdfArg;
				// The target folder is created up front when one is given; a failed creation
				// returns false before any conversion.
				if (ClassesDAO.CopyLibrary.szNullVide(szPathOrig) != "")
				{
					if(!ClassesDAO.CopyLibraries.CreerRepertoire(szPathOrig))
					{
						return false;
					}
				}

				szFileName = szNomEtatPdfArg;

				// A missing folder or file name forces the save dialog even when the caller passed
				// bSaisieNomFichierArg = false.
				if (ClassesDAO.CopyLibrary.szNullVide(szPathOrig) == "" || ClassesDAO.CopyLibrary.szNullVide(szFileName) == "")
				{
					bSaisieNomFichier = true;
				}

				if (bSaisieNomFichier)
				{
					szLibelleFichierForTrt = "Fichiers Adobe PDF";
					// Mid(".pdf", 2, 3) gives "pdf", the filter extension without its dot.
					szFilterName = Strings.Mid(".pdf", 2, 3);
					szPathOrig = 
						ClassesDAO.Library.szSaveFileWithWindowOpenFile(szLibelleFichierForTrt, 0, 
						                                      "", szNomEtatPdfArg, 
						                                      szPathOrig, szFilterName);
					iLenghtFile = Strings.Len(szPathOrig);
					// Appends ".pdf" when the last four characters differ case-insensitively:
					// "C:\x\Bilan" ends with "ilan", so it becomes "C:\x\Bilan.pdf".
					if (iLenghtFile > 1)
					{
						if (Strings.LCase(Strings.Mid(szPathOrig, iLenghtFile - 3, 4)) != Strings.LCase(".pdf"))
						{
							szPathOrig = szPathOrig + ".pdf";
						}
					}
					// The dialog result is split into a file name and a folder ending with a
					// backslash; the two are joined again when the final path is built.
					szFileName = ClassesDAO.CopyLibrary.szExtraitFileNameFromPathFileName(szPathOrig);
					szPathOrig = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CopyLibrary.szExtraitPathWithoutFileName(szPathOrig));
				}
				else
				{
					szPathOrig = ClassesDAO.CopyLibrary.szRajouteAntiBarre(szPathOrig);
				}

				// A folder of at most one character, for example after an empty dialog result,
				// skips the conversion and the move, and the method still returns true.
				if (Strings.Len(szPathOrig) > 1)
				{
					// No PDF/A requested uses psToPdf. When PDF/A is requested, psToPdfA runs only
					// if the ini PDFA value is "1"; otherwise psToPdf runs, which itself passes
					// -dPDFA=2.
					if (!bPdfAArg)
					{
						if (!psToPdf(ref strArgArg, ref szPathFileNamePSArg, ref szFileName))
						{
							return false;
						}
					}
					else
					{
						if (szCodePdfA == "1")
						{
							if (!psToPdfA(ref strArgArg, ref szPathFileNamePSArg, ref szFileName))
							{
								return false;
							}
						}
						else
						{
							if (!psToPdf(ref strArgArg, ref szPathFileNamePSArg, ref szFileName))
							{
								return false;
							}
						}
					}
					
					//'**************************************** Transfert dans le bon répertoire
					string szPathTempo = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szRenvPathTemporaireGI2OnPosteLocal())
						+ szFileName;

					// The converters write to "<temp folder>\<szFileName>"; this file is moved to
					// the final folder under the same name.
					string szPathFinal = ClassesDAO.CopyLibrary.szRajouteAntiBarre(szPathOrig) + szFileName;

					// An existing target is deleted before the copy; if that delete fails, the
					// method stops with false and the temp PDF stays.
					if (ClassesDAO.Library.bTesteExisteFichierTaille(szPathFinal, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog))
					{
						if(!ClassesDAO.CopyLibraries.DetruireFichierFileDeleteAndTest(szPathFinal, 
							EnumAffDialogException.Yes))
						{
							return false;
						} 
					}	
					
					// transfert dans le repertoire final
					if (!ClassesDAO.CopyLibraries.bCopyFileWithFSO(szPathTempo, szPathFinal, 
						EnumEndPrgException.Yes, 
						EnumAffDialogException.Yes, 
						EnumFileNameLog.LocalBaseErreursLog, 
						""))
					{
						// A failed copy returns false and leaves the temp PDF in place.
						return false;
					}
					
					// supprime le temporaire
					// ver 9.6.4.0
					if (ClassesDAO.Library.bTesteExisteFichierTaille(szPathTempo, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog))
					{
						if(!ClassesDAO.CopyLibraries.DetruireFichierFileDeleteAndTest(szPathTempo, EnumAffDialogException.Yes))
						{
							return false;
						} 
					}

					
					
					// In dev mode each final path is logged as a warning in the local error log.
					if (strArgArg.GetCoalaEnDevFrm())
					{
						ClassesDAO.CopyLibraries.logErreur("PDF", szPathFinal, null, null, EnumFileNameLog.LocalBaseErreursLog,
						                                   EnumLevelFileNameLog.Warning);
					}
					
					// Opening is offered only after the file is in its final folder, so the dialog
					// shows the final path.
					if (bOuvertureFilePdfArg)
					{
						OuvertureFilePdfForVisualisation(szPathFinal);
					}
				}

				// Also reached when the folder check above skipped everything, so true does not
				// guarantee that a PDF exists.
				return true;
			}
			catch (Exception excep)
			{
				ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(excep, 
				                                                            "GenerationPDFGI2WithFilePS",
				                                                            szPathPdfArg + "\r\n" + szPathFileNamePSArg,
				                                                            EnumWithArgLineCmde.No,
				                                                            EnumEndPrgException.Yes,
				                                                            EnumAffDialogException.No, 
				                                                            EnumFileNameLog.LocalBaseErreursLog); 
				return false;	
			}
		}
		
		public void PrintOneDocumentPDF()
		{
			
			System.Drawing.Printing.PrintDocument pd = new System.Drawing.Printing.PrintDocument();
			// The printer name is read from a new PrintDocument, which starts out set to the
			// system default printer.
			string default_printer = pd.PrinterSettings.PrinterName; // get name of default printer
			
			try
			{
				if (pd.PrinterSettings.IsValid)
				{
					string printer_to_use = default_printer.Trim();
					// printer name to be used. This printer has to be in the printers list.
					string printer_Full_name = "AcroRd32.exe";
					string document_name_path = "C:\\TELTETRA\\DataFiles\\AutoBatchRPT.pdf"; // string with file to print
					
					System.Diagnostics.ProcessStartInfo proc_start_info = new System.Diagnostics.ProcessStartInfo(printer_Full_name, "/t \"" + document_name_path + "\" \"" + printer_to_use + "\"");
                    

					System.Diagnostics.Process proc = new System.Diagnostics.Process();
					proc.StartInfo = proc_start_info;
					
					proc.Start();
					
					// Start returns at once, so the window is asked to close here and again on
					// each poll below.
					proc.CloseMainWindow(); // Have to close Adobe Reader by its own since
					
					// proc.Start() returns immediately without waiting.
					short proc_timeout = 0;
                    
					if (!proc.HasExited)
					{
						// Polls every 5 seconds and calls Kill after 100 polls, so the reader gets
						// about 500 seconds before it is forced to end.
						while (!proc.HasExited)
						{
								System.Threading.Thread.Sleep(5000); // wait for it.
							
							proc.CloseMainWindow();
								proc_timeout = Convert.ToInt16(proc_timeout + 1);
								if (proc_timeout >= 100)
								{
									proc.Kill();
									break;
								}
						}
					}
                    
					proc.Close();
					proc.Dispose(); // release resources
					proc = null;
					proc_start_info = null;
				}
			}
			catch (Exception excep)
			{
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(excep,
				                                                            "PrintOneDocumentPDF",
                                                                             "",
				                                                            EnumWithArgLineCmde.Yes,
				                                                            EnumEndPrgException.Yes,
				                                                            EnumAffDialogException.Yes, 
				                                                            EnumFileNameLog.LocalBaseErreursLog);
			}
		}
	}
}
