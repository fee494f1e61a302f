/*
 * Lists missions, labelled by file, mission code and vintage, with four optional filters and the
 * status filters from clsChoixMissionVpd01Frm. On validation it fills clsChoixMission01Frm from
 * the chosen record number. The caller calls RazElementsForResultat first, then sets the criteria
 * and gbCloseBaseADOResFrm, because the reset clears that flag too.
 */
using BillingDAO.ConstantsTypes;
using BillingDAO.Dossiers;
using BillingDAO.Libraries;
using BillingDAO.Missions;
using CalneLia.BillingCore.Database;
using System;
using System.Data;
using System.Data.SqlClient;

namespace BillingDAO.Forms
{
	/// <summary>
	/// Mission picker. The caller resets it, sets clsChoixMissionVpd01Frm (file, group, mission
	/// code and vintage to list, the status groups to keep, the mission to preselect), shows the
	/// dialog, then reads clsChoixMission01Frm (gbMissionExistsResFrm and the chosen mission with
	/// its file, group and entity). The ADO base opened to load the choice is closed again when
	/// gbCloseBaseADOResFrm is set.
	/// </summary>
	public class FrmChoixMission01 : FrmChoixListe01
	{
		public FrmChoixMission01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
			: base(myArgumentsDAO, myClassesDAO, "Choix de la mission", "Mission")
		{
			// The result object must exist before RazElementsForResultat, because the reset
			// dereferences it.
			clsChoixMission01Frm = new ClsChoixMission01(myArgumentsDAO, myClassesDAO);
			RazElementsForResultat();
		}

		public ClsChoixMissionVpd01 clsChoixMissionVpd01Frm = new ClsChoixMissionVpd01();
		public ClsDroitsPriberelFacturation clsDroitsPriberelFacturationVpdFrm = new ClsDroitsPriberelFacturation();
		public ClsChoixMission01 clsChoixMission01Frm;
		public bool gbCloseBaseADOResFrm;

		/// <summary>Clears the criteria and the choice returned to the caller.</summary>
		public void RazElementsForResultat()
		{
			clsChoixMissionVpd01Frm.RazElementsForResultat();
			clsDroitsPriberelFacturationVpdFrm.RazElementsForResultat();
			clsChoixMission01Frm.RazElementsForResultat();
			gbCloseBaseADOResFrm = false;
		}

		protected override void LoadChoixFrm()
		{
			ClsChoixMissionVpd01 vpd = clsChoixMissionVpd01Frm;
			// Each part of the label goes through IsNull, because in SQL Server one null part
			// would make the whole concatenation null. For example, a mission with no vintage
			// still gets "Name (D1) - Audit (AU) ".
			string szSql = "SELECT Mis01.misNoEnreg, "
				+ "IsNull(Dos01.dosNomDossier, '')+' ('+IsNull(Dos01.dosCodeDossier, '')+') - '+IsNull(Mic01.micLibelleMission, '')+' ('+IsNull(Mic01.micCodeMission, '')+') '+IsNull(Mim01.mimCodeMillesime, '') As misLibMission001 "
				+ "FROM Missions As Mis01 "
				+ "LEFT JOIN Dossiers As Dos01 ON Dos01.dosNoEnreg = Mis01.misNoEnregDos "
				+ "LEFT JOIN MissionCode As Mic01 ON Mic01.micNoEnreg = Mis01.misNoEnregMic "
				+ "LEFT JOIN MissionMillesime As Mim01 ON Mim01.mimNoEnreg = Mis01.misNoEnregMim "
				+ "WHERE (@dos Is Null OR Mis01.misNoEnregDos = @dos) AND (@grp Is Null OR Mis01.misNoEnregGrp = @grp) "
				+ "AND (@mic Is Null OR Mis01.misNoEnregMic = @mic) AND (@mim Is Null OR Mis01.misNoEnregMim = @mim)";
			// The status groups and the alias Mis01 are applied to the query text here. ORDER BY
			// is appended only afterwards, so the filter's result must still accept a trailing
			// clause.
			szSql = RenvQrySelectCtrl01.szRenvSubQryForMissionsVerrClotPriberel(szSql, vpd.gviGrpStatutMissionVerrouFacturationVpdFrm, vpd.gviGrpStatutMissionClotureFacturationVpdFrm, vpd.gviGrpStatutMissionVerrouBudgetVpdFrm, vpd.gviGrpStatutMissionClotureBudgetVpdFrm, vpd.gviGrpStatutMissionTransfertVpdFrm, "Mis01");
			// A null filter is sent as DBNull.Value rather than as a null Value, so that "@x Is
			// Null" is true and the filter drops out. For example, with only @dos = 12, every
			// mission of file 12 is listed.
			LoadListeWithSql(szSql + " ORDER BY Dos01.dosNomDossier, Mic01.micLibelleMission, Mim01.mimCodeMillesime",
				"misLibMission001", "misNoEnreg",
				new SqlParameter("@dos", SqlDbType.Int) { Value = (object)vpd.vlNoEnregDosChoixMissVpdFrm ?? DBNull.Value },
				new SqlParameter("@grp", SqlDbType.Int) { Value = (object)vpd.vlNoEnregGrpChoixMissVpdFrm ?? DBNull.Value },
				new SqlParameter("@mic", SqlDbType.Int) { Value = (object)vpd.vlNoEnregMicChoixMissVpdFrm ?? DBNull.Value },
				new SqlParameter("@mim", SqlDbType.Int) { Value = (object)vpd.vlNoEnregMimChoixMissVpdFrm ?? DBNull.Value });
			// Preselection runs after the list has loaded, so the record number can match a loaded
			// row.
			if (vpd.vlNoEnregMisChoixMissVpdFrm.HasValue)
			{
				dbcChoix.SelectedValue = vpd.vlNoEnregMisChoixMissVpdFrm.Value;
			}
		}

		protected override bool bValiderChoixFrm()
		{
			DataRowView row = RowChoisie();
			// With no row and a mandatory choice, it shows a message and returns false; with no
			// row and no obligation, it returns true with an empty result.
			if (row == null && clsChoixMissionVpd01Frm.gbChoixMissionObligatoireVpdFrm)
			{
				ClassesDAO.CopyLibrary.DialogMess(true, "Sélectionner une mission", this.Text);
				return false;
			}
			// The previous result is cleared first, so validating with no row returns nothing
			// stale.
			clsChoixMission01Frm.RazElementsForResultat();
			if (row != null)
			{
				// The (int) unbox needs misNoEnreg to arrive as Int32; any other boxed type would
				// throw InvalidCastException.
				clsChoixMission01Frm.strMis.vlMisNoEnreg = (int)row["misNoEnreg"];
				// The ADO base is opened before the result is loaded from it; the boolean this
				// returns is ignored here.
				ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(ArgumentsDAO.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.Yes, EnumEndPrgException.No);
				clsChoixMission01Frm.LoadElementsResFrmWithNoEnregMis();
				// The base is left open for the caller unless it asked for it to be closed.
				if (gbCloseBaseADOResFrm)
				{
					ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(ArgumentsDAO.strArg.strTbaSql);
				}
			}
			return true;
		}
	}
}
