/*
 * Reads this program's launch arguments and drives the main progress window. bChargerStruArguments
 * takes an argument line from a fixed text file or from the caller and finds the two known path
 * arguments in it. It fills strFiltrePrcp01 from the XML file, or from a serialized copy when that
 * XML yields nothing. The constructor builds the argument, filter and grid structures while
 * ClassesDAO is still null, so SetClassesDAO must run before PostInitialize and before any method
 * that reaches ClassesDAO. The window methods check CanFrmMain01BeDisplayed first and track
 * visibility in strArg.strTrait.bFrmMain01IsShown.
 */
using System;
using System.Text;
using SqlServerTypes;
using Microsoft.VisualBasic;
using System.Windows.Forms;

using BillingDAO.ConstantsTypes;
using BillingDAO.Forms;

using LanvaFen.Tools;
using CalneLia.Billing;
using CalneLia.BillingCore.Database;
using CalneLia.BillingCore.ConstantsTypes;



namespace BillingDAO.Libraries
{
    public class ArgumentsDAO
    {
        /// <summary>
        /// Given strFiltrePrcp01 in the constructor; bChargerStruArguments later reads the XML
        /// filter through it.
        /// </summary>
        public DatasCopyFilesOdbcVALBEDOR DatasCopyFilesOdbcVALBEDOR;
        /// <summary>
        /// Stays null until PostInitialize runs, and is set back to null there when no SQL Server
        /// name is configured, so callers must test it before use.
        /// </summary>
        public IBillingService billingService;

        #region Constructeur
        public ArgumentsDAO()
        {
            // ClassesDAO is still null here; SetClassesDAO hands the real instance to strArg
            // afterwards.
            strArg = new StruArg(this, ClassesDAO);
            strArg.Initialize();

            strArgs = new StruArgs();
            strArgs.Initialize();

            strFiltrePrcp01 = new StruFiltrePrcp01();
            strFiltrePrcp01.Initialize();

            FrmMain01 = new FrmMain01();

            DatasCopyFilesOdbcVALBEDOR = new DatasCopyFilesOdbcVALBEDOR();
            DatasCopyFilesOdbcVALBEDOR.StruFiltrePrcp01 = strFiltrePrcp01;

            StruDecimalisation = new StruDecimalisation();
            bDatasDecimalisationLoaded = false;

            lRetVal = 0;

            strOneLinePlannCollPriberel01 = new StruOneLinePlannCollPriberel01();
            strOneLinePlannCollPriberel01.Initialize();

            // Like strArg, this gets its ClassesDAO only through SetClassesDAO.
            StruFrmQueryDtg01 = new StruFrmQueryDtg01(this, ClassesDAO);
            StruFrmQueryDtg01.Initialize();

            EnumUseUniqueInstance = EnumUseUniqueInstance.Yes;
        }
        #endregion

        #region Variables Publiques
        public StruArg strArg { get; set; } = null;
        public StruArgs strArgs { get; set; } = null;
        public StruOneLinePlannCollPriberel01 strOneLinePlannCollPriberel01;
        public StruFiltrePrcp01 strFiltrePrcp01;
        #endregion

        #region Accesseurs
        private FrmMain01 FrmMain01 { get; set; } = null;

        private ClassesDAO ClassesDAO { get; set; } = null;

        public StruDecimalisation StruDecimalisation { get; set; } = null;
        public bool bDatasDecimalisationLoaded { get; set; } = false;
        public int lRetVal { get; set; } = 0;
        public StruFrmQueryDtg01 StruFrmQueryDtg01 { get; set; } = null;

        public EnumUseUniqueInstance EnumUseUniqueInstance { get; set; } = EnumUseUniqueInstance.Yes;
        #endregion

        #region Method

        /// <summary>
        /// Joins the items with one space each and adds no quotes, so {"/A:1", "/B:2"} gives "/A:1
        /// /B:2". An item that contains a space can't be told apart from two items afterwards, and
        /// an empty array gives an empty string.
        /// </summary>
        public string GetCommandWithTabArgs(string[] args)
        {
            StringBuilder szLigneCommande = new StringBuilder();

            for (int i = 0; i < args.Length; i++)
            {
                if (i > 0)
                {
                    szLigneCommande.Append(" ");
                }

                szLigneCommande.Append(args[i]);
            }

            return szLigneCommande.ToString();
        }

