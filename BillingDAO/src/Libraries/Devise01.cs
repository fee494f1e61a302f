/*
 * Looks up currency records in the GI SQL Server database, derives how many decimals amounts in a
 * currency use, and lets the user pick a currency whose details are then saved to the NumAutoUser
 * table. The record lookup either opens and closes the connection itself or relies on one the
 * caller already opened. The decimal count comes from the record's sub-unit flags, checked in a
 * fixed order, and falls back to the caller's decimalisation setting. The selection method shows a
 * currency dialog, then updates the NumAutoUser row for the current user and application, and
 * always closes the connection at the end.
 */
using BillingDAO.ConstantsTypes;
using BillingDAO.Forms;
using BillingDAO.LibrariesBdd;
using BillingDAO.Tables;
using Microsoft.VisualBasic;
using CalneLia.BillingCore.Database;
using Microsoft.VisualBasic.CompilerServices;
using System.Windows.Forms;

namespace BillingDAO.Libraries
{
    public class Devise01
    {
        /// <summary>
        /// Shared argument context that supplies the main filter structure and the data path used
        /// when picking a currency.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }

        public Devise01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
        }
        #region RENVOYER RECORDSET TABLE DEVISE_MONNAIE

        /// <summary>
        /// When bOpenCloseDataBaseArg is false, the caller must already have the GI base open and
        /// stays responsible for closing it.
        /// </summary>
        public TableDeviseMonnaie GetTableDeviseMonnaieFromFactures(StruArg strArgArg, int? vlNoEnregDmoArg, bool bOpenCloseDataBaseArg)
        {
            TableDeviseMonnaie strDmo = new TableDeviseMonnaie();

            if ((bOpenCloseDataBaseArg))
            {
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strArgArg, EnumNumBase.eNumTbaGI, EnumBaseOpened.BaseGI, EnumAffDialogException.Yes, EnumEndPrgException.Yes);
            }
            // Préparer critères de recherche
            strDmo.vlDmoNoEnreg = vlNoEnregDmoArg;
            // The boolean result is discarded, so the method returns whatever the lookup leaves in
            // strDmo, even when no record matched.
            ClassesDAO.RechEnregTables.bRechEnregTableDeviseMonnaieWithNoEnreg(strArgArg, strDmo);

