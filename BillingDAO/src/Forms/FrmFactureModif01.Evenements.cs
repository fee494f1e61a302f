/*
 * Drives the form's life cycle. On Load it clears the save, loading and per-grid flags and reads
 * five boolean settings through ClassesDAO.ParametreGI03. It then loads the invoice while
 * gbLoadDatasOnFrm is true, sets fixed label texts and attaches shared hover handlers. On close it
 * clears two flags.
 */
using System;
using System.Windows.Forms;
using BillingDAO.ConstantsTypes;
using Microsoft.VisualBasic;

namespace BillingDAO.Forms
{
    public partial class FrmFactureModif01 : Form
    {
        private void FrmFactureModif01_Load(object sender, EventArgs e)
        {
            // gbLoadDatasOnFrm is true only while LoadDatasOneFactureOnLoadFrm runs. Code that
            // checks it sees true during that call and false afterwards.
            gbTestZonesRgltFrm = false;
            gbLoadDatasOnFrm = true;

            gbEnregistrerOneFactureFrm = false;
            gszCompteTiersParDefautCompte = null;
            gszCompteTiersParDefautSectAna = null;

            gbLoadDataGridLstLignesFactFrm = false;
            gbLeaveDtgGridLstLignesFactFrm = false;
            gbRowValidatingDtgGridLstLignesFactFrm = false;

            gbLoadDataGridEcheancierFrm = false;
            gbLeaveDtgGridEcheancierFrm = false;
            gbRowValidatingDtgGridEcheancierFrm = false;

            gbLoadDataGridLstAcomptesFrm = false;
            gbLeaveDtgGridLstAcomptesFrm = false;
            gbRowValidatingDtgGridLstAcomptesFrm = false;
            // The settings are read before the invoice load, so they already hold their values
            // when LoadDatasOneFactureOnLoadFrm runs.
            gbFactActPrevActivationFrm = ClassesDAO.ParametreGI03.bRechBooleanParameterWithJalterio(ConstantsTypes.Enums.EnumJalterioCodeParametre.RefacturationActivitesNonPrevues, EnumCloseDatabase.Yes);
            gbReglesACRABULIActivationFrm =
                ClassesDAO.ParametreGI03.bRechBooleanParameterWithJalterio(ConstantsTypes.Enums.EnumJalterioCodeParametre.GestionAcomptesOnDatasBULI, EnumCloseDatabase.Yes);
            gbColumnCodeSectAnaVisibleFrm = ClassesDAO.ParametreGI03.bRechBooleanParameterWithJalterio(ConstantsTypes.Enums.EnumJalterioCodeParametre.PlanFactColumnCodeSectAnaVisible, EnumCloseDatabase.Yes);
            gbFactureSaisieDeviseEtrangereJalterioFrm = ClassesDAO.ParametreGI03.bRechBooleanParameterWithJalterio(ConstantsTypes.Enums.EnumJalterioCodeParametre.FactureSaisieDeviseEtrangere, EnumCloseDatabase.Yes);
            gbFactureSaisieCocherAvoirJalterioFrm = ClassesDAO.ParametreGI03.bRechBooleanParameterWithJalterio(ConstantsTypes.Enums.EnumJalterioCodeParametre.FactureSaisieCocherAvoir, EnumCloseDatabase.Yes);

            LoadDatasOneFactureOnLoadFrm();



            gbLoadDatasOnFrm = false;

            #region actions après le chargement de la page
            // These texts replace the ones set by InitializeComponent. Strings.Space(1) inserts a
            // single space, so the second label reads "Montant TTC :".
            chkFactureNonPrelevee.Text = "Facture non prélevée";
            lblTxtImputationAvoirPrlvt.Text = "Imputation avoir";

            lblDescrTotalMontantAPreleverEcheancier.Text = "Imputation avoir" + Strings.Space(1) + ":";
            lblDescrTotalMontantTTCEcheancier.Text = "Montant TTC" + Strings.Space(1) + ":";

            // Load occurs once per form instance, so each of these hover handlers is attached
            // once. Four comment buttons share one handler from ClassesDAO.Factures01, and the two
            // label buttons share another.
            cmdChoixCommentaireFactureMission.MouseHover += ClassesDAO.Factures01.cmdChoixCommentaire_MouseHover;
            cmdChoixLibelleFactureMission.MouseHover += ClassesDAO.Factures01.cmdChoixCommentaire_MouseHover;
            cmdChoixPiedFactureMission.MouseHover += ClassesDAO.Factures01.cmdChoixCommentaire_MouseHover;
            cmdChoixTitreFactureMission.MouseHover += ClassesDAO.Factures01.cmdChoixCommentaire_MouseHover;
            cmdChoixAcompteLibelle.MouseHover += ClassesDAO.Factures01.cmdChoixLibelle_MouseHover;
            cmdChoixLibelleComptabilisation.MouseHover += ClassesDAO.Factures01.cmdChoixLibelle_MouseHover;



            #endregion
        }

        private void FrmFactureModif01_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Only these two flags are cleared on close. The other flags keep their last values.
            gbTestZonesRgltFrm = false;
            gbLoadDatasOnFrm = false;
        }
    }
}
