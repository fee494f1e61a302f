/*
 * Bundles references to WinForms controls with five ClsForDataCombo helpers and four requery
 * flags, so one object can carry a form's widgets and state together. The controls are six combo
 * boxes, text and masked boxes, a panel and a group box. Initialize assigns nothing. Every
 * reference stays null until the caller sets it, and the flags start false.
 */
using BillingDAO.LibrariesBdd;
using System.Windows.Forms;

namespace BillingDAO.ConstantsTypes
{
    public class StruFrmFactMan
    {
        public ClsForDataCombo clsForDataComboGrpFacture;
        public ClsForDataCombo clsForDataComboGrpFactSelMis;
        public ClsForDataCombo clsForDataComboDossierSelMis;
        public ClsForDataCombo clsForDataComboMissionSelMis;
        public ClsForDataCombo clsForDataComboMillesimeSelMis;
        public ComboBox dbcGroupeFacturationFacture;
        public ComboBox dbcGroupeFacturationSelMis;
        public ComboBox dbcDossierClientSelMis;
        public ComboBox dbcCodeLibelleMissionSelMis;
        public ComboBox dbcMillesimeSelMis;
        public ComboBox dbcModeReglement;
        public MaskedTextBox txtJourFacturation;
        public TextBox txtTauxTVA;
        public TextBox txtEntiteFacturation;
        public TextBox txtGroupeFacturation;
        public TextBox TxtNumeroFactureVente;
        public TextBox TxtMontantHTFactureVente;
        public TextBox TxtDateFactureVente;
        public MaskedTextBox TxtDateFactureAvoir;
        public TextBox TxtExplicationAvoir;
        public TextBox txtNomDossier;
        public TextBox txtMoisFacturation;
        public MaskedTextBox txtDateEcheancePHF;
        public TextBox txtMontantEcheancePHF;
        public Panel panelButtonsValiderAnnulerAddFactMan;
        public GroupBox grpDatasPHFAddFactMan;
        /// <summary>
        /// These four flags start false; nothing in this type sets or reads them.
        /// </summary>
        public bool bRequeryGrp;
        public bool bRequeryDos;
        public bool bRequeryMic;
        public bool bRequeryMil;
        public void Initialize()
        {

        }
    }
}
