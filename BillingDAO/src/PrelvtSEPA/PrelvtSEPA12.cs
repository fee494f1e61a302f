/*
 * Lists the SEPA direct-debit file headers of one batch in a WinForms grid, reads a grid row back
 * into a line structure, and deletes a file after confirmation. Loading rebuilds the grid columns
 * and then, unless only a reset is asked for, queries the PrlvtSepaEntete records of the batch.
 * Each record flows from the recordset into strPse, then into strOneLinePrlvtSepaFiles, then into
 * a new grid row, and TransfertOneLineOnStruOneLinePrlvtSepaFiles reverses the last step. All
 * working state (grid, recordset, structures, row counter) lives in the StruPrlvtSepa passed by
 * reference, so callers see every change made here.
 */
using ADODB;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using CalneLia.BillingCore.Database;
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace BillingDAO.PrelvtSEPA
{
	public class PrelvtSEPA12
	{
		private ArgumentsDAO ArgumentsDAO { get; set; }

		private ClassesDAO ClassesDAO { get; set; }

		private RazStructTables RazStructTables { get; set; }

		private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

		private ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }

		private DataGridView01 DataGridView01 { get; set; }

		/// <summary>
		/// Stores the shared argument and DAO objects and builds each helper with that same pair,
		/// so they all work on the same context.
		/// </summary>
		public PrelvtSEPA12(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
		{
			this.ArgumentsDAO = myArgumentsDAO;
			this.ClassesDAO = myClassesDAO;
			this.RazStructTables = new RazStructTables();
			this.RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
			this.ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
			this.DataGridView01 = new DataGridView01(myArgumentsDAO, myClassesDAO);
		}

		private string szRenvToolTipTextIdentifiantInterneFichier()
		{
			return "Identifiant interne \r\ndu fichier XML SEPA.";
		}

		private string szRenvToolTipTextCmdEnvoiMail()
		{
			return "Cliquer sur le bouton pour \r\nenvoyer le fichier de prélèvement par mail.";
		}

		/// <summary>
		/// Rebuilds the grid from scratch, so a repeated load never duplicates columns or keeps old
		/// rows. The transfer methods address cells by position, so the order here (0 type, 1 name,
		/// 2 count, 3 amount, 4 id, 5 button, 6 to 8 hidden keys) must stay in step with them.
		/// </summary>
		private void CreeColonnesTableauGeneriqueForFilesPrlvtSepa(ref StruPrlvtSepa strPrlvtSepaArg)
		{
			DataGridViewButtonColumn dataGridViewButtonColumn = new DataGridViewButtonColumn();
			strPrlvtSepaArg.grdGridFilesPrlvt.Rows.Clear();
			strPrlvtSepaArg.grdGridFilesPrlvt.Columns.Clear();
			// One selected row at a time, and no user edits to the row set, keep CurrentRow
			// meaningful for the read-back and delete methods.
			strPrlvtSepaArg.grdGridFilesPrlvt.MultiSelect = false;
			strPrlvtSepaArg.grdGridFilesPrlvt.AllowUserToAddRows = false;
			strPrlvtSepaArg.grdGridFilesPrlvt.AllowUserToDeleteRows = false;
			strPrlvtSepaArg.grdGridFilesPrlvt.AllowUserToOrderColumns = false;
			strPrlvtSepaArg.grdGridFilesPrlvt.AllowUserToResizeRows = false;
			strPrlvtSepaArg.grdGridFilesPrlvt.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			strPrlvtSepaArg.grdGridFilesPrlvt.Columns.Add("coloTypeSEPA", "Type SEPA");
			DataGridViewColumn dataGridViewColumn = strPrlvtSepaArg.grdGridFilesPrlvt.Columns[0];
			dataGridViewColumn.Visible = true;
			dataGridViewColumn.ReadOnly = true;
			dataGridViewColumn.Width = 120;
			strPrlvtSepaArg.grdGridFilesPrlvt.Columns.Add("coloFileNameXmlWithoutExtension", "Fichier Xml");
			DataGridViewColumn dataGridViewColumn2 = strPrlvtSepaArg.grdGridFilesPrlvt.Columns[1];
			dataGridViewColumn2.Visible = true;
			dataGridViewColumn2.ReadOnly = true;
			dataGridViewColumn2.Width = 200;
			strPrlvtSepaArg.grdGridFilesPrlvt.Columns.Add("coloNbTx", "Nombre échéances");
			DataGridViewColumn dataGridViewColumn3 = strPrlvtSepaArg.grdGridFilesPrlvt.Columns[2];
			dataGridViewColumn3.Visible = true;
			dataGridViewColumn3.ReadOnly = true;
			dataGridViewColumn3.DefaultCellStyle.Format = "F0";
			dataGridViewColumn3.Width = 80;
			strPrlvtSepaArg.grdGridFilesPrlvt.Columns.Add("coloCtrlSum", "Montant échéances");
			DataGridViewColumn dataGridViewColumn4 = strPrlvtSepaArg.grdGridFilesPrlvt.Columns[3];
			dataGridViewColumn4.Visible = true;
			dataGridViewColumn4.ReadOnly = true;
			dataGridViewColumn4.DefaultCellStyle.Format = "c";
			dataGridViewColumn4.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
			dataGridViewColumn4.Width = 80;
			strPrlvtSepaArg.grdGridFilesPrlvt.Columns.Add("coloMsgId", "Identifiant interne");
			DataGridViewColumn dataGridViewColumn5 = strPrlvtSepaArg.grdGridFilesPrlvt.Columns[4];
			dataGridViewColumn5.Visible = true;
			dataGridViewColumn5.ReadOnly = true;
			dataGridViewColumn5.Width = 100;
			dataGridViewColumn5.ToolTipText = this.szRenvToolTipTextIdentifiantInterneFichier();
			dataGridViewButtonColumn = new DataGridViewButtonColumn();
			dataGridViewButtonColumn.HeaderText = "Envoi mail";
			dataGridViewButtonColumn.Name = "coloCmdEnvoiMail";
			// With UseColumnTextForButtonValue set, every button cell shows the column Text
			// ("...") rather than a cell value, so nothing is ever written to cell 5.
			dataGridViewButtonColumn.UseColumnTextForButtonValue = true;
			dataGridViewButtonColumn.FlatStyle = FlatStyle.System;
			DataGridViewButtonColumn dataGridViewButtonColumn2 = dataGridViewButtonColumn;
			// Set on the cell template, so every row added later inherits this back colour.
			dataGridViewButtonColumn2.CellTemplate.Style.BackColor = Color.Honeydew;
			dataGridViewButtonColumn2.Text = "...";
			strPrlvtSepaArg.grdGridFilesPrlvt.Columns.Add(dataGridViewButtonColumn);
			DataGridViewColumn dataGridViewColumn6 = strPrlvtSepaArg.grdGridFilesPrlvt.Columns[5];
			dataGridViewColumn6.Visible = true;
			// Left editable, unlike the other columns, so the button cells can be clicked.
			dataGridViewColumn6.ReadOnly = false;
			dataGridViewColumn6.Width = 40;
			dataGridViewColumn6.ToolTipText = this.szRenvToolTipTextCmdEnvoiMail();
			// Columns 6 to 8 are hidden. They carry the header record number, the full file name
			// and the file order number, so a selected row can be matched to its database record
			// without showing these values.
			strPrlvtSepaArg.grdGridFilesPrlvt.Columns.Add("coloNoEnregPse", "NoEnregPse");
			DataGridViewColumn dataGridViewColumn7 = strPrlvtSepaArg.grdGridFilesPrlvt.Columns[6];
			dataGridViewColumn7.Visible = false;
			dataGridViewColumn7.ReadOnly = true;
			strPrlvtSepaArg.grdGridFilesPrlvt.Columns.Add("coloFileNameXmlWithExtension", "Fichier Xml");
			DataGridViewColumn dataGridViewColumn8 = strPrlvtSepaArg.grdGridFilesPrlvt.Columns[7];
			dataGridViewColumn8.Visible = false;
			dataGridViewColumn8.ReadOnly = true;
			strPrlvtSepaArg.grdGridFilesPrlvt.Columns.Add("coloNoOrdreFile", "NoOrdreFile");
			DataGridViewColumn dataGridViewColumn9 = strPrlvtSepaArg.grdGridFilesPrlvt.Columns[8];
			dataGridViewColumn9.Visible = false;
			dataGridViewColumn9.ReadOnly = true;
		}

		/// <summary>
		/// Copies the header read from the current recordset row (strPse) into the one-line display
		/// structure. It only makes sense after RensStruTablePrlvtSepaEntete has filled strPse for
		/// that row.
		/// </summary>
		private void TransfertOneEnregRcdOnStruOneLinePrlvtSepaFiles(ref StruPrlvtSepa strPrlvtSepaArg)
		{
			strPrlvtSepaArg.strOneLinePrlvtSepaFiles.vszTypeSEPA = strPrlvtSepaArg.strPse.vszPseTypeSequenceSepa;
			strPrlvtSepaArg.strOneLinePrlvtSepaFiles.vszFileNameXmlWithoutExtension = strPrlvtSepaArg.strPse.vszPseFileNameXmlWithoutExtension;
			strPrlvtSepaArg.strOneLinePrlvtSepaFiles.vlNbTx = strPrlvtSepaArg.strPse.vlPseNbOfTxs;
			strPrlvtSepaArg.strOneLinePrlvtSepaFiles.vlfCtrlSum = strPrlvtSepaArg.strPse.vlfPseCtrlSum;
			strPrlvtSepaArg.strOneLinePrlvtSepaFiles.vszMsgId = strPrlvtSepaArg.strPse.vszPseMsgId;
			strPrlvtSepaArg.strOneLinePrlvtSepaFiles.vlNoEnregPse = strPrlvtSepaArg.strPse.vlPseNoEnreg;
			strPrlvtSepaArg.strOneLinePrlvtSepaFiles.vszFileNameXmlWithExtension = strPrlvtSepaArg.strPse.vszPseFileNameXml;
			strPrlvtSepaArg.strOneLinePrlvtSepaFiles.vlNoOrdreFile = strPrlvtSepaArg.strPse.vlPseNoOrdreFile;
		}

		/// <summary>
		/// Writes the one-line structure into the grid row at lRowIndexArg, which must already
		/// exist. Column 0 gets a label built from the type code. The amount is first rounded to
		/// the currency's number of decimals.
		/// </summary>
		private void TransfertStruOneLinePrlvtSepaFilesOnOneLineDataGrid(ref StruPrlvtSepa strPrlvtSepaArg, int lRowIndexArg)
		{
			strPrlvtSepaArg.grdGridFilesPrlvt.Rows[lRowIndexArg].Cells[0].Value = this.ClassesDAO.Missions06.szRenvLibelleTypeSEPAWithCode(strPrlvtSepaArg.strOneLinePrlvtSepaFiles.vszTypeSEPA);
			strPrlvtSepaArg.grdGridFilesPrlvt.Rows[lRowIndexArg].Cells[1].Value = strPrlvtSepaArg.strOneLinePrlvtSepaFiles.vszFileNameXmlWithoutExtension;
			strPrlvtSepaArg.grdGridFilesPrlvt.Rows[lRowIndexArg].Cells[2].Value = strPrlvtSepaArg.strOneLinePrlvtSepaFiles.vlNbTx;
			strPrlvtSepaArg.grdGridFilesPrlvt.Rows[lRowIndexArg].Cells[3].Value = this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.Library.vszFixWithDouble(strPrlvtSepaArg.strOneLinePrlvtSepaFiles.vlfCtrlSum, this.ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true));
			strPrlvtSepaArg.grdGridFilesPrlvt.Rows[lRowIndexArg].Cells[4].Value = strPrlvtSepaArg.strOneLinePrlvtSepaFiles.vszMsgId;
			strPrlvtSepaArg.grdGridFilesPrlvt.Rows[lRowIndexArg].Cells[6].Value = strPrlvtSepaArg.strOneLinePrlvtSepaFiles.vlNoEnregPse;
			strPrlvtSepaArg.grdGridFilesPrlvt.Rows[lRowIndexArg].Cells[7].Value = strPrlvtSepaArg.strOneLinePrlvtSepaFiles.vszFileNameXmlWithExtension;
			strPrlvtSepaArg.grdGridFilesPrlvt.Rows[lRowIndexArg].Cells[8].Value = strPrlvtSepaArg.strOneLinePrlvtSepaFiles.vlNoOrdreFile;
		}

		/// <summary>
		/// Inverse of the grid write: reads each cell by position and fills the line structure
		/// given by reference. Column 0 is mapped from the label back to the type code. Numeric
		/// cells go through decimal-separator normalisation before integer or double conversion, so
		/// values displayed with local formatting still parse.
		/// </summary>
		private void TransfertOneLineOnStruOneLinePrlvtSepaFiles(ref StruPrlvtSepa strPrlvtSepaArg, ref StruOneLinePrlvtSepaFiles strOneLinePrlvtSepaFilesArg, int lRowIndexArg)
		{
			strOneLinePrlvtSepaFilesArg.vszTypeSEPA = this.ClassesDAO.Missions06.szRenvCodeTypeSEPAWithLibelle(this.ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strPrlvtSepaArg.grdGridFilesPrlvt.Rows[lRowIndexArg].Cells[0].Value, true));
			strOneLinePrlvtSepaFilesArg.vszFileNameXmlWithoutExtension = this.ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strPrlvtSepaArg.grdGridFilesPrlvt.Rows[lRowIndexArg].Cells[1].Value, true);
			strOneLinePrlvtSepaFilesArg.vlNbTx = this.ClassesDAO.Library.vlRenvoieVariantIntegerWithString(this.ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strPrlvtSepaArg.grdGridFilesPrlvt.Rows[lRowIndexArg].Cells[2].Value), true);
			strOneLinePrlvtSepaFilesArg.vlfCtrlSum = this.ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(this.ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strPrlvtSepaArg.grdGridFilesPrlvt.Rows[lRowIndexArg].Cells[3].Value), true, true);
			strOneLinePrlvtSepaFilesArg.vszMsgId = this.ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strPrlvtSepaArg.grdGridFilesPrlvt.Rows[lRowIndexArg].Cells[4].Value, true);
			strOneLinePrlvtSepaFilesArg.vlNoEnregPse = this.ClassesDAO.Library.vlRenvoieVariantIntegerWithString(this.ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strPrlvtSepaArg.grdGridFilesPrlvt.Rows[lRowIndexArg].Cells[6].Value), true);
			strOneLinePrlvtSepaFilesArg.vszFileNameXmlWithExtension = this.ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strPrlvtSepaArg.grdGridFilesPrlvt.Rows[lRowIndexArg].Cells[7].Value, true);
			strOneLinePrlvtSepaFilesArg.vlNoOrdreFile = this.ClassesDAO.Library.vlRenvoieVariantIntegerWithString(this.ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strPrlvtSepaArg.grdGridFilesPrlvt.Rows[lRowIndexArg].Cells[8].Value), true);
		}

		/// <summary>
		/// Columns are always rebuilt. When bRazGridArg is true, the method stops there and the
		/// grid is left empty with only its headers.
		/// </summary>
		public void ChargerTableauGeneriqueForFilesPrlvtSEPA(ref StruPrlvtSepa strPrlvtSepaArg, bool bRazGridArg)
		{
			this.CreeColonnesTableauGeneriqueForFilesPrlvtSepa(ref strPrlvtSepaArg);
			if (!bRazGridArg)
			{
				this.ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strPrlvtSepaArg.strArg, (short)3, EnumBaseOpened.BaseGI, EnumAffDialogException.Yes, EnumEndPrgException.No);
				string strReqSQLArg = "Select * From PrlvtSepaEntete As Pse01 ";
				// Restricts the headers to the batch whose record number is in strPsa. Ordering by
				// pseNoOrdreFile sets the top-to-bottom order of the grid rows.
				strReqSQLArg = strReqSQLArg + "Where Pse01.pseNoEnregPsa = " + this.ClassesDAO.Library.szRenvNbreSQLInteger(strPrlvtSepaArg.strPsa.vlPsaNoEnreg, false);
				strReqSQLArg += " Order By Pse01.pseNoOrdreFile";
				this.ClassesDAO.LibraryBdd.OpenRecordSetADODB(strPrlvtSepaArg.rcdPsl, strReqSQLArg, strPrlvtSepaArg.strArg);
				// With no matching records, the loop is skipped entirely, and the recordset and
				// database are still closed below.
				if (strPrlvtSepaArg.rcdPsl.RecordCount > 0)
				{
					strPrlvtSepaArg.rcdPsl.MoveFirst();
					bool bFinDonnees = false;
					// lIndiceLigne follows the index of the row just appended. The grid was
					// cleared beforehand, so the first record goes to row 0, the second to row 1,
					// and so on.
					strPrlvtSepaArg.lIndiceLigne = 0;
					while (!bFinDonnees)
					{
						if (!strPrlvtSepaArg.rcdPsl.EOF)
						{
							this.ClassesDAO.RensStructTables.RensStruTablePrlvtSepaEntete(strPrlvtSepaArg.rcdPsl, ref strPrlvtSepaArg.strPse);
							// The row must be added before the transfer, because the grid write
							// indexes Rows[lIndiceLigne] directly.
							strPrlvtSepaArg.grdGridFilesPrlvt.Rows.Add();
							this.TransfertOneEnregRcdOnStruOneLinePrlvtSepaFiles(ref strPrlvtSepaArg);
							this.TransfertStruOneLinePrlvtSepaFilesOnOneLineDataGrid(ref strPrlvtSepaArg, strPrlvtSepaArg.lIndiceLigne);
							strPrlvtSepaArg.lIndiceLigne++;
							// The loop ends when MoveNext passes the last record and EOF becomes
							// true.
							strPrlvtSepaArg.rcdPsl.MoveNext();
						}
						else
						{
							bFinDonnees = true;
						}
					}
				}
				// Closes the recordset and then the connection that this method opened.
				this.ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(strPrlvtSepaArg.rcdPsl);
				this.ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strPrlvtSepaArg.strArg.strTbaSql);
			}
		}

		/// <summary>
		/// Fills strOneLinePrlvtSepaFiles from a grid row. A stored row index of zero or more is
		/// used as is, with null counting as 0, so a null index reads row 0. A negative index falls
		/// back to the grid's current row. With an empty grid, the structure is reset with
		/// Initialize instead.
		/// </summary>
		public void RensStruOneLinePrlvtSepaFilesWithCurrentRow(ref StruPrlvtSepa strPrlvtSepaArg)
		{
			if (strPrlvtSepaArg.grdGridFilesPrlvt.RowCount > 0)
			{
				if (this.ClassesDAO.CopyLibrary.lNullZero(strPrlvtSepaArg.vlIndexRowEnterGridLstFiles) < 0)
				{
					this.TransfertOneLineOnStruOneLinePrlvtSepaFiles(ref strPrlvtSepaArg, ref strPrlvtSepaArg.strOneLinePrlvtSepaFiles, strPrlvtSepaArg.grdGridFilesPrlvt.CurrentRow.Index);
					return;
				}
				this.TransfertOneLineOnStruOneLinePrlvtSepaFiles(ref strPrlvtSepaArg, ref strPrlvtSepaArg.strOneLinePrlvtSepaFiles, this.ClassesDAO.CopyLibrary.lNullZero(strPrlvtSepaArg.vlIndexRowEnterGridLstFiles));
				return;
			}
			else
			{
				strPrlvtSepaArg.strOneLinePrlvtSepaFiles.Initialize();
			}
		}

		/// <summary>
		/// Does nothing when the grid is empty or has no current row. Otherwise the user must
		/// accept two successive confirmations, each defaulting to No, and refusing either one
		/// stops the process. Only then is the removal handed off.
		/// </summary>
		public void SuppressionLigPrlvtSepaWithStruOneLinePrlvtSepaFiles(ref StruPrlvtSepa strPrlvtSepaArg)
		{
			bool bSupprimer = true;
			if (strPrlvtSepaArg.grdGridFilesPrlvt.Rows.Count == 0 || this.ClassesDAO.CopyLibrary.bTesteIsNull(strPrlvtSepaArg.grdGridFilesPrlvt.CurrentRow))
			{
				bSupprimer = false;
			}
			if (bSupprimer)
			{
				// The first prompt appends extra details that PrelvtSEPA02 builds for the mode
				// that removes one file from the history.
				string strTextMsgBoxArg = string.Concat(new string[]
				{
					"Confirmez-vous la suppression de ce fichier de prélèvement ?\r\n\r\n",
					this.ClassesDAO.PrelvtSEPA02.szRenvMessSupplForFilePrlvtSepa(ref strPrlvtSepaArg, EnumPrlvtSepaSupprData.ciPrlvtSepaSupprOneFilePrlvtInHisto)
				});
				if (!this.ClassesDAO.Library.bDialogMess(true, strTextMsgBoxArg, "Logiciel de facturation", EnumDefaultButtonMsgBoxYesNo.No))
				{
					bSupprimer = false;
				}
			}
			if (bSupprimer)
			{
				string strTextMsgBoxArg = "Dernier message de confirmation.\r\n";
				strTextMsgBoxArg += "Etes-vous sûr d'effacer ce fichier de prélèvement ?";
				if (!this.ClassesDAO.Library.bDialogMess(true, strTextMsgBoxArg, "Logiciel de facturation", EnumDefaultButtonMsgBoxYesNo.No))
				{
					bSupprimer = false;
				}
			}
			if (bSupprimer)
			{
				// Actual deletion is delegated, with the same mode that was used to build the
				// confirmation text.
				this.ClassesDAO.MP100Factures07.LancerSupprFileXmlSepaWithTimTir(ref strPrlvtSepaArg, EnumPrlvtSepaSupprData.ciPrlvtSepaSupprOneFilePrlvtInHisto);
			}
		}
	}
}
