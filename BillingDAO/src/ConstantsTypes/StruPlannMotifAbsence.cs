#region Usings

using BillingDAO.LibrariesBdd;
using System;

using System.Windows.Forms;

#endregion //Usings

namespace BillingDAO.ConstantsTypes
{
    /// <summary>
    /// Editor for up to three absence reasons on one day, together with the form controls that show
    /// them.
    /// </summary>
    public class StruPlannMotifAbsence
    {
        public string   vszOrigData;
        public string   vszCodeCollaboAbs;                      //Code du collaborateur absent qui a cliqué sur le motif du planning
        public int?     vlNoEnregCalFrm;                        //No d'enreg du calendrier
        public int?     vlNoEnregPttFrm;                        //No d'enreg de la semaine type
        public DateTime? vJourForAbsenceFrm;
        public int?     vlNoEnregPtcFrm;                        //No d'enreg du premier motif
        public int?     vlNoEnregPtaFrm;                        //No d'enreg du deuxième motif
        public int?     vlNoEnregPscFrm;                        //No d'enreg du troisième motif
        /// <summary>
        /// The three durations are in minutes; the total is expected to be their sum, for example
        /// 120 plus 60 plus 0 gives 180.
        /// </summary>
        public int?     vlNbMinPremAbs;                         //Durée PREMIER motif
        public int?     vlNbMinDeuxAbs;                         //Durée DEUXIEME motif
        public int?     vlNbMinTroisAbs;                        //Durée TROISIEME motif
        public int?     vlNbMinDureeTotaleNonTrav;              //Durée TOTALE non travaillée
        public string   vszCodePremAbs;                         //Code Premier motif
        public string   vszCodeDeuxAbs;                         //Code Deuxième motif
        public string   vszCodeTroisAbs;                        //Code Troisième motif
        /// <summary>
        /// These refer to controls owned by the form; this holder does not create or dispose them.
        /// </summary>
        public ComboBox dbcPremMotifAbsenceLibelle;             //Combo permettant le choix du libelle du premier motif
        public ComboBox dbcDeuxMotifAbsenceLibelle;             //Combo permettant le choix du libelle du deuxième motif
        public ComboBox dbcTroisMotifAbsenceLibelle;            //Combo permettant le choix du libelle du troisième motif
        public ComboBox dbcPremMotifAbsenceCode;                //Combo permettant le choix du code du premier motif
        public ComboBox dbcDeuxMotifAbsenceCode;                //Combo permettant le choix du code du deuxième motif
        public ComboBox dbcTroisMotifAbsenceCode;               //Combo permettant le choix du code du troisième motif
        public TextBox txtPremDureeNonTravaillee;               //Zone de saisie de la durée du premier motif
        public TextBox txtDeuxDureeNonTravaillee;               //Zone de saisie de la durée du deuxième motif
        public TextBox txtTroisDureeNonTravaillee;              //Zone de saisie de la durée du troisième motif
        public TextBox txtDureeTotalNonTravaillee;              //Zone de la durée totale des trois motifs
        public ClsForDataCombo clsForDataComboPremMotifAbsLibelle;  //Combo permettant le choix du libelle du premier motif
        public ClsForDataCombo clsForDataComboDeuxMotifAbsLibelle;  //Combo permettant le choix du libelle du deuxième motif
        public ClsForDataCombo clsForDataComboTroisMotifAbsLibelle; //Combo permettant le choix du libelle du troisième motif
        public ClsForDataCombo clsForDataComboPremMotifAbsCode;     //Combo permettant le choix du code du premier motif
        public ClsForDataCombo clsForDataComboDeuxMotifAbsCode;     //Combo permettant le choix du code du deuxième motif
        public ClsForDataCombo clsForDataComboTroisMotifAbsCode;    //Combo permettant le choix du code du troisième motif
        public Label lblJourAbsence;                            //Label du jour d'absence
        public TextBox txtJourAbsence;                          //Jour d'absence
        
        public bool bDatasModified;                             //Modification dans les combos
        /// <summary>
        /// Only the modified flag is reset, so the references to the controls stay in place.
        /// </summary>
        public void Initialize()
        {
            bDatasModified = false;
        }
    }
}
