/*
 * Copies one row of the time-entry grid held in the buffer structure
 * (strSaisieTemps.grdDataGridTP) into a one-line time structure, field by field, using fixed
 * column indexes. Each cell goes through a library converter chosen by the target field's type:
 * text, integer, double, date or check-box boolean. Numeric cells first pass through a formatting
 * helper, and the string it returns is then parsed. Grid columns are grouped into New values,
 * their Old counterparts and, for some fields, a Pcdt copy. The buffer structure is only read,
 * fields not assigned here keep whatever the caller left, and any change to the grid's column
 * layout means renumbering the indexes below.
 */
using System.Windows.Forms;

using LanvaFen.Tools;


using BillingDAO.Libraries;

namespace BillingDAO.SaisieTemps
{
    public partial class SaisieTemps02
    {
        /// -----------------------------------------------------------------------------
        /// <summary>
        ///     Cette procédure transfert les données de la ligne en paramètre
        ///     de la grille Tps en paramètre vers le structure en parametre
        /// </summary>
        /// <param name="strPlannCollPriberelArg">Structure buffer en cours</param>
        /// <param name="strOneLineSaisieTempsArg">Structure d'une ligne de temps</param>
        /// <param name="lRowIndexArg">Ligne de la grille des temps à transferer</param>
        /// -----------------------------------------------------------------------------
        public void TransfertOneLineOnStruOneLineSaisieTempsDataGrid(ref ConstantsTypes.StruPlannCollPriberel strPlannCollPriberelArg,
            ref ConstantsTypes.StruOneLineSaisieTemps strOneLineSaisieTempsArg, int lRowIndexArg)
        {

            // Every read goes through Rows[lRowIndexArg], and the index is not checked here. A
            // value outside 0..Rows.Count-1 makes the DataGridView row collection throw on this
            // first read, so no field of the line structure gets set. Columns 0 to 22 hold New
            // values and 24 to 36 most of their Old counterparts.
            strOneLineSaisieTempsArg.vszNomJourNew = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(
                strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[0].Value, true);
            // Integer fields take two steps: the cell object goes to
            // vszFormateNombreWithSeparateurDecimalWithObject, and the string it returns is parsed
            // by vlRenvoieVariantIntegerWithString with the flag true. Every integer field below
            // follows this same pattern.
            strOneLineSaisieTempsArg.vlNoJourNew = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(
                ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[1].Value), true);
            // The date is converted straight from the cell object, with no formatting step and no
            // flag argument, unlike the numeric fields.
            strOneLineSaisieTempsArg.vDateNew = ClassesDAO.Library.vRenvoieDateWithStringWithObject(
                strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[2].Value);

