/*
 * Lets the user view and change the four grid-zone background colours stored on one collaborator's
 * record, plus a flag that replaces them with the system Control colour. The caller sets
 * gszCodeCollaboFrm before the form loads; Load looks up that record, and AffColorsFrm paints each
 * text box's BackColor from it. The text boxes' BackColor values are the working state: picking a
 * colour, the defaults button and the checkbox all change them, and SaveColorsFrm writes them back
 * to the same record. gLoadUnLoadFrm keeps the checkbox handler quiet while Load fills the form.
 */
using System;
using System.Windows.Forms;

using ADODB;
using CalneLia.BillingCore.Database;
using Microsoft.VisualBasic.CompilerServices;

using Microsoft.VisualBasic;
using System.Drawing;

namespace BillingDAO.Forms
{
	public partial class FrmChoiceColorsGrid01 : Form
	{
		/// <summary>
		/// Shared context handed in by the caller and passed to each helper built in the
		/// constructor; its strArg carries the connection settings for every database open and
		/// close below.
		/// </summary>
		private Libraries.ArgumentsDAO ArgumentsDAO { get; set; }
		private Libraries.ClassesDAO ClassesDAO { get; set; }

		private LibrariesBdd.RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
		private Libraries.DataGridView01 DataGridView01 { get; set; }
		private LibrariesBdd.ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }

		/// <summary>
		/// Collaborator code whose record is read and written; it must be set before the form is
		/// shown, because Load reads it.
		/// </summary>
		public string gszCodeCollaboFrm = "";
		/// <summary>
		/// Becomes true after any successful call to SaveColorsFrm, so the caller can tell whether
		/// something was saved; Load resets it to false.
		/// </summary>
		public bool gbValiderFrm = false;

		/// <summary>
		/// True only while Load runs, so the CheckStateChanged raised when AffColorsFrm sets the
		/// checkbox does not repaint or re-enable anything mid-load.
		/// </summary>
		private bool gLoadUnLoadFrm = false;

		/// <summary>
		/// Event handlers are wired here after InitializeComponent rather than in the designer, so
		/// they are attached before Load runs.
		/// </summary>
		public FrmChoiceColorsGrid01(Libraries.ArgumentsDAO myArgumentsDAO, Libraries.ClassesDAO myClassesDAO)
		{
			this.ArgumentsDAO = myArgumentsDAO;
			this.ClassesDAO = myClassesDAO;
			RenvQrySelectCtrl01 = new LibrariesBdd.RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
			DataGridView01 = new Libraries.DataGridView01(myArgumentsDAO, myClassesDAO);
			ReecritAjoutEnreg01 = new LibrariesBdd.ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
			InitializeComponent();
			this.Icon = EnumResources.copieTableSqlSvr;
			this.Load += FrmChoiceColorsGrid01_Load;
			this.chkColorsGridSetDefaultFromWindows.CheckStateChanged += chkColorsGridSetDefaultFromWindows_CheckStateChanged;
			this.cmdFermer.Click += cmdFermer_Click;
			this.cmdValeurDefaut.Click += cmdValeurDefaut_Click;
			this.cmdValider.Click += cmdValider_Click;
			this.txtColorGridZoneWithClickDroitSeul.MouseDown += txtColorGridZoneWithClickDroitSeul_MouseDown;
			this.txtColorGridZoneEditableForListeWithClickDroit.MouseDown += txtColorGridZoneEditableForListeWithClickDroit_MouseDown;
			this.txtColorGridZoneEditableWithClickDroit.MouseDown += txtColorGridZoneEditableWithClickDroit_MouseDown;
			this.txtColorGridZoneEditableSeule.MouseDown += txtColorGridZoneEditableSeule_MouseDown;
			this.cmdColorGridZoneWithClickDroitSeul.Click += cmdColorGridZoneWithClickDroitSeul_Click;
			this.cmdColorGridZoneEditableForListeWithClickDroit.Click += cmdColorGridZoneEditableForListeWithClickDroit_Click;
			this.cmdColorGridZoneEditableWithClickDroit.Click += cmdColorGridZoneEditableWithClickDroit_Click;
			this.cmdColorGridZoneEditableSeule.Click += cmdColorGridZoneEditableSeule_Click;
			this.cmdAideChkColorsGridSetDefaultFromWindows.Click += cmdAideChkColorsGridSetDefaultFromWindows_Click;
		}

