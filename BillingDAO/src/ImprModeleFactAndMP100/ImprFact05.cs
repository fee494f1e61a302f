/*
 * Drives the generation of invoice PDF files, looks up a currency label or ISO code from a country
 * code, and settles how invoices are to be printed. LancerGenerationPDFFacturesWithReadXml loads
 * invoice data from XML into a StruImprFactures. It then hands that structure's arguments and
 * record number to LancerGenerationPDFFactures. That method asks ImprFact04 for the list of
 * invoices and starts numbering in PDF mode only when the list was built. The two print-mode
 * methods read the GI/IMPRESSIONFACTURE setting from CoalaIni and act on "PS", "MOD" or "CHOIX",
 * falling back to "PS". Every call goes through helper objects reached from the ClassesDAO given
 * at construction.
 */
using ADODB;
using BillingDAO.ConstantsTypes;
using BillingDAO.Forms;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using Microsoft.VisualBasic;
using CalneLia.BillingCore.ConstantsTypes;
using CalneLia.BillingCore.Database;
using System;
using System.Data.SqlClient;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using LanvaFen.Tools;

namespace BillingDAO.ImprModeleFactAndMP100
{
    public class ImprFact05
    {
        /// <summary>
        /// Supplied by the constructor and used by several methods here, for the main form, the
        /// dialogs and the shared filter structure.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }
        /// <summary>
        /// Gives access to the helper objects (ImprFact01, ImprFact04, LibraryBdd, CoalaIni,
        /// ContenuRepertoire01) that every method here calls.
        /// </summary>
        private ClassesDAO ClassesDAO { get; set; }
        private RazStructTables RazStructTables { get; set; }

        public ImprFact05(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RazStructTables = new RazStructTables();
        }

        /// <summary>
        /// The steps run in a fixed order: initialize the structure, set its arguments, load the
        /// XML elements, run RechActivationHorodatageFactures, then generate with the record number
        /// the XML load placed in strImprFactureXml.
        /// </summary>
        public void LancerGenerationPDFFacturesWithReadXml(StruArg strArgArg)
        {
            StruImprFactures struImprFacturesLoc = new StruImprFactures(ArgumentsDAO, ClassesDAO);
            struImprFacturesLoc.Initialize();

            struImprFacturesLoc.strArg = strArgArg;

            ClassesDAO.ImprFact01.LoadElementFacturationXmlForStruImprFactures(ref struImprFacturesLoc, true, true, EnumLoadFileXml.Yes);
            struImprFacturesLoc.RechActivationHorodatageFactures(true, true);

            // strArg is passed by ref, so any change made during generation lands in
            // struImprFacturesLoc rather than in the caller's copy; true asks the no-invoice
            // helper to open and close the database.
            LancerGenerationPDFFactures(ref struImprFacturesLoc.strArg, struImprFacturesLoc.strFiltrePrcp01.strImprFactureXml.vlNoEnregFacForImprFacFrm, true);
        }

        /// <summary>
        /// vlNoEnregFacFrmArg may be null and is only forwarded to the list builder. Any exception
        /// is shown in an error dialog and logged to LocalBaseErreursLog without ending the
        /// program.
        /// </summary>
        public void LancerGenerationPDFFactures(ref StruArg strArgArg, int? vlNoEnregFacFrmArg, bool bOpenCloseDatabaseArg)
        {
            bool bAnnul;
            string szLblFrmMain01;
            StruImprFactElectro strImprFactElectroLoc = new StruImprFactElectro();

            try
            {
                strImprFactElectroLoc.Initialize();
                

                ArgumentsDAO.AffichageFrmMain01(false);

                szLblFrmMain01 = "Génération des fichiers PDF pour les factures numérotées";
                ArgumentsDAO.SetTitleInFrmMain01(szLblFrmMain01);

                // A true result means a list of invoices was built, so numbering may proceed; any
                // other result sends control to the no-invoice path.
                if (ClassesDAO.ImprFact04.bLancerConstituerListeFacturesInTempImportMP100(ref strArgArg, EnumAppelNumeroterFactures.GenererPDF, true, false, vlNoEnregFacFrmArg) == true)
                {
                    bAnnul = false;
                }
                else
                {
                    // bOpenCloseDatabaseArg is passed for both database flags. The message box
                    // appears only when the helper returns true, but bAnnul is set either way, so
                    // numbering is skipped in both cases.
                    if (ClassesDAO.ImprFact01.bAffDialogMessAucuneFactImprOrGenerPDF(ref strArgArg, bOpenCloseDatabaseArg, bOpenCloseDatabaseArg))
                    {
                        Interaction.MsgBox("Aucune facture pour la génération des fichiers PDF.\r\n" + "Traitement terminé.", MsgBoxStyle.Exclamation, "Factures : génération des fichiers PDF");
                    }
                    bAnnul = true;
                }

                if (!bAnnul)
                {
                    ClassesDAO.CoalaIni.szGetStringValueOnLocalBinCoalaIni("GI", "GENERERPDFFACTURE");

                    // Numbering runs in GenererPDF mode with the electronic-invoice structure
                    // initialized at the start of the method, passed by ref.
                    ClassesDAO.ImprFact04.LancerNumerotationFactures(ref strArgArg, ref strImprFactElectroLoc, EnumAppelNumeroterFactures.GenererPDF);
                }


            }
            catch (Exception exceptExcepLoc)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(exceptExcepLoc, "LancerGenerationPDFFactures", "", CalneLia.BillingCore.Database.EnumWithArgLineCmde.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
            }
        }