            // Dossier and mission labels come from columns 3 and 4, and their Old copies sit 24
            // columns further on, at 27 and 28.
            strOneLineSaisieTempsArg.vszLibelleDossierNew = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(
                strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[3].Value, true);
            strOneLineSaisieTempsArg.vszLibelleMissionNew = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(
                strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[4].Value, true);
            // Column 6, between the millesime code and the activity code, is skipped in this
            // sequence. It holds bChkForfaitFDNew, assigned near the end, whose Old value is at
            // column 79.
            strOneLineSaisieTempsArg.vszCodeMillesimeNew = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(
                strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[5].Value, true);
            // Because column 6 has no Old copy in the 24 to 36 block, the activity code at column
            // 7 maps to Old column 30, an offset of 23 rather than 24. The same offset holds for
            // columns 8 to 12, whose Old values are at 31 to 35.
            strOneLineSaisieTempsArg.vszCodeActiviteNew = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(
                strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[7].Value, true);
            strOneLineSaisieTempsArg.vszLibelleActiviteNew = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(
                strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[8].Value, true);
            // Check-box columns are read with bReadOnDataGridViewCell, which receives the raw cell
            // value with no formatting step.
            strOneLineSaisieTempsArg.bChkActNonPrevNew = ClassesDAO.Library.bReadOnDataGridViewCell(
                strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[9].Value);
            strOneLineSaisieTempsArg.bChkForfaitActiviteNew = ClassesDAO.Library.bReadOnDataGridViewCell(
                strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[10].Value);
            // Doubles follow the integer pattern but are parsed with
            // CopyLibrary.vlfRenvoieDoubleWithString, which takes two flags, both true in every
            // call here.
            strOneLineSaisieTempsArg.vlfQteForfaitActiviteNew = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(
                ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[11].Value), true, true);
            strOneLineSaisieTempsArg.vszLibelleLigneLibreNew = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(
                strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[12].Value, true);
            // The hour count at column 16 maps to Old column 36, the last of the Old block.
            // Columns 13 to 15 are read further down, and column 15's Old value lives at 78.
            strOneLineSaisieTempsArg.vlfNbreHeuresNew = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(
                ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[16].Value), true, true);
            // vlfCumulHeures has no New/Old pair: only the single value at column 19 is kept.
            strOneLineSaisieTempsArg.vlfCumulHeures = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(
                ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[19].Value), true, true);

            // The two indicator columns are read out of grid order: bIndicateurFD comes from
            // column 21 and bIndicateurFM from column 20. Swapping these indexes would silently
            // exchange the two flags.
            strOneLineSaisieTempsArg.bIndicateurFD = ClassesDAO.Library.bReadOnDataGridViewCell(
                strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[21].Value);
            strOneLineSaisieTempsArg.bIndicateurFM = ClassesDAO.Library.bReadOnDataGridViewCell(
                strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[20].Value);
            // This is the one New field among columns 0 to 22 whose Old copy is read from column
            // 82, the highest index this method touches. The grid therefore needs at least 83
            // columns, or the cell collection throws.
            strOneLineSaisieTempsArg.bIndicateurJustifsNew = ClassesDAO.Library.bReadOnDataGridViewCell(
                strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[22].Value);
            strOneLineSaisieTempsArg.bIndicateurJustifsOld = ClassesDAO.Library.bReadOnDataGridViewCell(
                strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[82].Value);

            // Old values start here. For columns 0 to 5, the Old column is the New column plus 24,
            // so the day name maps from 0 to 24 and the day number from 1 to 25.
            strOneLineSaisieTempsArg.vszNomJourOld = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(
                strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[24].Value, true);
            strOneLineSaisieTempsArg.vlNoJourOld = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(
                ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[25].Value), true);
            // As with the New date, the Old date at column 26 is converted directly from the cell
            // object.
            strOneLineSaisieTempsArg.vDateOld = ClassesDAO.Library.vRenvoieDateWithStringWithObject(strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[26].Value);
            strOneLineSaisieTempsArg.vszLibelleDossierOld = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[27].Value, true);
            strOneLineSaisieTempsArg.vszLibelleMissionOld = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[28].Value, true);
            strOneLineSaisieTempsArg.vszCodeMillesimeOld = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[29].Value, true);
            strOneLineSaisieTempsArg.vszCodeActiviteOld = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[30].Value, true);
            strOneLineSaisieTempsArg.vszLibelleActiviteOld = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[31].Value, true);
            // The Old check boxes at 32 and 33 mirror New columns 9 and 10 with the same offset of
            // 23.
            strOneLineSaisieTempsArg.bChkActNonPrevOld = ClassesDAO.Library.bReadOnDataGridViewCell(strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[32].Value);
            strOneLineSaisieTempsArg.bChkForfaitActiviteOld = ClassesDAO.Library.bReadOnDataGridViewCell(strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[33].Value);
            // The forfait activity check and quantity also keep a Pcdt copy, at columns 70 and 71,
            // outside the sequential Pcdt block at 50 to 55.
            strOneLineSaisieTempsArg.bChkForfaitActivitePcdt = ClassesDAO.Library.bReadOnDataGridViewCell(strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[70].Value);
            strOneLineSaisieTempsArg.vlfQteForfaitActiviteOld = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(
                ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[34].Value), true, true);
            // The Pcdt quantity uses the same double conversion and flags as its New (column 11)
            // and Old (column 34) versions.
            strOneLineSaisieTempsArg.vlfQteForfaitActivitePcdt = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(
                ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[71].Value), true, true);
            strOneLineSaisieTempsArg.vszLibelleLigneLibreOld = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(
                strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[35].Value, true);
            // The Old hour count at column 36 closes the Old block that mirrors columns 0 to 16.
            strOneLineSaisieTempsArg.vlfNbreHeuresOld = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(
                ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[36].Value), true, true);

            // Columns 37 to 39 hold the New, Old and Pcdt values of vlNoEnregMis as consecutive
            // integer cells.
            strOneLineSaisieTempsArg.vlNoEnregMisNew = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(
                ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[37].Value), true);
            strOneLineSaisieTempsArg.vlNoEnregMisOld = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(
                ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[38].Value), true);
            strOneLineSaisieTempsArg.vlNoEnregMisPcdt = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(
                ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[39].Value), true);
            // Columns 60 to 69 hold five New/Old integer pairs. Each New value sits at an even
            // index and its Old value at the next odd one: 60/61, 62/63, 64/65, 66/67 and 68/69.
            strOneLineSaisieTempsArg.vlNoEnregDosEntiteNew = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(
                ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[60].Value), true);
            strOneLineSaisieTempsArg.vlNoEnregDosEntiteOld = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(
                ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[61].Value), true);
            strOneLineSaisieTempsArg.vlNoEnregGrpNew = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(
                ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[62].Value), true);
            strOneLineSaisieTempsArg.vlNoEnregGrpOld = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(
                ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[63].Value), true);
            strOneLineSaisieTempsArg.vlNoEnregDosDossierNew = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(
                ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[64].Value), true);
            strOneLineSaisieTempsArg.vlNoEnregDosDossierOld = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(
                ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[65].Value), true);
            strOneLineSaisieTempsArg.vlNoEnregMicNew = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(
                ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[66].Value), true);
            strOneLineSaisieTempsArg.vlNoEnregMicOld = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(
                ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[67].Value), true);
            strOneLineSaisieTempsArg.vlNoEnregMimNew = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(
                ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[68].Value), true);
            strOneLineSaisieTempsArg.vlNoEnregMimOld = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(
                ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[69].Value), true);
            // Columns 40 to 47 hold code pairs in New-then-Old order: dossier 40/41, entite 42/43,
            // vszCodeGroupeFacturation 44/45 and mission 46/47. They are assigned after columns 60
            // to 69, but no assignment uses another's result, so only the index matters, not the
            // position in this sequence.
            strOneLineSaisieTempsArg.vszCodeDossierNew = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(
                strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[40].Value, true);
            strOneLineSaisieTempsArg.vszCodeDossierOld = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(
                strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[41].Value, true);
            strOneLineSaisieTempsArg.vszCodeEntiteNew = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(
                strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[42].Value, true);
            strOneLineSaisieTempsArg.vszCodeEntiteOld = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(
                strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[43].Value, true);
            strOneLineSaisieTempsArg.vszCodeGroupeFacturationNew = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(
                strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[44].Value, true);
            strOneLineSaisieTempsArg.vszCodeGroupeFacturationOld = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(
                strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[45].Value, true);
            strOneLineSaisieTempsArg.vszCodeMissionNew = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(
                strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[46].Value, true);
            strOneLineSaisieTempsArg.vszCodeMissionOld = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(
                strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[47].Value, true);
            // vlNoEnregPro at 48 and vszGuidPro at 49 are single values with no Old or Pcdt copy.
            strOneLineSaisieTempsArg.vlNoEnregPro = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(
                ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[48].Value), true);
            // The GUID is kept as text through the string converter and is not parsed into a Guid
            // here.
            strOneLineSaisieTempsArg.vszGuidPro = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(
                strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[49].Value, true);
            // Columns 50 to 55 hold the Pcdt copies of the dossier label, dossier code, mission
            // label, millesime code, activity code and activity label. No Pcdt copy is read for
            // the day, date or hour fields.
            strOneLineSaisieTempsArg.vszLibelleDossierPcdt = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(
                strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[50].Value, true);
            strOneLineSaisieTempsArg.vszCodeDossierPcdt = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(
                strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[51].Value, true);
            strOneLineSaisieTempsArg.vszLibelleMissionPcdt = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(
                strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[52].Value, true);
            strOneLineSaisieTempsArg.vszCodeMillesimePcdt = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(
                strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[53].Value, true);
            strOneLineSaisieTempsArg.vszCodeActivitePcdt = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(
                strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[54].Value, true);
            strOneLineSaisieTempsArg.vszLibelleActivitePcdt = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(
                strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[55].Value, true);
            // Column 56 is the single integer vlProNoEnregLfa. Columns 57, 58 and 59 then give
            // vlNoEnregPrd as New, Old and Pcdt, following the same order as columns 37 to 39.
            strOneLineSaisieTempsArg.vlProNoEnregLfa = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(
                ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[56].Value), true);
            strOneLineSaisieTempsArg.vlNoEnregPrdNew = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(
                ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[57].Value), true);
            strOneLineSaisieTempsArg.vlNoEnregPrdOld = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(
                ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[58].Value), true);
            strOneLineSaisieTempsArg.vlNoEnregPrdPcdt = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(
                ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[59].Value), true);
            // The billing comment and the FMKM place fields follow the adjacent New/Old pattern,
            // at 72/73 and 74/75.
            strOneLineSaisieTempsArg.vszCommentaireFacturationNew = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(
                strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[72].Value, true);
            strOneLineSaisieTempsArg.vszCommentaireFacturationOld = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(
                strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[73].Value, true);
            strOneLineSaisieTempsArg.vszLieuForFMKMNew = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(
                strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[74].Value, true);
            strOneLineSaisieTempsArg.vszLieuForFMKMOld = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(
                strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[75].Value, true);
            // The two check boxes at 76 and 77 are single-valued, with no Old copy. They are read
            // like any other flag and do not affect the other fields assigned here.
            strOneLineSaisieTempsArg.bChkLineFMKMFOACLieeFacturee = ClassesDAO.Library.bReadOnDataGridViewCell(
                strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[76].Value);
            strOneLineSaisieTempsArg.bChkMoisVerrouille = ClassesDAO.Library.bReadOnDataGridViewCell(
                strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[77].Value);
            // Columns 13 and 14 sit inside the New block but carry single text values with no Old
            // copy anywhere in the grid.
            strOneLineSaisieTempsArg.vszCompteAuxiliaire = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(
                strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[13].Value, true);
            strOneLineSaisieTempsArg.vszSectionAnalytique = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(
                strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[14].Value, true);
            // The trailing Old group, after the Pcdt columns, pairs with New columns scattered in
            // the first block: 6 maps to 79, 15 to 78, 17 to 80, 18 to 81 and 22 to 82. Columns 6
            // and 15 are in reverse order relative to their New positions.
            strOneLineSaisieTempsArg.bChkForfaitFDNew = ClassesDAO.Library.bReadOnDataGridViewCell(
                strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[6].Value);
            strOneLineSaisieTempsArg.bChkForfaitFDOld = ClassesDAO.Library.bReadOnDataGridViewCell(
                strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[79].Value);
            // The non-revaluable check is New at 15 and Old at 78, the lowest index of the
            // trailing Old group.
            strOneLineSaisieTempsArg.bChkNonRevalorisableNew = ClassesDAO.Library.bReadOnDataGridViewCell(
                strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[15].Value);
            strOneLineSaisieTempsArg.bChkNonRevalorisableOld = ClassesDAO.Library.bReadOnDataGridViewCell(
                strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[78].Value);
            // Unit and total prices use the double converter with both flags true: New values at
            // 17 and 18, Old values at 80 and 81.
            strOneLineSaisieTempsArg.vlfPrixUnitaireNew = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(
                ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[17].Value), true, true);
            strOneLineSaisieTempsArg.vlfPrixUnitaireOld = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(
                ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[80].Value), true, true);
            strOneLineSaisieTempsArg.vlfPrixTotalNew = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(
                ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[18].Value), true, true);
            // The Old total price at 81 is the last field assigned. The method returns nothing, so
            // the filled structure reaches the caller only through the ref parameter.
            strOneLineSaisieTempsArg.vlfPrixTotalOld = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(
                ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[lRowIndexArg].Cells[81].Value), true, true);

        }
    }
}