		/// <summary>
		/// Shows all four zones in the system Control colour; because SaveColorsFrm reads these
		/// BackColor values, saving afterwards stores that colour for every zone.
		/// </summary>
		private void SetColorsToColorWindowsSystemFrm()
		{
			this.txtColorGridZoneEditableForListeWithClickDroit.BackColor = System.Drawing.SystemColors.Control;
			this.txtColorGridZoneWithClickDroitSeul.BackColor = System.Drawing.SystemColors.Control;
			this.txtColorGridZoneEditableWithClickDroit.BackColor = System.Drawing.SystemColors.Control;
			this.txtColorGridZoneEditableSeule.BackColor = System.Drawing.SystemColors.Control;
		}

		/// <summary>
		/// Enables the four "..." buttons only when the checkbox is unchecked; when it is checked
		/// they are disabled and, if the argument is true, the zones are also repainted in the
		/// system colour. The text boxes stay enabled, but their MouseDown handlers test the
		/// checkbox themselves.
		/// </summary>
		private void SetChoiceColorsFrm(bool bSetColorsToColorWindowsSystemArg)
		{
			bool bIsEnabled = true;

			if (ClassesDAO.Library.vbRenvCheckBoxEnBool(ref this.chkColorsGridSetDefaultFromWindows, false) == true)
			{
				if (bSetColorsToColorWindowsSystemArg == true)
				{
					SetColorsToColorWindowsSystemFrm();
				}
				bIsEnabled = false;
			}

			this.cmdColorGridZoneWithClickDroitSeul.Enabled = bIsEnabled;
			this.cmdColorGridZoneEditableSeule.Enabled = bIsEnabled;
			this.cmdColorGridZoneEditableWithClickDroit.Enabled = bIsEnabled;
			this.cmdColorGridZoneEditableForListeWithClickDroit.Enabled = bIsEnabled;
		}

		/// <summary>
		/// A user toggle repaints at once (argument true); during Load the flag skips this, and
		/// AffColorsFrm calls SetChoiceColorsFrm itself.
		/// </summary>
		private void chkColorsGridSetDefaultFromWindows_CheckStateChanged(object eventSender, EventArgs eventArgs)
		{
			if (gLoadUnLoadFrm == true)
			{
				return;
			}
			SetChoiceColorsFrm(true);
		}

