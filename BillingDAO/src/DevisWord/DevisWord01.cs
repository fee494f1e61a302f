using BillingDAO.Libraries;
using BillingDAO.ConstantsTypes;
using BillingDAO.LibrariesBdd;
using System;

namespace BillingDAO.DevisWord
{
    /// <summary>
    ///  BillingDAO.DevisWord.DevisWord01
    /// </summary>
    public partial class DevisWord01
    {
        #region "Déclarations des classes internes"
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        private RazStructTables RazStructTables { get; set; }
        private ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }
        private DataGridView01 DataGridView01 { get; set; }
        #endregion

        #region "Constructeur de la classe"
        public DevisWord01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            // Appel du constructeur des sous-classes
            ArgumentsDAO = myArgumentsDAO;
            // Each query below reads the quote number from strDatasDevisWordArg.strFiltrePrcp01
            // and logs through ClassesDAO.DevisWord02, so the same ClassesDAO must be passed here
            // that the caller uses for those helpers.
            ClassesDAO = myClassesDAO;

            // These helpers are built once per instance and share the caller's ArgumentsDAO and
            // ClassesDAO.
            RazStructTables = new RazStructTables();
            ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
            DataGridView01 = new DataGridView01(myArgumentsDAO, myClassesDAO);
        }
        #endregion

        #region "Fonctions locales"

        #region "Fonction 'RechNbreBulletinsSalairesDevisPM'"
        /// <summary>
        /// Fonction     : Recherche le nombre de bulletins de salaires dans le devis PM
        /// Valeur renvoyées (ByRef):
        /// - strDatasDevisWordArg.strDatasForDevisPM.vlfNbreTotalBulletinSalaire   (Double)

        /// Valeur renvoyées (ByVal) : aucune
        /// </summary>
        private void RechNbreBulletinsSalairesDevisPM(ref StruDatasDevisWord strDatasDevisWordArg)
        {
            // The recordset is closed only on the success path; if the query throws, the catch
            // logs the error and leaves vlfNbreTotalBulletinSalaire with whatever value it held
            // before the call.
            ADODB.Recordset rstRecordset = new ADODB.RecordsetClass();

            try
            {
                // Sum returns one row even when no line matches, so RecordCount is normally 1 and
                // a quote with no payslip lines yields a NULL sum rather than an empty recordset.
                string szRequeteSQL = "Select Sum(dlmNombre) As NbreSalaires011 From viewDevisLMForImpr01 ";
                szRequeteSQL += Microsoft.VisualBasic.Strings.Space(1) + "Where" + Microsoft.VisualBasic.Strings.Space(1);
                szRequeteSQL += "ddlNoEnreg = ";
                szRequeteSQL += ClassesDAO.Library.szRenvNbreSQLInteger(strDatasDevisWordArg.strFiltrePrcp01.strFiltreDevisLM.vlNoEnregDdlFrm, false);
                szRequeteSQL += " And cafCodeCategorie = ";
                // "BU" is the category code that selects payslip lines;
                // bRechPaieFaiteParCabinetDevisPM filters on the same code, so both must change
                // together.
                szRequeteSQL += ClassesDAO.Library.szRenvChaineSQL("BU", false);

                // Recherche des enregistrements
                ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstRecordset, szRequeteSQL, strDatasDevisWordArg.strArg);

                // Si le recordset n'est pas vide, on traite
                if (rstRecordset.RecordCount > 0)
                {
                    // The NULL produced by a quote with no matching lines is passed to
                    // vlfNullValueDbADODB, so this field holds whatever that helper returns for
                    // NULL and may not be 0.
                    strDatasDevisWordArg.strDatasForDevisPM.vlfNbreTotalBulletinSalaire = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rstRecordset, "NbreSalaires011");
                }
                else
                {
                    // This branch is reached only if the aggregate returns no row at all.
                    strDatasDevisWordArg.strDatasForDevisPM.vlfNbreTotalBulletinSalaire = 0;
                }

                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstRecordset);
            }
            catch (Exception ex)
            {
                ClassesDAO.DevisWord02.EcrireLigneInErreursDevisLMLog(ex, ref strDatasDevisWordArg.strArg, ref strDatasDevisWordArg.strErrConvertPdf, "Erreur", ClassesDAO.CopyLibraries.szFormateMessErrForAppWord(ex, "RechNbreBulletinsSalairesDevisPM"), false);
            }
        }
        #endregion

        #region "Fonction 'lfRechSommeMouvementFacturesDevisPM'"
        /// <summary>
        /// Fonction     : Recherche la somme des mouvements de factures/mouvements dans le devis PM
        /// Valeur renvoyées (ByRef): aucune

        /// Valeur renvoyées (ByVal) :
        /// - lfRechSommeMouvementFacturesDevisPM       (Double)
        /// </summary>
        private double lfRechSommeMouvementFacturesDevisPM(
            ref StruDatasDevisWord strDatasDevisWordArg,
            int iTypeEcritureForNamArg,
            bool bPrestationFaiteParClientArg)
        {
            // The caller takes the returned value at face value, so every path, including the
            // error path, must assign a number before the return.
            ADODB.Recordset rstRecordset = new ADODB.RecordsetClass();

            double lfRechSommeMouvementFacturesDevisPMRet;

            try
            {
                // The view is filtered on the quote number, the "FACTURENAM" category, one
                // entry-type flag and who performs the service; a change to one of these filters
                // changes all ten totals built from this query.
                string szRequeteSQL = "Select Sum(dlmNombreFacturesNam) As NbreTotMvts001 From viewDevisLMForImpr01 ";
                szRequeteSQL += Microsoft.VisualBasic.Strings.Space(1) + "Where" + Microsoft.VisualBasic.Strings.Space(1);
                szRequeteSQL += "ddlNoEnreg = ";
                szRequeteSQL += ClassesDAO.Library.szRenvNbreSQLInteger(strDatasDevisWordArg.strFiltrePrcp01.strFiltreDevisLM.vlNoEnregDdlFrm, false);
                szRequeteSQL += " And cafCodeCategorie = ";
                szRequeteSQL += ClassesDAO.Library.szRenvChaineSQL("FACTURENAM", false);
                // Only types 1 to 5 add a flag column. For any other value no column name is
                // appended, yet the "= 1" value below is still added, so the Where clause ends in
                // a bare "= 1" and the query fails; the catch then makes the result 0.
                switch (iTypeEcritureForNamArg)
                {
                    case 1: // Vente
                        // AjoutAndSqlWhereFrm is called before each column name so that it is
                        // joined to the clause already built; the column name must follow right
                        // after this call.
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSQL);
                        szRequeteSQL += "IsNull(pteTypeFactureVentesEcritureNam, 0) = ";
                        break;
                    case 2: // Achat
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSQL);
                        szRequeteSQL += "IsNull(pteTypeFactureAchatsEcritureNam, 0) = ";
                        break;
                    case 3: // Frais généraux
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSQL);
                        szRequeteSQL += "IsNull(pteTypeFactureFraisGenerauxEcritureNam, 0) = ";
                        break;
                    case 4: // Banque
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSQL);
                        szRequeteSQL += "IsNull(pteTypeFactureBanqueEcritureNam, 0) = ";
                        break;
                    case 5: // Caisse
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRequeteSQL);
                        szRequeteSQL += "IsNull(pteTypeFactureCaisseEcritureNam, 0) = ";
                        break;
                }
                // This value completes whichever flag column the switch chose, so a line counts
                // only when that entry type is set on its product. Null flags are read as 0
                // through IsNull.
                szRequeteSQL += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true), false);
                szRequeteSQL += " And IsNull(dlmPrestationEffectueeParClientDevis, 0) = ";
                // When bPrestationFaiteParClientArg is true, only lines performed by the client
                // are summed; when false, only lines performed by the firm. A line whose flag is
                // null counts as done by the firm.
                szRequeteSQL += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(bPrestationFaiteParClientArg), false);

                // Recherche des enregistrements
                ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstRecordset, szRequeteSQL, strDatasDevisWordArg.strArg);

                // Si le recordset n'est pas vide, on traite
                if (rstRecordset.RecordCount > 0)
                {
                    // lfNullZero turns the NULL sum of a quote with no matching lines into 0, so
                    // an empty category gives 0 here rather than a NULL.
                    lfRechSommeMouvementFacturesDevisPMRet = ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rstRecordset, "NbreTotMvts001"));
                }
                else
                {
                    lfRechSommeMouvementFacturesDevisPMRet = 0;
                }

                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstRecordset);
            }
            catch (Exception ex)
            {
                // Errors give 0, so a failed query cannot be told apart from a category with no
                // entries except through the error log.
                lfRechSommeMouvementFacturesDevisPMRet = 0;
                ClassesDAO.DevisWord02.EcrireLigneInErreursDevisLMLog(ex, ref strDatasDevisWordArg.strArg, ref strDatasDevisWordArg.strErrConvertPdf, "Erreur", ClassesDAO.CopyLibraries.szFormateMessErrForAppWord(ex, "lfRechSommeMouvementFacturesDevisPM"), false);
            }

            return lfRechSommeMouvementFacturesDevisPMRet;
        }

        /// <summary>
        /// Fonction     : Recherche la somme des mouvements de factures/mouvements dans le devis PM
        /// Valeur renvoyées (ByRef):
        /// - strDatasDevisWordArg.strDatasForDevisPM.vlfNbreTotalVenteClient        (Double)
        /// - strDatasDevisWordArg.strDatasForDevisPM.vlfNbreTotalVenteCabinet       (Double)
        /// - strDatasDevisWordArg.strDatasForDevisPM.vlfNbreTotalAchatClient        (Double)
        /// - strDatasDevisWordArg.strDatasForDevisPM.vlfNbreTotalAchatCabinet       (Double)
        /// - strDatasDevisWordArg.strDatasForDevisPM.vlfNbreTotalFraisGenerauxClient(Double)
        /// - strDatasDevisWordArg.strDatasForDevisPM.vlfNbreTotalFraisGenerauxCabinet(Double)
        /// - strDatasDevisWordArg.strDatasForDevisPM.vlfNbreTotalBanqueClient       (Double)
        /// - strDatasDevisWordArg.strDatasForDevisPM.vlfNbreTotalBanqueCabinet      (Double)
        /// - strDatasDevisWordArg.strDatasForDevisPM.vlfNbreTotalCaisseClient       (Double)
        /// - strDatasDevisWordArg.strDatasForDevisPM.vlfNbreTotalCaisseCabinet      (Double)

        /// Valeur renvoyées (ByVal) : aucune
        /// </summary>
        private void RechSommeMouvementFacturesDevisPM(ref StruDatasDevisWord strDatasDevisWordArg)
        {
            // Déclarations des variables
            ADODB.Recordset rstRecordset = new ADODB.RecordsetClass();

            try
            {
                // Ten calls cover entry types 1 to 5, each once for the client (true) and once for
                // the firm (false). Each call catches its own errors and returns 0, so this outer
                // catch rarely runs and a failure in one category does not stop the rest.
                double lfTotal;

                // Recherche de la somme des mouvements de factures de vente du client
                lfTotal = lfRechSommeMouvementFacturesDevisPM(ref strDatasDevisWordArg, 1, true);
                strDatasDevisWordArg.strDatasForDevisPM.vlfNbreTotalVenteClient = lfTotal;

                // Recherche de la somme des mouvements de factures de vente du cabinet
                lfTotal = lfRechSommeMouvementFacturesDevisPM(ref strDatasDevisWordArg, 1, false);
                strDatasDevisWordArg.strDatasForDevisPM.vlfNbreTotalVenteCabinet = lfTotal;

                // Recherche de la somme des mouvements de factures d'achat du client
                lfTotal = lfRechSommeMouvementFacturesDevisPM(ref strDatasDevisWordArg, 2, true);
                strDatasDevisWordArg.strDatasForDevisPM.vlfNbreTotalAchatClient = lfTotal;

                // Recherche de la somme des mouvements de factures d'achat du cabinet
                lfTotal = lfRechSommeMouvementFacturesDevisPM(ref strDatasDevisWordArg, 2, false);
                strDatasDevisWordArg.strDatasForDevisPM.vlfNbreTotalAchatCabinet = lfTotal;

                // Recherche de la somme des mouvements de factures fraisgeneraux du client
                lfTotal = lfRechSommeMouvementFacturesDevisPM(ref strDatasDevisWordArg, 3, true);
                strDatasDevisWordArg.strDatasForDevisPM.vlfNbreTotalFraisGenerauxClient = lfTotal;

                // Recherche de la somme des mouvements de factures fraisgeneraux du cabinet
                lfTotal = lfRechSommeMouvementFacturesDevisPM(ref strDatasDevisWordArg, 3, false);
                strDatasDevisWordArg.strDatasForDevisPM.vlfNbreTotalFraisGenerauxCabinet = lfTotal;

                // Recherche de la somme des mouvements de factures de banque du client
                lfTotal = lfRechSommeMouvementFacturesDevisPM(ref strDatasDevisWordArg, 4, true);
                strDatasDevisWordArg.strDatasForDevisPM.vlfNbreTotalBanqueClient = lfTotal;

                // Recherche de la somme des mouvements de factures de banque du cabinet
                lfTotal = lfRechSommeMouvementFacturesDevisPM(ref strDatasDevisWordArg, 4, false);
                strDatasDevisWordArg.strDatasForDevisPM.vlfNbreTotalBanqueCabinet = lfTotal;

                // Recherche de la somme des mouvements de factures de caisse du client
                lfTotal = lfRechSommeMouvementFacturesDevisPM(ref strDatasDevisWordArg, 5, true);
                strDatasDevisWordArg.strDatasForDevisPM.vlfNbreTotalCaisseClient = lfTotal;

                // Recherche de la somme des mouvements de factures de caisse du cabinet
                lfTotal = lfRechSommeMouvementFacturesDevisPM(ref strDatasDevisWordArg, 5, false);
                strDatasDevisWordArg.strDatasForDevisPM.vlfNbreTotalCaisseCabinet = lfTotal;
            }
            catch (Exception ex)
            {
                ClassesDAO.DevisWord02.EcrireLigneInErreursDevisLMLog(ex, ref strDatasDevisWordArg.strArg, ref strDatasDevisWordArg.strErrConvertPdf, "Erreur", ClassesDAO.CopyLibraries.szFormateMessErrForAppWord(ex, "RechSommeMouvementFacturesDevisPM"), false);
            }
        }
        #endregion

        #region "Fonction 'bRechCritereQualitatTVASupDevisPM'"
        /// <summary>
        /// Fonction     : Recherche s'il y a un critère qualitatif TVA de valeur supérieure ou égale au seuil de 1,2
        /// Valeur renvoyées (ByRef): aucune

        /// Valeur renvoyées (ByVal) :
        /// - bRechCritereQualitatTVASupDevisPM       (Boolean)
        /// </summary>
        private bool bRechCritereQualitatTVASupDevisPM(ref StruDatasDevisWord strDatasDevisWordArg)
        {
            ADODB.Recordset rstRecordset = new ADODB.RecordsetClass();

            bool bRechCritereQualitatTVASupDevisPMRet;

            try
            {
                // This starting value is always overwritten: by the RecordCount test on success or
                // by false in the catch.
                bRechCritereQualitatTVASupDevisPMRet = true;

                string szRequeteSQL = "Select * From DevisDateLM As Ddl01  ";
                szRequeteSQL += "Inner Join DevisLMMission As Dmm01 On (Ddl01.ddlNoEnreg = Dmm01.dmmNoEnregDdl) ";
                szRequeteSQL += "Inner Join DevisLM As Dlm01 On (Dmm01.dmmNoEnreg = Dlm01.dlmNoEnregDmm) ";
                szRequeteSQL += "Inner Join ProduitTer As Pte01 On (Pte01.pteNoEnregPrd = Dlm01.dlmNoEnregPrd) ";
                // The second join to ProduitTer reaches the qualitative-criterion product linked
                // from each quote product through pteNoEnregPrdQualitatifNam, and the join on
                // QualitatDevisLM keeps only criteria recorded on this same quote.
                szRequeteSQL += "Inner Join ProduitTer As Pte02 On (Pte02.pteNoEnregPrd = Pte01.pteNoEnregPrdQualitatifNam) ";
                szRequeteSQL += "Inner Join QualitatDevisLM As Qdm01 On (Qdm01.qdmNoEnregDdl = Ddl01.ddlNoEnreg And ";
                szRequeteSQL += "Qdm01.qdmNoEnregPrd = Pte02.pteNoEnregPrd) ";
                szRequeteSQL += Microsoft.VisualBasic.Strings.Space(1) + "Where" + Microsoft.VisualBasic.Strings.Space(1);
                szRequeteSQL += "Ddl01.ddlNoEnreg = ";
                szRequeteSQL += ClassesDAO.Library.szRenvNbreSQLInteger(strDatasDevisWordArg.strFiltrePrcp01.strFiltreDevisLM.vlNoEnregDdlFrm, false);
                // The match needs a product flagged as VAT entry (a null flag is read as 0) whose
                // linked qualitative criterion has a coefficient of at least 1.2. The limit is
                // inclusive, so a coefficient of exactly 1.2 matches.
                szRequeteSQL += " And IsNull(Pte01.pteTypeSaisieTVA, 0) = ";
                szRequeteSQL += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true), false);
                szRequeteSQL += " And Pte02.pteValeurCoefficientCritereQualitat >= ";
                // The threshold goes through szRenvNbreSQLDouble, so the decimal separator in the
                // SQL text depends on that helper and not on how 1.2 is written in C#.
                szRequeteSQL += ClassesDAO.Library.szRenvNbreSQLDouble(1.2, 2, false, true);

                // Recherche des enregistrements
                ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstRecordset, szRequeteSQL, strDatasDevisWordArg.strArg);

                // Si le recordset n'est pas vide, on traite
                if (rstRecordset.RecordCount > 0)
                {
                    bRechCritereQualitatTVASupDevisPMRet = true;
                }
                else
                {
                    bRechCritereQualitatTVASupDevisPMRet = false;
                }

                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstRecordset);
            }
            catch (Exception ex)
            {
                // On error the method answers false, so a failed query reads the same as "no
                // criterion at or above 1.2".
                bRechCritereQualitatTVASupDevisPMRet = false;
                ClassesDAO.DevisWord02.EcrireLigneInErreursDevisLMLog(ex, ref strDatasDevisWordArg.strArg, ref strDatasDevisWordArg.strErrConvertPdf, "Erreur", ClassesDAO.CopyLibraries.szFormateMessErrForAppWord(ex, "bRechCritereQualitatTVASupDevisPM"), false);
            }

            return bRechCritereQualitatTVASupDevisPMRet;
        }
        #endregion

        #region "Fonction 'bRechDonneesComptablesNonRecuperablesDevisPM'"
        /// <summary>
        /// Fonction     : Recherche la présence de données comptables NOn Recuperables dans le devis PM
        /// Valeur renvoyées (ByRef): aucune

        /// Valeur renvoyées (ByVal) :
        /// - bRechDonneesComptablesNonRecuperablesDevisPM       (Boolean)
        /// </summary>
        private bool bRechDonneesComptablesNonRecuperablesDevisPM(ref StruDatasDevisWord strDatasDevisWordArg)
        {
            ADODB.Recordset rstRecordset = new ADODB.RecordsetClass();

            bool bRechDonneesComptablesNonRecuperablesDevisPMRet;

            try
            {
                bRechDonneesComptablesNonRecuperablesDevisPMRet = true;

                string szRequeteSQL = "Select * From viewDevisLMForImpr01 ";
                szRequeteSQL += Microsoft.VisualBasic.Strings.Space(1) + "Where" + Microsoft.VisualBasic.Strings.Space(1);
                szRequeteSQL += "ddlNoEnreg = ";
                szRequeteSQL += ClassesDAO.Library.szRenvNbreSQLInteger(strDatasDevisWordArg.strFiltrePrcp01.strFiltreDevisLM.vlNoEnregDdlFrm, false);
                // A matching row is a line tied to the accounting software on a quote whose
                // software data is marked as not recoverable. A null recoverable flag is read as 0
                // and so also counts as not recoverable.
                szRequeteSQL += " And IsNull(dlmPrestationLieeLogicielComptabilite, 0) = ";
                szRequeteSQL += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true), false);
                szRequeteSQL += " And IsNull(ddlLogicielComptabiliteDonneesRecuperables, 0) = ";
                szRequeteSQL += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false), false);

                // Recherche des enregistrements
                ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstRecordset, szRequeteSQL, strDatasDevisWordArg.strArg);

                // Si le recordset n'est pas vide, on traite
                if (rstRecordset.RecordCount > 0)
                {
                    bRechDonneesComptablesNonRecuperablesDevisPMRet = true;
                }
                else
                {
                    bRechDonneesComptablesNonRecuperablesDevisPMRet = false;
                }

                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstRecordset);
            }
            catch (Exception ex)
            {
                // On error the answer is false, the same as when no such data is present.
                bRechDonneesComptablesNonRecuperablesDevisPMRet = false;
                ClassesDAO.DevisWord02.EcrireLigneInErreursDevisLMLog(ex, ref strDatasDevisWordArg.strArg, ref strDatasDevisWordArg.strErrConvertPdf, "Erreur", ClassesDAO.CopyLibraries.szFormateMessErrForAppWord(ex, "bRechDonneesComptablesNonRecuperablesDevisPM"), false);
            }

            return bRechDonneesComptablesNonRecuperablesDevisPMRet;
        }
        #endregion

        #region "Fonction 'bRechPaieFaiteParCabinetDevisPM'"
        /// <summary>
        /// Fonction     : Recherche la paie faite par le Cabinet
        /// Valeur renvoyées (ByRef): aucune

        /// Valeur renvoyées (ByVal) :
        /// - bRechPaieFaiteParCabinetDevisPM       (Boolean)
        /// </summary>
        private bool bRechPaieFaiteParCabinetDevisPM(ref StruDatasDevisWord strDatasDevisWordArg)
        {
            ADODB.Recordset rstRecordset = new ADODB.RecordsetClass();

            bool bRechPaieFaiteParCabinetDevisPMRet;

            try
            {
                bRechPaieFaiteParCabinetDevisPMRet = true;

                string szRequeteSQL = "Select * From viewDevisLMForImpr01 ";
                szRequeteSQL += Microsoft.VisualBasic.Strings.Space(1) + "Where" + Microsoft.VisualBasic.Strings.Space(1);
                szRequeteSQL += "ddlNoEnreg = ";
                szRequeteSQL += ClassesDAO.Library.szRenvNbreSQLInteger(strDatasDevisWordArg.strFiltrePrcp01.strFiltreDevisLM.vlNoEnregDdlFrm, false);
                szRequeteSQL += " And cafCodeCategorie = ";
                szRequeteSQL += ClassesDAO.Library.szRenvChaineSQL("BU", false);
                // A payslip ("BU") line whose performed-by-client flag is false or null counts as
                // payroll done by the firm, so one such line is enough for a true result.
                szRequeteSQL += " And IsNull(dlmPrestationEffectueeParClientDevis, 0) = ";
                szRequeteSQL += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false), false);

                // Recherche des enregistrements
                ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstRecordset, szRequeteSQL, strDatasDevisWordArg.strArg);

                // Si le recordset n'est pas vide, on traite
                if (rstRecordset.RecordCount > 0)
                {
                    bRechPaieFaiteParCabinetDevisPMRet = true;
                }
                else
                {
                    bRechPaieFaiteParCabinetDevisPMRet = false;
                }

                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstRecordset);
            }
            catch (Exception ex)
            {
                // On error the answer is false, so payroll done by the firm is not reported when
                // the query fails.
                bRechPaieFaiteParCabinetDevisPMRet = false;
                ClassesDAO.DevisWord02.EcrireLigneInErreursDevisLMLog(ex, ref strDatasDevisWordArg.strArg, ref strDatasDevisWordArg.strErrConvertPdf, "Erreur", ClassesDAO.CopyLibraries.szFormateMessErrForAppWord(ex, "bRechPaieFaiteParCabinetDevisPM"), false);
            }

            return bRechPaieFaiteParCabinetDevisPMRet;
        }
        #endregion

        #region "Fonction 'bRechTypeProduitForDevisPM'"
        /// <summary>
        /// Fonction     : Recherche le type de produit pour la facturation du devis pour la réduction d'impôt
        /// Valeur renvoyées (ByRef): aucune

        /// Valeur renvoyées (ByVal) :
        /// - bRechTypeProduitForDevisPM       (Boolean)
        /// </summary>
        private bool bRechTypeProduitForDevisPM(
            ref StruDatasDevisWord strDatasDevisWordArg,
            int lTypeProduitForNamArg)
        {
            ADODB.Recordset rstRecordset = new ADODB.RecordsetClass();

            bool bRechTypeProduitForDevisPMRet;

            try
            {
                bRechTypeProduitForDevisPMRet = true;

                string szRequeteSQL = "Select * From DevisDateLM As Ddl01  ";
                szRequeteSQL += "Inner Join DevisLMMission As Dmm01 On (Ddl01.ddlNoEnreg = Dmm01.dmmNoEnregDdl) ";
                szRequeteSQL += "Inner Join DevisLM As Dlm01 On (Dmm01.dmmNoEnreg = Dlm01.dlmNoEnregDmm) ";
                szRequeteSQL += "Inner Join ProduitTer As Pte01 On (Pte01.pteNoEnregPrd = Dlm01.dlmNoEnregPrd) ";
                szRequeteSQL += Microsoft.VisualBasic.Strings.Space(1) + "Where" + Microsoft.VisualBasic.Strings.Space(1);
                szRequeteSQL += "Ddl01.ddlNoEnreg = ";
                szRequeteSQL += ClassesDAO.Library.szRenvNbreSQLInteger(strDatasDevisWordArg.strFiltrePrcp01.strFiltreDevisLM.vlNoEnregDdlFrm, false);
                // The column name is inserted between "IsNull(Pte01." and ", 0)", so each case
                // must give only the bare column name.
                szRequeteSQL += " And IsNull(Pte01.";
                // Only 0, 1 and 2 are mapped. Any other value leaves "IsNull(Pte01., 0)", which is
                // invalid SQL; the query fails, the catch logs it and the result is false.
                switch (lTypeProduitForNamArg)
                {
                    case 0: // Assemblée générale
                        szRequeteSQL += "pteTypeAssembleeGenerale";
                        break;
                    case 1: // Saisie TVA
                        szRequeteSQL += "pteTypeSaisieTVA";
                        break;
                    case 2: // Liasse fiscale
                        szRequeteSQL += "pteTypeLiasseFiscale";
                        break;
                }
                szRequeteSQL += ", 0) = ";
                szRequeteSQL += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true), false);

                // Recherche des enregistrements
                ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstRecordset, szRequeteSQL, strDatasDevisWordArg.strArg);

                // Si le recordset n'est pas vide, on traite
                if (rstRecordset.RecordCount > 0)
                {
                    bRechTypeProduitForDevisPMRet = true;
                }
                else
                {
                    bRechTypeProduitForDevisPMRet = false;
                }

                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstRecordset);
            }
            catch (Exception ex)
            {
                // On error the answer is false, so the product type is reported as absent.
                bRechTypeProduitForDevisPMRet = false;
                ClassesDAO.DevisWord02.EcrireLigneInErreursDevisLMLog(ex, ref strDatasDevisWordArg.strArg, ref strDatasDevisWordArg.strErrConvertPdf, "Erreur", ClassesDAO.CopyLibraries.szFormateMessErrForAppWord(ex, "bRechTypeProduitForDevisPM"), false);
            }

            return bRechTypeProduitForDevisPMRet;
        }

        /// <summary>
        /// Fonction     : Recherche de types de produits sur le devis pour la réduction d'impôt
        /// Valeur renvoyées (ByRef):
        /// - strDatasDevisWordArg.strDatasForDevisPM.bTypeProduitForNamAssembleeGenerale (Boolean)
        /// - strDatasDevisWordArg.strDatasForDevisPM.bTypeProduitForNamSaisieTVA         (Boolean)
        /// - strDatasDevisWordArg.strDatasForDevisPM.bTypeProduitForNamLiasseFiscale     (Boolean)

        /// Valeur renvoyées (ByVal) : aucune
        /// </summary>
        private void RechProduitTypeProduitForDevisPM(ref StruDatasDevisWord strDatasDevisWordArg)
        {
            ADODB.Recordset rstRecordset = new ADODB.RecordsetClass();

            try
            {
                bool bTest;

                // The argument values 0, 1 and 2 must stay in step with the switch in
                // bRechTypeProduitForDevisPM; each call handles its own errors, so one failure
                // leaves the other two flags valid.
                bTest = bRechTypeProduitForDevisPM(ref strDatasDevisWordArg, 0);
                strDatasDevisWordArg.strDatasForDevisPM.bTypeProduitForNamAssembleeGenerale = bTest;

                bTest = bRechTypeProduitForDevisPM(ref strDatasDevisWordArg, 1);
                strDatasDevisWordArg.strDatasForDevisPM.bTypeProduitForNamSaisieTVA = bTest;

                bTest = bRechTypeProduitForDevisPM(ref strDatasDevisWordArg, 2);
                strDatasDevisWordArg.strDatasForDevisPM.bTypeProduitForNamLiasseFiscale = bTest;
            }
            catch (Exception ex)
            {
                ClassesDAO.DevisWord02.EcrireLigneInErreursDevisLMLog(ex, ref strDatasDevisWordArg.strArg, ref strDatasDevisWordArg.strErrConvertPdf, "Erreur", ClassesDAO.CopyLibraries.szFormateMessErrForAppWord(ex, "RechProduitTypeProduitForDevisPM"), false);
            }
        }
        #endregion

        #region "Fonction 'RechConverterToPdfForDevisPresentation'"
        /// <summary>
        /// Fonction     : Recherche l'imprimante à utiliser pour convertir un fichier Word en PDF
        /// Valeur renvoyées (ByRef):
        /// - strDatasDevisWordArg.szChoixConverterPdf     (String)
        /// - strDatasDevisWordArg.szNamePrinterPDFCreator (String)

        /// Valeur renvoyées (ByVal) : aucune
        /// </summary>
        private void RechConverterToPdfForDevisPresentation(ref StruDatasDevisWord strDatasDevisWordArg)
        {
            string szMess;

            try
            {
                // Si on peut continuer à traiter
                if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                {
                    // Recherche du paramètre 'DevisPM.CHOIX_CONVERTER_PDF'
                    strDatasDevisWordArg.strJalterio.vszJalterioCodeParametre = "DevisPM.CHOIX_CONVERTER_PDF";
                    // strJalterio is shared as a working area: its code is set just before each lookup,
                    // and vszJalterioValeurChaine is read right after it, before any later lookup can
                    // overwrite it.
                    ClassesDAO.RechEnregTables.bRechEnregTableParametreGI(strDatasDevisWordArg.strArg, strDatasDevisWordArg.strJalterio);

                    // On sauvegarde le choix du paramètre de conversion Word en Pdf
                    strDatasDevisWordArg.szChoixConverterPdf = strDatasDevisWordArg.strJalterio.vszJalterioValeurChaine;

                    // Suivant le paramètre
                    switch (strDatasDevisWordArg.szChoixConverterPdf)
                    {
                        // Si le paramètre vaut 'ABCPdf'
                        case "ABCPdf":
                            // For "ABCPdf" and "MicrosoftWord" no more settings are read here, so
                            // szNamePrinterPDFCreator is left unchanged.
                            break;
                        // Si le paramètre vaut 'MicrosoftWord'
                        case "MicrosoftWord":
                            break;
                        // Si le paramètre vaut 'PDFCreator'
                        case "PDFCreator":
                            // Recherche du paramètre 'DevisPM.PRINTER_NAME_PDFCREATOR'
                            strDatasDevisWordArg.strJalterio.vszJalterioCodeParametre = "DevisPM.PRINTER_NAME_PDFCREATOR";
                            ClassesDAO.RechEnregTables.bRechEnregTableParametreGI(strDatasDevisWordArg.strArg, strDatasDevisWordArg.strJalterio);

                            // On sauvegarde le nom de l'imprimante PDFCreator
                            if (ClassesDAO.CopyLibrary.szNullVide(strDatasDevisWordArg.strJalterio.vszJalterioValeurChaine).Length != 0)
                            {
                                strDatasDevisWordArg.szNamePrinterPDFCreator = strDatasDevisWordArg.strJalterio.vszJalterioValeurChaine;
                            }
                            else
                            {
                                // Fallback printer name, used when the setting is empty or
                                // missing.
                                strDatasDevisWordArg.szNamePrinterPDFCreator = "PDFCREATOR"; // Valeur par défaut
                            }
                            break;
                        default:
                            // The error logged here records an unknown mode; szChoixConverterPdf
                            // still keeps that unknown value.
                            szMess = "'Mode de conversion des fichiers Word en Pdf' non défini.";
                            ClassesDAO.DevisWord02.EcrireLigneInErreursDevisLMLog(null, ref strDatasDevisWordArg.strArg, ref strDatasDevisWordArg.strErrConvertPdf, "Erreur", szMess, false);
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                szMess = ClassesDAO.CopyLibraries.szFormateMessErrForAppWord(ex, "RechConverterToPdfForDevisPresentation");
                ClassesDAO.DevisWord02.EcrireLigneInErreursDevisLMLog(ex, ref strDatasDevisWordArg.strArg, ref strDatasDevisWordArg.strErrConvertPdf, "Erreur", szMess, false);
            }
        }
        #endregion

        #region "Fonction 'szRenvFileNameForDevisPresentation'"
        /// <summary>
        /// Fonction     : Renvoie n'importe quel nom de fichier (document Word, document Pdf, etc.)
        /// Valeur renvoyées (ByRef):
        /// - Aucune
        /// Valeur renvoyées (ByVal) :
        /// - szRenvFileNameForDevisPresentation       (String)
        /// </summary>
        private string szRenvFileNameForDevisPresentation(
            ref StruDatasDevisWord strDatasDevisWordArg,
            string szCodeDossierArg,
            string szExtensionArg,
            string szPrefixeArg,
            int? viNoEnregDllInFileNameArg)
        {
            // Déclarations des variables
            string szRenvFileNameForDevisPresentationRet = ClassesDAO.CopyLibrary.szNullVide(szCodeDossierArg);

            // S'il y a une extension
            if (ClassesDAO.CopyLibrary.szNullVide(szExtensionArg) != "")
            {
                // On rajoute l'extension
                szRenvFileNameForDevisPresentationRet = szRenvFileNameForDevisPresentationRet + "_" + ClassesDAO.CopyLibrary.szNullVide(szExtensionArg);
            }

            // S'il y a un préfixe
            if (ClassesDAO.CopyLibrary.szNullVide(szPrefixeArg) != "")
            {
                // On rajoute le préfixe
                szRenvFileNameForDevisPresentationRet = szRenvFileNameForDevisPresentationRet + "_" + ClassesDAO.CopyLibrary.szNullVide(szPrefixeArg);
            }

            // On rajoute le millesime
            szRenvFileNameForDevisPresentationRet = szRenvFileNameForDevisPresentationRet + "_" + ClassesDAO.CopyLibrary.szNullVide(strDatasDevisWordArg.strTablesMission.strMim.vszMimCodeMillesime);

            // S'il faut mettre le n° d'enregistrement de Ddl... dans le nom de fichier
            if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(viNoEnregDllInFileNameArg))
            {
                // On rajoute le n° d'enregistrement
                szRenvFileNameForDevisPresentationRet = szRenvFileNameForDevisPresentationRet + "." + Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(strDatasDevisWordArg.strDdl.vlDdlNoEnreg));
            }

            return szRenvFileNameForDevisPresentationRet;
        }
        #endregion

        #region "Fonction 'RechNomDocumentDocDestinationForDevisPresentation'"
        /// <summary>
        /// Fonction     : Recherche le nom du document Word et du document Pdf de destination
        /// Valeur renvoyées (ByRef):
        /// - strDatasDevisWordArg.szFileNameDestinationDoc                       (String)
        /// - strDatasDevisWordArg.szFileNameDestinationPdf                      (String)
        /// - strDatasDevisWordArg.szPathDestinationPdfOrDoc                      (String)
        /// - strDatasDevisWordArg.szPathFileNameDocumentDocDevisPresentation     (String)
        /// - strDatasDevisWordArg.szPathFileNameDocumentPdfDevisPresentation     (String)

        /// Valeur renvoyées (ByVal) : aucune
        /// </summary>
        private void RechNomDocumentDocDestinationForDevisPresentation(ref StruDatasDevisWord strDatasDevisWordArg)
        {
            string szMess;

            try
            {
                // Recherche du paramètre 'DevisPM.PATH_STOCKAGE_PRESENTATION_DEVIS'
                strDatasDevisWordArg.strJalterio.vszJalterioCodeParametre = "DevisPM.PATH_STOCKAGE_PRESENTATION_DEVIS";
                ClassesDAO.RechEnregTables.bRechEnregTableParametreGI(strDatasDevisWordArg.strArg, strDatasDevisWordArg.strJalterio);

                // Vérifications que le paramètre est valable
                // Si la chaîne est vide, on signale l'erreur
                if (ClassesDAO.CopyLibrary.szNullVide(strDatasDevisWordArg.strJalterio.vszJalterioValeurChaine) == "")
                {
                    szMess = "Répertoire de stockage des devis de présentation non précisé.";
                    ClassesDAO.DevisWord02.EcrireLigneInErreursDevisLMLog(null, ref strDatasDevisWordArg.strArg, ref strDatasDevisWordArg.strErrConvertPdf, "Erreur", szMess, false);
                }
                if (ClassesDAO.CopyLibrary.szNullVide(strDatasDevisWordArg.strTablesMission.strDosDossier.vszDosCodeDossier) == "")
                {
                    szMess = "Le code du dossier a une longueur nulle.";
                    ClassesDAO.DevisWord02.EcrireLigneInErreursDevisLMLog(null, ref strDatasDevisWordArg.strArg, ref strDatasDevisWordArg.strErrConvertPdf, "Erreur", szMess, false);
                }

                // Si on peut continuer à traiter
                if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                {
                    // Construction du chemin : répertoire de stockage + code du dossier
                    string szTemp = ClassesDAO.CopyLibrary.szRajouteAntiBarre(strDatasDevisWordArg.strJalterio.vszJalterioValeurChaine) + strDatasDevisWordArg.strTablesMission.strDosDossier.vszDosCodeDossier;

                    // Recherche du paramètre 'DevisPM.SUB_PATH_IN_FOLDER_DOSSIER_PRESENTATION_DEVIS' (sous-répertoire dans le dossier dossier)
                    strDatasDevisWordArg.strJalterio.vszJalterioCodeParametre = "DevisPM.SUB_PATH_IN_FOLDER_DOSSIER_PRESENTATION_DEVIS";
                    // This lookup reuses strJalterio, so the storage path read above is no longer held
                    // there; it survives only in szTemp.
                    ClassesDAO.RechEnregTables.bRechEnregTableParametreGI(strDatasDevisWordArg.strArg, strDatasDevisWordArg.strJalterio);

                    // S'il y a un code paramètre précisé
                    if (ClassesDAO.CopyLibrary.szNullVide(strDatasDevisWordArg.strJalterio.vszJalterioValeurChaine) != "")
                    {
                        // On rajoute le sous-répertoire
                        szTemp = ClassesDAO.CopyLibrary.szRajouteAntiBarre(szTemp) + strDatasDevisWordArg.strJalterio.vszJalterioValeurChaine;
                    }

                    // Sauvegarde du chemin
                    strDatasDevisWordArg.szPathDestinationPdfOrDoc = szTemp;

                    // On crée le répertoire sur le disque s'il n'existe pas
                    ClassesDAO.CopyLibraries.CreerRepertoire(szTemp);

                    // Construction du nom de fichier Word et Pdf pour la présentation du devis
                    string szFileName = szRenvFileNameForDevisPresentation(ref strDatasDevisWordArg, strDatasDevisWordArg.strTablesMission.strDosDossier.vszDosCodeDossier, strDatasDevisWordArg.strDef.vszDefExtensionInNameDocumentWord, strDatasDevisWordArg.strDef.vszDefPrefixeInNameDocumentWord, strDatasDevisWordArg.strDef.viDefNoEnregDllInFileName);

                    // Construction du nom de document Word
                    strDatasDevisWordArg.szFileNameDestinationDoc = szFileName + ".docx";
                    strDatasDevisWordArg.szPathFileNameDocumentDocDevisPresentation = ClassesDAO.CopyLibrary.szRajouteAntiBarre(szTemp) + strDatasDevisWordArg.szFileNameDestinationDoc;

                    // Construction du nom de fichier Pdf
                    strDatasDevisWordArg.szFileNameDestinationPdf = szFileName + ".pdf";
                    strDatasDevisWordArg.szPathFileNameDocumentPdfDevisPresentation = ClassesDAO.CopyLibrary.szRajouteAntiBarre(szTemp) + strDatasDevisWordArg.szFileNameDestinationPdf;

                    // S'il existe, on le détruit
                    ClassesDAO.CopyLibraries.DetruireFichierWithTest(strDatasDevisWordArg.szPathFileNameDocumentDocDevisPresentation);
                    ClassesDAO.CopyLibraries.DetruireFichierWithTest(strDatasDevisWordArg.szPathFileNameDocumentPdfDevisPresentation);
                }
            }
            catch (Exception ex)
            {
                ClassesDAO.DevisWord02.EcrireLigneInErreursDevisLMLog(ex, ref strDatasDevisWordArg.strArg, ref strDatasDevisWordArg.strErrConvertPdf, "Erreur", ClassesDAO.CopyLibraries.szFormateMessErrForAppWord(ex, "RechNomDocumentDocDestinationForDevisPresentation"), false);
            }
        }
        #endregion

        #region "Fonction 'RechNomDocumentDotOrigineForDevisPresentation'"
        /// <summary>
        /// Fonction     : Recherche du nom du document modèle Word
        /// Valeur renvoyées (ByRef):
        /// - strDatasDevisWordArg.szPathFileNameDocumentDotDevisPresentation    (String)

        /// Valeur renvoyées (ByVal) : aucune
        /// </summary>
        private void RechNomDocumentDotOrigineForDevisPresentation(ref StruDatasDevisWord strDatasDevisWordArg)
        {
            string szMess;

            try
            {
                // Recherche du paramètre 'DevisPM.PATH_MODELES_WORD'
                strDatasDevisWordArg.strJalterio.vszJalterioCodeParametre = "DevisPM.PATH_MODELES_WORD";
                ClassesDAO.RechEnregTables.bRechEnregTableParametreGI(strDatasDevisWordArg.strArg, strDatasDevisWordArg.strJalterio);

                // Si la chaine est vide, on signale l'erreur
                if (ClassesDAO.CopyLibrary.szNullVide(strDatasDevisWordArg.strJalterio.vszJalterioValeurChaine) == "")
                {
                    szMess = "Répertoire contenant les modèles de devis/lettre de mission non défini";
                    ClassesDAO.DevisWord02.EcrireLigneInErreursDevisLMLog(null, ref strDatasDevisWordArg.strArg, ref strDatasDevisWordArg.strErrConvertPdf, "Erreur", szMess, false);
                }

                // Si la chaine est vide, on signale l'erreur
                if (ClassesDAO.CopyLibrary.szNullVide(strDatasDevisWordArg.strDef.vszDefNameDocumentWordModele) == "")
                {
                    szMess = "Document modèle de présentation du devis non précisé sur la filière";
                    ClassesDAO.DevisWord02.EcrireLigneInErreursDevisLMLog(null, ref strDatasDevisWordArg.strArg, ref strDatasDevisWordArg.strErrConvertPdf, "Erreur", szMess, false);
                }

                // Si on peut continuer à traiter
                if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                {
                    // Construction du chemin du document et recherche si le fichier existe
                    strDatasDevisWordArg.szPathFileNameDocumentDotDevisPresentation = ClassesDAO.CopyLibrary.szRajouteAntiBarre(strDatasDevisWordArg.strJalterio.vszJalterioValeurChaine) + strDatasDevisWordArg.strDef.vszDefNameDocumentWordModele;

                    // On contrôle que le document modèle Word 'modèle de présentation du devis' existe
                    if (!ClassesDAO.Library.bTesteExisteFichierTailleWithFileInfo(strDatasDevisWordArg.szPathFileNameDocumentDotDevisPresentation, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog))
                    {
                        szMess = "Document 'modèle de présentation du devis' n'existe pas ";
                        szMess += strDatasDevisWordArg.szPathFileNameDocumentDotDevisPresentation;
                        ClassesDAO.DevisWord02.EcrireLigneInErreursDevisLMLog(null, ref strDatasDevisWordArg.strArg, ref strDatasDevisWordArg.strErrConvertPdf, "Erreur", szMess, false);
                    }
                }
            }
            catch (Exception ex)
            {
                ClassesDAO.DevisWord02.EcrireLigneInErreursDevisLMLog(ex, ref strDatasDevisWordArg.strArg, ref strDatasDevisWordArg.strErrConvertPdf, "Erreur", ClassesDAO.CopyLibraries.szFormateMessErrForAppWord(ex, "RechNomDocumentDotOrigineForDevisPresentation"), false);
            }
        }
        #endregion

        #endregion
    }
}
