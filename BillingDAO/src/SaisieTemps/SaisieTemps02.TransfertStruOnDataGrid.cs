/*
 * Keeps one time-entry line as a structure holding paired New and Old values for most fields, plus
 * Pcdt copies for some, and mirrors that structure into one row of grdDataGridTP. The transfer
 * method writes every field into a fixed cell index of the row, formatting dates, hours,
 * quantities and prices through library helpers. The other two methods only change the structure:
 * one copies Old onto New to undo the user's edits, the other copies New onto Old once the line is
 * saved. Both also realign the Pcdt fields. The structure is passed by ref, so the copies land in
 * the caller's variable, but the grid shows them only after the transfer method is run again for
 * that row.
 */
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;
using BillingDAO;
using BillingDAO.Libraries;

namespace BillingDAO.SaisieTemps
{
public partial class SaisieTemps02
{
		/// <summary>
		/// Writes every cell from 0 to 82 of row lRowIndexArg except cell 23, which it leaves as it
		/// is. The Rows and Cells indexers throw ArgumentOutOfRangeException if the row index is
		/// outside the grid or the row has fewer than 83 cells. Nothing in the structure is
		/// modified, even though it is passed by ref. Each line walks strPlannCollPriberelArg down
		/// to the grid again, so the grid field is read on every assignment.
		/// </summary>
		private void TransfertStruOneLineSaisieTempsOnOneLineDataGrid(ref ConstantsTypes.StruPlannCollPriberel strPlannCollPriberelArg, ref ConstantsTypes.StruOneLineSaisieTemps strOneLineSaisieTempsArg, int lRowIndexArg)
		{
			// Copie de la structure dans la ligne du grid , après une modification faite par l'utilisateur
			
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[0].Value = strOneLineSaisieTempsArg.vszNomJourNew;
			// Cells 0 to 12 hold the New values the user sees and edits. Their Old counterparts
			// sit further right, at 24 to 36.
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[1].Value = strOneLineSaisieTempsArg.vlNoJourNew;
			// The New date in cell 2 and the Old date in cell 26 both go through
			// szRenvoieDatePourExportCoala, so the two date columns share one representation.
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[2].Value = ClassesDAO.Library.szRenvoieDatePourExportCoala(strOneLineSaisieTempsArg.vDateNew);
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[3].Value = strOneLineSaisieTempsArg.vszLibelleDossierNew;
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[4].Value = strOneLineSaisieTempsArg.vszLibelleMissionNew;
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[5].Value = strOneLineSaisieTempsArg.vszCodeMillesimeNew;
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[7].Value = strOneLineSaisieTempsArg.vszCodeActiviteNew;
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[8].Value = strOneLineSaisieTempsArg.vszLibelleActiviteNew;
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[9].Value = strOneLineSaisieTempsArg.bChkActNonPrevNew;
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[10].Value = strOneLineSaisieTempsArg.bChkForfaitActiviteNew;
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[12].Value = strOneLineSaisieTempsArg.vszLibelleLigneLibreNew;
			
			// Hours are formatted with vszFixWithDouble at 2 decimals and then passed through
			// szNullVide. New hours go to 16, Old hours to 36 and cumulative hours to 19, all at
			// the same precision.
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[16].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strOneLineSaisieTempsArg.vlfNbreHeuresNew, 2, true));
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[36].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strOneLineSaisieTempsArg.vlfNbreHeuresOld, 2, true));
			// vlfCumulHeures has no New or Old pair, and neither copy method below touches it. It
			// is displayed only as the structure holds it.
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[19].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strOneLineSaisieTempsArg.vlfCumulHeures, 2, true));
			
			// The forfait quantity has three states: New in cell 11, Old in 34 and Pcdt in 71. All
			// are formatted at 2 decimals, like the hours.
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[11].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strOneLineSaisieTempsArg.vlfQteForfaitActiviteNew, 2, true));
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[34].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strOneLineSaisieTempsArg.vlfQteForfaitActiviteOld, 2, true));
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[71].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strOneLineSaisieTempsArg.vlfQteForfaitActivitePcdt, 2, true));
			
			// The FM and FD indicators are single values with no Old copy, so the reset and save
			// methods never change them.
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[20].Value = strOneLineSaisieTempsArg.bIndicateurFM;
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[21].Value = strOneLineSaisieTempsArg.bIndicateurFD;
			// The justification flag pairs New in cell 22 with Old in cell 82, far from the other
			// Old columns.
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[22].Value = strOneLineSaisieTempsArg.bIndicateurJustifsNew;

			
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[82].Value = strOneLineSaisieTempsArg.bIndicateurJustifsOld;
			
			// The Old block keeps the order of the New columns but skips cell 6. For example, the
			// New day name in 0 pairs with 24, the New activity code in 7 with 30, and the New
			// free-line label in 12 with 35.
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[24].Value = strOneLineSaisieTempsArg.vszNomJourOld;
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[25].Value = strOneLineSaisieTempsArg.vlNoJourOld;
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[26].Value = ClassesDAO.Library.szRenvoieDatePourExportCoala(strOneLineSaisieTempsArg.vDateOld);
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[27].Value = strOneLineSaisieTempsArg.vszLibelleDossierOld;
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[28].Value = strOneLineSaisieTempsArg.vszLibelleMissionOld;
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[29].Value = strOneLineSaisieTempsArg.vszCodeMillesimeOld;
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[30].Value = strOneLineSaisieTempsArg.vszCodeActiviteOld;
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[31].Value = strOneLineSaisieTempsArg.vszLibelleActiviteOld;
			// bChkActNonPrevOld is displayed here, but neither copy method below touches
			// bChkActNonPrevNew or bChkActNonPrevOld. A reset therefore leaves this checkbox as
			// the user set it.
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[32].Value = strOneLineSaisieTempsArg.bChkActNonPrevOld;
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[33].Value = strOneLineSaisieTempsArg.bChkForfaitActiviteOld;
			// The Pcdt forfait flag goes to cell 70, next to the Pcdt quantity in cell 71.
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[70].Value = strOneLineSaisieTempsArg.bChkForfaitActivitePcdt;
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[35].Value = strOneLineSaisieTempsArg.vszLibelleLigneLibreOld;
			// The mission record number has all three states, in consecutive cells: New in 37, Old
			// in 38 and Pcdt in 39.
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[37].Value = strOneLineSaisieTempsArg.vlNoEnregMisNew;
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[38].Value = strOneLineSaisieTempsArg.vlNoEnregMisOld;
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[39].Value = strOneLineSaisieTempsArg.vlNoEnregMisPcdt;
			// Cells 60 to 69 hold New/Old pairs of record numbers, with New in the even cell and
			// Old in the following odd cell. Cells 40 to 47 use the same even-New, odd-Old pattern
			// for the codes.
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[60].Value = strOneLineSaisieTempsArg.vlNoEnregDosEntiteNew;
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[61].Value = strOneLineSaisieTempsArg.vlNoEnregDosEntiteOld;
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[62].Value = strOneLineSaisieTempsArg.vlNoEnregGrpNew;
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[63].Value = strOneLineSaisieTempsArg.vlNoEnregGrpOld;
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[64].Value = strOneLineSaisieTempsArg.vlNoEnregDosDossierNew;
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[65].Value = strOneLineSaisieTempsArg.vlNoEnregDosDossierOld;
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[66].Value = strOneLineSaisieTempsArg.vlNoEnregMicNew;
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[67].Value = strOneLineSaisieTempsArg.vlNoEnregMicOld;
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[68].Value = strOneLineSaisieTempsArg.vlNoEnregMimNew;
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[69].Value = strOneLineSaisieTempsArg.vlNoEnregMimOld;
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[40].Value = strOneLineSaisieTempsArg.vszCodeDossierNew;
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[41].Value = strOneLineSaisieTempsArg.vszCodeDossierOld;
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[42].Value = strOneLineSaisieTempsArg.vszCodeEntiteNew;
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[43].Value = strOneLineSaisieTempsArg.vszCodeEntiteOld;
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[44].Value = strOneLineSaisieTempsArg.vszCodeGroupeFacturationNew;
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[45].Value = strOneLineSaisieTempsArg.vszCodeGroupeFacturationOld;
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[46].Value = strOneLineSaisieTempsArg.vszCodeMissionNew;
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[47].Value = strOneLineSaisieTempsArg.vszCodeMissionOld;
			// vlNoEnregPro and vszGuidPro are single values with no Old copy. The copy methods do
			// not change them, so they stay fixed across a reset or a save.
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[48].Value = strOneLineSaisieTempsArg.vlNoEnregPro;
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[49].Value = strOneLineSaisieTempsArg.vszGuidPro;
			// Cells 50 to 55 hold the Pcdt dossier, mission, millesime and activity labels and
			// codes. Both copy methods overwrite these Pcdt fields.
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[50].Value = strOneLineSaisieTempsArg.vszLibelleDossierPcdt;
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[51].Value = strOneLineSaisieTempsArg.vszCodeDossierPcdt;
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[52].Value = strOneLineSaisieTempsArg.vszLibelleMissionPcdt;
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[53].Value = strOneLineSaisieTempsArg.vszCodeMillesimePcdt;
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[54].Value = strOneLineSaisieTempsArg.vszCodeActivitePcdt;
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[55].Value = strOneLineSaisieTempsArg.vszLibelleActivitePcdt;
			// vlProNoEnregLfa is a single value that neither copy method changes.
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[56].Value = strOneLineSaisieTempsArg.vlProNoEnregLfa;
			// The Prd record number has three states, in consecutive cells: New in 57, Old in 58
			// and Pcdt in 59.
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[57].Value = strOneLineSaisieTempsArg.vlNoEnregPrdNew;
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[58].Value = strOneLineSaisieTempsArg.vlNoEnregPrdOld;
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[59].Value = strOneLineSaisieTempsArg.vlNoEnregPrdPcdt;
			// The billing comment and the FMKM place are New/Old pairs in cells 72 to 75, with New
			// first in each pair.
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[72].Value = strOneLineSaisieTempsArg.vszCommentaireFacturationNew;
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[73].Value = strOneLineSaisieTempsArg.vszCommentaireFacturationOld;
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[74].Value = strOneLineSaisieTempsArg.vszLieuForFMKMNew;
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[75].Value = strOneLineSaisieTempsArg.vszLieuForFMKMOld;
			// These two flags are display-only as far as this code goes. They have no New or Old
			// variant, and neither copy method resets or commits them.
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[76].Value = strOneLineSaisieTempsArg.bChkLineFMKMFOACLieeFacturee;
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[77].Value = strOneLineSaisieTempsArg.bChkMoisVerrouille;

			// The auxiliary account and analytic section are single values, untouched by the copy
			// methods.
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[13].Value = strOneLineSaisieTempsArg.vszCompteAuxiliaire;
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[14].Value = strOneLineSaisieTempsArg.vszSectionAnalytique;
			
			// The FD forfait and non-revaluable flags keep New in the low cells 6 and 15 and Old
			// in cells 79 and 78. Note that the Old non-revaluable flag comes before the Old FD
			// flag.
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[6].Value = strOneLineSaisieTempsArg.bChkForfaitFDNew;
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[79].Value = strOneLineSaisieTempsArg.bChkForfaitFDOld;
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[15].Value = strOneLineSaisieTempsArg.bChkNonRevalorisableNew;
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[78].Value = strOneLineSaisieTempsArg.bChkNonRevalorisableOld;
			
			// The unit-price precision comes from lRenvNbreDecimalesForMonnaiePrixUnitaire, which
			// is called again for each of the two writes.
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[17].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strOneLineSaisieTempsArg.vlfPrixUnitaireNew, ClassesDAO.Library.lRenvNbreDecimalesForMonnaiePrixUnitaire(), true));
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[80].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strOneLineSaisieTempsArg.vlfPrixUnitaireOld, ClassesDAO.Library.lRenvNbreDecimalesForMonnaiePrixUnitaire(), true));
			
			// The total price uses lRenvNbreDecimalesForMonnaie instead, so the unit price and the
			// total can show different numbers of decimals.
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[18].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strOneLineSaisieTempsArg.vlfPrixTotalNew, ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true));
			strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[81].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strOneLineSaisieTempsArg.vlfPrixTotalOld, ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true));
		}

		/// <summary>
		/// Undoes the user's edits on the structure only, copying each Old value over its New
		/// value. Fields with a Pcdt copy also get that copy set back to Old. For example, if Old
		/// hours are 7.5 and the user typed 8, New becomes 7.5, but grid cell 16 still shows 8
		/// until the transfer method rewrites the row. Fields without a New/Old pair are left as
		/// they are: cumulative hours, the FM and FD indicators, the non-planned checkbox, the Pro
		/// and Lfa values, the flags in cells 76 and 77, the account and the section.
		/// </summary>
		private void RemettreOldValuesOnStruOneLineSaisieTemps(ref ConstantsTypes.StruOneLineSaisieTemps strOneLineSaisieTempsArg)
		{
			// Copie les valeurs de strOneLineSaisieTempsArg.Old sur strOneLineSaisieTempsArg.New des valeurs connues pour la Oldnne sélectionnée
			// Car un RAZ a été fait par l'utilisateur sur cette Oldnne

			strOneLineSaisieTempsArg.vszNomJourNew = strOneLineSaisieTempsArg.vszNomJourOld;
			// The day number and the date are restored with the day name, so the three stay
			// consistent with the Old day.
			strOneLineSaisieTempsArg.vlNoJourNew = strOneLineSaisieTempsArg.vlNoJourOld;
			strOneLineSaisieTempsArg.vDateNew = strOneLineSaisieTempsArg.vDateOld;
			strOneLineSaisieTempsArg.vszLibelleDossierNew = strOneLineSaisieTempsArg.vszLibelleDossierOld;
			strOneLineSaisieTempsArg.vszLibelleMissionNew = strOneLineSaisieTempsArg.vszLibelleMissionOld;
			strOneLineSaisieTempsArg.vszCodeMillesimeNew = strOneLineSaisieTempsArg.vszCodeMillesimeOld;
			strOneLineSaisieTempsArg.vszCodeActiviteNew = strOneLineSaisieTempsArg.vszCodeActiviteOld;
			strOneLineSaisieTempsArg.vszLibelleActiviteNew = strOneLineSaisieTempsArg.vszLibelleActiviteOld;
			strOneLineSaisieTempsArg.bChkForfaitActiviteNew = strOneLineSaisieTempsArg.bChkForfaitActiviteOld;
			strOneLineSaisieTempsArg.vlfQteForfaitActiviteNew = strOneLineSaisieTempsArg.vlfQteForfaitActiviteOld;
			strOneLineSaisieTempsArg.vszLibelleLigneLibreNew = strOneLineSaisieTempsArg.vszLibelleLigneLibreOld;
			// Hours are restored, but vlfCumulHeures is not recomputed here. Any cumulative total
			// that includes this line keeps its current value.
			strOneLineSaisieTempsArg.vlfNbreHeuresNew = strOneLineSaisieTempsArg.vlfNbreHeuresOld;
			
			strOneLineSaisieTempsArg.vlNoEnregMisNew = strOneLineSaisieTempsArg.vlNoEnregMisOld;
			// The Pcdt mission record is reset to Old rather than left at its last intermediate
			// value, so after a reset New, Old and Pcdt all hold the same mission record.
			strOneLineSaisieTempsArg.vlNoEnregMisPcdt = strOneLineSaisieTempsArg.vlNoEnregMisOld;
			strOneLineSaisieTempsArg.vlNoEnregDosEntiteNew = strOneLineSaisieTempsArg.vlNoEnregDosEntiteOld;
			strOneLineSaisieTempsArg.vlNoEnregGrpNew = strOneLineSaisieTempsArg.vlNoEnregGrpOld;
			strOneLineSaisieTempsArg.vlNoEnregDosDossierNew = strOneLineSaisieTempsArg.vlNoEnregDosDossierOld;
			strOneLineSaisieTempsArg.vlNoEnregMicNew = strOneLineSaisieTempsArg.vlNoEnregMicOld;
			strOneLineSaisieTempsArg.vlNoEnregMimNew = strOneLineSaisieTempsArg.vlNoEnregMimOld;
			strOneLineSaisieTempsArg.vszCodeDossierNew = strOneLineSaisieTempsArg.vszCodeDossierOld;
			strOneLineSaisieTempsArg.vszCodeEntiteNew = strOneLineSaisieTempsArg.vszCodeEntiteOld;
			strOneLineSaisieTempsArg.vszCodeGroupeFacturationNew = strOneLineSaisieTempsArg.vszCodeGroupeFacturationOld;
			strOneLineSaisieTempsArg.vszCodeMissionNew = strOneLineSaisieTempsArg.vszCodeMissionOld;
			
			// The Prd record New value is restored here, and its Pcdt copy is restored further
			// down, after the Pcdt labels.
			strOneLineSaisieTempsArg.vlNoEnregPrdNew = strOneLineSaisieTempsArg.vlNoEnregPrdOld;
			
			strOneLineSaisieTempsArg.vszCommentaireFacturationNew = strOneLineSaisieTempsArg.vszCommentaireFacturationOld;
			strOneLineSaisieTempsArg.vszLieuForFMKMNew = strOneLineSaisieTempsArg.vszLieuForFMKMOld;
			
			// The Pcdt forfait quantity and flag are set back to Old, so cells 70 and 71 match
			// cells 33 and 34 after the next transfer.
			strOneLineSaisieTempsArg.vlfQteForfaitActivitePcdt = strOneLineSaisieTempsArg.vlfQteForfaitActiviteOld;
			
			strOneLineSaisieTempsArg.bChkForfaitActivitePcdt = strOneLineSaisieTempsArg.bChkForfaitActiviteOld;
			
			// The Pcdt dossier, mission, millesime and activity labels and codes are all set back
			// to Old together. No Pcdt value is left pointing at an abandoned selection.
			strOneLineSaisieTempsArg.vszLibelleDossierPcdt = strOneLineSaisieTempsArg.vszLibelleDossierOld;
			strOneLineSaisieTempsArg.vszCodeDossierPcdt = strOneLineSaisieTempsArg.vszCodeDossierOld;
			strOneLineSaisieTempsArg.vszLibelleMissionPcdt = strOneLineSaisieTempsArg.vszLibelleMissionOld;
			strOneLineSaisieTempsArg.vszCodeMillesimePcdt = strOneLineSaisieTempsArg.vszCodeMillesimeOld;
			strOneLineSaisieTempsArg.vszCodeActivitePcdt = strOneLineSaisieTempsArg.vszCodeActiviteOld;
			strOneLineSaisieTempsArg.vszLibelleActivitePcdt = strOneLineSaisieTempsArg.vszLibelleActiviteOld;
			
			strOneLineSaisieTempsArg.vlNoEnregPrdPcdt = strOneLineSaisieTempsArg.vlNoEnregPrdOld;
			// The FD forfait flag, the non-revaluable flag, the justification flag and both prices
			// are restored as they stand. The prices are copied, not recalculated from the
			// restored hours or quantity.
			strOneLineSaisieTempsArg.bChkForfaitFDNew = strOneLineSaisieTempsArg.bChkForfaitFDOld;
			strOneLineSaisieTempsArg.bChkNonRevalorisableNew = strOneLineSaisieTempsArg.bChkNonRevalorisableOld;
			strOneLineSaisieTempsArg.bIndicateurJustifsNew = strOneLineSaisieTempsArg.bIndicateurJustifsOld;
			strOneLineSaisieTempsArg.vlfPrixUnitaireNew = strOneLineSaisieTempsArg.vlfPrixUnitaireOld;
			strOneLineSaisieTempsArg.vlfPrixTotalNew = strOneLineSaisieTempsArg.vlfPrixTotalOld;

		}

		/// <summary>
		/// The mirror of the reset method: it copies each New value onto Old, and onto Pcdt where
		/// one exists, so all three agree after a save. As a result, a later reset returns to the
		/// values just saved. For example, after saving 8 hours over an earlier 7.5, Old hours
		/// become 8, and a reset no longer brings back 7.5. Like the reset, it changes only the
		/// structure, not the grid.
		/// </summary>
		private void SetNewValuesToOldValuesOnStruOneLineSaisieTemps(ref ConstantsTypes.StruOneLineSaisieTemps strOneLineSaisieTempsArg)
		{
			// Copie les valeurs de strOneLineSaisieTempsArg.New sur strOneLineSaisieTempsArg.Old
			// Car un Enregistrement a été fait par l'utilisateur sur cette Oldnne
			// Les Old deviennent donc les New
			strOneLineSaisieTempsArg.vszNomJourOld = strOneLineSaisieTempsArg.vszNomJourNew;
			strOneLineSaisieTempsArg.vlNoJourOld = strOneLineSaisieTempsArg.vlNoJourNew;
			strOneLineSaisieTempsArg.vDateOld = strOneLineSaisieTempsArg.vDateNew;
			strOneLineSaisieTempsArg.vszLibelleDossierOld = strOneLineSaisieTempsArg.vszLibelleDossierNew;
			strOneLineSaisieTempsArg.vszLibelleMissionOld = strOneLineSaisieTempsArg.vszLibelleMissionNew;
			strOneLineSaisieTempsArg.vszCodeMillesimeOld = strOneLineSaisieTempsArg.vszCodeMillesimeNew;
			strOneLineSaisieTempsArg.vszCodeActiviteOld = strOneLineSaisieTempsArg.vszCodeActiviteNew;
			strOneLineSaisieTempsArg.vszLibelleActiviteOld = strOneLineSaisieTempsArg.vszLibelleActiviteNew;
			strOneLineSaisieTempsArg.bChkForfaitActiviteOld = strOneLineSaisieTempsArg.bChkForfaitActiviteNew;
			strOneLineSaisieTempsArg.vlfQteForfaitActiviteOld = strOneLineSaisieTempsArg.vlfQteForfaitActiviteNew;
			strOneLineSaisieTempsArg.vszLibelleLigneLibreOld = strOneLineSaisieTempsArg.vszLibelleLigneLibreNew;
			// Cumulative hours are not touched by the save either, so vlfCumulHeures keeps
			// whatever value it had before.
			strOneLineSaisieTempsArg.vlfNbreHeuresOld = strOneLineSaisieTempsArg.vlfNbreHeuresNew;

			strOneLineSaisieTempsArg.vlNoEnregMisOld = strOneLineSaisieTempsArg.vlNoEnregMisNew;
			// The Pcdt mission record takes the New value, so the next edit starts from the saved
			// mission.
			strOneLineSaisieTempsArg.vlNoEnregMisPcdt = strOneLineSaisieTempsArg.vlNoEnregMisNew;
			strOneLineSaisieTempsArg.vlNoEnregDosEntiteOld = strOneLineSaisieTempsArg.vlNoEnregDosEntiteNew;
			strOneLineSaisieTempsArg.vlNoEnregGrpOld = strOneLineSaisieTempsArg.vlNoEnregGrpNew;
			strOneLineSaisieTempsArg.vlNoEnregDosDossierOld = strOneLineSaisieTempsArg.vlNoEnregDosDossierNew;
			strOneLineSaisieTempsArg.vlNoEnregMicOld = strOneLineSaisieTempsArg.vlNoEnregMicNew;
			strOneLineSaisieTempsArg.vlNoEnregMimOld = strOneLineSaisieTempsArg.vlNoEnregMimNew;
			strOneLineSaisieTempsArg.vszCodeDossierOld = strOneLineSaisieTempsArg.vszCodeDossierNew;
			strOneLineSaisieTempsArg.vszCodeEntiteOld = strOneLineSaisieTempsArg.vszCodeEntiteNew;
			strOneLineSaisieTempsArg.vszCodeGroupeFacturationOld = strOneLineSaisieTempsArg.vszCodeGroupeFacturationNew;
			strOneLineSaisieTempsArg.vszCodeMissionOld = strOneLineSaisieTempsArg.vszCodeMissionNew;
			// The Old Prd record is committed here, and its Pcdt copy is set a few steps below.
			strOneLineSaisieTempsArg.vlNoEnregPrdOld = strOneLineSaisieTempsArg.vlNoEnregPrdNew;
			
			strOneLineSaisieTempsArg.vszCommentaireFacturationOld = strOneLineSaisieTempsArg.vszCommentaireFacturationNew;
			strOneLineSaisieTempsArg.vszLieuForFMKMOld = strOneLineSaisieTempsArg.vszLieuForFMKMNew;

			// The Pcdt forfait quantity and flag take the New values, which keeps cells 70 and 71
			// aligned with 10 and 11 after the next transfer.
			strOneLineSaisieTempsArg.vlfQteForfaitActivitePcdt = strOneLineSaisieTempsArg.vlfQteForfaitActiviteNew;

			strOneLineSaisieTempsArg.bChkForfaitActivitePcdt = strOneLineSaisieTempsArg.bChkForfaitActiviteNew;

			// The Pcdt labels and codes take the saved New values, matching the realignment the
			// reset performs with Old.
			strOneLineSaisieTempsArg.vszLibelleDossierPcdt = strOneLineSaisieTempsArg.vszLibelleDossierNew;
			strOneLineSaisieTempsArg.vszCodeDossierPcdt = strOneLineSaisieTempsArg.vszCodeDossierNew;
			strOneLineSaisieTempsArg.vszLibelleMissionPcdt = strOneLineSaisieTempsArg.vszLibelleMissionNew;
			strOneLineSaisieTempsArg.vszCodeMillesimePcdt = strOneLineSaisieTempsArg.vszCodeMillesimeNew;
			strOneLineSaisieTempsArg.vszCodeActivitePcdt = strOneLineSaisieTempsArg.vszCodeActiviteNew;
			strOneLineSaisieTempsArg.vszLibelleActivitePcdt = strOneLineSaisieTempsArg.vszLibelleActiviteNew;
			strOneLineSaisieTempsArg.vlNoEnregPrdPcdt = strOneLineSaisieTempsArg.vlNoEnregPrdNew;

			// The flags and prices are committed as they stand. After this, cells 78 to 82 show
			// the same values as their New counterparts once the row is transferred.
			strOneLineSaisieTempsArg.bChkForfaitFDOld = strOneLineSaisieTempsArg.bChkForfaitFDNew;
			strOneLineSaisieTempsArg.bChkNonRevalorisableOld = strOneLineSaisieTempsArg.bChkNonRevalorisableNew;
			strOneLineSaisieTempsArg.bIndicateurJustifsOld = strOneLineSaisieTempsArg.bIndicateurJustifsNew;
			strOneLineSaisieTempsArg.vlfPrixUnitaireOld = strOneLineSaisieTempsArg.vlfPrixUnitaireNew;
			strOneLineSaisieTempsArg.vlfPrixTotalOld = strOneLineSaisieTempsArg.vlfPrixTotalNew;
		}
	}
}
