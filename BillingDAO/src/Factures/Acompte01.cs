/*
 * Runs the deposit-selection step of invoicing, then records its outcome for the current user.
 * ClsChoixAcompte is seeded with the entity, file, invoice and line identifiers taken from the
 * main filter structure and then launched. Afterwards the SQL Server base is opened, NumAutoUser01
 * prepares the user's row for the application code, and an UPDATE copies the chosen deposit's
 * values into that row. The connection held in strArgArg.strTbaSql is closed at the end.
 */
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using Microsoft.VisualBasic;
using CalneLia.BillingCore;
using Database = CalneLia.BillingCore.Database;

namespace BillingDAO.Factures
{
    public class Acompte01
    {
        // Propriétés
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }

        // class module
        private RazStructTables RazStructTables { get; set; }
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        private ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }
        private DataGridView01 DataGridView01 { get; set; }

        /// <summary>
        /// Each helper gets the same ArgumentsDAO and ClassesDAO instances, so they share the
        /// filter state held in ArgumentsDAO.
        /// </summary>
        public Acompte01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;
            this.RazStructTables = new RazStructTables();
            this.RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            this.ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
            this.DataGridView01 = new DataGridView01(myArgumentsDAO, myClassesDAO);
        }
          
        public void LancerChoixAcompte(ref ConstantsTypes.StruArg strArgArg)
        {
            // ***** Choix acompte
            ClsChoixAcompte ClsChoixAcompte = new ClsChoixAcompte(this.ArgumentsDAO, this.ClassesDAO);

            // The filter structure is read from ArgumentsDAO.strFiltrePrcp01 by reference, once
            // for each value it supplies here and below.
            Database.AppliFiltrePrcp01 AppliFiltrePrcp01 = new Database.AppliFiltrePrcp01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);
            ClsChoixAcompte.gvlNoEnregEntiteFrm = AppliFiltrePrcp01.GetStruFiltrePrcp01(ref ArgumentsDAO.strFiltrePrcp01).strFiltreMissions.vlNoEnregEntiteAcompteForFrm;
            ClsChoixAcompte.gvlNoEnregDossierFrm = AppliFiltrePrcp01.GetStruFiltrePrcp01(ref ArgumentsDAO.strFiltrePrcp01).strFiltreMissions.vlNoEnregDossierAcompteForFrm;
            ClsChoixAcompte.gvlNoEnregFactureFrm = AppliFiltrePrcp01.GetStruFiltrePrcp01(ref ArgumentsDAO.strFiltrePrcp01).strFiltreMissions.vlNoEnregFactureAcompteForFrm;
            ClsChoixAcompte.gszListeNoEnregLfaFrm = AppliFiltrePrcp01.GetStruFiltrePrcp01(ref ArgumentsDAO.strFiltrePrcp01).strFiltreMissions.szListeNoEnregLfaAcompteForFrm;

            // The *ResFrm fields read below are only used after this call, so this call must come
            // first.
            ClsChoixAcompte.LancerChoixAcompte();

            // ***** Validation résultat 
            this.ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strArgArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI, Database.EnumAffDialogException.No, Database.EnumEndPrgException.No);
            // **********************************************************************************************
            // *************** GESTION NUMERO AUTO *************** - Debut
            NumAutoUser01 NumAutoUser01 = new NumAutoUser01(this.ArgumentsDAO, ClassesDAO);
            // Prepares the NumAutoUser row for the same application code that the WHERE clause of
            // the UPDATE selects.
            NumAutoUser01.PrepareNumAutoUser(ref strArgArg, AppliFiltrePrcp01.GetStruFiltrePrcp01(ref ArgumentsDAO.strFiltrePrcp01).strFiltreCollabos.szCodeApplicationForChoixCollaboFrm, false);
                        
            // Enregistrement du résultat Acompte - Parcours pour Spool 
            string szQrySql = "Update NumAutoUser Set nauResultatOK = ";
            // The validated flag is stored as an integer through iRenvIntegerWithBoolean. The text
            // pieces have no commas, and the last argument is true on every SET value except the
            // final one and false before " Where", so these formatting helpers must supply the
            // separators.
            szQrySql += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(ClsChoixAcompte.gbValiderResFrm), true);

            szQrySql += "nauResultInt = ";
            szQrySql += ClassesDAO.Library.szRenvNbreSQLInteger(ClsChoixAcompte.gvlNoEnregLfaResFrm, true);

            szQrySql += "nauResultChaine = ";
            szQrySql += ClassesDAO.Library.szRenvChaineSQL(ClsChoixAcompte.gszFacNumeroPieceResFrm, true);

            szQrySql += "nauResultChaine100 = ";
            // Only characters 1 to 100 of the label are kept for nauResultChaine100. For example,
            // a 150-character label is cut to its first 100 characters.
            szQrySql += ClassesDAO.Library.szRenvChaineSQL(Strings.Mid(ClsChoixAcompte.gszLibelleAcompteResFrm, 1, 100), true);

            szQrySql += "nauDateHeure = ";
            szQrySql += ClassesDAO.Library.szRenvDateSQL(ClsChoixAcompte.gvDateFacResFrm, true, true);

            szQrySql += "nauResultReel = ";
            // The VAT rate is written with 2 decimals.
            szQrySql += ClassesDAO.Library.szRenvNbreSQLDouble(ClsChoixAcompte.gvlfTauxTVAResFrm, 2, true, true);

            szQrySql += "nauResultNumeric_2 = ";
            // The deposit amounts use the currency's decimal count from
            // lRenvNbreDecimalesForMonnaie instead of a fixed precision.
            szQrySql += ClassesDAO.Library.szRenvNbreSQLDouble(ClsChoixAcompte.gvlfMontantAcompteResFrm, ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true, true);

            szQrySql += "nauResultNumeric_2Bis = ";
            szQrySql += ClassesDAO.Library.szRenvNbreSQLDouble(ClsChoixAcompte.gvlfMontantAcompteDejaAffecteResFrm, ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), false, true);

            // The row is identified by the user id together with the application code.
            szQrySql += " Where" + Strings.Space(1) + "nauUser = ";
            szQrySql += ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
            szQrySql += " And nauCodeApplication = ";
            szQrySql += ClassesDAO.Library.szRenvChaineSQL(AppliFiltrePrcp01.GetStruFiltrePrcp01(ref ArgumentsDAO.strFiltrePrcp01).strFiltreCollabos.szCodeApplicationForChoixCollaboFrm, false);

            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQrySql, strArgArg.strTbaSql, Database.EnumAffDialogException.No, Database.EnumEndPrgException.No, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

            this.ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strArgArg.strTbaSql);
        }
    }
}