        /// <summary>
        /// Must be called after construction, because the constructor gave null to strArg and
        /// StruFrmQueryDtg01. bChargerStruArguments calls it again after deserializing the filter.
        /// </summary>
        public void SetClassesDAO(ClassesDAO myClassesDAO)
        {
            ClassesDAO = myClassesDAO;
            strArg.SetArgumentsClassesDAO(this, myClassesDAO);
            StruFrmQueryDtg01.SetArgumentsClassesDAO(this, myClassesDAO);
        }

        public void CacherControlesFrmMain01()
        {
        }

        /// <summary>
        /// The window stays hidden when the no-display argument is set or when the run comes from
        /// the scheduler. Every display method below checks this first.
        /// </summary>
        public bool CanFrmMain01BeDisplayed()
        {
            return !strArg.strArgTrait.bNoAffichageFormFrm && !strFiltrePrcp01.strFlagsCommonAppli.bTraitementFromPlanificateurFrm;
        }

        /// <summary>
        /// Same scheduler rule as the main window, combined with the no-message-box argument.
        /// </summary>
        public bool CanFrmExceptionBeDisplayed()
        {
            return !strArg.strArgTrait.bNoMsgBoxOnErrorFrm && !strFiltrePrcp01.strFlagsCommonAppli.bTraitementFromPlanificateurFrm;
        }

        /// <summary>
        /// Shows the window first if it isn't visible yet. Refresh repaints the label right away,
        /// so the counter updates even while a long loop holds the UI thread.
        /// </summary>
        public void AffCompteurInFrmMain01(string messageAff)
        {
            if (CanFrmMain01BeDisplayed() == true)
            {
                AfficherFenFrmMain01();
                FrmMain01.lblCompteur.Text = messageAff;
                FrmMain01.lblCompteur.Refresh();
            }
        }

        /// <summary>
        /// Minimizes the window when asked. Otherwise it only restores a minimized window, so a
        /// maximized one stays maximized. Errors are only logged, so a display failure never stops
        /// processing.
        /// </summary>
        public void AffichageFrmMain01(bool bFenetreReduiteArg = false)
        {
            if (CanFrmMain01BeDisplayed() == true)
            {
                try
                {
                    CacherControlesFrmMain01();

                    if (bFenetreReduiteArg == true)
                    {
                        FrmMain01.WindowState = FormWindowState.Minimized;
                    }
                    else
                    {
                        if (FrmMain01.WindowState == FormWindowState.Minimized)
                        {
                            FrmMain01.WindowState = FormWindowState.Normal;
                        }
                    }

                    AfficherFenFrmMain01();
                }
                catch (Exception errorException)
                {
                    ClassesDAO.CopyLibraries.logErreur(errorException, EnumFileNameLog.LocalBaseErreursLog, EnumLevelFileNameLog.None);
                }
            }
        }

        /// <summary>
        /// Always shows the window minimized before setting the title.
        /// </summary>
        public void SetApplicationTitle(string szTitreArg)
        {
            AffichageFrmMain01(true);

            SetTitleInFrmMain01(szTitreArg);
        }

        public void SetTitleInFrmMain01(string szMessArg)
        {
            if (CanFrmMain01BeDisplayed() == true)
            {
                FrmMain01.Text = szMessArg;
            }
        }

        /// <summary>
        /// The shown flag keeps Hide from running twice and keeps the flag matching the form's real
        /// state.
        /// </summary>
        public void CacherFenFrmMain01()
        {
            if (CanFrmMain01BeDisplayed() == true && strArg.strTrait.bFrmMain01IsShown == true)
            {
                strArg.strTrait.bFrmMain01IsShown = false;
                FrmMain01.Hide();
            }
        }

        /// <summary>
        /// Calls Show only when the flag says the window is hidden; AffCompteurInFrmMain01 relies
        /// on this to call it on every update.
        /// </summary>
        public void AfficherFenFrmMain01()
        {
            if (CanFrmMain01BeDisplayed() == true && strArg.strTrait.bFrmMain01IsShown == false)
            {
                strArg.strTrait.bFrmMain01IsShown = true;
                FrmMain01.Show();
            }
        }