            if ((bOpenCloseDataBaseArg))
            {
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strArgArg.strTbaSql);
            }
            return strDmo;
        }

        /// <summary>
        /// Renvoyer le nbre décimales d'avec le décimales d'unité de dévise de la TableDeviseMonnaie
        /// DECIMALES_UNITE_DEVISE_TABLE soit 0-2-3 pour DMO_SOUS_UNITE_SANS,-CENTIME,-MILLIME, si aucun positionnement des valeurs est nul
        /// </summary>
        /// <param name="strDmoArg"></param>
        public int? vlRenvNbreDecimalesDeviseEtrangereFromDmo(TableDeviseMonnaie strDmoArg)
        {
            int? vlRenvNbreDecimalesDeviseEtrangereFromDmoRet = default;

            vlRenvNbreDecimalesDeviseEtrangereFromDmoRet = null;
            // A record number that lNullZero maps to zero gives no decimal count at all, so the
            // method returns null.
            if ((ClassesDAO.CopyLibrary.lNullZero(strDmoArg.vlDmoNoEnreg)) != 0)
            {
                // The flags are tested in the order centime, millime, none, so a record with both
                // the centime and millime flags set gives 2; a record with none of the three set
                // returns null.
                if ((ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strDmoArg.viDmoSousUniteCentime) == true))
                {
                    vlRenvNbreDecimalesDeviseEtrangereFromDmoRet = 2;
                }
                else if ((ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strDmoArg.viDmoSousUniteMillime) == true))
                {
                    vlRenvNbreDecimalesDeviseEtrangereFromDmoRet = 3;
                }
                else if ((ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strDmoArg.viDmoSousUniteSans) == true))
                {
                    vlRenvNbreDecimalesDeviseEtrangereFromDmoRet = 0;
                }
            }
            return vlRenvNbreDecimalesDeviseEtrangereFromDmoRet;
        }
        public int lRenvNbreDecimalesDeviseEtrangereFromDmo(StruDecimalisation strDecimalisationarg, TableDeviseMonnaie strDmoArg)
        {

            // Starts from the caller's decimals for money. For example, with a setting of 2, a
            // millime currency gives 3, and a currency with no flag or a zero number keeps 2.
            int lRenvNbreDecimalesDeviseEtrangereFromDmoRet = strDecimalisationarg.lNbreDecimalesForMonnaie;
            // Nbre décimales avec celles de la devise
            int? vlNbreDecimalesDeviseEtrangere = vlRenvNbreDecimalesDeviseEtrangereFromDmo(strDmoArg);
            if (vlNbreDecimalesDeviseEtrangere != null)
            {
                lRenvNbreDecimalesDeviseEtrangereFromDmoRet = ClassesDAO.CopyLibrary.lNullZero(vlNbreDecimalesDeviseEtrangere);
            }
            return lRenvNbreDecimalesDeviseEtrangereFromDmoRet;
        }
        #endregion


        public void LancerChoisirOneDevise(ref StruArg strArgArg)
        {
            FrmChoixDevise01 frmChoixDevise01 = new FrmChoixDevise01(ArgumentsDAO, ClassesDAO);
            AppliFiltrePrcp01 appliFiltrePrcp = new AppliFiltrePrcp01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);
            string vlRequete;
            var strDmo = new TableDeviseMonnaie();

            // Both options are set before the dialog opens, because the form reads them when it is
            // shown.
            frmChoixDevise01.gbWithDeviseNullVpdFrm = true;
            // Choix juste après DevNat vp ou Null gcoIntraComDevNat
            frmChoixDevise01.gbWithDeviseLocaliseeFrm = false;
            // The dialog is modal, so its results (gbValiderResFrm, gszCodeISODeviseResFrm) are
            // only read after the user closes it.
            frmChoixDevise01.ShowDialog();
            // Préparer arguments à enregistrer dans Numauto User
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strArgArg, EnumNumBase.eNumTbaGI, EnumBaseOpened.BaseGI, EnumAffDialogException.Yes, EnumEndPrgException.Yes);
            var NumAutoUser01 = new NumAutoUser01(ArgumentsDAO, ClassesDAO);
            // This runs whether or not the user confirmed, so the NumAutoUser row for this
            // application is prepared even on cancel.
            NumAutoUser01.PrepareNumAutoUser(ref strArgArg, appliFiltrePrcp.GetStruFiltrePrcp01(ref ArgumentsDAO.strFiltrePrcp01).strFiltreCollabos.szCodeApplicationForChoixCollaboFrm, false);
            if ((frmChoixDevise01.gbValiderResFrm == true))
            {
                // Enregistrer argumentsà exporter 
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strArgArg, EnumNumBase.eNumTbaGI, EnumBaseOpened.BaseGI, EnumAffDialogException.Yes, EnumEndPrgException.Yes);
                // The lookup is repeated by ISO code so that the stored row gets the currency's
                // record number, guid and label.
                strDmo.vszDmoCodeDeviseISO = frmChoixDevise01.gszCodeISODeviseResFrm;
                ClassesDAO.RechEnregTables.bRechEnregTableDeviseMonnaieWithCode(strArgArg, strDmo);

                vlRequete = "Update NumAutoUser Set nauResultatOK = " + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true), true);
                vlRequete = vlRequete + "nauResultInt = " + ClassesDAO.Library.szRenvNbreSQLInteger(strDmo.vlDmoNoEnreg, true);
                vlRequete = vlRequete + "nauResultGuid = " + ClassesDAO.Library.szRenvChaineSQL(strDmo.vszDmoGuid, true);
                vlRequete = vlRequete + "nauResultChaine = " + ClassesDAO.Library.szRenvChaineSQL(frmChoixDevise01.gszCodeISODeviseResFrm, true);
                // The label is cut to its first 100 characters to fit nauResultChaine100.
                vlRequete = vlRequete + "nauResultChaine100 = " + ClassesDAO.Library.szRenvChaineSQL(Strings.Mid(strDmo.vszDmoLibelleDevise, 1, 100), false);
                // Only the row keyed by the current user id and the application code from the main
                // filter is updated.
                vlRequete = vlRequete + Strings.Space(1) + "Where" + Strings.Space(1) + "nauUser = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
                vlRequete = vlRequete + " And nauCodeApplication = ";
                vlRequete = vlRequete + ClassesDAO.Library.szRenvChaineSQL(appliFiltrePrcp.GetStruFiltrePrcp01(ref ArgumentsDAO.strFiltrePrcp01).strFiltreCollabos.szCodeApplicationForChoixCollaboFrm, false);

                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(vlRequete, strArgArg.strTbaSql, EnumAffDialogException.Yes, EnumEndPrgException.Yes, EnumQUOTED_IDENTIFIER.No);
            }
            // This close is reached on both the confirm and the cancel path.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strArgArg.strTbaSql);

        }
    }
}