        /// <summary>
        /// Returns "" when no row of viewDevisePays01 matches the country code. When several rows
        /// match, only the first one's dmoLibelleDevise is read. The recordset is closed before
        /// returning in either case.
        /// </summary>
        public string szRenvLibelleMonnaieISOWithCodePaysISO(ref StruArg strArgArg, string szCodePaysISOArg)
        {
            ADODB.Recordset rstLocRecordsetADODB = new ADODB.Recordset();
            string szReqSQLLoc;
            string sznewLibelleMonnaieISOLoc = "";

            #region requête

            //Recherche des informations du pays à l'aide du TdnCodePaysISO_3166_1_Alpha_2 ou szCodePaysISOArg
            szReqSQLLoc = "Select * From viewDevisePays01 Where payCodePaysISO_3166_1_Alpha_2 = ";
            szReqSQLLoc += ClassesDAO.Library.szRenvChaineSQL(szCodePaysISOArg, false);

            #endregion

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstLocRecordsetADODB, szReqSQLLoc, strArgArg);
            if (rstLocRecordsetADODB.RecordCount > 0)
            {
                rstLocRecordsetADODB.MoveFirst();
                sznewLibelleMonnaieISOLoc = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rstLocRecordsetADODB, "dmoLibelleDevise");
            }
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstLocRecordsetADODB);

            return sznewLibelleMonnaieISOLoc;
        }

        /// <summary>
        /// Same query and flow as szRenvLibelleMonnaieISOWithCodePaysISO, but reads
        /// dmoCodeDeviseISO, so a country with no row also gives "".
        /// </summary>
        public string szRenvCodeMonnaieISOWithCodePaysISO(ref StruArg strArgArg, string szCodePaysISOArg)
        {
            ADODB.Recordset rstLocRecordsetADODB = new ADODB.Recordset();
            string szReqSQLLoc;
            string szCodeMonnaieISOLoc = "";

            #region requête

            //Recherche des informations du pays à l'aide du TdnCodePaysISO_3166_1_Alpha_2 ou szCodePaysISOArg
            szReqSQLLoc = "Select * From viewDevisePays01 Where payCodePaysISO_3166_1_Alpha_2 = ";
            szReqSQLLoc += ClassesDAO.Library.szRenvChaineSQL(szCodePaysISOArg, false);

            #endregion

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstLocRecordsetADODB, szReqSQLLoc, strArgArg);
            if (rstLocRecordsetADODB.RecordCount > 0)
            {
                rstLocRecordsetADODB.MoveFirst();
                szCodeMonnaieISOLoc = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rstLocRecordsetADODB, "dmoCodeDeviseISO");
            }
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstLocRecordsetADODB);

            return szCodeMonnaieISOLoc;
        }

        /// <summary>
        /// LancerChoixModeImpressionFacture
        /// </summary>
        /// <param name="strArgArg"></param>
        public void LancerChoixModeImpressionFacture(StruArg strArgArg)
        {
            StruFiltrePrcp01 strFiltrePrcp01Loc = new StruFiltrePrcp01();
            strFiltrePrcp01Loc.Initialize();

            AppliFiltrePrcp01 appliFiltrePrcp0Loc =
                new AppliFiltrePrcp01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);

            // ArgumentsDAO.strFiltrePrcp01 is filled by ref before the mode is read, so it holds
            // fresh data if the choice form is opened below.
            appliFiltrePrcp0Loc.RensStruFiltrePrcp01Library(ref ArgumentsDAO.strFiltrePrcp01);

            //cette fonction sert à déterminer comment on lance l'impression des factures :
            switch (Strings.UCase(ClassesDAO.CoalaIni.szGetStringValueOnLocalBinCoalaIni("GI",
                "IMPRESSIONFACTURE")))
            {
                case "PS":
                    ClassesDAO.ContenuRepertoire01.LancerEcrireResultStringInFileNameResultTest(strArgArg,
                        "PS"); // --en PS
                    break;
                case "MOD":
                    ClassesDAO.ContenuRepertoire01.LancerEcrireResultStringInFileNameResultTest(strArgArg,
                        "MOD"); // --en modèle
                    break;
                // Unlike the other cases, CHOIX writes no result string here and instead shows the
                // choice form modally, blocking until the user closes it.
                case "CHOIX":
                    FrmChoixImprFactures01 frmChoixImprFacturesLoc =
                        new FrmChoixImprFactures01(ArgumentsDAO, ClassesDAO);
                    frmChoixImprFacturesLoc.ShowDialog(); // --en PS ou en modèle, choix en écran
                    break;
                // Any other value, including an empty one, is treated as PS.
                default:
                    ClassesDAO.ContenuRepertoire01.LancerEcrireResultStringInFileNameResultTest(strArgArg,
                        "PS"); // --en PS
                    break;
            }
        }

        /// <summary>
        /// LancerRechModeImpressionFacture
        /// </summary>
        /// <param name="strArgArg"></param>
        public void LancerRechModeImpressionFacture(StruArg strArgArg)
        {
            switch (Strings.UCase(ClassesDAO.CoalaIni.szGetStringValueOnLocalBinCoalaIni("GI",
                "IMPRESSIONFACTURE")))
            {
                case "PS":
                    ClassesDAO.ContenuRepertoire01.LancerEcrireResultStringInFileNameResultTest(strArgArg,
                        "PS"); // --en PS
                    break;
                case "MOD":
                    ClassesDAO.ContenuRepertoire01.LancerEcrireResultStringInFileNameResultTest(strArgArg,
                        "MOD"); // --en modèle
                    break;
                case "CHOIX":
                    ClassesDAO.ContenuRepertoire01.LancerEcrireResultStringInFileNameResultTest(strArgArg,
                        "CHOIX"); // --choix utilisateur
                    break;
                default:
                    ClassesDAO.ContenuRepertoire01.LancerEcrireResultStringInFileNameResultTest(strArgArg,
                        "PS"); // --en PS
                    break;
            }
        }
    }
}