        public void PreparerAffMsgLigneStatusCoala()
        {
            if (CanFrmMain01BeDisplayed() == true)
            {
                // Ne pas deplacer sinon l'affichage reste soit ACCOUNTANTRelease soit Mouli...
                CacherControlesFrmMain01();

                {
                    // Sets the title that is shown while the data search runs.
                    SetTitleInFrmMain01("Recherche des données");
                }
            }
        }

        /// <summary>
        /// Loads the currency settings once per instance, guarded by bDatasDecimalisationLoaded.
        /// Later calls keep the first values even if the INI changes. The billing country code is
        /// read first because every decimal count below is looked up with it.
        /// </summary>
        public void SetCodePaysAndDecimalesForMonnaie()
        {
            if (bDatasDecimalisationLoaded == false)
            {
                StruDecimalisation.szCodePaysFacturation = ClassesDAO.Library.szTesteRenvCodePays(ClassesDAO.CoalaIni.szRenvCoalaIniCodePaysFacturation());

                StruDecimalisation.lNbreDecimalesForMonnaie = ClassesDAO.CoalaIni.lRenvNbreDecimalesForMonnaieReadIni(StruDecimalisation.szCodePaysFacturation);

                // The unit-price decimal count is not read separately; it copies the general
                // currency count.
                StruDecimalisation.lNbreDecimalesForMonnaiePrixUnitaire = StruDecimalisation.lNbreDecimalesForMonnaie;

                StruDecimalisation.lNbreDecimalesForMonnaieTroisForPU = ClassesDAO.CoalaIni.lRenvNbreDecimalesForMonnaieTroisForPUReadIni(StruDecimalisation.szCodePaysFacturation);

                StruDecimalisation.lNbreDecimalesForMonnaieTauxKM = ClassesDAO.CoalaIni.lRenvNbreDecimalesForMonnaieTauxKMReadIni(StruDecimalisation.szCodePaysFacturation);

                StruDecimalisation.szLibelleMonnaiePluriel = ClassesDAO.CoalaIni.szRenvLibelleMonnaieForEtatsReadIni(null);

                // Each grid display format is built from the decimal count just loaded, so these
                // lines must stay after the reads above.
                StruDecimalisation.szFormatDtgMonnaiePrixUnitaire = ClassesDAO.Library.szRenvFormatDtgMonnaiePrixUnitaireDefinition(StruDecimalisation.lNbreDecimalesForMonnaiePrixUnitaire);
                StruDecimalisation.szFormatDtgMonnaieTroisForPU = ClassesDAO.Library.szRenvFormatDtgMonnaieTroisForPUDefinition(StruDecimalisation.lNbreDecimalesForMonnaieTroisForPU);
                StruDecimalisation.szFormatDtgMonnaieTauxKM = ClassesDAO.Library.szRenvFormatDtgMonnaieTauxKMDefinition(StruDecimalisation.lNbreDecimalesForMonnaieTauxKM);

                bDatasDecimalisationLoaded = true;
            }
        }

        /// <summary>
        /// Loads the native SQL Server spatial-type libraries from the application folder. A
        /// failure opens an error dialog with the end-program option set.
        /// </summary>
        private void LoadNativeAssembliesSqlServerTypes()
        {
            try
            {
                Utilities.LoadNativeAssemblies(AppDomain.CurrentDomain.BaseDirectory);
            }
            catch (Exception errorException)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(errorException,
                                                                                            null,
                                                                                            null,
                                                                                            EnumWithArgLineCmde.Yes,
                                                                                            EnumEndPrgException.Yes,
                                                                                            EnumAffDialogException.Yes,
                                                                                            EnumFileNameLog.LocalBaseErreursLog);
            }
        }

