using BillingDAO.Libraries;
using System;
using System.Data;
using System.Data.SqlClient;

namespace BillingDAO.Forms
{
	/// <summary>
	/// Billing group picker. The caller gives the entity (gvlNoEnregEntVpdFrm: only its groups
	/// are listed; none lists every group) and the current group, shows the dialog, then reads
	/// gbOkChoixGrpResFrm and the chosen group and its entity in the *ResFrm fields.
	/// </summary>
	public class FrmChoixGroupeFacturation01 : FrmChoixListe01
	{
		public FrmChoixGroupeFacturation01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
			: base(myArgumentsDAO, myClassesDAO, "Choix du groupe de facturation", "Groupe de facturation")
		{
		}

		public int? gvlNoEnregEntVpdFrm;
		public int? gvlNoEnregGrpVpdFrm;
		public bool gbEnableDbcEntiteForm;

		/// <summary>
		/// Kept for the callers; the list is read on a connection of its own, so the caller's ADO
		/// base is left as it is.
		/// </summary>
		public bool gbCloseDatabaseOnCloseForm;

		public bool gbOkChoixGrpResFrm;
		public int? gvlNoEnregEntResFrm;
		public string gszCodeEntiteResFrm;
		public string gszLibelleEntiteResFrm;
		public int? gvlNoEnregGrpResFrm;
		public string gszCodeGroupeFacturationResFrm;
		public string gszLibelleGroupeFacturationResFrm;
		public string gszGuidGrpResFrm;

		/// <summary>Clears the choice returned to the caller.</summary>
		public void RazElementsForResultat()
		{
			gbOkChoixGrpResFrm = false;
			gvlNoEnregEntResFrm = null;
			gszCodeEntiteResFrm = null;
			gszLibelleEntiteResFrm = null;
			gvlNoEnregGrpResFrm = null;
			gszCodeGroupeFacturationResFrm = null;
			gszLibelleGroupeFacturationResFrm = null;
			gszGuidGrpResFrm = null;
		}

		protected override void LoadChoixFrm()
		{
			gbOkChoixGrpResFrm = false;
			LoadListeWithSql("SELECT Grp01.grpNoEnreg, Grp01.grpCodeGroupe, Grp01.grpLibelle, Grp01.grpGuid, "
				+ "Dos01.dosNoEnreg, Dos01.dosCodeDossier, Dos01.dosNomDossier, "
				+ "IsNull(Grp01.grpLibelle, '')+' ('+Grp01.grpCodeGroupe+')' As grpLibCodeGroupe0001 "
				+ "FROM Groupes As Grp01 LEFT JOIN Dossiers As Dos01 ON Dos01.dosNoEnreg = Grp01.grpNoEnregDos "
				+ "WHERE (@ent Is Null OR Grp01.grpNoEnregDos = @ent) ORDER BY Grp01.grpLibelle",
				"grpLibCodeGroupe0001", "grpNoEnreg",
				new SqlParameter("@ent", SqlDbType.Int) { Value = (object)gvlNoEnregEntVpdFrm ?? DBNull.Value });
			if (gvlNoEnregGrpVpdFrm.HasValue)
			{
				dbcChoix.SelectedValue = gvlNoEnregGrpVpdFrm.Value;
			}
		}

		protected override bool bValiderChoixFrm()
		{
			DataRowView row = RowChoisie();
			if (row == null)
			{
				ClassesDAO.CopyLibrary.DialogMess(true, "Sélectionner un groupe de facturation", this.Text);
				return false;
			}
			gvlNoEnregGrpResFrm = (int)row["grpNoEnreg"];
			gszCodeGroupeFacturationResFrm = row["grpCodeGroupe"] as string;
			gszLibelleGroupeFacturationResFrm = row["grpLibelle"] as string;
			gszGuidGrpResFrm = row["grpGuid"] is DBNull ? null : row["grpGuid"].ToString();
			gvlNoEnregEntResFrm = row["dosNoEnreg"] is DBNull ? (int?)null : (int)row["dosNoEnreg"];
			gszCodeEntiteResFrm = row["dosCodeDossier"] as string;
			gszLibelleEntiteResFrm = row["dosNomDossier"] as string;
			gbOkChoixGrpResFrm = true;
			return true;
		}
	}
}
