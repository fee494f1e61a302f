/*
 * Builds an engagement-letter document (docx) for one mission, or resolves and opens that
 * mission's document folder. The public entry points first open the database when asked and reset
 * the shared error state. They then load the mission, its group, and its client and entity
 * dossiers, plus derived flags and counts, into the single StruDatasDevisWord value that every
 * method passes along by ref. The generation path finds the template, computes the target path
 * under the dossier's physical folder, opens the document and fills its bookmarks and prestation
 * tables, then closes and launches it. Each step checks strErrConvertPdf.bOk before it runs, and
 * every failure is written through DevisWord02.EcrireLigneInErreursDevisLMLog.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using BillingDAO.Libraries;
using BillingDAO.ConstantsTypes;
using BillingDAO.Tables;
using BillingDAO.LibrariesBdd;
using ADODB;

using Microsoft.VisualBasic;
using CalneLia.BillingCore;

namespace BillingDAO.DevisWord
{
    /// <summary>
    /// Stateless apart from the helper objects built in the constructor: all per-run data lives in
    /// the StruDatasDevisWord argument, so one instance can serve several letters in turn as long
    /// as each call gets its own structure.
    /// </summary>
    public class DevisWord06
    {
        /// <summary>
        /// 
        ///     Arguments passés en paramètre de la dll, contenant les autorisations
        ///     
        /// </summary>
        /// 

        ArgumentsDAO ArgumentsDAO { get; set; }
        /// <summary>
        /// Hub through which every database query, library helper and sibling class (DevisWord01,
        /// DevisWord02, DevisWord07, ObligationsLegales…) is reached; nearly every line of the
        /// methods below goes through it.
        /// </summary>
        ClassesDAO ClassesDAO { get; set; }
        RazStructTables RazStructTables { get; set; }
        ReecritAjoutEnreg01 ReecritAjoutEnreg01{ get; set;}
        /// <summary>
        /// 
        ///     Utilisé pour insérer des lignes dans le datagridview
        ///     
        /// </summary>
        /// 
        DataGridView01 DataGridView01 { get; set; }

        #region Constructeur
        /// <summary>
        /// The two injected objects are kept as given. The other three helpers are built from them,
        /// so the same ClassesDAO instance must already be usable when this constructor runs.
        /// </summary>
        public DevisWord06(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            /* Arguments du programme principal
            */
            ArgumentsDAO = myArgumentsDAO;

            /* Appel à l'association principale qui regroupe tous les objets
            */
            ClassesDAO = myClassesDAO;

            /* Classe qui décharge en RAM
            */
            RazStructTables = new RazStructTables();

            /* Classe qui recopie un enregistrement dans le mm fichier en ajoutant un enreg en début ou en fin de fichier.
            */
            ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);

            /*
                *  Création d'une instance de classe
                *      on passe en paramètre l'instance en cours
            */
            DataGridView01 = new DataGridView01(myArgumentsDAO, myClassesDAO);
        }
        #endregion Constructeur

        #region Méthodes

        /// <summary> Recherche dans MIssionsActivitesPrevues le total du nombre de bulletins de salaires </summary> 
        /// <param name="strDatasDevisWordArg">le résultat est renvoyé dans strDatasDevisWordArg.strDatasForDevisPM.vlfNbreTotalBulletinSalaire</param> 
        private void RechNbreBulletinsSalairesLettMissOld(ref BillingDAO.ConstantsTypes.StruDatasDevisWord strDatasDevisWordArg)
        {

            // Stores in strDatasForDevisPM.vlfNbreTotalBulletinSalaire the total of mpiNombre over
            // the mission's planned activities whose category code is "BU". It reads
            // strDatasForLettMissOld.vlMisNoEnreg, which must be set before the call.
            Recordset pRst = new ADODB.Recordset();
            try
            {
                // Sum without Group By returns a single row even when no activity matches; in that
                // case the column is NULL and the value goes through vlfNullValueDbADODB.
                string szSql = "Select Sum(Mpi01.mpiNombre) As NbreSalaires011 From MissionsActivitesPrevues As Mpi01 ";
                szSql += "Inner Join CategorieFamille As Caf01 On (Caf01.cafNoEnreg = Mpi01.mpiNoEnregCaf) ";
                szSql += " " + "Where" + " ";
                szSql += "Mpi01.mpiNoEnregMis = ";
                szSql += ClassesDAO.Library.szRenvNbreSQLInteger(strDatasDevisWordArg.strDatasForLettMissOld.vlMisNoEnreg, false);
                szSql += " And Caf01.cafCodeCategorie = ";
                szSql += ClassesDAO.Library.szRenvChaineSQL("BU", false);

                ClassesDAO.LibraryBdd.OpenRecordSetADODB(pRst, szSql, strDatasDevisWordArg.strArg);
                // The zero in the else branch covers a recordset that comes back with no rows; the
                // normal "no match" case is the NULL sum read above.
                if (pRst.RecordCount > 0)
                {
                    strDatasDevisWordArg.strDatasForDevisPM.vlfNbreTotalBulletinSalaire = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(pRst, "NbreSalaires011");
                }
                else
                {
                    // Zero written explicitly so that a value left from an earlier mission in the
                    // same structure cannot leak into this letter.
                    strDatasDevisWordArg.strDatasForDevisPM.vlfNbreTotalBulletinSalaire = 0;
                }
                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(pRst);
            }
            catch (Exception ex)
            {
                // On an exception the total is left as it was, and the error goes to the letter
                // log together with the method name.
                ClassesDAO.DevisWord02.EcrireLigneInErreursDevisLMLog
                    (ex
                    , ref strDatasDevisWordArg.strArg
                    , ref strDatasDevisWordArg.strErrConvertPdf
                    , "Erreur"
                    , ClassesDAO.CopyLibraries.szFormateMessErrForAppWord(ex, "RechNbreBulletinsSalairesLettMissOld")
                    , false);
            }
        }

        /// <summary>   </summary> 
        /// <param name="strDatasDevisWordArg">    </param> 
        private bool bRechPaieFaiteParCabinetLettMissOld(ref BillingDAO.ConstantsTypes.StruDatasDevisWord strDatasDevisWordArg)
        {
            // Returns true when at least one "BU" planned activity of the mission is flagged as
            // done by the firm, for either the établissement or the contrôle flag. It returns
            // false when none is, or when the query throws.
            // AddDatasFromPrestationsLettMissOldToDocWord uses the result to fill the payroll
            // paragraph.
            Recordset pRst = new ADODB.Recordset();
            string szSql;
            bool bOkReturn;

            try
            {
                bOkReturn = true;
                szSql = "Select * From MissionsActivitesPrevues As Mpi01 ";
                szSql += "Inner Join CategorieFamille As Caf01 On (Caf01.cafNoEnreg = Mpi01.mpiNoEnregCaf) ";
                szSql += " " + "Where" + " ";
                szSql += "Mpi01.mpiNoEnregMis = ";
                szSql += ClassesDAO.Library.szRenvNbreSQLInteger(strDatasDevisWordArg.strDatasForLettMissOld.vlMisNoEnreg, false);
                szSql += " And Caf01.cafCodeCategorie = ";
                szSql += ClassesDAO.Library.szRenvChaineSQL("BU", false);
                // NULL flags count as 0, and the two firm flags are ORed inside brackets so the Or
                // does not escape the mission and category conditions before it.
                szSql += " And (IsNull(Mpi01.mpiFaitParCabinetEtablissement, 0) = "
                    + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true), false)
                    + " Or IsNull(Mpi01.mpiFaitParCabinetControle, 0) = " 
                    + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true), false) + ")";

                ClassesDAO.LibraryBdd.OpenRecordSetADODB(pRst, szSql, strDatasDevisWordArg.strArg);
                // Only the existence of a row matters here; the selected columns are never read.
                if (pRst.RecordCount > 0)
                {
                    bOkReturn = true;
                }
                else
                {
                    bOkReturn = false;
                }
                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(pRst);
            }
            catch (Exception ex)
            {
                // An exception counts as "not done by the firm", so the payroll paragraph is then
                // left empty.
                bOkReturn = false;
                ClassesDAO.DevisWord02.EcrireLigneInErreursDevisLMLog
                    (ex
                    , ref strDatasDevisWordArg.strArg
                    , ref strDatasDevisWordArg.strErrConvertPdf
                    , "Erreur"
                    , ClassesDAO.CopyLibraries.szFormateMessErrForAppWord(ex, "bRechPaieFaiteParCabinetLettMissOld")
                    , false);
            }
            return bOkReturn;
        }

        /// <summary>   </summary> 
        /// <param name="strDatasDevisWordArg">    </param> 
        private bool bRechTypeProduitForLettMissOld(ref BillingDAO.ConstantsTypes.StruDatasDevisWord strDatasDevisWordArg, int lTypeProduitForNamArg)
        {
            // Tests whether the mission has at least one planned activity whose terminal product
            // carries the product-type flag chosen by lTypeProduitForNamArg. The value 0 selects
            // assemblée générale, 1 saisie TVA and 2 liasse fiscale.
            Recordset pRst = new ADODB.Recordset();
            string szSql;
            bool bOkReturn;

            try
            {
                bOkReturn = true;
                szSql = "Select * From MissionsActivitesPrevues As Mpi01  ";
                szSql += "Inner Join ProduitTer As Pte01 On (Pte01.pteNoEnregPrd = Mpi01.mpiNoEnregPrd) ";
                szSql += " " + "Where" + " ";
                szSql += "Mpi01.mpiNoEnregMis = ";
                szSql += ClassesDAO.Library.szRenvNbreSQLInteger(strDatasDevisWordArg.strDatasForLettMissOld.vlMisNoEnreg, false);
                // The query is left open at "IsNull(Pte01." and the switch below supplies the
                // column name; the closing ", 0) = …" is appended after it.
                szSql += " And IsNull(Pte01."; 
                /* Valeurs possibles : pteTypeLiasseFiscale dans LES TYPES DE PRODUITS TERMINAUX(ProduitTer), pteTypeSaisieTVA, pteTypeAssembleeGenerale,
                 * */
                switch (lTypeProduitForNamArg)
                {
                    // These three codes are the only ones RechProduitTypeProduitForLettMissOld
                    // passes.
                    case 0:
                        szSql += "pteTypeAssembleeGenerale";
                        break;
                    case 1:
                        szSql += "pteTypeSaisieTVA";
                        break;
                    case 2:
                        szSql += "pteTypeLiasseFiscale";
                        break;
                }
                // The flag column is compared with the integer the library gives for true, so a
                // NULL flag (turned into 0) never matches.
                szSql += ", 0) = " + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true), false);
                ClassesDAO.LibraryBdd.OpenRecordSetADODB(pRst, szSql, strDatasDevisWordArg.strArg);
                if (pRst.RecordCount > 0)
                {
                    bOkReturn = true;
                }
                else
                {
                    bOkReturn = false;
                }
                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(pRst);
            }
            catch (Exception ex)
            {
                bOkReturn = false;
                ClassesDAO.DevisWord02.EcrireLigneInErreursDevisLMLog
                    (ex
                    , ref strDatasDevisWordArg.strArg
                    , ref strDatasDevisWordArg.strErrConvertPdf
                    , "Erreur"
                    , ClassesDAO.CopyLibraries.szFormateMessErrForAppWord(ex, "bRechTypeProduitForLettMissOld")
                    , false);
            }
            return bOkReturn;
        }

        /// <summary> Recherche des types de prestations rattachées à la mission pour la lm </summary> 
        /// <param name="strDatasDevisWordArg">    </param> 
        private void RechProduitTypeProduitForLettMissOld(ref BillingDAO.ConstantsTypes.StruDatasDevisWord strDatasDevisWordArg)
        {
            // Runs the product-type test three times, once each with codes 0, 1 and 2, and stores
            // the three booleans in strDatasForDevisPM. A failed query yields false for that flag
            // only, because the helper catches its own exceptions.
            Recordset pRst = new ADODB.Recordset();
            bool bRet;

            try
            {
                // The same structure is passed by ref to every call, so an error recorded by one
                // call is visible to the next.
                bRet = bRechTypeProduitForLettMissOld(ref strDatasDevisWordArg, 0);
                strDatasDevisWordArg.strDatasForDevisPM.bTypeProduitForNamAssembleeGenerale = bRet;

                bRet = bRechTypeProduitForLettMissOld(ref strDatasDevisWordArg, 1);
                strDatasDevisWordArg.strDatasForDevisPM.bTypeProduitForNamSaisieTVA = bRet;

                bRet = bRechTypeProduitForLettMissOld(ref strDatasDevisWordArg, 2);
                strDatasDevisWordArg.strDatasForDevisPM.bTypeProduitForNamLiasseFiscale = bRet;
            }
            catch (Exception ex)
            {
                ClassesDAO.DevisWord02.EcrireLigneInErreursDevisLMLog
                    (ex
                    , ref strDatasDevisWordArg.strArg
                    , ref strDatasDevisWordArg.strErrConvertPdf
                    , "Erreur"
                    , ClassesDAO.CopyLibraries.szFormateMessErrForAppWord(ex, "RechProduitTypeProduitForLettMissOld")
                    , false);
            }
        }

        /// <summary> Recherche la somme de mouvements NAMs dans MissionsActivitesPrevues pour client et cabinet </summary> 
        /// <param name="strDatasDevisWordArg">    </param> 
        private double lfRechSommeMouvementFacturesLettMissOld(ref BillingDAO.ConstantsTypes.StruDatasDevisWord strDatasDevisWordArg, int iTypeEcritureForNamArg, bool bPrestationFaiteParClientArg)
        {
            // Sums mpiNombreFacturesNam over the mission's "FACTURENAM" planned activities whose
            // product has the invoice-type flag chosen by iTypeEcritureForNamArg set. With
            // bPrestationFaiteParClientArg true it keeps rows done by the client; with it false,
            // rows done by the firm in either way. It returns 0 on exception.
            Recordset pRst = new ADODB.Recordset();
            string szSql;
            double fDtaReturn;

            try
            {
                // Joins both CategorieFamille (for the category code) and ProduitTer (for the
                // per-product invoice-type flags) because the filters below use both.
                szSql = "Select Sum(mpiNombreFacturesNam) As NbreTotMvts001 From MissionsActivitesPrevues As Mpi01 ";
                szSql += "Inner Join CategorieFamille As Caf01 On (Caf01.cafNoEnreg = Mpi01.mpiNoEnregCaf) ";
                szSql += "Inner Join ProduitTer As Pte01 On (Pte01.pteNoEnregPrd = Mpi01.mpiNoEnregPrd) ";
                szSql += " " + "Where" + " ";
                szSql += "Mpi01.mpiNoEnregMis = ";
                szSql += ClassesDAO.Library.szRenvNbreSQLInteger(strDatasDevisWordArg.strDatasForLettMissOld.vlMisNoEnreg, false);
                szSql += " And Caf01.cafCodeCategorie = ";
                szSql += ClassesDAO.Library.szRenvChaineSQL("FACTURENAM", false);
                /*
                pteTypeFactureAchatsEcritureNam int  indique si le produit terminal est de type Facture avec écriture d'achat
                pteTypeFactureVentesEcritureNam int  indique si le produit terminal est de type Facture avec écriture de vente
                */
                switch (iTypeEcritureForNamArg)
                {
                    // 1 sales, 2 purchases, 3 overheads, 4 bank, 5 cash. Each case calls
                    // AjoutAndSqlWhereFrm on the query before it appends the flag column test that
                    // the next statement completes.
                    case 1:
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szSql);
                        szSql += "IsNull(Pte01.pteTypeFactureVentesEcritureNam, 0) = ";
                        break;
                    case 2:
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szSql);
                        szSql += "IsNull(Pte01.pteTypeFactureAchatsEcritureNam, 0) = ";
                        break;
                    case 3:
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szSql);
                        szSql += "IsNull(Pte01.pteTypeFactureFraisGenerauxEcritureNam, 0) = ";
                        break;
                    case 4:
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szSql);
                        szSql += "IsNull(Pte01.pteTypeFactureBanqueEcritureNam, 0) = ";
                        break;
                    case 5:
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szSql);
                        szSql += "IsNull(Pte01.pteTypeFactureCaisseEcritureNam, 0) = ";
                        break;
                }
                // Completes the flag test from the switch: the chosen column must equal the
                // integer for true.
                szSql += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true), false);
                // Worked case: code 2 with false keeps purchase-flagged rows where
                // mpiFaitParCabinetEtablissement or mpiFaitParCabinetControle is true. A row
                // flagged for both client and firm is counted in the client total and in the firm
                // total.
                if (bPrestationFaiteParClientArg)
                {
                    szSql += " And IsNull(Mpi01.mpiFaitParClient, 0) = " + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(bPrestationFaiteParClientArg), false);
                }
                else
                {
                    // Same bracketed OR of the two firm flags as in
                    // bRechPaieFaiteParCabinetLettMissOld, so the client/firm split stays
                    // consistent between payroll and invoices.
                    szSql += " And (IsNull(Mpi01.mpiFaitParCabinetEtablissement, 0) = "
                        + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true), false)
                        + " Or IsNull(Mpi01.mpiFaitParCabinetControle, 0) = "
                        + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true), false) + ")";
                }

                ClassesDAO.LibraryBdd.OpenRecordSetADODB(pRst, szSql, strDatasDevisWordArg.strArg);
                if (pRst.RecordCount > 0)
                {
                    // The NULL produced by Sum over no rows goes through lfNullZero before it is
                    // returned.
                    fDtaReturn = ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(pRst, "NbreTotMvts001"));
                }
                else
                {
                    fDtaReturn = 0;
                }
                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(pRst);
            }
            catch (Exception ex)
            {
                // Zero on failure lets the caller keep filling the remaining totals.
                fDtaReturn = 0;
                ClassesDAO.DevisWord02.EcrireLigneInErreursDevisLMLog
                    (ex
                    , ref strDatasDevisWordArg.strArg
                    , ref strDatasDevisWordArg.strErrConvertPdf
                    , "Erreur"
                    , ClassesDAO.CopyLibraries.szFormateMessErrForAppWord(ex, "lfRechSommeMouvementFacturesLettMissOld")
                    , false);
            }
            return fDtaReturn;
        }

        /// <summary> Recherche la somme de mouvements NAMs dans MissionsActivitesPrevues pour client et cabinet </summary> 
        /// <param name="strDatasDevisWordArg">    </param> 
        private void RechSommeMouvementFacturesLettMissOld(ref BillingDAO.ConstantsTypes.StruDatasDevisWord strDatasDevisWordArg)
        {

            // Fills ten totals in strDatasForDevisPM, one client figure and one firm figure for
            // each of the five invoice types. Each pair comes from two calls of
            // lfRechSommeMouvementFacturesLettMissOld that differ only in the client flag.
            Recordset pRst = new ADODB.Recordset();
            double fDtaSommeTmp;

            try
            {
                /* 1 Vente, 2 Achat, 3 Frais Généraux, 4 Banque, 5 Caisse
                 * */
                fDtaSommeTmp = lfRechSommeMouvementFacturesLettMissOld(ref strDatasDevisWordArg, 1, true);
                // For each type the client total (true) is read before the firm total (false); the
                // field names carry the same Client/Cabinet split.
                strDatasDevisWordArg.strDatasForDevisPM.vlfNbreTotalVenteClient = fDtaSommeTmp;
                fDtaSommeTmp = lfRechSommeMouvementFacturesLettMissOld(ref strDatasDevisWordArg, 1, false);
                strDatasDevisWordArg.strDatasForDevisPM.vlfNbreTotalVenteCabinet = fDtaSommeTmp;

                fDtaSommeTmp = lfRechSommeMouvementFacturesLettMissOld(ref strDatasDevisWordArg, 2, true);
                strDatasDevisWordArg.strDatasForDevisPM.vlfNbreTotalAchatClient = fDtaSommeTmp;
                fDtaSommeTmp = lfRechSommeMouvementFacturesLettMissOld(ref strDatasDevisWordArg, 2, false);
                strDatasDevisWordArg.strDatasForDevisPM.vlfNbreTotalAchatCabinet = fDtaSommeTmp;

                fDtaSommeTmp = lfRechSommeMouvementFacturesLettMissOld(ref strDatasDevisWordArg, 3, true);
                strDatasDevisWordArg.strDatasForDevisPM.vlfNbreTotalFraisGenerauxClient = fDtaSommeTmp;
                fDtaSommeTmp = lfRechSommeMouvementFacturesLettMissOld(ref strDatasDevisWordArg, 3, false);
                strDatasDevisWordArg.strDatasForDevisPM.vlfNbreTotalFraisGenerauxCabinet = fDtaSommeTmp;

                fDtaSommeTmp = lfRechSommeMouvementFacturesLettMissOld(ref strDatasDevisWordArg, 4, true);
                strDatasDevisWordArg.strDatasForDevisPM.vlfNbreTotalBanqueClient = fDtaSommeTmp;
                fDtaSommeTmp = lfRechSommeMouvementFacturesLettMissOld(ref strDatasDevisWordArg, 4, false);
                strDatasDevisWordArg.strDatasForDevisPM.vlfNbreTotalBanqueCabinet = fDtaSommeTmp;

                fDtaSommeTmp = lfRechSommeMouvementFacturesLettMissOld(ref strDatasDevisWordArg, 5, true);
                strDatasDevisWordArg.strDatasForDevisPM.vlfNbreTotalCaisseClient = fDtaSommeTmp;
                fDtaSommeTmp = lfRechSommeMouvementFacturesLettMissOld(ref strDatasDevisWordArg, 5, false);
                strDatasDevisWordArg.strDatasForDevisPM.vlfNbreTotalCaisseCabinet = fDtaSommeTmp;
            }
            catch (Exception ex)
            {
                ClassesDAO.DevisWord02.EcrireLigneInErreursDevisLMLog
                    (ex
                    , ref strDatasDevisWordArg.strArg
                    , ref strDatasDevisWordArg.strErrConvertPdf
                    , "Erreur"
                    , ClassesDAO.CopyLibraries.szFormateMessErrForAppWord(ex, "RechSommeMouvementFacturesLettMissOld")
                    , false);
            }
        }



        /// <summary>
        /// 
        /// Méthode qui prends en paramètre l'enreg du dossier et l'enreg de la mission, puis recherche tous les enregs lis au dossier et à la mission
        /// et les renvoi dans les structures
        /// 
        /// </summary> 
        public void RechDatasEnteteDocWordDossierEntiteWithStruDatasDevisWord(ref BillingDAO.ConstantsTypes.StruDatasDevisWord strDatasDevisWordArg)
        {

            /* Lecture du dossier
             * */
            ClassesDAO.DossiersCoala01.RechEnregInTablesForEntiteWithStruTableMissions
                (
                strDatasDevisWordArg.strArg
                , ref strDatasDevisWordArg.strTablesMission
                , strDatasDevisWordArg.strTablesMission.strDosEntite.vlDosNoEnreg
                );

            // The entity dossier is read just above, and the client dossier here. Both record
            // numbers must already be in strTablesMission
            // (RechDatasEnteteForDocumentLettMissOldWord sets them), and the boolean results are
            // not checked.
            ClassesDAO.DossiersCoala01.RechEnregInTablesForDossierWithStruTableMissions
                (
                strDatasDevisWordArg.strArg
                , ref strDatasDevisWordArg.strTablesMission
                , strDatasDevisWordArg.strTablesMission.strDosDossier.vlDosNoEnreg
                );

            /* Lecture de la forme juridique dans le dossier
             * */
            strDatasDevisWordArg.strCaf.vszCafCodeCategorie = "FORME_JURIDIQUE";
            // The FORME_JURIDIQUE category is looked up once; its record number then links both
            // the dossier's and the entity's legal-form product lookups below.
            ClassesDAO.RechEnregTables.bRechEnregTableCategorieFamilleWithCode(strDatasDevisWordArg.strArg, strDatasDevisWordArg.strCaf);

            // The legal-form code stored on the dossier record is the key used to find the
            // matching product and its related rows.
            strDatasDevisWordArg.strPraFormeJuridiqueDossier.vszPraCodeFormeJuridiqueCoala = strDatasDevisWordArg.strTablesMission.strDosDossier.vszDosFormeJuridique;
            strDatasDevisWordArg.strPrdFormeJuridiqueDossier.vlPrdNoEnregCaf = strDatasDevisWordArg.strCaf.vlCafNoEnreg;

            ClassesDAO.RechEnregTables.bRechEnregTableProduitsWithPraCodeFormeJuridiqueCoala
                (
                strDatasDevisWordArg.strArg
                , strDatasDevisWordArg.strPrdFormeJuridiqueDossier
                , strDatasDevisWordArg.strPteFormeJuridiqueDossier
                , strDatasDevisWordArg.strPraFormeJuridiqueDossier
                );

            /* Lecture de la forme juridique dans l'entité
             * */
            strDatasDevisWordArg.strPraFormeJuridiqueEntite.vszPraCodeFormeJuridiqueCoala = strDatasDevisWordArg.strTablesMission.strDosEntite.vszDosFormeJuridique;
            // Reuses strCaf.vlCafNoEnreg from the single FORME_JURIDIQUE lookup above, so the
            // entity's legal form is searched in the same category as the dossier's.
            strDatasDevisWordArg.strPrdFormeJuridiqueEntite.vlPrdNoEnregCaf = strDatasDevisWordArg.strCaf.vlCafNoEnreg;

            ClassesDAO.RechEnregTables.bRechEnregTableProduitsWithPraCodeFormeJuridiqueCoala
                (
                strDatasDevisWordArg.strArg
                , strDatasDevisWordArg.strPrdFormeJuridiqueEntite
                , strDatasDevisWordArg.strPteFormeJuridiqueEntite
                , strDatasDevisWordArg.strPraFormeJuridiqueEntite
                );

            /* Lecture du type d'activité (APE) du dossier
             * */
            strDatasDevisWordArg.strLnaDossier.vszLnaCodeNAF = strDatasDevisWordArg.strTablesMission.strDosDossier.vszDosApe;
            // The dossier's APE code field is copied into the NAF lookup key, so the label comes
            // from the same NAF table for both dossier and entity.
            ClassesDAO.RechEnregTables.bRechEnregTableLibelleNAFWithCode(strDatasDevisWordArg.strArg, strDatasDevisWordArg.strLnaDossier);

            /* Lecture du type d'activité (NAF) de l'entite
             * */
            strDatasDevisWordArg.strLnaEntite.vszLnaCodeNAF = strDatasDevisWordArg.strTablesMission.strDosEntite.vszDosApe;
            ClassesDAO.RechEnregTables.bRechEnregTableLibelleNAFWithCode(strDatasDevisWordArg.strArg, strDatasDevisWordArg.strLnaEntite);

            /* Lecture du compte client
             * */
            strDatasDevisWordArg.strDcc.vlDccNoEnregDosDossier = strDatasDevisWordArg.strTablesMission.strDosDossier.vlDosNoEnreg;
            // The customer account is found from the pair (client dossier, entity dossier), so
            // both record numbers must be set before this lookup.
            strDatasDevisWordArg.strDcc.vlDccNoEnregDosEntite = strDatasDevisWordArg.strTablesMission.strDosEntite.vlDosNoEnreg;
            ClassesDAO.RechEnregTables.bRechEnregTableDossierCompteClient(strDatasDevisWordArg.strArg, strDatasDevisWordArg.strDcc);
        }

        /// <summary>
        /// 
        /// Recherche les enregistrements de la mission, du groupe et des dossiers (client et entité)
        /// nécessaires à la lettre de mission
        /// 
        /// </summary> 
        private void RechDatasEnteteForDocumentLettMissOldWord(ref BillingDAO.ConstantsTypes.StruDatasDevisWord strDatasDevisWordArg)
        {
            // Loads the header records for the letter in a strict chain. The mission comes from
            // vlMisNoEnreg, the group from the mission, the client dossier from the mission, and
            // the entity dossier from the group. It then computes the product-type flags, invoice
            // totals and payslip count, and loads the related periodicity, category and dossier
            // data. Every step needs the one before it, so each is guarded by
            // strErrConvertPdf.bOk.
            string szStrTemporary;

            try
            {
                // A missing record is reported as an error with a null exception and an explicit
                // message, instead of being thrown.
                if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                {
                    /* Recherche des tables nécessaires 
                    * */
                    strDatasDevisWordArg.strTablesMission.strMis.vlMisNoEnreg = strDatasDevisWordArg.strDatasForLettMissOld.vlMisNoEnreg;
                    if (!ClassesDAO.RechEnregTables.bRechEnregTableMissionsWithMisNoEnreg
                            (
                            strDatasDevisWordArg.strArg
                            , strDatasDevisWordArg.strTablesMission.strMis
                            , strDatasDevisWordArg.strTablesMission.strMia
                            , strDatasDevisWordArg.strTablesMission.strMic
                            , strDatasDevisWordArg.strTablesMission.strMim
                            )
                        )
                    {
                        // The record number in the message goes through lNullZero, so an unset key
                        // shows as 0 instead of breaking the concatenation.
                        szStrTemporary = "Enregistrement dans Missions introuvable " + Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(strDatasDevisWordArg.strDatasForLettMissOld.vlMisNoEnreg));
                        ClassesDAO.DevisWord02.EcrireLigneInErreursDevisLMLog
                                                (null
                                                    , ref strDatasDevisWordArg.strArg
                                                    , ref strDatasDevisWordArg.strErrConvertPdf
                                                    , "Erreur"
                                                    , szStrTemporary
                                                , false);
                    }

                }
                if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                {
                    // The group key comes from the mission just loaded; if the mission lookup
                    // failed this block is skipped.
                    strDatasDevisWordArg.strTablesMission.strGrp.vlGrpNoEnreg = strDatasDevisWordArg.strTablesMission.strMis.vlMisNoEnregGrp;
                    if (!ClassesDAO.RechEnregTables.bRechEnregTableGroupesWithNoEnreg
                            (
                            strDatasDevisWordArg.strArg
                            , strDatasDevisWordArg.strTablesMission.strGrp
                            , strDatasDevisWordArg.strTablesMission.strGra
                            )
                        )
                    {
                        szStrTemporary = "Enregistrement dans Groupes introuvable " + Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(strDatasDevisWordArg.strTablesMission.strMis.vlMisNoEnregGrp));
                        ClassesDAO.DevisWord02.EcrireLigneInErreursDevisLMLog
                                                (null
                                                    , ref strDatasDevisWordArg.strArg
                                                    , ref strDatasDevisWordArg.strErrConvertPdf
                                                    , "Erreur"
                                                    , szStrTemporary
                                                , false);
                    }

                }
                if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                {
                    // The client dossier is the one attached directly to the mission
                    // (vlMisNoEnregDos), unlike the entity dossier, which is reached through the
                    // group.
                    strDatasDevisWordArg.strTablesMission.strDosDossier.vlDosNoEnreg = strDatasDevisWordArg.strTablesMission.strMis.vlMisNoEnregDos;
                    if (!ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithNoEnreg
                            (
                            strDatasDevisWordArg.strArg
                            , strDatasDevisWordArg.strTablesMission.strDosDossier
                            )
                        )
                    {
                        szStrTemporary = "Enregistrement dans Dossiers (client) introuvable " + Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(strDatasDevisWordArg.strTablesMission.strMis.vlMisNoEnregDos));
                        ClassesDAO.DevisWord02.EcrireLigneInErreursDevisLMLog
                                                (null
                                                    , ref strDatasDevisWordArg.strArg
                                                    , ref strDatasDevisWordArg.strErrConvertPdf
                                                    , "Erreur"
                                                    , szStrTemporary
                                                , false);
                    }
                }
                if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                {
                    /* Puis on récupère le dossier de l'entité, à l'aide de l'enregistrement du groupe
                    */
                    strDatasDevisWordArg.strTablesMission.strDosEntite.vlDosNoEnreg = strDatasDevisWordArg.strTablesMission.strGrp.vlGrpNoEnregDos;
                    // Worked chain: mission → vlMisNoEnregGrp → group → vlGrpNoEnregDos → entity
                    // dossier. If the group row has no dossier number, the lookup fails and is
                    // reported with that number shown as 0.
                    if (!ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithNoEnreg
                        (
                        strDatasDevisWordArg.strArg
                        , strDatasDevisWordArg.strTablesMission.strDosEntite
                        )
                        )
                    {
                        szStrTemporary = "Enregistrement dans Dossiers (entité) introuvable " + Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(strDatasDevisWordArg.strTablesMission.strGrp.vlGrpNoEnregDos));
                        ClassesDAO.DevisWord02.EcrireLigneInErreursDevisLMLog
                                                (null
                                                    , ref strDatasDevisWordArg.strArg
                                                    , ref strDatasDevisWordArg.strErrConvertPdf
                                                    , "Erreur"
                                                    , szStrTemporary
                                                , false);
                    }
                }

                /* Méthode qui prends en paramètre l'enreg du dossier et l'enreg de la mission, puis recherche tous les enregs lis au dossier et à la mission
                 * et les renvoi dans les structures
                 * */
                if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                {
                    // These three computations read only vlMisNoEnreg and catch their own errors,
                    // so one failure does not stop the others from running.
                    RechProduitTypeProduitForLettMissOld(ref strDatasDevisWordArg);
                    RechSommeMouvementFacturesLettMissOld(ref strDatasDevisWordArg);
                    RechNbreBulletinsSalairesLettMissOld(ref strDatasDevisWordArg);

                    // The periodicity comes from the mission's activity record (strMia), which was
                    // filled by the mission lookup at the start.
                    strDatasDevisWordArg.strMbu.vlMbuNoEnreg = strDatasDevisWordArg.strTablesMission.strMia.vlMiaNoEnregMbu;
                    ClassesDAO.RechEnregTables.bRechEnregTablePeriodiciteWithNoEnreg(strDatasDevisWordArg.strArg, strDatasDevisWordArg.strMbu);

                    // This category lookup goes into strCafDdl, separate from strCaf, which
                    // RechDatasEnteteDocWordDossierEntiteWithStruDatasDevisWord later uses for
                    // FORME_JURIDIQUE.
                    strDatasDevisWordArg.strCafDdl.vlCafNoEnreg = strDatasDevisWordArg.strTablesMission.strMia.vlMiaNoEnregCaf;
                    ClassesDAO.RechEnregTables.bRechEnregTableCategorieFamilleWithNoEnreg(strDatasDevisWordArg.strArg, strDatasDevisWordArg.strCafDdl);


                    // Must run after the dossier keys were set above, because it reads both
                    // vlDosNoEnreg values without setting them.
                    RechDatasEnteteDocWordDossierEntiteWithStruDatasDevisWord(ref strDatasDevisWordArg);
                }

            }
            catch (Exception ex)
            {
                ClassesDAO.DevisWord02.EcrireLigneInErreursDevisLMLog
                        (ex
                            , ref strDatasDevisWordArg.strArg
                            , ref strDatasDevisWordArg.strErrConvertPdf
                            , "Erreur"
                            , ClassesDAO.CopyLibraries.szFormateMessErrForAppWord(ex, "RechDatasEnteteForDocumentLettMissOldWord")
                        , false);
            }
        }


        /// <summary> Méthode qui ajoute le mt des honoraires sur la lettre de mission en provenance de MissionBudgetGlobal ou MissionsActivitesPrevues </summary> 
        /// <param name="strDatasDevisWordArg">    </param> 
        private void AddDatasHonorairesLettMissOldToDocWord(ref BillingDAO.ConstantsTypes.StruDatasDevisWord strDatasDevisWordArg)
        {
            // Fills the HONORAIRES_MISSION_LM bookmark with the mission fee, formatted as
            // currency.
            string szStrTemporary;
            double fMontantHonoraires;
            Recordset pRst = new ADODB.Recordset();

            try
            {
                // Starts at zero so that the bookmark is still written, showing a zero amount,
                // when bOk is already false on entry.
                fMontantHonoraires = 0;
                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    // A fee amount entered on the mission takes priority. Only when it is zero or
                    // null is the fee summed from the budget. With PRIBEREL_GLOBAL the sum runs over
                    // MissionBudgetGlobal rows tied to the mission's planned activities; otherwise
                    // it runs over mpiPrixVenteTotal.
                    if (ClassesDAO.CopyLibrary.lfNullZero(strDatasDevisWordArg.strTablesMission.strMia.vlfMiaMontantHonorairesLettreMission) != 0)
                    {
                        fMontantHonoraires = ClassesDAO.CopyLibrary.lfNullZero(strDatasDevisWordArg.strTablesMission.strMia.vlfMiaMontantHonorairesLettreMission);
                    }
                    else
                    {
                        // The comparison is exact and case-sensitive, so any other budget type,
                        // including an empty one, goes to the MissionsActivitesPrevues sum.
                        if (strDatasDevisWordArg.strTablesMission.strMis.vszMisTypeGestionBudgetMission == "PRIBEREL_GLOBAL")
                        {
                            // Example: two MissionBudgetGlobal rows at 1200 and 800 linked to this
                            // mission's planned activities give a fee of 2000.
                            szStrTemporary = "Select " + "Sum(mbgPrixVenteTotal)" + " As MtHonoraires001 From " + "MissionBudgetGlobal ";
                            szStrTemporary = szStrTemporary + Strings.Space(1) + "Where" + Strings.Space(1);
                            szStrTemporary += "mbgNoEnregMpi In (" + "Select mpiNoEnreg From MissionsActivitesPrevues ";
                            szStrTemporary += " Where mpiNoEnregMis = ";
                            szStrTemporary += ClassesDAO.Library.szRenvNbreSQLInteger(strDatasDevisWordArg.strDatasForLettMissOld.vlMisNoEnreg, false);
                            szStrTemporary += ")";
                        }
                        else
                        {
                            szStrTemporary = "Select " + "Sum(mpiPrixVenteTotal)" + " As MtHonoraires001 From " + "MissionsActivitesPrevues ";
                            szStrTemporary = szStrTemporary + Strings.Space(1) + "Where" + Strings.Space(1);
                            szStrTemporary += "mpiNoEnregMis = ";
                            szStrTemporary += ClassesDAO.Library.szRenvNbreSQLInteger(strDatasDevisWordArg.strDatasForLettMissOld.vlMisNoEnreg, false);
                        }
                        ClassesDAO.LibraryBdd.OpenRecordSetADODB(pRst, szStrTemporary, strDatasDevisWordArg.strArg);
                        // A NULL sum (no budget rows) goes through lfNullZero and becomes 0.
                        if (pRst.RecordCount > 0)
                        {
                            fMontantHonoraires = ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(pRst, "MtHonoraires001"));
                        }
                        ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(pRst);
                    }
                }
                // Strings.Format with "Currency" uses the current culture's currency format, so
                // the symbol and separators depend on the machine running the code.
                ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "HONORAIRES_MISSION_LM", Strings.Format(fMontantHonoraires, "Currency"));
            }
            catch (Exception ex)
            {
                szStrTemporary = ClassesDAO.CopyLibraries.szFormateMessErrForAppWord(ex, "AddDatasHonorairesLettMissOldToDocWord");
                ClassesDAO.DevisWord02.EcrireLigneInErreursDevisLMLog
                        (ex
                            , ref strDatasDevisWordArg.strArg
                            , ref strDatasDevisWordArg.strErrConvertPdf
                            , "Erreur"
                            , szStrTemporary
                        , false);
            }
        }

        /// <summary>   </summary> 
        /// <param name="strDatasDevisWordArg">    </param> 
        private void AddDatasFromPrestationsLettMissOldToDocWord(ref BillingDAO.ConstantsTypes.StruDatasDevisWord strDatasDevisWordArg)
        {
            string szStrTemporary;
            string szStrCarac;

            try
            {
                // Fills the PARAGRAPHE_PAIE bookmark with a fixed sentence about payslips and
                // social declarations when the firm does payroll for the mission, and with an
                // empty string otherwise.
                if (strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                {
                    szStrCarac = "";
                    // An error inside the test also returns false, so the paragraph is left empty
                    // rather than left unfilled.
                    if (bRechPaieFaiteParCabinetLettMissOld(ref strDatasDevisWordArg) == true)
                    {
                        szStrCarac = "l’établissement des bulletins de salaires et des déclarations sociales";
                    }
                    // The bookmark is always written when bOk holds; an empty value removes the
                    // payroll sentence from the letter.
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis(ref strDatasDevisWordArg, "PARAGRAPHE_PAIE", szStrCarac);
                }
            }
            catch (Exception ex)
            {
                szStrTemporary = ClassesDAO.CopyLibraries.szFormateMessErrForAppWord(ex, "AddDatasFromPrestationsLettMissOldToDocWord");
                ClassesDAO.DevisWord02.EcrireLigneInErreursDevisLMLog
                        (ex
                            , ref strDatasDevisWordArg.strArg
                            , ref strDatasDevisWordArg.strErrConvertPdf
                            , "Erreur"
                            , szStrTemporary
                        , false);
            }
        }
        
        /// <summary>   </summary> 
        /// <param name="strDatasDevisWordArg">    </param> 
        private void AddDatasEnteteLettMissOldToDocWord(ref BillingDAO.ConstantsTypes.StruDatasDevisWord strDatasDevisWordArg)
        {
            // Writes seven header bookmarks (vintage, mission label and code, start and end dates,
            // lead name, staff name). Each write is guarded by bOk, so a failed write stops the
            // ones after it.
            string szStrTemporary;
            TableCollaborateurs clsTabCollaboRespoMission = new TableCollaborateurs();
            TableCollaborateurs clsTabCollaboCollabMission = new TableCollaborateurs();

            try
            {
                // The vintage comes from strMim and the label and code from strMic; these were
                // loaded together with the mission in RechDatasEnteteForDocumentLettMissOldWord.
                if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis
                        (ref strDatasDevisWordArg
                        , "MILLESIME_MISSION"
                        , strDatasDevisWordArg.strTablesMission.strMim.vszMimCodeMillesime
                        );
                }
                if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis
                        (ref strDatasDevisWordArg
                        , "LIBELLE_MISSION"
                        , strDatasDevisWordArg.strTablesMission.strMic.vszMicLibelleMission
                        );
                }
                if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis
                        (ref strDatasDevisWordArg
                        , "CODE_MISSION"
                        , strDatasDevisWordArg.strTablesMission.strMic.vszMicCodeMission
                        );
                }

                if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                {
                    // Dates pass through szRenvoieDatePourExportXML before insertion, so their
                    // text format comes from that helper and not from the current culture.
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis
                        (ref strDatasDevisWordArg
                        , "DATE_DEBUT_MISSION"
                        , ClassesDAO.Library.szRenvoieDatePourExportXML(strDatasDevisWordArg.strTablesMission.strMis.vMisDateDebut)
                        );
                }
                if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                {
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis
                        (ref strDatasDevisWordArg
                        , "DATE_FIN_MISSION"
                        , ClassesDAO.Library.szRenvoieDatePourExportXML(strDatasDevisWordArg.strTablesMission.strMis.vMisDateFin)
                        );
                }
                if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                {
                    // The lead is stored on the mission as a staff code; the name shown comes from
                    // a Collaborateurs lookup by that code, whose result is not checked.
                    clsTabCollaboRespoMission.vszColCodeCollabo = strDatasDevisWordArg.strTablesMission.strMis.vszMisResponsableMission;
                    ClassesDAO.RechEnregTables.bRechEnregTableCollaborateursWithCode(strDatasDevisWordArg.strArg, clsTabCollaboRespoMission);
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis
                        (ref strDatasDevisWordArg
                        , "RESPONSABLE_MISSION_NOM_COLLAB"
                        , clsTabCollaboRespoMission.vszColNomCollabo
                        );
                }
                if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                {
                    // A separate TableCollaborateurs instance is used, so the lead's data loaded
                    // above is not overwritten.
                    clsTabCollaboCollabMission.vszColCodeCollabo = strDatasDevisWordArg.strTablesMission.strMis.vszMisCollaborateurMission;
                    ClassesDAO.RechEnregTables.bRechEnregTableCollaborateursWithCode(strDatasDevisWordArg.strArg, clsTabCollaboCollabMission);
                    ClassesDAO.DevisWord02.RensOneBookMarkToDocWordPresentationDevis
                        (ref strDatasDevisWordArg
                        , "COLLABORATEUR_MISSION_NOM_COLLAB"
                        , clsTabCollaboCollabMission.vszColNomCollabo
                        );
                }
            }
            catch (Exception ex)
            {
                szStrTemporary = ClassesDAO.CopyLibraries.szFormateMessErrForAppWord(ex, "AddDatasEnteteDevisDateLMToDocWord");
                ClassesDAO.DevisWord02.EcrireLigneInErreursDevisLMLog
                        (ex
                            , ref strDatasDevisWordArg.strArg
                            , ref strDatasDevisWordArg.strErrConvertPdf
                            , "Erreur"
                            , szStrTemporary
                        , false);
            }
        }

        /// <summary>   </summary> 
        /// <param name="strDatasDevisWordArg">    </param> 
        private void RechFileOrigineDocWordLettMissOld(ref BillingDAO.ConstantsTypes.StruDatasDevisWord strDatasDevisWordArg)
        {
            // Asks DevisWord07 to place the template path in
            // szPathFileNameDocumentDotDevisPresentation, then logs an error when the file check
            // on that path returns false.
            string szStrTemporary;

            try
            {
                // The template depends on state set by the caller;
                // LancerGenererLettMissOldWithWordAndStruDatasDevisWord sets
                // lChoixModeleTraitement before each generation.
                ClassesDAO.DevisWord07.RechPathFileNameModeleDotWordLettMissOld(ref strDatasDevisWordArg);
                // The check is asked to show a dialog and write to the local error log itself; the
                // letter log entry below is added on top of that.
                if (ClassesDAO.Library.bTesteExisteFichierTailleWithFileInfo
                        (
                        strDatasDevisWordArg.szPathFileNameDocumentDotDevisPresentation
                        , CalneLia.BillingCore.Database.EnumAffDialogException.Yes
                        , CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog
                        ) == false)
                {
                    szStrTemporary = "Document 'modèle de lettre de mission' n'existe pas " + strDatasDevisWordArg.szPathFileNameDocumentDotDevisPresentation;
                    ClassesDAO.DevisWord02.EcrireLigneInErreursDevisLMLog
                        (null
                            , ref strDatasDevisWordArg.strArg
                            , ref strDatasDevisWordArg.strErrConvertPdf
                            , "Erreur"
                            , szStrTemporary
                        , false);
                }
            }
            catch (Exception ex)
            {
                szStrTemporary = ClassesDAO.CopyLibraries.szFormateMessErrForAppWord(ex, "RechFileOrigineDocWordLettMissOld");
                ClassesDAO.DevisWord02.EcrireLigneInErreursDevisLMLog
                        (ex
                            , ref strDatasDevisWordArg.strArg
                            , ref strDatasDevisWordArg.strErrConvertPdf
                            , "Erreur"
                            , szStrTemporary
                        , false);
            }
        }
        
        /// <summary>
        /// 
        /// Méthode qui renvoi la path du répertoire physique du dossier
        /// 
        /// </summary>
        /// <param name="strDatasDevisWordArg"></param>
        public void RechPathDpDocWordWithStruDatasDevisWord(ref BillingDAO.ConstantsTypes.StruDatasDevisWord strDatasDevisWordArg)
        {
            // Computes szPathRechDoss, the folder for this dossier's letters. It decodes the disk
            // settings, maps the dossier's logical folder to a physical path, checks that the path
            // exists, then appends a subfolder chosen by the document kind and creates it.
            string szPathLeftPhy;
            string szStrTempo;
            string szStrDossierLogique;
            string szStrDossierPhysique;

            try
            {
                // Both start empty, so that when the settings cannot be read the structure
                // receives an empty path.
                szPathLeftPhy = "";
                szStrDossierPhysique = "";

                /* Tranfert des datas du pseudo ini dans une structure
            */
                if ((ClassesDAO.CoalaIni02.bLoadDecryptEntryDisquesCoalaIni(strDatasDevisWordArg.strArg, ref strDatasDevisWordArg.strDatasForLettMissOld.strRcPathEnts) == true) && strDatasDevisWordArg.strDatasForLettMissOld.strRcPathEnts.lNbreDisques > 0)
                {
                    /* Description d'un dossier dans DP avec son arbo (dans repertoire local DP divers)
                    */
                    szStrDossierLogique = strDatasDevisWordArg.strTablesMission.strDosDossier.vszDosRepertoireLogiqueDossier;

                    /* Récupération du répertoire dans SGF Cabinet Experts Coala
                    */
                    szPathLeftPhy = ClassesDAO.CoalaIni02.szNomPhysiqueMultiSiteWithStruRcPathEnts(ref strDatasDevisWordArg.strArg, ref strDatasDevisWordArg.strDatasForLettMissOld.strRcPathEnts, szStrDossierLogique);
                    // An empty physical path (after szNullVide) means the logical folder could not
                    // be mapped to any configured disk.
                    if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(szPathLeftPhy)) == 0)
                    {
                        szStrTempo = "Impossible de définir le chemin physique du dossier.";
                        ClassesDAO.DevisWord02.EcrireLigneInErreursDevisLMLog
                                                (null
                                                    , ref strDatasDevisWordArg.strArg
                                                    , ref strDatasDevisWordArg.strErrConvertPdf
                                                    , "Erreur"
                                                    , szStrTempo
                                                , false);
                    }
                    else
                    {
                        /* Contrôle que le répertoire physique existe
                           */
                        if (!System.IO.Directory.Exists(szPathLeftPhy))
                        {
                            // The root must already exist; only the subfolder appended further
                            // down is created by this method.
                            szStrTempo = "Le dossier n'est pas présent comme DP dans ";
                            szStrTempo += "Sage Production Experts : répertoire inexistant. ";
                            szStrTempo += szPathLeftPhy;
                            ClassesDAO.DevisWord02.EcrireLigneInErreursDevisLMLog
                                                    (null
                                                        , ref strDatasDevisWordArg.strArg
                                                        , ref strDatasDevisWordArg.strErrConvertPdf
                                                        , "Erreur"
                                                        , szStrTempo
                                                    , false);
                        }
                    }
                }
                else
                {
                    // Reached when the settings file cannot be decoded or lists no disks
                    // (lNbreDisques is 0).
                    szStrTempo = "Il n'est pas possible d'interprêter ";
                    szStrTempo = szStrTempo + "le fichier " + ClassesDAO.CoalaIni.szPathFileNameCoalaIniCoalaClient();
                    ClassesDAO.DevisWord02.EcrireLigneInErreursDevisLMLog
                                            (null
                                                , ref strDatasDevisWordArg.strArg
                                                , ref strDatasDevisWordArg.strErrConvertPdf
                                                , "Erreur"
                                                , szStrTempo
                                            , false);
                }

                // The subfolder is added only on success; on failure szPathRechDoss below receives
                // the unchecked root or the empty string.
                if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                {
                    // If both flags are set, the letter folder wins because it is assigned last;
                    // if neither is set, the root itself is used.
                    if (strDatasDevisWordArg.bPreImprimeSepa)
                    {
                        szStrDossierPhysique = "dp\\doc\\PrlvtSepa";
                    }
                    if (strDatasDevisWordArg.bLettreMissionOld)
                    {
                        szStrDossierPhysique = "dp\\doc\\lettmiss";
                    }
                    // szRajouteAntiBarre is applied to the root before the relative subfolder is
                    // appended, giving root + "dp\doc\lettmiss" for a letter.
                    szPathLeftPhy = ClassesDAO.CopyLibrary.szRajouteAntiBarre(szPathLeftPhy) + szStrDossierPhysique;
                    ClassesDAO.CopyLibraries.CreerRepertoire(szPathLeftPhy);
                }
                // Written even after an error, so callers must test bOk before they trust this
                // path.
                strDatasDevisWordArg.szPathRechDoss = szPathLeftPhy;
            }
            catch (Exception ex)
            {
                szStrTempo = ClassesDAO.CopyLibraries.szFormateMessErrForAppWord(ex, "RechPathDpDocWordWithStruDatasDevisWord");
                ClassesDAO.DevisWord02.EcrireLigneInErreursDevisLMLog
                        (ex
                            , ref strDatasDevisWordArg.strArg
                            , ref strDatasDevisWordArg.strErrConvertPdf
                            , "Erreur"
                            , szStrTempo
                        , false);
            }
        }

        /// <summary>   </summary> 
        /// <param name="strDatasDevisWordArg">    </param> 
        private void RechFileDestinationDocWordLettMissOld(ref BillingDAO.ConstantsTypes.StruDatasDevisWord strDatasDevisWordArg)
        {
            // Resolves the dossier folder, then builds the output docx path from the template
            // name, mission label, vintage and today's date, and deletes any file already at that
            // path.
            string szStrTemporary;

            try
            {
                // Calls the public folder resolver, which fills szPathRechDoss used below.
                if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                {
                    RechPathDpDocWordWithStruDatasDevisWord(ref strDatasDevisWordArg);
                }
                /* on récupère le fichier dans lequel on va enregistrer le document créé
                * */
                if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                {
                    // Only the template's base name is kept, without folder or extension.
                    string szFileNameFromPathFileNameDotDevisTmp = ClassesDAO.CopyLibrary.szExtraitFileNameFromPathFileName
                                                                    (strDatasDevisWordArg.szPathFileNameDocumentDotDevisPresentation);
                    string szFileNameLeftDotDevisTmp = ClassesDAO.CopyLibrary.szExtraitFileNameWithoutExtensionWithFileName
                                                                    (szFileNameFromPathFileNameDotDevisTmp);

                    // Example: template "Model.dotx", label L, vintage V and today's date as
                    // AAAAMMJJ give "Model_L_V_AAAAMMJJ.docx". Annexes built from other templates
                    // therefore get different names.
                    strDatasDevisWordArg.szFileNameDestinationDoc = szFileNameLeftDotDevisTmp + "_" + strDatasDevisWordArg.strTablesMission.strMic.vszMicLibelleMission + "_" + strDatasDevisWordArg.strTablesMission.strMim.vszMimCodeMillesime + "_" + ClassesDAO.CopyLibrary.szRenvoieDateAAAAMMJJ(ClassesDAO.CopyLibrary.vDateJour()) + ".docx";
                    strDatasDevisWordArg.szPathFileNameDocumentDocDevisPresentation = ClassesDAO.CopyLibrary.szRajouteAntiBarre(strDatasDevisWordArg.szPathRechDoss) + strDatasDevisWordArg.szFileNameDestinationDoc;
                    // Removing the old file makes a second run on the same day replace the earlier
                    // document instead of failing on it.
                    ClassesDAO.CopyLibraries.DetruireFichierWithTest(strDatasDevisWordArg.szPathFileNameDocumentDocDevisPresentation);
                }
            }
            catch (Exception ex)
            {
                szStrTemporary = ClassesDAO.CopyLibraries.szFormateMessErrForAppWord(ex, "RechFileDestinationDocWordLettMissOld");
                ClassesDAO.DevisWord02.EcrireLigneInErreursDevisLMLog
                        (ex
                            , ref strDatasDevisWordArg.strArg
                            , ref strDatasDevisWordArg.strErrConvertPdf
                            , "Erreur"
                            , szStrTemporary
                        , false);
            }
        }




        /// <summary>   </summary> 
        /// <param name="strDatasDevisWordArg">    </param> 
        public void TraiterErreurFinTraitementDocWordWithStruDatasDevisWord(ref BillingDAO.ConstantsTypes.StruDatasDevisWord strDatasDevisWordArg)
        {
            // Builds a multi-line message from the conversion error text and the failing function
            // recorded in strErrConvertPdf, then shows it in a dialog. It does not log or change
            // bOk.
            string szStrErrorText;

            szStrErrorText = "Le fichier Docx n'a pu être généré.\r\n";
            szStrErrorText += "Description de l'erreur :\r\n";
            szStrErrorText = szStrErrorText + strDatasDevisWordArg.strErrConvertPdf.szErreurInConversionPdf + "\r\n";
            szStrErrorText = szStrErrorText + strDatasDevisWordArg.strErrConvertPdf.szErrorInFunction + "\r\n";

            // The first argument is passed as true; the title is a fixed string.
            ClassesDAO.CopyLibrary.DialogMess(true, szStrErrorText, "Sage Gestion Cabinet Experts");
        }

        /// <summary>   </summary> 
        /// <param name="strDatasDevisWordArg">    </param> 
        public void TestAndOpenFileDocxWithStruDatasDevisWord(ref BillingDAO.ConstantsTypes.StruDatasDevisWord strDatasDevisWordArg, string szPathFileNameDocxArg)
        {
            // The last step of a generation: it shows the error dialog when bOk is false, and
            // otherwise launches the docx through the shell so that its associated application
            // opens it.
            string szStrTempo;

            try
            {
                // Because this branch runs on failure, every generation ends with either a dialog
                // or an opened file.
                if (!strDatasDevisWordArg.strErrConvertPdf.bOk)
                {
                    TraiterErreurFinTraitementDocWordWithStruDatasDevisWord(ref strDatasDevisWordArg);
                }
                else
                {
                    // The path is passed through szRenvCommandeBatExeWithGuillemets before it goes
                    // to ShellProcessusExecute.
                    ClassesDAO.CopyLibraries.ShellProcessusExecute(ClassesDAO.CopyLibrary.szRenvCommandeBatExeWithGuillemets(szPathFileNameDocxArg));
                }
            }
            catch (Exception ex)
            {
                szStrTempo = ClassesDAO.CopyLibraries.szFormateMessErrForAppWord(ex, "TestAndOpenFileDocxWithStruDatasDevisWord");
                ClassesDAO.DevisWord02.EcrireLigneInErreursDevisLMLog
                        (ex
                            , ref strDatasDevisWordArg.strArg
                            , ref strDatasDevisWordArg.strErrConvertPdf
                            , "Erreur"
                            , szStrTempo
                        , false);
            }
        }

        /// <summary>   </summary> 
        /// <param name="strDatasDevisWordArg">    </param> 
        private void AddDatasActTravMissToDocXmlWordLettMissOldBoucle(ref BillingDAO.ConstantsTypes.StruDatasDevisWord strDatasDevisWordArg)
        {
            // Appends one table row per planned activity with a detailed budget. Each row shows
            // the product label, the periodicity, a firm checkbox and a client checkbox, and rows
            // are added after the template row found at the DEBUT_TABLEAU_ACTTRAVMISS bookmark.
            string szStrTempo;
            Recordset pRst = new ADODB.Recordset();

            try
            {
                string szStrBookmarkName;
                string szStrLibellePrestation;
                string szStrLibellePeriodicite;
                bool bCochePestationClient;
                bool bCochePestationCabinet;
                bool bOk;

				/* Cellule pour rechercher une ligne dans la table
				* */
				szStrBookmarkName = "DEBUT_TABLEAU_ACTTRAVMISS";
				// This sets bNewRowExists; when the template has no such bookmark or row, the
				// query is skipped and nothing is added.
				ClassesDAO.DevisWord02.RechTableRowOneLinePrestationToDocWordPresentationDevis(ref strDatasDevisWordArg, szStrBookmarkName);
				// The recordset is opened and closed only inside this block.
				if (strDatasDevisWordArg.bNewRowExists)
				{
					/* Cellule pour rechercher les datas et renseigner la table
					* */
					szStrTempo = "Select Mpi01.mpiNoEnreg, ";
					// Left joins keep an activity even when its product or periodicity row is
					// missing; the label then reads as NULL and goes through vszNullValueDbADODB.
					szStrTempo += "Mpi01.mpiFaitParCabinetEtablissement, Mpi01.mpiFaitParCabinetControle, Mpi01.mpiFaitParClient, ";
					szStrTempo += "Prd01.prdLibelleProduit, Mbu01.mbuLibellePeriodicite ";
					szStrTempo += "From MissionsActivitesPrevues As Mpi01 ";
					szStrTempo += "Left Join Produits As Prd01 On (Mpi01.mpiNoEnregPrd = Prd01.prdNoEnreg) ";
					szStrTempo += "Left Join Periodicite As Mbu01 On (Mbu01.mbuNoEnreg = Mpi01.mpiNoEnregMbu) ";
					szStrTempo += " Where Mpi01.mpiNoEnregMis = ";
					szStrTempo += ClassesDAO.Library.szRenvNbreSQLInteger(strDatasDevisWordArg.strDatasForLettMissOld.vlMisNoEnreg, false);
					// Only planned activities whose budget is managed in detail (PRIBEREL_DETAILLE) are
					// listed. A null budget type is turned into an empty string, so those rows are
					// excluded. Rows are sorted by product code, then by record number, so the
					// order is stable.
					szStrTempo += " And IsNull(Mpi01.mpiTypeGestionBudgetMission, '') = ";
					szStrTempo += ClassesDAO.Library.szRenvChaineSQL("PRIBEREL_DETAILLE", false);
					szStrTempo += " Order By Prd01.prdCodeProduit, Mpi01.mpiNoEnreg";
					// Each returned row becomes exactly one table row, so the table length equals
					// the row count.
					ClassesDAO.LibraryBdd.OpenRecordSetADODB(pRst, szStrTempo, strDatasDevisWordArg.strArg);
					if (pRst.RecordCount > 0)
					{
						pRst.MoveFirst();
						bOk = false;
						// lCpteurLineInTableCell counts the rows added by this loop; it is reset
						// here because the obligations table later reuses the same counter.
						strDatasDevisWordArg.lCpteurLineInTableCell = 0;
						ClassesDAO.DevisWord02.RechSetFontSizeOfCellCheckBoxPresentationDevis(ref strDatasDevisWordArg, 2);
						ClassesDAO.DevisWord02.RechSetFontSizeOfCellLibellePrestationPresentationDevis(ref strDatasDevisWordArg);
						ClassesDAO.DevisWord02.RechSetFontSizeOfCellLibellePeriodicitePresentationDevis(ref strDatasDevisWordArg);
						// The loop also stops as soon as a row operation records an error, leaving
						// a partly filled table.
						while (bOk == false && strDatasDevisWordArg.strErrConvertPdf.bOk == true)
						{
							if (!pRst.EOF)
							{
								// The cell reference is cleared before each row, so the next
								// AddNewRowAndRechCell call starts with no cell carried over from
								// the previous row.
								strDatasDevisWordArg.cell = null;
								szStrLibellePrestation = ClassesDAO.LibraryBdd.vszNullValueDbADODB(pRst, "prdLibelleProduit");
								szStrLibellePeriodicite = ClassesDAO.LibraryBdd.vszNullValueDbADODB(pRst, "mbuLibellePeriodicite");
								// The client box follows mpiFaitParClient alone, while the firm
								// box below is an OR of the two firm flags. An activity can
								// therefore have both boxes ticked, or neither.
								bCochePestationClient = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(pRst, "mpiFaitParClient"));
								// Example: établissement 0 and contrôle 1 tick the firm box.
								if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(pRst, "mpiFaitParCabinetEtablissement"))
									|| ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(pRst, "mpiFaitParCabinetControle")))
								{
									bCochePestationCabinet = true;
								}
								else
								{
									bCochePestationCabinet = false;
								}
								// Columns are filled by index: 0 the product label, 1 the
								// periodicity, 2 the firm box, 3 the client box. This order must
								// match the template table.
								ClassesDAO.DevisWord02.AddNewRowAndRechCellOneLinePrestationDevis(ref strDatasDevisWordArg);
								ClassesDAO.DevisWord02.AddTableCellTextOneLinePrestationDevis(ref strDatasDevisWordArg, 0, szStrLibellePrestation);
								ClassesDAO.DevisWord02.AddTableCellTextOneLinePrestationDevis(ref strDatasDevisWordArg, 1, szStrLibellePeriodicite);
								ClassesDAO.DevisWord02.AddCheckBoxTrueFalseOneLinePrestationDevis(ref strDatasDevisWordArg, 2, bCochePestationCabinet);
								ClassesDAO.DevisWord02.AddCheckBoxTrueFalseOneLinePrestationDevis(ref strDatasDevisWordArg, 3, bCochePestationClient);
								// The counter and MoveNext come last, so a row is counted only
								// after all four cells are written.
								strDatasDevisWordArg.lCpteurLineInTableCell = strDatasDevisWordArg.lCpteurLineInTableCell + 1;
								pRst.MoveNext();
							}
							else
							{
								bOk = true;
							}
						}
					}
                    // Closed here and not in a finally block, so an exception in the loop goes to
                    // the catch with the recordset still open.
                    pRst.Close();
                }
                return;
            }
            catch (Exception ex)
            {
                szStrTempo = ClassesDAO.CopyLibraries.szFormateMessErrForAppWord(ex, "AddDatasActTravMissToDocXmlWordLettMissOldBoucle");
                ClassesDAO.DevisWord02.EcrireLigneInErreursDevisLMLog
                        (ex
                            , ref strDatasDevisWordArg.strArg
                            , ref strDatasDevisWordArg.strErrConvertPdf
                            , "Erreur"
                            , szStrTempo
                        , false);
            }
        }


        /// <summary>   </summary> 
        /// <param name="strDatasDevisWordArg">    </param> 
        private void AddDatasObligLegalesMissToDocXmlWordLettMissOldBoucle(ref BillingDAO.ConstantsTypes.StruDatasDevisWord strDatasDevisWordArg)
        {
            // Fills the legal-obligations annex table after the DEBUT_TABLEAU_OBLIGATIONMISS
            // bookmark. The rows are obligations not yet done for the dossier, due within the
            // mission dates, and belonging to categories switched on for the mission.
            string szStrTempo;
            Recordset pRst = new ADODB.Recordset();

            try
            {
                string szStrBookmarkName;
                string szStrLibellePrestation;
                string szStrLibellePeriodicite;
                bool bCochePestationClient;
                bool bCochePestationCabinet;
                bool bOk;

                szStrBookmarkName = "DEBUT_TABLEAU_OBLIGATIONMISS";
                ClassesDAO.DevisWord02.RechTableRowOneLinePrestationToDocWordPresentationDevis(ref strDatasDevisWordArg, szStrBookmarkName);
                // Both mission dates are required because they bound the due-date filter; when
                // either is null the table is left as in the template.
                if (strDatasDevisWordArg.bNewRowExists && !ClassesDAO.CopyLibrary.bTesteIsNull(strDatasDevisWordArg.strTablesMission.strMis.vMisDateDebut)
                    && !ClassesDAO.CopyLibrary.bTesteIsNull(strDatasDevisWordArg.strTablesMission.strMis.vMisDateFin))
                {
                    // The dossier's obligations are refreshed for the start year before the query
                    // reads them.
                    ClassesDAO.ObligationsLegales.RechMajObligationsLegalesForOneDossier(ref strDatasDevisWordArg.strArg
                                                                        , strDatasDevisWordArg.strTablesMission.strDosDossier.vszDosCodeDossier
                                                                        , ClassesDAO.CopyLibrary.lAnneeDate(strDatasDevisWordArg.strTablesMission.strMis.vMisDateDebut));

                    // Example: a mission running from one year into the next refreshes both years;
                    // within a single year the call above is enough.
                    if (ClassesDAO.CopyLibrary.lAnneeDate(strDatasDevisWordArg.strTablesMission.strMis.vMisDateDebut)
                        != ClassesDAO.CopyLibrary.lAnneeDate(strDatasDevisWordArg.strTablesMission.strMis.vMisDateFin))
                    {
                        ClassesDAO.ObligationsLegales.RechMajObligationsLegalesForOneDossier(ref strDatasDevisWordArg.strArg
                                                                    , strDatasDevisWordArg.strTablesMission.strDosDossier.vszDosCodeDossier
                                                                    , ClassesDAO.CopyLibrary.lAnneeDate(strDatasDevisWordArg.strTablesMission.strMis.vMisDateFin));

                    }

                    // Several obligation rows can exist for the same legal obligation, so they are
                    // grouped, and Max combines their flags and periodicity into one table row.
                    szStrTempo = "SELECT obcLibelle, IsNull(olgLibelleSimplifie, '') As olgLibelleSimplifie, olgLibelle4000, ";
                    szStrTempo += "olrNoEnregDos, olgNoEnreg, ";
                    /* Quand c'est oui (TRUE), est inverse lors de l'affichage la case à cocher
                    */
                    szStrTempo += "Max(IsNull(olrObligationTenueParClient, 0)) As maxObligationTenueParClient, ";
                    szStrTempo += "Max(IsNull(olrObligationTenueNonApplicable, 0)) As maxObligationTenueNonApplicable, ";
                    szStrTempo += "Max(IsNull(clpPeriodiciteDate, 0)) As maxPeriodiciteDate ";
                    szStrTempo += "From viewObligationLegale01 ";
                    // olrObligationRealisee NULL or 0 keeps only pending obligations; both date
                    // bounds are inclusive.
                    szStrTempo += "Where IsNull(olrObligationRealisee, 0) = 0 And olrCodeDossier = ";
                    szStrTempo += ClassesDAO.Library.szRenvChaineSQL(strDatasDevisWordArg.strTablesMission.strDosDossier.vszDosCodeDossier, false);
                    szStrTempo += " And olrDatePrevue >= ";
                    szStrTempo += ClassesDAO.Library.szRenvDateSQLSqlSrvr(strDatasDevisWordArg.strTablesMission.strMis.vMisDateDebut, false);
                    szStrTempo += " And olrDatePrevue <= ";
                    szStrTempo += ClassesDAO.Library.szRenvDateSQLSqlSrvr(strDatasDevisWordArg.strTablesMission.strMis.vMisDateFin, false);
                    // The subquery limits obligations to categories linked to this mission through
                    // MissionCategOblig and switched on, where mcoCategorieActivee is 1.
                    szStrTempo += " And olgNoEnreg In ( ";
                    szStrTempo += " Select olgNoEnreg From ObligationLegale Inner Join MissionCategOblig ";
                    szStrTempo += " On mcoNoEnregObc = olgNoEnregObc Where mcoNoEnregMis = ";
                    szStrTempo += ClassesDAO.Library.szRenvNbreSQLInteger(strDatasDevisWordArg.strDatasForLettMissOld.vlMisNoEnreg, false);
                    szStrTempo += " And IsNull(mcoCategorieActivee, 0) = 1)";
                    // The Group By columns match the non-aggregated columns of the Select, so each
                    // group is one obligation for one dossier.
                    szStrTempo += " Group By obcLibelle, olgLibelleSimplifie, olgLibelle4000, ";
                    szStrTempo += "olrNoEnregDos, olgNoEnreg";
                    ClassesDAO.LibraryBdd.OpenRecordSetADODB(pRst, szStrTempo, strDatasDevisWordArg.strArg);
                    if (pRst.RecordCount > 0)
                    {
                        pRst.MoveFirst();
                        bOk = false;
                        strDatasDevisWordArg.lCpteurLineInTableCell = 0;
                        ClassesDAO.DevisWord02.RechSetFontSizeOfCellCheckBoxPresentationDevis(ref strDatasDevisWordArg, 2);
                        ClassesDAO.DevisWord02.RechSetFontSizeOfCellLibellePrestationPresentationDevis(ref strDatasDevisWordArg);
                        ClassesDAO.DevisWord02.RechSetFontSizeOfCellLibellePeriodicitePresentationDevis(ref strDatasDevisWordArg);
                        while (bOk == false && strDatasDevisWordArg.strErrConvertPdf.bOk == true)
                        {
                            if (!pRst.EOF)
                            {
                                strDatasDevisWordArg.cell = null;
                                // The simplified label comes first; when it is empty, the long
                                // label is used.
                                szStrLibellePrestation = ClassesDAO.LibraryBdd.vszNullValueDbADODB(pRst, "olgLibelleSimplifie");
                                if (ClassesDAO.CopyLibrary.szNullVide(szStrLibellePrestation) == "")
                                {
                                    szStrLibellePrestation = ClassesDAO.LibraryBdd.vszNullValueDbADODB(pRst, "olgLibelle4000");
                                }
                                // The periodicity text comes from
                                // szRenvPeriodiciteObligationLegales, applied to the grouped
                                // maximum periodicity value.
                                szStrLibellePeriodicite = ClassesDAO.ObligationsLegales.szRenvPeriodiciteObligationLegales(ClassesDAO.LibraryBdd.vlNullValueDbADODB(pRst, "maxPeriodiciteDate"));
                                // "Not applicable" overrides everything, and both boxes stay
                                // unticked.
                                if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(pRst, "maxObligationTenueNonApplicable")))
                                {
                                    bCochePestationClient = false;
                                    bCochePestationCabinet = false;
                                }
                                else
                                {
                                    // Otherwise exactly one box is ticked. For example, a maximum
                                    // "held by client" of 0 ticks the firm box and leaves the
                                    // client box empty.
                                    bCochePestationClient = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(pRst, "maxObligationTenueParClient"));
                                    bCochePestationCabinet = !bCochePestationClient;
                                }
                                ClassesDAO.DevisWord02.AddNewRowAndRechCellOneLinePrestationDevis(ref strDatasDevisWordArg);
                                ClassesDAO.DevisWord02.AddTableCellTextOneLinePrestationDevis(ref strDatasDevisWordArg, 0, szStrLibellePrestation);
                                ClassesDAO.DevisWord02.AddTableCellTextOneLinePrestationDevis(ref strDatasDevisWordArg, 1, szStrLibellePeriodicite);
                                ClassesDAO.DevisWord02.AddCheckBoxTrueFalseOneLinePrestationDevis(ref strDatasDevisWordArg, 2, bCochePestationCabinet);
                                ClassesDAO.DevisWord02.AddCheckBoxTrueFalseOneLinePrestationDevis(ref strDatasDevisWordArg, 3, bCochePestationClient);
                                strDatasDevisWordArg.lCpteurLineInTableCell = strDatasDevisWordArg.lCpteurLineInTableCell + 1;
                                pRst.MoveNext();
                            }
                            else
                            {
                                bOk = true;
                            }
                        }
                    }
                    // As in the activities table, this Close is skipped when an exception jumps to
                    // the catch.
                    pRst.Close();
                }
                return;
            }
            catch (Exception ex)
            {
                szStrTempo = ClassesDAO.CopyLibraries.szFormateMessErrForAppWord(ex, "AddDatasObligLegalesMissToDocXmlWordLettMissOldBoucle");
                ClassesDAO.DevisWord02.EcrireLigneInErreursDevisLMLog
                        (ex
                            , ref strDatasDevisWordArg.strArg
                            , ref strDatasDevisWordArg.strErrConvertPdf
                            , "Erreur"
                            , szStrTempo
                        , false);
            }
        }


        /// <summary>   </summary> 
        /// <param name="strDatasDevisWordArg">    </param> 
        private void AddDatasToDocWordXmlLettMissOld(ref BillingDAO.ConstantsTypes.StruDatasDevisWord strDatasDevisWordArg)
        {
            // Generates one document for the current lChoixModeleTraitement. It resolves the
            // template and output paths, opens the document, fills the firm, client, fee, header
            // and table bookmarks, and closes it. It then always calls
            // TestAndOpenFileDocxWithStruDatasDevisWord, which opens the file or shows the error.
            string szStrTempo;

            try
            {
                /* Recherche des cheminements Word
                 * */
                if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                {
                    // The output name is built from the template name, so the template must be
                    // resolved first.
                    RechFileOrigineDocWordLettMissOld(ref strDatasDevisWordArg);
                }
                if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                {
                    // This also deletes any earlier output at the target path, before the document
                    // is opened.
                    RechFileDestinationDocWordLettMissOld(ref strDatasDevisWordArg);
                }

                if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                {
                    // Every bookmark call below writes into the document opened here, so it must
                    // stay open until the close call.
                    ClassesDAO.DevisWord01.OpenDocumentXmlOnStruDatasDevisWord(ref strDatasDevisWordArg, true);
                }

                if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                {
                    // Firm data comes first, then client data, then the date; none of these calls
                    // checks bOk itself before the next one runs.
                    ClassesDAO.DevisWord01.AddDatasBanqueCabinetToDocWordPresentationDevis(ref strDatasDevisWordArg);
                    ClassesDAO.DevisWord01.AddDatasNomAdresseTelCabinetToDocWordPresentationDevis(ref strDatasDevisWordArg);
                    ClassesDAO.DevisWord01.AddDatasZonesLibresCabinetToDocWordPresentationDevis(ref strDatasDevisWordArg);

                    ClassesDAO.DevisWord01.AddDatasBanqueClientToDocWordPresentationDevis(ref strDatasDevisWordArg);
                    ClassesDAO.DevisWord01.AddDatasNomAdresseTelClientToDocWordPresentationDevis(ref strDatasDevisWordArg);
                    ClassesDAO.DevisWord01.AddDatasOthersForClientToDocWordPresentationDevis(ref strDatasDevisWordArg);
                    ClassesDAO.DevisWord01.AddDatasZonesLibresClientToDocWordPresentationDevis(ref strDatasDevisWordArg);

                    ClassesDAO.DevisWord01.AddDatasDateDuJourToDocWordPresentationDevis(ref strDatasDevisWordArg);

                    // Each of the two calls is made once with true and once with false, with no
                    // other difference.
                    ClassesDAO.DevisWord01.AddDatasClientsPrincipauxToDocWordPresentationDevis(ref strDatasDevisWordArg, true);
                    ClassesDAO.DevisWord01.AddDatasClientsPrincipauxToDocWordPresentationDevis(ref strDatasDevisWordArg, false);

                    ClassesDAO.DevisWord01.AddDatasAssociesToDocWordPresentationDevis(ref strDatasDevisWordArg, true);
                    ClassesDAO.DevisWord01.AddDatasAssociesToDocWordPresentationDevis(ref strDatasDevisWordArg, false);

                    // The letter-specific fills come after the shared DevisWord01 fills; each
                    // checks bOk itself.
                    AddDatasHonorairesLettMissOldToDocWord(ref strDatasDevisWordArg);
                    AddDatasFromPrestationsLettMissOldToDocWord(ref strDatasDevisWordArg);

                    AddDatasEnteteLettMissOldToDocWord(ref strDatasDevisWordArg);
                    AddDatasActTravMissToDocXmlWordLettMissOldBoucle(ref strDatasDevisWordArg);
                    AddDatasObligLegalesMissToDocXmlWordLettMissOldBoucle(ref strDatasDevisWordArg);
                }
                if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                {
                    // The close is skipped after an error, and the following open-or-report step
                    // then shows the error dialog.
                    ClassesDAO.DevisWord01.CloseDocWordXmlPresentationDevisOneElement(ref strDatasDevisWordArg);
                }

                /* Test si le fichier docx existe, et on l'ouvre avec Word
                 * */
                TestAndOpenFileDocxWithStruDatasDevisWord(ref strDatasDevisWordArg, strDatasDevisWordArg.szPathFileNameDocumentDocDevisPresentation);
            }
            catch (Exception ex)
            {
                szStrTempo = ClassesDAO.CopyLibraries.szFormateMessErrForAppWord(ex, "AddDatasToDocWordXmlLettMissOld");
                ClassesDAO.DevisWord02.EcrireLigneInErreursDevisLMLog
                        (ex
                            , ref strDatasDevisWordArg.strArg
                            , ref strDatasDevisWordArg.strErrConvertPdf
                            , "Erreur"
                            , szStrTempo
                        , false);
            }
        }

        /// <summary>
        /// 
        /// Méthode pour ouvrir une lettre de mission générée autre part et imprimée sur du papier à entête et signée
        /// 
        /// </summary>
        /// <param name="strDatasDevisWordArg"></param>
        private void OuvrirImprLettreMissionImprimeeLettMissOld(ref BillingDAO.ConstantsTypes.StruDatasDevisWord strDatasDevisWordArg)
        {
            // Used for model choice 9. It resolves the dossier folder, then lets the user pick a
            // document already there (doc, docx or rtf) and opens it, instead of generating
            // anything.
            string szStrTempo;
            string szStrPath;

            try
            {
                if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                {
                    // The folder found here is the starting point of the file dialog below.
                    RechPathDpDocWordWithStruDatasDevisWord(ref strDatasDevisWordArg);
                }
                // Folder errors are shown to the user at once, because nothing after this step
                // would report them.
                if (!strDatasDevisWordArg.strErrConvertPdf.bOk)
                {
                    TraiterErreurFinTraitementDocWordWithStruDatasDevisWord(ref strDatasDevisWordArg);
                }
                else
                {
                    /*
                     Possibilité d'ouvrir une fenêtre vide, se déplacer sur le disque dans
                     * le répertoire dans lequel on veut travailler et validé par OK.
                     * */
                    szStrTempo = "";
                    // The chosen path replaces szPathFileNameDocumentDocDevisPresentation, the
                    // same field the generation path uses for its output.
                    strDatasDevisWordArg.szPathFileNameDocumentDocDevisPresentation = ClassesDAO.Library.szGetCSharpOpenFilename("Lettre de mission imprimée", strDatasDevisWordArg.szPathRechDoss, szStrTempo, "Microsoft Word", "doc|docx|rtf", false);
                    // An empty result, as when the dialog is cancelled, opens nothing and records
                    // no error.
                    if (ClassesDAO.CopyLibrary.szNullVide(strDatasDevisWordArg.szPathFileNameDocumentDocDevisPresentation) != "")
                    {
                        ClassesDAO.CopyLibraries.ShellProcessusExecute(ClassesDAO.CopyLibrary.szRenvCommandeBatExeWithGuillemets(strDatasDevisWordArg.szPathFileNameDocumentDocDevisPresentation));
                    }
                }
            }
            catch (Exception ex)
            {
                szStrPath = ClassesDAO.CopyLibraries.szFormateMessErrForAppWord(ex, "OuvrirImprLettreMissionImprimeeLettMissOld");
                ClassesDAO.DevisWord02.EcrireLigneInErreursDevisLMLog
                        (ex
                            , ref strDatasDevisWordArg.strArg
                            , ref strDatasDevisWordArg.strErrConvertPdf
                            , "Erreur"
                            , szStrPath
                        , false);
            }
        }


        /// <summary>   </summary> 
        /// <param name="strDatasDevisWordArg">    </param> 
        public void LancerGenererLettMissOldWithWordAndStruDatasDevisWord(ref BillingDAO.ConstantsTypes.StruDatasDevisWord strDatasDevisWordArg
            , bool bOpenDataBaseArg, bool bCloseDataBaseArg)
        {
            // Main entry for producing the letter. With bOpenDataBaseArg or bCloseDataBaseArg the
            // method opens or closes the connection itself, so a caller that already holds it open
            // can pass false. It resets the error state, loads the header data, then either opens
            // a printed letter (choice 9) or generates the main letter and any requested annexes.
            string szStrTempo;

            try
            {
                // The base is opened before anything else, because all later lookups go through
                // it.
                if (bOpenDataBaseArg)
                {
                    ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strDatasDevisWordArg.strArg, 3, BillingDAO.ConstantsTypes.EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No);
                }
                /* Récupération du répertoire de base temporaire : pour créer le fichier des erreurs en particulier
                    */
                strDatasDevisWordArg.strErrConvertPdf.szPathForErreursLog = ClassesDAO.CoalaIni.szPathLocalBasesTemporaryFiles();

                /*  Pour éditer les civilités au début du dossier client
                    */
                strDatasDevisWordArg.strCiviliteDossier.bDossierCivilitePersPhysAvantNomComplet = ClassesDAO.ParametreGI03.bRechBooleanParameterWithJalterio(BillingDAO.ConstantsTypes.Enums.EnumJalterioCodeParametre.DossierCivilitePersPhysAvantNomComplet, BillingDAO.ConstantsTypes.EnumCloseDatabase.Yes);
                // bOk is reset only after the log folder and the civilité parameter are set; it is
                // the one flag that all later steps test.
                strDatasDevisWordArg.strErrConvertPdf.bOk = true;

                /* Initialise les disques nécessaires pour intégrer dans la clé de répartition
                    * */
                RechDatasEnteteForDocumentLettMissOldWord(ref strDatasDevisWordArg);
                // If the header records cannot be loaded, neither the printed letter nor any
                // generated document is attempted.
                if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                {
                    /* Si c'est une lettre de mission imprimée, on ouvre dans le répertoire des documents word
                    * */
                    if (strDatasDevisWordArg.strDatasForLettMissOld.lChoixModeleFrm == 9)
                    {
                        OuvrirImprLettreMissionImprimeeLettMissOld(ref strDatasDevisWordArg);
                    }
                    else
                    {
                        if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                        {
                            // The form's model choice is copied into lChoixModeleTraitement, which
                            // selects the template for this first document.
                            strDatasDevisWordArg.strDatasForLettMissOld.lChoixModeleTraitement = strDatasDevisWordArg.strDatasForLettMissOld.lChoixModeleFrm;
                            AddDatasToDocWordXmlLettMissOld(ref strDatasDevisWordArg);
                        }

                        // Annexes reuse the same structure with the traitement code switched to 7
                        // (activities) and 8 (obligations). Each one is generated, and opened,
                        // only if the documents before it succeeded.
                        if (strDatasDevisWordArg.strErrConvertPdf.bOk && strDatasDevisWordArg.strDatasForLettMissOld.bAnnexeActiviteTravauxMiss)
                        {
                            strDatasDevisWordArg.strDatasForLettMissOld.lChoixModeleTraitement = 7;
                            AddDatasToDocWordXmlLettMissOld(ref strDatasDevisWordArg);
                        }

                        if (strDatasDevisWordArg.strErrConvertPdf.bOk && strDatasDevisWordArg.strDatasForLettMissOld.bAnnexeObligationsLegales)
                        {
                            strDatasDevisWordArg.strDatasForLettMissOld.lChoixModeleTraitement = 8;
                            AddDatasToDocWordXmlLettMissOld(ref strDatasDevisWordArg);
                        }
                    }
                }
                // The close sits inside the try, so it runs only when no exception escaped the
                // steps above.
                if (bCloseDataBaseArg)
                {
                    ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strDatasDevisWordArg.strArg.strTbaSql);
                }
            }
            catch (Exception ex)
            {
                szStrTempo = ClassesDAO.CopyLibraries.szFormateMessErrForAppWord(ex, "LancerGenererLettMissOldWithWordAndStruDatasDevisWord");
                ClassesDAO.DevisWord02.EcrireLigneInErreursDevisLMLog
                        (ex
                            , ref strDatasDevisWordArg.strArg
                            , ref strDatasDevisWordArg.strErrConvertPdf
                            , "Erreur"
                            , szStrTempo
                        , false);
            }
        }


        /// <summary>
        /// 
        ///     Initialise les disques nécessaires pour intégrer dans la clé de répartition
        ///     Place le répertoire des documents Offices définitifs
        ///     
        /// </summary>
        /// <param name="strDatasDevisWordArg"></param>
        /// <param name="bOpenDataBaseArg"></param>
        /// <param name="bCloseDataBaseArg"></param>
        public void LancerRechRepertoireDossierLettMissOld(ref BillingDAO.ConstantsTypes.StruDatasDevisWord strDatasDevisWordArg
            , bool bOpenDataBaseArg, bool bCloseDataBaseArg)
        {
            // Lighter entry that runs the same setup and header load as generation, then only
            // resolves szPathRechDoss for the mission's dossier. It does not read the civilité
            // parameter or touch any document.
            string szStrTempo;

            try
            {
                if (bOpenDataBaseArg)
                {
                    ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strDatasDevisWordArg.strArg, 3, BillingDAO.ConstantsTypes.EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No);
                }
                /* Récupération du répertoire de base temporaire : pour créer le fichier des erreurs en particulier
                    */
                strDatasDevisWordArg.strErrConvertPdf.szPathForErreursLog = ClassesDAO.CoalaIni.szPathLocalBasesTemporaryFiles();

                // The error flag is reset here too, so a result left from an earlier run cannot
                // block this one.
                strDatasDevisWordArg.strErrConvertPdf.bOk = true;

                /* Initialise les disques nécessaires pour intégrer dans la clé de répartition
                    * */
                RechDatasEnteteForDocumentLettMissOldWord(ref strDatasDevisWordArg);
                if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                {
                    // On success the caller reads the folder from
                    // strDatasDevisWordArg.szPathRechDoss.
                    RechPathDpDocWordWithStruDatasDevisWord(ref strDatasDevisWordArg);
                }
                if (bCloseDataBaseArg)
                {
                    ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strDatasDevisWordArg.strArg.strTbaSql);
                }
            }
            catch (Exception ex)
            {
                szStrTempo = ClassesDAO.CopyLibraries.szFormateMessErrForAppWord(ex, "LancerRechRepertoireDossierLettMissOld");
                ClassesDAO.DevisWord02.EcrireLigneInErreursDevisLMLog
                        (ex
                            , ref strDatasDevisWordArg.strArg
                            , ref strDatasDevisWordArg.strErrConvertPdf
                            , "Erreur"
                            , szStrTempo
                        , false);
            }
        }








        #endregion Méthodes
    }

}