        /// <summary>
        /// Needs SetClassesDAO first, since both the error handler of the native load and
        /// UniqueInstanceVALBEDOR.Initialize use ClassesDAO.
        /// </summary>
        public void PostInitialize()
        {
            // Charge les DLL nécessaires à l'utilisation EntityFramework
            LoadNativeAssembliesSqlServerTypes();

            // Gérer le cas du client non équipé billing (GIchef)
            if (string.IsNullOrWhiteSpace(this.strArg.strTbaSql.strSqlSvr.vszServeurSvrFrm) == false)
            {
                // Mise en service du NuGet EF6 Sage Billing
                BillingConfig billingConfig = new BillingConfig(this.strArg.strArgConst.vszPathCoalaRacineFrm,
                                                                                                                    this.strArg.strTbaSql.strSqlSvr.vszServeurSvrFrm,
                                                                                                                    this.strArg.strTbaSql.strSqlSvr.StruPwd.GetPassword(),
                                                                                                                    this.strArg.strTbaSql.strSqlSvr.vszBaseSvrFrm,
                                                                                                                    this.strArg.strTbaSql.strSqlSvr.vszUserIdSvrFrm);
                // The billing service gets the root path, server, password, database and user id
                // taken from the parsed arguments, so it only works after bChargerStruArguments
                // has filled strArg.
                this.billingService = new BillingServiceImpl(billingConfig);
            }
            else
            {
                this.billingService = null;
            }
            // The connection holder the unique-instance setting (Yes above) hands every ADO.NET query to.
            BillingDAO.LibrariesBdd.UniqueInstanceVALBEDOR.Initialize(this, this.ClassesDAO);
        }
        #endregion

        #region Functions for struArguments

        /// <summary>
        /// Appends without a duplicate check; ChargerStruArgumentsName clears the list first so
        /// that repeated loads don't add the entries twice.
        /// </summary>
        private void AddOneArgInStruArgs(StruArgs strArgsArg, string szNameArg, EnumArgForExportDossier enumArgForExportDossieArg, bool bWithGuillemetsArg, EnumCopieTableLancerDepuisExpDossCoa enumCopieTableLancerDepuisExpDossCoaArg)
        {
            StruOneArg struOneArgLoc = new StruOneArg();

            struOneArgLoc.szName = szNameArg;
            struOneArgLoc.EnumArgForExportDossier = enumArgForExportDossieArg;
            struOneArgLoc.EnumCopieTableLancerDepuisExpDossCoa = enumCopieTableLancerDepuisExpDossCoaArg;
            struOneArgLoc.bWithGuillemets = bWithGuillemetsArg;
            strArgsArg.strTabTypeArgs.Add(struOneArgLoc);
        }

        /// <summary>
        /// Returns an empty string when the list is empty. Otherwise the helper adjusts the
        /// accumulated text before each name is added, and the result gets a French prefix for
        /// display.
        /// </summary>
        public string GetListArguments()
        {
            string szLccListArguments = string.Empty;

            if (strArgs.strTabTypeArgs != null && strArgs.strTabTypeArgs.Count > 0)
            {
                foreach (StruOneArg oneArg in strArgs.strTabTypeArgs)
                {
                    ClassesDAO.Library.AjoutVirguleOrderByFrm(ref szLccListArguments);
                    szLccListArguments += oneArg.szName;
                }

                szLccListArguments = "Arguments possibles : " + szLccListArguments;
            }

            return szLccListArguments;
        }

        /// <summary>
        /// vszGetArgCmdLineWithDescriptor uses these names to find where one argument's value ends.
        /// A new argument must be added here, or a value before it will run on into the following
        /// argument's text.
        /// </summary>
        private void ChargerStruArgumentsName()
        {
            strArgs.strTabTypeArgs.Clear();

            AddOneArgInStruArgs(strArgs, "/PATH_FILE_NAME_ARG_XML:", EnumArgForExportDossier.Yes, true, EnumCopieTableLancerDepuisExpDossCoa.Yes);
            AddOneArgInStruArgs(strArgs, "/PATH_FILE_NAME_ARG_XML_SERIALIZED:", EnumArgForExportDossier.Yes, true, EnumCopieTableLancerDepuisExpDossCoa.Yes);
        }

        private void ChargerStruMouliWithArguments()
        {
            // A missing argument makes the lookup return null, which goes through szNullVide
            // before it is trimmed.
            strArg.strArgTrait.vszPathFileNameArgXmlFrm = Strings.Trim(ClassesDAO.CopyLibrary.szNullVide(vszGetArgCmdLineWithDescriptor("/PATH_FILE_NAME_ARG_XML:", strArgs)));
            strArg.strArgTrait.vszPathFileNameArgXmlSerializedFrm = Strings.Trim(ClassesDAO.CopyLibrary.szNullVide(vszGetArgCmdLineWithDescriptor("/PATH_FILE_NAME_ARG_XML_SERIALIZED:", strArgs)));
        }

