/*
 * Carries the data for working out an invoice's payment terms and due date: invoice, period-end
 * and old and new due dates, values read from SQL beside the matching Saisi values, the payment
 * mode, due-date type and count, the VAT rate, and references to the form's combo boxes, masked
 * text boxes and radio buttons. One instance lets the calculation read and fill both the values
 * and the controls. Nullable numbers tell a value that is not set apart from zero.
 */
using System;
using System.Windows.Forms;


namespace BillingDAO.ConstantsTypes
{
    public class StruDateDelaiRglt
    {
        public bool bDatasFromMission;
        public DateTime? vDatePeriodeFin;
        public DateTime? vDateEcheanceNew;
        public DateTime? vDateEcheanceOld;
        public DateTime? vDateFacture;
        public int? vlJourFacturationSqlNew;
        public int? vlTypeDateReglementNew;
        public int? vlJourDateRgltSaisi;
        public int? vlJourDateRgltSql;
        public string szLibelleDelaiReglementNew;
        public int? vlNbreDelaiReglementNew;
        public int? viMisDeCeMoisSql;
        public int? viEchJourDateFactureSql;
        public string vszCodeModeReglement;
        public double? vlfTauxTVA;
        public string vszLibelleTypeEcheance;
        public string vszCodeTypeEcheance;
        public int? vlNombreEcheance;
        public int? vlNbreSemJrsEcheanceSaisis;
        public int? vlNbreSemJrsEcheanceSql;

        /// <summary>
        /// Control references are held so the same object can drive the form; they are only
        /// meaningful while that form exists.
        /// </summary>
        public ComboBox dbcInformationsBancairesMission;
        public ComboBox dbcDelaiReglement;
        public ComboBox dbcModeReglement;
        public ComboBox dbcTypeEcheance;

        public MaskedTextBox txtJourDateReglement;
        public MaskedTextBox txtSemainesJoursIntervalle;
        public MaskedTextBox txtNombreEcheances;
        public MaskedTextBox txtJourFacturation;

        public MaskedTextBox txtFacDateFacture;
        public MaskedTextBox txtFacDateEcheance;
        public MaskedTextBox txtFacDateReglement;

        public RadioButton optDateRgltMoisSuivant20;
        public RadioButton optDateRgltMoisSuivant10;
        public RadioButton optDateRgltIndefini;
        public RadioButton optDateRgltDateDeFacture;
        public RadioButton optDateRgltDeCeMois;
        public RadioButton optDateRgltMoisSuivant;
        public RadioButton optDateRgltFinDeMois;




        /// <summary>
        /// Initialize resets only the nullable numbers, the labels and codes, and
        /// txtFacDateReglement. bDatasFromMission, the four dates, vlfTauxTVA and every other
        /// control reference keep whatever they held before, so a reused instance must have those
        /// set again.
        /// </summary>
        public void Initialize()
        {
            vlJourFacturationSqlNew = null;
            vlTypeDateReglementNew = null;
            vlJourDateRgltSaisi = null;
            vlJourDateRgltSql = null;
            szLibelleDelaiReglementNew = null;
            vlNbreDelaiReglementNew = null;
            viMisDeCeMoisSql = null;
            viEchJourDateFactureSql = null;
            vszCodeModeReglement = null;
            vszLibelleTypeEcheance = null;
            vszCodeTypeEcheance = null;
            vlNombreEcheance = null;
            vlNbreSemJrsEcheanceSaisis = null;
            vlNbreSemJrsEcheanceSql = null;

            txtFacDateReglement = null;
        }

    }
}
