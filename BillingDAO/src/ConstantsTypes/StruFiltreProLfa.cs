/*
 * Holds filter criteria: a nullable date range, several nullable record numbers, a code string,
 * two enum modes and a validate flag. RazElements sets the range, numbers and code back to null.
 * Initialize first resets the first enum to its default and then calls RazElements.
 */
using System;

namespace BillingDAO.ConstantsTypes
{
    public class StruFiltreProLfa
    {
        public DateTime? vDateDebut;
        public DateTime? vDateFin;
        public int? vlNoEnregEntResFrm;
        public int? vlNoEnregGrpResFrm;
        public int? vlNoEnregDosResFrm;
        public int? vlNoEnregMicResFrm;
        public int? vlNoEnregMimResFrm;
        public int? vlNoEnregColExpSignataire;
        public string vszCodeRspDossier;
        public EnumOpenFrmFactureModif03 enumOpenFrmFactureModif03ResFrm;
        public EnumOpenFrmFactureModif02 enumOpenFrmFactureModif02VpdFrm;
        public bool bValiderResFrm;
        /// <summary>
        ///  Fonction qui est appellée que dans la frmBatch pour réinitialiser le critère rupture.
        /// </summary>
        public void RazElements()
        {
            vDateDebut = default;
            vDateFin = default;
            vlNoEnregEntResFrm = default;
            vlNoEnregGrpResFrm = default;
            vlNoEnregDosResFrm = default;
            vlNoEnregMicResFrm = default;
            vlNoEnregMimResFrm = default;
            vlNoEnregColExpSignataire = default;
            vszCodeRspDossier = default;
        }
        public void Initialize()
        {
            enumOpenFrmFactureModif03ResFrm = default;
            // Neither method resets enumOpenFrmFactureModif02VpdFrm or bValiderResFrm, so both
            // keep their earlier values across Initialize.
            RazElements();

        }
    }
}