        /// <summary>
        /// Reads only the first line of a fixed file under c:\temp. FreeFile gives an unused file
        /// number, and the file is closed right after that one line is read. It returns an empty
        /// string when the existence check fails or when reading throws. In that second case an
        /// error dialog is shown with the end-program option.
        /// </summary>
        private string szLireLigneCommandeInFileTxt()
        {
            int lNofile;
            string szLigneDeCommande = string.Empty;

            string szNameFileToReadCopieTableSqlSvr = "c:\\temp\\copieTableSqlSvr.txt";

            try
            {
                if (ClassesDAO.Library.bTesteExisteFichierTailleWithFileInfo(szNameFileToReadCopieTableSqlSvr, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog) == true)
                {
                    lNofile = FileSystem.FreeFile();
                    FileSystem.FileOpen(lNofile, szNameFileToReadCopieTableSqlSvr, OpenMode.Input, OpenAccess.Read, OpenShare.LockRead, -1);
                    szLigneDeCommande = FileSystem.LineInput(lNofile);
                    FileSystem.FileClose(new int[] { lNofile });
                }
            }
            catch (Exception errorException)
            {
                szLigneDeCommande = string.Empty;

                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(errorException,
                                                    "szLireLigneCommandeInFileTxt",
                                                    string.Empty,
                                                                                EnumWithArgLineCmde.No,
                                                                                EnumEndPrgException.Yes,
                                                                                EnumAffDialogException.Yes,
                                                                                EnumFileNameLog.LocalBaseErreursLog);
            }

            return szLigneDeCommande;
        }
        #endregion

        #region Method Public
        /// <summary>
        /// Returns true only when the filter came from the XML file or from the serialized file.
        /// Exceptions are logged without a dialog and without ending the program, and the method
        /// then returns false.
        /// </summary>
        public bool bChargerStruArguments(string szCommandLineArg, EnumReadFileCopieTableSqlSvrTxt readFileCopieTableSqlSvrTxt)
        {
            bool bIfRetVal;

            try
            {
                StruReadXml struReadXmlLoc = new StruReadXml();
                struReadXmlLoc.Initialize();

                bIfRetVal = false;

                // The text file is read only when the enum is Yes.
                if (readFileCopieTableSqlSvrTxt == EnumReadFileCopieTableSqlSvrTxt.Yes)
                {
                    strArgs.szArgumentApp = szLireLigneCommandeInFileTxt();
                }

                // The caller's argument line is used only when the file gave nothing. A non-blank
                // value already left in szArgumentApp by an earlier call is also kept when the
                // file isn't read.
                if (string.IsNullOrWhiteSpace(strArgs.szArgumentApp) == true)
                {
                    strArgs.szArgumentApp = szCommandLineArg;
                }

                // The argument names must be loaded before ChargerStruMouliWithArguments, because
                // the value lookup reads this list.
                ChargerStruArgumentsName();

                // Strings.Len returns 0 for null as well as for an empty string, so with no
                // arguments the method returns false without touching the filter.
                if (Strings.Len(strArgs.szArgumentApp) > 0)
                {
                    AppliFiltrePrcp01 appliFiltrePrcp01Loc = new AppliFiltrePrcp01(DatasCopyFilesOdbcVALBEDOR);
                    AppliFiltrePrcp02 appliFiltrePrcp02 = new AppliFiltrePrcp02(this, ClassesDAO);

                    // The filter is reset before reading, so values from an earlier load don't mix
                    // with the new file.
                    appliFiltrePrcp01Loc.RazStruFiltreFrmPrincip01(ref strFiltrePrcp01);

                    ChargerStruMouliWithArguments();

                    // EnumSupprFileXml.Yes is passed, so the XML file is read on this one call.
                    appliFiltrePrcp01Loc.ReadXmlElementFacturation(ref strFiltrePrcp01,
                                                                                                    ref struReadXmlLoc,
                                                                                                    EnumSupprFileXml.Yes,
                                                                                                    strArg.strArgTrait.vszPathFileNameArgXmlFrm);

                    // The result depends only on whether the XML file loaded.
                    bIfRetVal = struReadXmlLoc.bFileXmlLoad;

                    if (bIfRetVal == true)
                    {
                        appliFiltrePrcp02.CopyStruFlagsCommonAppliOnStruArg(strArg, ref strFiltrePrcp01);
                    }
                    else
                    {
                        // Used only when the XML file did not load, and only if the serialized
                        // path names an existing file.
                        if (ClassesDAO.CopyLibraries.bTesteExisteFichierWithFSO(strArg.strArgTrait.vszPathFileNameArgXmlSerializedFrm, EnumAffDialogException.Yes) == true)
                        {
                            // This replaces strFiltrePrcp01 with a new object, so SetClassesDAO
                            // runs again to give ClassesDAO to the dependent structures before the
                            // flags are copied.
                            strFiltrePrcp01 = (StruFiltrePrcp01)XmlHelper.Deserialize(strArg.strArgTrait.vszPathFileNameArgXmlSerializedFrm, typeof(StruFiltrePrcp01));

                            SetClassesDAO(ClassesDAO);

                            appliFiltrePrcp02.CopyStruFlagsCommonAppliOnStruArg(strArg, ref strFiltrePrcp01);

                            bIfRetVal = true;
                        }
                    }
                }
            }
            catch (Exception errorException)
            {
                bIfRetVal = false;

                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(errorException,
                                                                                            "bChargerStruArguments",
                                                                                            string.Empty,
                                                                                            EnumWithArgLineCmde.No,
                                                                                            EnumEndPrgException.No,
                                                                                            EnumAffDialogException.No,
                                                                                            EnumFileNameLog.LocalBaseErreursLog);
            }           

            return bIfRetVal;
        }

