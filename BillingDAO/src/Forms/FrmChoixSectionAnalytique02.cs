using System.Data;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;

namespace BillingDAO.Forms
{
    /// <summary>
    /// Picker of an analytic section (Others/Comptes01.cs): the sections of the query its caller hands
    /// (gszQryForSectAnaVpdFrm), shown by label or by code as gEnumCodeSectionAnalytiqueSaisieVpdFrm says; the caller
    /// reads gbValiderResFrm and the section's code and label in gszCodeSectAnaResFrm and gszLibelleSectAnaResFrm.
    /// </summary>
    public partial class FrmChoixSectionAnalytique02 : FrmChoixListe01
    {
        public string gszCodeEntiteVpdFrm;
        public string gszCodeSectionAnalytiqueVpdFrm;
        public string gszLibelleSectionAnalytiqueVpdFrm;
        public ClsDatasExeCpt01 gClsDatasExeCpt01;
        public EnumCodeSectionAnalytiqueSaisie gEnumCodeSectionAnalytiqueSaisieVpdFrm;
        public string gszQryForSectAnaVpdFrm;
        public bool gbValiderResFrm;
        public string gszCodeSectAnaResFrm;
        public string gszLibelleSectAnaResFrm;

        public FrmChoixSectionAnalytique02(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
            : base(myArgumentsDAO, myClassesDAO, "Choix de la section analytique", "Section analytique")
        {
        }

        protected override void LoadChoixFrm()
        {
            gbValiderResFrm = false;
            gszCodeSectAnaResFrm = null;
            gszLibelleSectAnaResFrm = null;
            LoadListeWithQry(gszQryForSectAnaVpdFrm, "SectionsAnalytiques", RenvQrySelectCtrl01.szRenvFieldNameTypeForSelectSectionAnalytique(gEnumCodeSectionAnalytiqueSaisieVpdFrm), "seaCodeSection");
        }

        protected override bool bValiderChoixFrm()
        {
            DataRowView row = RowChoisie();
            if (row == null || row["seaCodeSection"] is System.DBNull)
            {
                ClassesDAO.CopyLibrary.DialogMess(true, "Sélectionner une section analytique", this.Text);
                return false;
            }
            gszCodeSectAnaResFrm = row["seaCodeSection"].ToString();
            gszLibelleSectAnaResFrm = row["seaLibelleSection"] as string;
            gbValiderResFrm = true;
            return true;
        }
    }
}
