using BillingDAO.Libraries;
using System;
using System.Data;
using System.Data.SqlClient;

namespace BillingDAO.Forms
{
	/// <summary>
	/// Picker of a label or comment of a client file's library (table Commentaire). The caller
	/// sets the type ("L" labels, "C" comments) and the entity's record number, shows the dialog,
	/// then reads gbValiderResFrm and gszLibelleCommentaireResFrm.
	/// </summary>
	public class FrmChoixCommentaire01 : FrmChoixListe01
	{
		public FrmChoixCommentaire01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
			: base(myArgumentsDAO, myClassesDAO, "Choix du libellé", "Libellé")
		{
		}

		public string gszTypeCommentaireVpdFrm;
		public int? gvlNoEnregEntiteVpdFrm;
		public bool gbCommentaireObligatoireVpdFrm;

		/// <summary>
		/// Kept for the callers; the list is read on a connection of its own, so the caller's ADO
		/// base is neither opened nor closed here.
		/// </summary>
		public bool gbOpenCloseDatabaseFrm;

		public bool gbValiderResFrm;
		public string gszLibelleCommentaireResFrm;

		protected override void LoadChoixFrm()
		{
			gbValiderResFrm = false;
			gszLibelleCommentaireResFrm = null;
			if (gszTypeCommentaireVpdFrm == "C")
			{
				this.Text = "Choix du commentaire";
				lblListe.Text = "Commentaire";
			}
			LoadListeWithSql("SELECT comNoEnreg, comLibelleCommentaire, IsNull(comLibelleCommentaire, '')+' ('+IsNull(comCodeCommentaire, '')+')' As comLibCodeCommentaire001 "
				+ "FROM Commentaire WHERE comTypeCommentaire = @type "
				+ "AND (comNoEnregDos = @dos OR (@dos Is Null AND comNoEnregDos Is Null)) ORDER BY comLibelleCommentaire",
				"comLibCodeCommentaire001", "comNoEnreg",
				new SqlParameter("@type", SqlDbType.NVarChar) { Value = (object)gszTypeCommentaireVpdFrm ?? DBNull.Value },
				new SqlParameter("@dos", SqlDbType.Int) { Value = (object)gvlNoEnregEntiteVpdFrm ?? DBNull.Value });
		}

		protected override bool bValiderChoixFrm()
		{
			DataRowView row = RowChoisie();
			if (row == null && gbCommentaireObligatoireVpdFrm)
			{
				ClassesDAO.CopyLibrary.DialogMess(true, "Sélectionner un " + lblListe.Text.ToLower(), this.Text);
				return false;
			}
			gszLibelleCommentaireResFrm = row == null || row["comLibelleCommentaire"] is DBNull ? null : (string)row["comLibelleCommentaire"];
			gbValiderResFrm = true;
			return true;
		}
	}
}