        /// <summary>
        /// Returns the text between the descriptor and the nearest known argument name that follows
        /// it, trimmed, or null when the descriptor is missing. For "/PATH_FILE_NAME_ARG_XML:a.xml
        /// /PATH_FILE_NAME_ARG_XML_SERIALIZED:b.xml" and the 24-character XML descriptor, the tail
        /// from position 25 is "a.xml /PATH_FILE_NAME_ARG_XML_SERIALIZED:b.xml". The nearest name
        /// is at position 7, so Mid(1, 6) gives "a.xml ", which becomes "a.xml".
        /// </summary>
        public string vszGetArgCmdLineWithDescriptor(string szDescriptorArg, StruArgs strArgsArg)
        {
            string szRetVal;
            string szSousLigneArgsApp;
            int lPosDescriptorArg;
            string szValeurParametreApres;
            int lIntLocInStr;
            int lPos;

            int lLenOfDescriptorArgumentIsFound = Strings.Len(szDescriptorArg);

            // InStr is 1-based and returns 0 when the text is not found, which is why 0 means the
            // argument is absent.
            lPosDescriptorArg = Strings.InStr(strArgsArg.szArgumentApp, szDescriptorArg);

            if (lPosDescriptorArg == 0)
            {
                szRetVal = null;
            }
            else
            {
                szValeurParametreApres = Strings.Mid(strArgsArg.szArgumentApp, lPosDescriptorArg + lLenOfDescriptorArgumentIsFound);

                bool bSortieBoucle = false;

                int x = 0;
                int y = strArgsArg.strTabTypeArgs.Count;

                lPos = -1;

                // The loop reads index 0 before comparing x with the count, so the name list is
                // expected to be filled before this is called. The comparison is case-sensitive,
                // and the lowest position wins whatever the list order.
                do
                {
                    lIntLocInStr = Strings.InStr(szValeurParametreApres, strArgsArg.strTabTypeArgs[x].szName, Microsoft.VisualBasic.CompareMethod.Binary);

                    if (lIntLocInStr > 0)
                    {
                        if (lPos == -1)
                        {
                            lPos = lIntLocInStr;
                        }
                        else
                        {
                            if (lIntLocInStr < lPos)
                            {
                                lPos = lIntLocInStr;
                            }
                        }
                    }

                    x++;

                    if (x >= y)
                    {
                        bSortieBoucle = true;
                    }
                }
                while (!bSortieBoucle);

                // No other argument follows, so the rest of the line is the value.
                if (lPos == -1)
                {
                    szRetVal = szValeurParametreApres;
                }
                else
                {
                    szRetVal = Strings.Mid(szValeurParametreApres, 1, lPos - 1);
                }
            }

            // Trimming removes the space that separated this value from the next argument.
            if (ClassesDAO.CopyLibrary.bTesteIsNull(szRetVal) == false)
            {
                szRetVal = Strings.Trim(szRetVal);
            }
            
            return szRetVal;
        }
        #endregion
    }
}
