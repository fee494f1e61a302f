/*
 * Holds a collaborator and team filter: single codes or a start and end code range, group
 * selectors kept as nullable ints, and application codes. The two SetParametres methods clear the
 * collaborator or team parts. The two bExiste methods then tell whether the current values form a
 * real selection, and both call CopyLibrary helpers for their null tests.
 */
using CalneLia.BillingCore.FileCopier;

namespace CalneLia.BillingCore.ConstantsTypes
{
  /// <summary>
  /// Structure qui contient le filtre de la à la frm des collabo/equipe.
  /// </summary>
  public class StruFiltreCollabos
    {
        public string vszCodeResponsableEquipe01;   
        public string vszCodeCollaborateur;
        public string vszCodeCollaboDeb;
        public string vszCodeCollaboFin;

        public int? vlNoEnreqEquipe;
        public int? viGrpEquipeCollabo;
        public int? viGrpCollaborateurChoisi;

        public int? viGrpColArchive;

        public string szCodeApplicationForCollabosFrm;
        public string szCodeApplicationForChoixCollaboFrm;
        public string szCodeApplicationForTcrFrm;

        public bool bChoixCollaboAvecCollaboIndefiniFrm;
        public bool bWithCurrentCollaboFrm;
        public bool bWithCollaboObligatoireFrm;
        public string szWithoutThisCodeCollaboFrm;
        /// <summary>
        /// Created in the constructor and used only by the two bExiste methods; Clone shares this
        /// instance.
        /// </summary>
        private CopyLibrary CopyLibrary { get; set; }

        public StruFiltreCollabos() { CopyLibrary = new CopyLibrary(); }

        public void Initialize() { }

        /// <summary>
        /// Clears the group selector along with every code, so bExisteCollaborateurSelectionnee
        /// gives false until they are set again.
        /// </summary>
        public void SetParametresCollaboToNull()
        {
            viGrpCollaborateurChoisi = null;
            vszCodeCollaborateur = null;
            vszCodeCollaboDeb = null;
            vszCodeCollaboFin = null;
        }

        /// <summary>
        /// Clears only the team record number and team group; the collaborator fields are left as
        /// they are.
        /// </summary>
        public void SetParametresEquipeToNull()
        {
            vlNoEnreqEquipe = null;
            viGrpEquipeCollabo = null;
        }

        /// <summary>
        /// The group value decides which codes count. 2 needs the single code to be non-empty after
        /// szNullVide. 3 needs the start or the end code, so a range with only its end filled still
        /// counts. Null or any other value gives false.
        /// </summary>
        public bool bExisteCollaborateurSelectionnee()
        {
            bool setBoolReturnValue = false;
            if (viGrpCollaborateurChoisi.HasValue)
            {
                switch (viGrpCollaborateurChoisi.Value)
                {
                    case 2:
                        if (CopyLibrary.szNullVide(vszCodeCollaborateur) != "")
                        {
                            setBoolReturnValue = true;
                        }

                        break;

                    case 3:
                        if (CopyLibrary.szNullVide(vszCodeCollaboDeb) != "")
                        {
                            setBoolReturnValue = true;
                        }

                        if (CopyLibrary.szNullVide(vszCodeCollaboFin) != "")
                        {
                            setBoolReturnValue = true;
                        }

                        break;
                }
            }

            return setBoolReturnValue;
        }

        public bool bExisteUneEquipeSelectionnee()
        {
            bool setBoolReturnValue;
            // True only when lNullZero turns the team group into 2 and bTesteIsNull reports a team
            // record number; any other group value gives false even if a number is set.
            if ((CopyLibrary.lNullZero(viGrpEquipeCollabo) == 2) && (!CopyLibrary.bTesteIsNull(vlNoEnreqEquipe)))
            {
                setBoolReturnValue = true;
            }
            else
            {
                setBoolReturnValue = false;
            }

            return setBoolReturnValue;
        }

        /// <summary>
        /// Return a copy of this enreg.
        /// </summary>
        public StruFiltreCollabos Clone()
        {
            return (StruFiltreCollabos)MemberwiseClone();
        }
    }
}
