/*
 * Copies one row of the invoice-line grid held in the mission structure into a one-line
 * invoice-line structure, field by field, by fixed column position. Each cell goes through a
 * library converter chosen by the type of the target field. Strings use
 * vszRenvoieVariantChaineWithObject. Doubles and integers are first formatted by
 * vszFormateNombreWithSeparateurDecimalWithObject and then parsed. Dates use
 * vRenvoieDateWithStringWithObject. The grid's column order is the only link between cells and
 * fields, so moving a grid column silently moves its data into another field, and nothing here
 * writes back to the grid.
 */
namespace BillingDAO.Factures
{
	using BillingDAO.Libraries;

	public partial class Factures02
	{
		/// <summary>
		/// Fills strOneLineLigFactArg from row lRowIndexArg of
		/// strRecondMissionArg.strModifyFacture.grdDataGridLigFact. The line structure is passed by
		/// ref, so the assignments land in the caller's variable and not in a copy. The mission
		/// structure is also passed by ref but is only read. Fields of the line structure not
		/// assigned below keep whatever the caller had put in them. The row index must name an
		/// existing row, and that row must expose cells 0 to 65, because every cell is addressed by
		/// a literal index with no bound check.
		/// </summary>
		private void TransfertOneLineOnStruOneLineLigFactDataGrid(ref ConstantsTypes.StruRecondMission strRecondMissionArg, ref ConstantsTypes.StruOneLineLigFact strOneLineLigFactArg, int lRowIndexArg)
		{
			// Cells 0 to 15 hold the New values of the line. Cells 16 to 31 hold the Old values in
			// the same order, so the Old counterpart of New cell n is cell n + 16. For example,
			// vszCodeCategorieNew comes from cell 0 and vszCodeCategorieOld from cell 16.
			strOneLineLigFactArg.vszCodeCategorieNew = this.ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows[lRowIndexArg].Cells[0].Value);
			strOneLineLigFactArg.vszCodeCommentaireNew = this.ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows[lRowIndexArg].Cells[1].Value);
			strOneLineLigFactArg.vszLibelleMissionNew = this.ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows[lRowIndexArg].Cells[2].Value);
			strOneLineLigFactArg.vszCodeMillesimeNew = this.ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows[lRowIndexArg].Cells[3].Value);
			strOneLineLigFactArg.vszLibelleLigneNew = this.ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows[lRowIndexArg].Cells[4].Value);
			// Numeric cells take two steps. The cell object is turned into a string by
			// vszFormateNombreWithSeparateurDecimalWithObject, and that string is parsed by
			// CopyLibrary.vlfRenvoieDoubleWithString. Every double read in this method passes the
			// same two false flags, so all doubles are parsed the same way.
			strOneLineLigFactArg.vlfNbreNew = this.ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(this.ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows[lRowIndexArg].Cells[5].Value), false, false);
			strOneLineLigFactArg.vlfPrixUnitaireNew = this.ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(this.ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows[lRowIndexArg].Cells[6].Value), false, false);
			// vlfPrixTotalNew is read from its own cell and is not recomputed here from vlfNbreNew
			// and vlfPrixUnitaireNew. Whatever total the grid shows is what the structure gets,
			// even if it disagrees with the other two values.
			strOneLineLigFactArg.vlfPrixTotalNew = this.ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(this.ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows[lRowIndexArg].Cells[7].Value), false, false);
			strOneLineLigFactArg.vlfMontantEnDeviseNew = this.ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(this.ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows[lRowIndexArg].Cells[8].Value), false, false);
			strOneLineLigFactArg.vlfTauxTVANew = this.ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(this.ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows[lRowIndexArg].Cells[9].Value), false, false);
			strOneLineLigFactArg.vszCodeCompteNew = this.ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows[lRowIndexArg].Cells[10].Value);
			strOneLineLigFactArg.vszCodeSectionAnalytiqueNew = this.ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows[lRowIndexArg].Cells[11].Value);
			strOneLineLigFactArg.vszLibelleSectionAnalytiqueNew = this.ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows[lRowIndexArg].Cells[12].Value);
			// Integer cells use the same formatting step as doubles, but parse through
			// Library.vlRenvoieVariantIntegerWithString with true, not through CopyLibrary.
			// vlNumeroOrdreNew comes from cell 13 and its Old value from cell 29.
			strOneLineLigFactArg.vlNumeroOrdreNew = this.ClassesDAO.Library.vlRenvoieVariantIntegerWithString(this.ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows[lRowIndexArg].Cells[13].Value), true);
			strOneLineLigFactArg.vszCodeStatistiqueNew = this.ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows[lRowIndexArg].Cells[14].Value);
			// vlRangNew closes the New block at cell 15; its Old counterpart in cell 31 closes the
			// Old block.
			strOneLineLigFactArg.vlRangNew = this.ClassesDAO.Library.vlRenvoieVariantIntegerWithString(this.ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows[lRowIndexArg].Cells[15].Value), true);

			// Start of the Old block, read in cell order from 16 to 31. The Pcdt values are mixed
			// in next to their Old counterparts even though they live in much later cells.
			strOneLineLigFactArg.vszCodeCategorieOld = this.ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows[lRowIndexArg].Cells[16].Value);
			// The Pcdt values do not form a contiguous block. vszCodeCategoriePcdt is in cell 60,
			// the account and section Pcdt values are in cells 57 to 59, and the mission Pcdt
			// values are in cells 40 to 42. Reading a Pcdt field therefore means looking up its
			// own index rather than applying an offset.
			strOneLineLigFactArg.vszCodeCategoriePcdt = this.ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows[lRowIndexArg].Cells[60].Value);
			strOneLineLigFactArg.vszCodeCommentaireOld = this.ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows[lRowIndexArg].Cells[17].Value);
			strOneLineLigFactArg.vszLibelleMissionOld = this.ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows[lRowIndexArg].Cells[18].Value);
			strOneLineLigFactArg.vszCodeMillesimeOld = this.ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows[lRowIndexArg].Cells[19].Value);
			strOneLineLigFactArg.vszLibelleLigneOld = this.ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows[lRowIndexArg].Cells[20].Value);
			strOneLineLigFactArg.vlfNbreOld = this.ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(this.ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows[lRowIndexArg].Cells[21].Value), false, false);
			strOneLineLigFactArg.vlfPrixUnitaireOld = this.ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(this.ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows[lRowIndexArg].Cells[22].Value), false, false);
			strOneLineLigFactArg.vlfPrixTotalOld = this.ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(this.ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows[lRowIndexArg].Cells[23].Value), false, false);
			strOneLineLigFactArg.vlfMontantEnDeviseOld = this.ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(this.ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows[lRowIndexArg].Cells[24].Value), false, false);
			strOneLineLigFactArg.vlfTauxTVAOld = this.ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(this.ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows[lRowIndexArg].Cells[25].Value), false, false);
			strOneLineLigFactArg.vszCodeCompteOld = this.ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows[lRowIndexArg].Cells[26].Value);
			// vszCodeComptePcdt comes from cell 57, while the account New and Old values come from
			// cells 10 and 26.
			strOneLineLigFactArg.vszCodeComptePcdt = this.ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows[lRowIndexArg].Cells[57].Value);
			strOneLineLigFactArg.vszCodeSectionAnalytiqueOld = this.ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows[lRowIndexArg].Cells[27].Value);
			// Cells 58 and 59 hold the Pcdt section code and label. Together with 57 and 60, they
			// make up the four Pcdt cells placed after the record-number columns.
			strOneLineLigFactArg.vszCodeSectionAnalytiquePcdt = this.ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows[lRowIndexArg].Cells[58].Value);
			strOneLineLigFactArg.vszLibelleSectionAnalytiqueOld = this.ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows[lRowIndexArg].Cells[28].Value);
			strOneLineLigFactArg.vszLibelleSectionAnalytiquePcdt = this.ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows[lRowIndexArg].Cells[59].Value);
			// Integer Old values use the same format-then-parse path as their New counterparts, so
			// a cell that formats the same way yields the same number in both fields.
			strOneLineLigFactArg.vlNumeroOrdreOld = this.ClassesDAO.Library.vlRenvoieVariantIntegerWithString(this.ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows[lRowIndexArg].Cells[29].Value), true);
			strOneLineLigFactArg.vszCodeStatistiqueOld = this.ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows[lRowIndexArg].Cells[30].Value);
			strOneLineLigFactArg.vlRangOld = this.ClassesDAO.Library.vlRenvoieVariantIntegerWithString(this.ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows[lRowIndexArg].Cells[31].Value), true);

			// From cell 32 on, New and Old values sit in adjacent cells instead of in two blocks.
			// vszCodeGroupeFacturation uses 32 and 33, and vszCodeMission uses 34 and 35, with New
			// first in each pair.
			strOneLineLigFactArg.vszCodeGroupeFacturationNew = this.ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows[lRowIndexArg].Cells[32].Value);
			strOneLineLigFactArg.vszCodeGroupeFacturationOld = this.ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows[lRowIndexArg].Cells[33].Value);
			strOneLineLigFactArg.vszCodeMissionNew = this.ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows[lRowIndexArg].Cells[34].Value);
			strOneLineLigFactArg.vszCodeMissionOld = this.ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows[lRowIndexArg].Cells[35].Value);

			// Evolution V5
			strOneLineLigFactArg.vlNoEnregLfa = this.ClassesDAO.Library.vlRenvoieVariantIntegerWithString(this.ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows[lRowIndexArg].Cells[36].Value), true);
			// vszGuidLfa is taken as text from cell 37 through the string converter. It is not
			// parsed into a Guid here, so its format is whatever the grid cell holds.
			strOneLineLigFactArg.vszGuidLfa = this.ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows[lRowIndexArg].Cells[37].Value);
			// vlNoEnregMisNew comes from cell 38. Its Old value is in cell 39 and its Pcdt value
			// in cell 42, and both are read below rather than next to it.
			strOneLineLigFactArg.vlNoEnregMisNew = this.ClassesDAO.Library.vlRenvoieVariantIntegerWithString(this.ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows[lRowIndexArg].Cells[38].Value), true);

			// Evolution V5
			strOneLineLigFactArg.vlNoEnregMisPcdt = this.ClassesDAO.Library.vlRenvoieVariantIntegerWithString(this.ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows[lRowIndexArg].Cells[42].Value), true);

			// Evolution V5
			strOneLineLigFactArg.vlNoEnregMisOld = this.ClassesDAO.Library.vlRenvoieVariantIntegerWithString(this.ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows[lRowIndexArg].Cells[39].Value), true);
			// Cells 40 and 41 carry only Pcdt values for the mission label and millesime. The New
			// and Old values of those two fields were already read from cells 2 and 18 and cells 3
			// and 19.
			strOneLineLigFactArg.vszLibelleMissionPcdt = this.ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows[lRowIndexArg].Cells[40].Value);
			strOneLineLigFactArg.vszCodeMillesimePcdt = this.ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows[lRowIndexArg].Cells[41].Value);

			// Evolution V5
			strOneLineLigFactArg.vlNoEnregMisPcdt = this.ClassesDAO.Library.vlRenvoieVariantIntegerWithString(this.ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows[lRowIndexArg].Cells[42].Value), true);

			// Evolution V5
			strOneLineLigFactArg.vlNoEnregGrpNew = this.ClassesDAO.Library.vlRenvoieVariantIntegerWithString(this.ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows[lRowIndexArg].Cells[43].Value), true);
			// Cells 43 to 48 are three New/Old pairs of record numbers for Grp, Mic and Mim. The
			// New value is in the odd cell and the Old value in the following even cell, so 43/44,
			// 45/46 and 47/48.
			strOneLineLigFactArg.vlNoEnregGrpOld = this.ClassesDAO.Library.vlRenvoieVariantIntegerWithString(this.ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows[lRowIndexArg].Cells[44].Value), true);
			// Like every integer read here, an empty cell gives whatever
			// vlRenvoieVariantIntegerWithString returns for the formatted empty value; this method
			// adds no default of its own.
			strOneLineLigFactArg.vlNoEnregMicNew = this.ClassesDAO.Library.vlRenvoieVariantIntegerWithString(this.ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows[lRowIndexArg].Cells[45].Value), true);
			strOneLineLigFactArg.vlNoEnregMicOld = this.ClassesDAO.Library.vlRenvoieVariantIntegerWithString(this.ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows[lRowIndexArg].Cells[46].Value), true);
			strOneLineLigFactArg.vlNoEnregMimNew = this.ClassesDAO.Library.vlRenvoieVariantIntegerWithString(this.ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows[lRowIndexArg].Cells[47].Value), true);
			strOneLineLigFactArg.vlNoEnregMimOld = this.ClassesDAO.Library.vlRenvoieVariantIntegerWithString(this.ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows[lRowIndexArg].Cells[48].Value), true);

			// Cells 49 to 52 pair a record number with a GUID string. The New pair is in 49 and
			// 50, and the Old pair is in 51 and 52. The record numbers go through the integer
			// path, and the GUIDs stay text.
			strOneLineLigFactArg.vlLfaNoEnregCofNew = this.ClassesDAO.Library.vlRenvoieVariantIntegerWithString(this.ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows[lRowIndexArg].Cells[49].Value), true);
			strOneLineLigFactArg.vszLfaRefGuidCofNew = this.ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows[lRowIndexArg].Cells[50].Value);
			strOneLineLigFactArg.vlLfaNoEnregCofOld = this.ClassesDAO.Library.vlRenvoieVariantIntegerWithString(this.ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows[lRowIndexArg].Cells[51].Value), true);
			strOneLineLigFactArg.vszLfaRefGuidCofOld = this.ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows[lRowIndexArg].Cells[52].Value);
			// Cells 53 and 54 hold the New and Old comment labels. These are separate from
			// vszCodeCommentaireNew and Old, which come from cells 1 and 17.
			strOneLineLigFactArg.vszLibelleCommentaireNew = this.ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows[lRowIndexArg].Cells[53].Value);
			strOneLineLigFactArg.vszLibelleCommentaireOld = this.ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows[lRowIndexArg].Cells[54].Value);
			// Cells 55 and 56 are the last New/Old record-number pair before the Pcdt cells 57 to
			// 60, which were read earlier.
			strOneLineLigFactArg.vlNoEnregCafNew = this.ClassesDAO.Library.vlRenvoieVariantIntegerWithString(this.ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows[lRowIndexArg].Cells[55].Value), true);
			strOneLineLigFactArg.vlNoEnregCafOld = this.ClassesDAO.Library.vlRenvoieVariantIntegerWithString(this.ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows[lRowIndexArg].Cells[56].Value), true);

            // viLfaGenerFactu is stored from the integer converter like the record numbers. Its
            // cell, 61, comes right after the Pcdt block, so inserting a column before it shifts
            // this read as well.
            strOneLineLigFactArg.viLfaGenerFactu = this.ClassesDAO.Library.vlRenvoieVariantIntegerWithString(this.ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows[lRowIndexArg].Cells[61].Value), true); // modif indice datagrid importé

            // Dates occupy the final cells, 62 to 65, as two New/Old pairs: vDateEcheance in 62/63
            // and vDateReglement in 64/65. The raw cell object goes straight to
            // vRenvoieDateWithStringWithObject with no separator formatting step. Cell 65 is the
            // highest index read anywhere in the method, which is why the row needs at least 66
            // cells.
            strOneLineLigFactArg.vDateEcheanceNew = this.ClassesDAO.Library.vRenvoieDateWithStringWithObject(strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows[lRowIndexArg].Cells[62].Value);
            strOneLineLigFactArg.vDateEcheanceOld = this.ClassesDAO.Library.vRenvoieDateWithStringWithObject(strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows[lRowIndexArg].Cells[63].Value);
            strOneLineLigFactArg.vDateReglementNew = this.ClassesDAO.Library.vRenvoieDateWithStringWithObject(strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows[lRowIndexArg].Cells[64].Value);
            strOneLineLigFactArg.vDateReglementOld = this.ClassesDAO.Library.vRenvoieDateWithStringWithObject(strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows[lRowIndexArg].Cells[65].Value);
        }
	}
}