		/// <summary>
		/// Opens the database, reloads the collaborator by code, and chooses between stored colours
		/// and system colours from the record's viColColorsGridSetDefaultFromWindows value. The
		/// colours come from StruColorGridTmp, which RensStruColorGridWithTableCollaborateurs fills
		/// from strArg rather than from the record read here.
		/// </summary>
		private void AffColorsFrm()
		{
			Tables.TableCollaborateurs TableCollaborateurs = new Tables.TableCollaborateurs();
			ConstantsTypes.StruColorGrid StruColorGridTmp = new ConstantsTypes.StruColorGrid();
			StruColorGridTmp.Initialize();

			ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(this.ArgumentsDAO.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI, EnumAffDialogException.Yes, EnumEndPrgException.Yes);

			TableCollaborateurs.vszColCodeCollabo = gszCodeCollaboFrm;
			ClassesDAO.RechEnregTables.bRechEnregTableCollaborateursWithCode(this.ArgumentsDAO.strArg, TableCollaborateurs);

			DataGridView01.RensStruColorGridWithTableCollaborateurs(this.ArgumentsDAO.strArg, ref StruColorGridTmp, false);
			if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(TableCollaborateurs.viColColorsGridSetDefaultFromWindows) == false)
			{
				this.txtColorGridZoneEditableForListeWithClickDroit.BackColor = StruColorGridTmp.colorZoneEditableForListeWithClickDroit;
				this.txtColorGridZoneWithClickDroitSeul.BackColor = StruColorGridTmp.colorZoneWithClickDroitSeul;
				this.txtColorGridZoneEditableWithClickDroit.BackColor = StruColorGridTmp.colorZoneEditableWithClickDroit;
				this.txtColorGridZoneEditableSeule.BackColor = StruColorGridTmp.colorZoneEditableSeule;
			}
			else
			{
				SetColorsToColorWindowsSystemFrm();
			}
			// Setting CheckState raises CheckStateChanged; the caller's gLoadUnLoadFrm flag makes
			// that handler return, so the next line sets the button state without repainting.
			this.chkColorsGridSetDefaultFromWindows.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(TableCollaborateurs.viColColorsGridSetDefaultFromWindows));
			SetChoiceColorsFrm(false);
			ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(this.ArgumentsDAO.strArg.strTbaSql);
		}

		/// <summary>
		/// Reloads the record first so that fields this form does not show keep their stored
		/// values, then overwrites the four colours (as integers from lConvertColorToInteger) and
		/// the flag before writing the record back.
		/// </summary>
		private void SaveColorsFrm()
		{
			Tables.TableCollaborateurs TableCollaborateurs = new Tables.TableCollaborateurs();

			ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(this.ArgumentsDAO.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI, EnumAffDialogException.Yes, EnumEndPrgException.Yes);

			TableCollaborateurs.vszColCodeCollabo = gszCodeCollaboFrm;
			ClassesDAO.RechEnregTables.bRechEnregTableCollaborateursWithCode(this.ArgumentsDAO.strArg, TableCollaborateurs);
			TableCollaborateurs.vlColColorGridZoneEditableForListeWithClickDroit = ClassesDAO.Library.lConvertColorToInteger(this.txtColorGridZoneEditableForListeWithClickDroit.BackColor);
			TableCollaborateurs.vlColColorGridZoneWithClickDroitSeul = ClassesDAO.Library.lConvertColorToInteger(this.txtColorGridZoneWithClickDroitSeul.BackColor);
			TableCollaborateurs.vlColColorGridZoneEditableWithClickDroit = ClassesDAO.Library.lConvertColorToInteger(this.txtColorGridZoneEditableWithClickDroit.BackColor);
			TableCollaborateurs.vlColColorGridZoneEditableSeule = ClassesDAO.Library.lConvertColorToInteger(this.txtColorGridZoneEditableSeule.BackColor);
			TableCollaborateurs.viColColorsGridSetDefaultFromWindows = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref this.chkColorsGridSetDefaultFromWindows, false));
			ReecritAjoutEnreg01.bUpdateEnregTableCollaborateurs(this.ArgumentsDAO.strArg, ref TableCollaborateurs);

			ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(this.ArgumentsDAO.strArg.strTbaSql);

			// Set after the write and before the confirmation dialog, so the caller sees true even
			// if the user only pressed the defaults button and then closed.
			this.gbValiderFrm = true;
			string szMessage = "Les données ont été enregistrées.";
			ClassesDAO.CopyLibrary.DialogMess(true, szMessage, "Gestion Cabinet Experts");
		}

		/// <summary>
		/// The database is opened and closed here just to test that the collaborator exists;
		/// AffColorsFrm opens it again for its own read.
		/// </summary>
		private void FrmChoiceColorsGrid01_Load(System.Object sender, EventArgs e)
		{
			Tables.TableCollaborateurs TableCollaborateurs = new Tables.TableCollaborateurs();

			this.gLoadUnLoadFrm = true;
			string szMessage = "Ces paramètres sont définis pour le collaborateur ";
			ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(this.ArgumentsDAO.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI, EnumAffDialogException.Yes, EnumEndPrgException.Yes);
			TableCollaborateurs.vszColCodeCollabo = gszCodeCollaboFrm;
			bool bCollaboExiste = ClassesDAO.RechEnregTables.bRechEnregTableCollaborateursWithCode(this.ArgumentsDAO.strArg, TableCollaborateurs);
			ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(this.ArgumentsDAO.strArg.strTbaSql);
			if (bCollaboExiste == true)
			{
				//Ça existe
				szMessage = szMessage + ClassesDAO.Library.szRenvChaineWith2Chaines(TableCollaborateurs.vszColNomCollabo, TableCollaborateurs.vszColCodeCollabo) + Strings.Space(1) + "(" + TableCollaborateurs.vszColCodeCollabo + ").";
				// Only an existing record drives the colours; otherwise the text boxes keep their
				// designer colours.
				AffColorsFrm();
			}
			else
			{
				//Ça n'existe pas en base SQL
				szMessage = szMessage + gszCodeCollaboFrm + ".";
				string szMsgErreurTmp = "Le collaborateur courant (code : " + gszCodeCollaboFrm + ")" + Strings.Space(1);
				szMsgErreurTmp = szMsgErreurTmp + "n'existe pas en base de données SQL.\r\n";
				szMsgErreurTmp = szMsgErreurTmp + "Modification des données impossible.";
				ClassesDAO.CopyLibrary.DialogMess(true, szMsgErreurTmp, "Gestion Cabinet Experts");
				// Without a record nothing can be saved, so both buttons that call SaveColorsFrm
				// are disabled; Fermer stays available.
				this.cmdValider.Enabled = false;
				this.cmdValeurDefaut.Enabled = false;
			}
			this.lblParamCollabo.Text = szMessage;

			this.gbValiderFrm = false;
			this.gLoadUnLoadFrm = false;
		}

		private void cmdFermer_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			this.Close();
		}

		/// <summary>
		/// Applies the built-in colours, resets the checkbox through bChkNullFalse(false) and saves
		/// straight away, so these defaults reach the database without pressing Valider.
		/// </summary>
		private void cmdValeurDefaut_Click(System.Object sender, System.EventArgs e)
		{
			Libraries.DataGridViewColors DataGridViewColors = new Libraries.DataGridViewColors();

			this.txtColorGridZoneEditableForListeWithClickDroit.BackColor = DataGridViewColors.colorCouleurZoneEditableForListeWithClickDroit();
			this.txtColorGridZoneWithClickDroitSeul.BackColor = DataGridViewColors.colorCouleurZoneWithClickDroitSeul();
			this.txtColorGridZoneEditableWithClickDroit.BackColor = DataGridViewColors.colorCouleurZoneEditableWithClickDroit();
			this.txtColorGridZoneEditableSeule.BackColor = DataGridViewColors.colorCouleurZoneEditableSeule();
			// This assignment raises CheckStateChanged outside Load, so SetChoiceColorsFrm(true)
			// already runs here; the later call with false only sets the same button state again.
			this.chkColorsGridSetDefaultFromWindows.CheckState = ClassesDAO.Library.bChkNullFalse(false);
			SaveColorsFrm();
			SetChoiceColorsFrm(false);
		}

		/// <summary>
		/// Saves and closes in one step; closing with Fermer instead keeps any unsaved colour
		/// changes out of the database.
		/// </summary>
		private void cmdValider_Click(System.Object sender, EventArgs e)
		{
			SaveColorsFrm();
			this.Close();
		}

		/// <summary>
		/// The dialog opens on the zone's current colour; newColor is applied only when
		/// bChoisirOneColorFormDialog returns true, so a false result leaves the zone as it was.
		/// </summary>
		private void ChoiceColorGridZoneWithClickDroitSeul()
		{
			System.Drawing.Color newColor = System.Drawing.Color.Empty;
			if (ClassesDAO.Library.bChoisirOneColorFormDialog(this.txtColorGridZoneWithClickDroitSeul.BackColor, ref newColor))
			{
				this.txtColorGridZoneWithClickDroitSeul.BackColor = newColor;
			}
		}

		/// <summary>
		/// Any mouse button pressed on the text box opens the picker, but only while the checkbox
		/// is unchecked; the same guard is repeated in each MouseDown handler below.
		/// </summary>
		private void txtColorGridZoneWithClickDroitSeul_MouseDown(System.Object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (ClassesDAO.Library.vbRenvCheckBoxEnBool(ref this.chkColorsGridSetDefaultFromWindows, false) == false)
			{
				ChoiceColorGridZoneWithClickDroitSeul();
			}
		}

		private void ChoiceColorGridZoneEditableForListeWithClickDroit()
		{
			System.Drawing.Color newColor = System.Drawing.Color.Empty;
			if (ClassesDAO.Library.bChoisirOneColorFormDialog(this.txtColorGridZoneEditableForListeWithClickDroit.BackColor, ref newColor))
			{
				this.txtColorGridZoneEditableForListeWithClickDroit.BackColor = newColor;
			}
		}

		private void txtColorGridZoneEditableForListeWithClickDroit_MouseDown(System.Object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (ClassesDAO.Library.vbRenvCheckBoxEnBool(ref this.chkColorsGridSetDefaultFromWindows, false) == false)
			{
				ChoiceColorGridZoneEditableForListeWithClickDroit();
			}
		}

		private void ChoiceColorGridZoneEditableWithClickDroit()
		{
			System.Drawing.Color newColor = System.Drawing.Color.Empty;
			if (ClassesDAO.Library.bChoisirOneColorFormDialog(this.txtColorGridZoneEditableWithClickDroit.BackColor, ref newColor))
			{
				this.txtColorGridZoneEditableWithClickDroit.BackColor = newColor;
			}
		}

		private void txtColorGridZoneEditableWithClickDroit_MouseDown(System.Object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (ClassesDAO.Library.vbRenvCheckBoxEnBool(ref this.chkColorsGridSetDefaultFromWindows, false) == false)
			{
				ChoiceColorGridZoneEditableWithClickDroit();
			}
		}

		private void ChoiceColorGridZoneEditableSeule()
		{
			System.Drawing.Color newColor = System.Drawing.Color.Empty;
			if (ClassesDAO.Library.bChoisirOneColorFormDialog(this.txtColorGridZoneEditableSeule.BackColor, ref newColor))
			{
				this.txtColorGridZoneEditableSeule.BackColor = newColor;
			}
		}

		private void txtColorGridZoneEditableSeule_MouseDown(System.Object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (ClassesDAO.Library.vbRenvCheckBoxEnBool(ref this.chkColorsGridSetDefaultFromWindows, false) == false)
			{
				ChoiceColorGridZoneEditableSeule();
			}
		}

		/// <summary>
		/// No checkbox test here, because SetChoiceColorsFrm disables this button whenever the
		/// checkbox is checked; the other three button handlers rely on the same rule.
		/// </summary>
		private void cmdColorGridZoneWithClickDroitSeul_Click(System.Object sender, EventArgs e)
		{
			ChoiceColorGridZoneWithClickDroitSeul();
		}

		private void cmdColorGridZoneEditableForListeWithClickDroit_Click(System.Object sender, EventArgs e)
		{
			ChoiceColorGridZoneEditableForListeWithClickDroit();
		}

		private void cmdColorGridZoneEditableWithClickDroit_Click(System.Object sender, EventArgs e)
		{
			ChoiceColorGridZoneEditableWithClickDroit();
		}

		private void cmdColorGridZoneEditableSeule_Click(System.Object sender, EventArgs e)
		{
			ChoiceColorGridZoneEditableSeule();
		}

		/// <summary>
		/// The message quotes the checkbox's own caption, so renaming that caption changes the help
		/// text as well.
		/// </summary>
		private void cmdAideChkColorsGridSetDefaultFromWindows_Click(System.Object sender, EventArgs e)
		{
			string szMessage = "Décocher la case " + ClassesDAO.Library.szEntourerChaineWithApostrophes(this.chkColorsGridSetDefaultFromWindows.Text);
			szMessage = szMessage + " pour pouvoir personnaliser les couleurs.";
			ClassesDAO.Library.AppelFenetreAideContextuelle(szMessage);
		}
	}
}
