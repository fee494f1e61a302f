/*
 * Fills the form's filter combo boxes (EvtAct, Olg, ZoneLibre, dossier and product) from the
 * database selected by the same EnumBdds value in every method. Each loader except the ZoneLibre
 * helper opens the shared ObjetConnection field, then for each combo calls
 * LoadOneClsForDataComboFrm with a query, a table name and the ClsForDataCombo field for that
 * combo, then calls ConnectDbComboToDatasFrm to bind that field to the control by two column
 * names, and finally closes the connection. Every method passes bLoadOnlyClsForDataComboArg
 * unchanged to both helpers, so one flag governs a whole pass. The two collaborator loaders take
 * their queries and visibility flags from the StruEtatsFactu struct, which
 * EtatFactu01.BeforeLoadDbComboActEvtRspEquCollConcerneFrm fills through ref. The ZoneLibre helper
 * opens no connection itself and relies on its two callers, which split the forty zones into 1–20
 * and 21–40.
 */
using BillingDAO.Libraries;
using BillingDAO.ProduitsCategorie;
using BillingDAO.Dossiers;
using BillingDAO.Factures;
using BillingDAO.LibrariesBdd;
using BillingDAO.ConstantsTypes;
namespace BillingDAO.Forms
{
	public partial class FrmFactuEtats01 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Loads the EvtAct filter combos, each through one LoadOneClsForDataComboFrm and
		/// ConnectDbComboToDatasFrm pair on its own ClsForDataCombo field. All pairs run between
		/// the open call at the top and the close call at the end, so any new combo added here must
		/// also sit between those two calls.
		/// </summary>
		private void LoadDbComboActEvtFrm(ref BillingDAO.ConstantsTypes.StruEtatsFactu strEtatsFactuArg, bool bLoadOnlyClsForDataComboArg)
		{
			// Sets the shared ObjetConnection field by ref to a connection that stays open for
			// every load below; the same field is reopened and closed by each sibling loader.
			ClassesDAO.LibraryBdd.OpenConnectionSQLWithSqlConnection(ref ObjetConnection, CalneLia.Models.ConstantsTypes.EnumBdds.SageDwh_Saisie);
			
			LoadOneClsForDataComboFrm(ref clsForDataComboCodeContactIdEvtAct, RenvQrySelectCtrl01.szQryCtrlContactCpcNomComplet(true), "C_PE_Contact", bLoadOnlyClsForDataComboArg);
			// Binds the contact data to dbcEvtActContactId on cpcNomComplet and cpcNoEnreg; the
			// null fifth argument is passed the same way in every bind in this file.
			ConnectDbComboToDatasFrm(ref clsForDataComboCodeContactIdEvtAct, ref dbcEvtActContactId, "cpcNomComplet", "cpcNoEnreg", null, bLoadOnlyClsForDataComboArg);
			// The status, sens and priority queries are each built with (true, false), and the
			// false matches the filtered-prerequisite note below; the category query further down
			// is the only one here built with (true, true).
			LoadOneClsForDataComboFrm(ref clsForDataComboEvtActStatutEvt, RenvQrySelectCtrl01.szQryCtrlCpaStatutEvt(true, false), "C_PE_Activity", bLoadOnlyClsForDataComboArg);
			ConnectDbComboToDatasFrm(ref clsForDataComboEvtActStatutEvt, ref dbcEvtActStatutEvt, "cpaStatutEvt001", "cpaStatutEvt", null, bLoadOnlyClsForDataComboArg);
			
			//dbc types ' prerequis filtré (false) : pour créer un nouvel evt uniquement le code type peut etre modifie
			LoadOneClsForDataComboFrm(ref clsForDataComboEvtActSensEvt, RenvQrySelectCtrl01.szQryCtrlCpaSensEvt(true, false), "C_PE_Activity", bLoadOnlyClsForDataComboArg);
			ConnectDbComboToDatasFrm(ref clsForDataComboEvtActSensEvt, ref dbcEvtActSensEvt, "cpaSensEvt001", "cpaSensEvt", null, bLoadOnlyClsForDataComboArg);
			LoadOneClsForDataComboFrm(ref clsForDataComboEvtActPrioriteEvt, RenvQrySelectCtrl01.szQryCtrlCpaPrioriteEvt(true, false), "C_PE_Activity", bLoadOnlyClsForDataComboArg);
			ConnectDbComboToDatasFrm(ref clsForDataComboEvtActPrioriteEvt, ref dbcEvtActPrioriteEvt, "cpaPrioriteEvt001", "cpaPrioriteEvt", null, bLoadOnlyClsForDataComboArg);
			
			// The two product combos use the same builder, table and columns, and their calls
			// differ only in the last builder argument: false for the Evt list and true for the
			// Act list. Each list therefore gets its own query and its own ClsForDataCombo field.
			LoadOneClsForDataComboFrm(ref clsForDataComboEvtActActivityEvt, RenvQrySelectCtrl01.szQryCtrlProduitsWithCpaActivityAct(true, BillingDAO.ConstantsTypes.EnumCodeProduitSaisie.Libelle, false, null, false), "Produits", bLoadOnlyClsForDataComboArg);
			ConnectDbComboToDatasFrm(ref clsForDataComboEvtActActivityEvt, ref dbcEvtActActiviteEvt, "prdNomCodeTypeProduit0001", "prdCodeProduit", null, bLoadOnlyClsForDataComboArg);
			LoadOneClsForDataComboFrm(ref clsForDataComboEvtActActivityAct, RenvQrySelectCtrl01.szQryCtrlProduitsWithCpaActivityAct(true, BillingDAO.ConstantsTypes.EnumCodeProduitSaisie.Libelle, false, null, true), "Produits", bLoadOnlyClsForDataComboArg);
			ConnectDbComboToDatasFrm(ref clsForDataComboEvtActActivityAct, ref dbcEvtActActiviteAct, "prdNomCodeTypeProduit0001", "prdCodeProduit", null, bLoadOnlyClsForDataComboArg);
			LoadOneClsForDataComboFrm(ref clsForDataComboEvtActCategoryAct, RenvQrySelectCtrl01.szQryCtrlCpaCategoryAct(true, true), "C_PE_Activity", bLoadOnlyClsForDataComboArg);
			ConnectDbComboToDatasFrm(ref clsForDataComboEvtActCategoryAct, ref dbcEvtActCategoryAct, "cpaCategoryAct001", "cpaCategoryAct", null, bLoadOnlyClsForDataComboArg);
			
			// Closes the connection opened at the top of this method. Every helper call above must
			// finish before this point, and the next loader opens ObjetConnection again on its
			// own.
			ClassesDAO.LibraryBdd.CloseBaseSqlServerObjetSqlConnection(ObjetConnection);
		}
		
		/// <summary>
		/// Loads the EvtAct team-leader and concerned-collaborator combos from queries held in
		/// strEtatsFactuArg. When the flag is true, it first has
		/// BeforeLoadDbComboActEvtRspEquCollConcerneFrm fill the struct and then applies the
		/// visibility flags. When the flag is false, that step is skipped and szQryRspEquipe and
		/// szQryCollConcerne are used as the struct already holds them, so their content depends on
		/// an earlier call that filled the struct.
		/// </summary>
		private void LoadDbComboActEvtRspEquCollConcerneFrm(ref BillingDAO.ConstantsTypes.StruEtatsFactu strEtatsFactuArg, bool bLoadOnlyClsForDataComboArg)
		{
			ClassesDAO.LibraryBdd.OpenConnectionSQLWithSqlConnection(ref ObjetConnection, CalneLia.Models.ConstantsTypes.EnumBdds.SageDwh_Saisie);
			
			//Eventualité d'une demande client concernant les evenements
			//afficher responsable equipe et collaborateur initiateur d'un evenement
			if (bLoadOnlyClsForDataComboArg == true)
			{
				// Fills strEtatsFactuArg through ref with the two queries and the two flags read
				// below. Here it runs after the connection is opened and only when the flag is
				// true, while the Olg loader calls it on every pass and before opening.
				ClassesDAO.EtatFactu01.BeforeLoadDbComboActEvtRspEquCollConcerneFrm(ref strEtatsFactuArg);
				
				//Responsable equipe
				lblDbcEvtActResponsableEquipe.Visible = strEtatsFactuArg.bDbcEvtActResponsableEquipeVisible;
				// A single struct flag drives the label's Visible, the combo's Visible and the
				// combo's Enabled together, so a hidden team-leader combo is also disabled.
				dbcEvtActResponsableEquipe.Visible = strEtatsFactuArg.bDbcEvtActResponsableEquipeVisible;
				dbcEvtActResponsableEquipe.Enabled = strEtatsFactuArg.bDbcEvtActResponsableEquipeVisible;
				
				//Collaborateur responsable
				dbcCodeCollaboConcerneEvtAct.Enabled = strEtatsFactuArg.bDbcCodeCollaboConcerneEvtActEnable;
			}
			
			// The team-leader and concerned-collaborator combos both read "Collaborateurs" and
			// bind on colNomCodeCollabo0001 and colCodeCollabo; they differ only in the query
			// string taken from the struct.
			LoadOneClsForDataComboFrm(ref clsForDataComboEquipeEvtAct, strEtatsFactuArg.szQryRspEquipe, "Collaborateurs", bLoadOnlyClsForDataComboArg);
			ConnectDbComboToDatasFrm(ref clsForDataComboEquipeEvtAct, ref dbcEvtActResponsableEquipe, "colNomCodeCollabo0001", "colCodeCollabo", null, bLoadOnlyClsForDataComboArg);
			LoadOneClsForDataComboFrm(ref clsForDataComboCodeCollaboConcerneEvtAct, strEtatsFactuArg.szQryCollConcerne, "Collaborateurs", bLoadOnlyClsForDataComboArg);
			ConnectDbComboToDatasFrm(ref clsForDataComboCodeCollaboConcerneEvtAct, ref dbcCodeCollaboConcerneEvtAct, "colNomCodeCollabo0001", "colCodeCollabo", null, bLoadOnlyClsForDataComboArg);

			ClassesDAO.LibraryBdd.CloseBaseSqlServerObjetSqlConnection(ObjetConnection);
		}
		
		/// <summary>
		/// Olg counterpart of the EvtAct collaborator loader. It calls
		/// BeforeLoadDbComboActEvtRspEquCollConcerneFrm unconditionally and before opening the
		/// connection, so the struct's queries and flags are set again whatever the flag is. It
		/// drives the Olg controls with the EvtAct-named flags bDbcEvtActResponsableEquipeVisible
		/// and bDbcCodeCollaboConcerneEvtActEnable.
		/// </summary>
		private void LoadDbComboOlgRspEquCollConcerneFrm(ref BillingDAO.ConstantsTypes.StruEtatsFactu strEtatsFactuArg, bool bLoadOnlyClsForDataComboArg)
		{
			ClassesDAO.EtatFactu01.BeforeLoadDbComboActEvtRspEquCollConcerneFrm(ref strEtatsFactuArg);
			
			ClassesDAO.LibraryBdd.OpenConnectionSQLWithSqlConnection(ref ObjetConnection, CalneLia.Models.ConstantsTypes.EnumBdds.SageDwh_Saisie);
			
			//Responsable equipe
			lblDbcOlgRspEquipe.Visible = strEtatsFactuArg.bDbcEvtActResponsableEquipeVisible;
			// As for the label just above, one flag sets both Visible and Enabled on the Olg
			// team-leader combo, so hiding it also disables it.
			dbcOlgRspEquipe.Visible = strEtatsFactuArg.bDbcEvtActResponsableEquipeVisible;
			dbcOlgRspEquipe.Enabled = strEtatsFactuArg.bDbcEvtActResponsableEquipeVisible;
			//Collaborateur responsable
			dbcCodeCollaboPrevuOlg.Enabled = strEtatsFactuArg.bDbcCodeCollaboConcerneEvtActEnable;
			
			// Uses the same two struct queries as the EvtAct loader, bound here to the Olg combos
			// through their own ClsForDataCombo fields.
			LoadOneClsForDataComboFrm(ref clsForDataComboEquipeOlg, strEtatsFactuArg.szQryRspEquipe, "Collaborateurs", bLoadOnlyClsForDataComboArg);
			ConnectDbComboToDatasFrm(ref clsForDataComboEquipeOlg, ref dbcOlgRspEquipe, "colNomCodeCollabo0001", "colCodeCollabo", null, bLoadOnlyClsForDataComboArg);
			LoadOneClsForDataComboFrm(ref clsForDataComboCodeCollaboPrevuOlg, strEtatsFactuArg.szQryCollConcerne, "Collaborateurs", bLoadOnlyClsForDataComboArg);
			ConnectDbComboToDatasFrm(ref clsForDataComboCodeCollaboPrevuOlg, ref dbcCodeCollaboPrevuOlg, "colNomCodeCollabo0001", "colCodeCollabo", null, bLoadOnlyClsForDataComboArg);

			// ObjetConnection and the struct's strTbaSql are closed through two different helpers.
			// strTbaSql is closed last, after every bind has run.
			ClassesDAO.LibraryBdd.CloseBaseSqlServerObjetSqlConnection(ObjetConnection);
			
			//fermeture tbaSql
			
			ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strEtatsFactuArg.strArg.strTbaSql);

		}
		
		/// <summary>
		/// Resolves a ZoneLibre number to its ClsForDataCombo field, then loads that field and
		/// binds it to dbcArg using a query built for the same number. Example: 7 selects
		/// clsForDataComboZoneLibre07 and szQryCtrlDossierZonesLibres(true, 7), read from
		/// "DossierZonesLibres" and bound on dozZone_001 and dozZone. It opens no connection; its
		/// callers open ObjetConnection around it.
		/// </summary>
		private void LoadDbComboDatasOneZoneLibreFrm(ref System.Windows.Forms.ComboBox dbcArg, int lNoFieldZoneLibreArg, bool bLoadOnlyClsForDataComboArg)
		{
			// Holds the selected field's value. This local, not the field itself, is what gets
			// passed by ref to both helpers below.
			BillingDAO.LibrariesBdd.ClsForDataCombo refForDataComboZoneLibre;
			// Only numbers 1 through 40 map to a field, with one case per zone, because each zone
			// owns its own named ClsForDataCombo field.
			switch (lNoFieldZoneLibreArg)
			{
				case 1:
					refForDataComboZoneLibre = clsForDataComboZoneLibre01;
					break;
				case 2:
					refForDataComboZoneLibre = clsForDataComboZoneLibre02;
					break;
				case 3:
					refForDataComboZoneLibre = clsForDataComboZoneLibre03;
					break;
				case 4:
					refForDataComboZoneLibre = clsForDataComboZoneLibre04;
					break;
				case 5:
					refForDataComboZoneLibre = clsForDataComboZoneLibre05;
					break;
				case 6:
					refForDataComboZoneLibre = clsForDataComboZoneLibre06;
					break;
				case 7:
					refForDataComboZoneLibre = clsForDataComboZoneLibre07;
					break;
				case 8:
					refForDataComboZoneLibre = clsForDataComboZoneLibre08;
					break;
				case 9:
					refForDataComboZoneLibre = clsForDataComboZoneLibre09;
					break;
				case 10:
					refForDataComboZoneLibre = clsForDataComboZoneLibre10;
					break;
				case 11:
					refForDataComboZoneLibre = clsForDataComboZoneLibre11;
					break;
				case 12:
					refForDataComboZoneLibre = clsForDataComboZoneLibre12;
					break;
				case 13:
					refForDataComboZoneLibre = clsForDataComboZoneLibre13;
					break;
				case 14:
					refForDataComboZoneLibre = clsForDataComboZoneLibre14;
					break;
				case 15:
					refForDataComboZoneLibre = clsForDataComboZoneLibre15;
					break;
				case 16:
					refForDataComboZoneLibre = clsForDataComboZoneLibre16;
					break;
				case 17:
					refForDataComboZoneLibre = clsForDataComboZoneLibre17;
					break;
				case 18:
					refForDataComboZoneLibre = clsForDataComboZoneLibre18;
					break;
				case 19:
					refForDataComboZoneLibre = clsForDataComboZoneLibre19;
					break;
				case 20:
					refForDataComboZoneLibre = clsForDataComboZoneLibre20;
					break;
				case 21:
					refForDataComboZoneLibre = clsForDataComboZoneLibre21;
					break;
				case 22:
					refForDataComboZoneLibre = clsForDataComboZoneLibre22;
					break;
				case 23:
					refForDataComboZoneLibre = clsForDataComboZoneLibre23;
					break;
				case 24:
					refForDataComboZoneLibre = clsForDataComboZoneLibre24;
					break;
				case 25:
					refForDataComboZoneLibre = clsForDataComboZoneLibre25;
					break;
				case 26:
					refForDataComboZoneLibre = clsForDataComboZoneLibre26;
					break;
				case 27:
					refForDataComboZoneLibre = clsForDataComboZoneLibre27;
					break;
				case 28:
					refForDataComboZoneLibre = clsForDataComboZoneLibre28;
					break;
				case 29:
					refForDataComboZoneLibre = clsForDataComboZoneLibre29;
					break;
				case 30:
					refForDataComboZoneLibre = clsForDataComboZoneLibre30;
					break;
				case 31:
					refForDataComboZoneLibre = clsForDataComboZoneLibre31;
					break;
				case 32:
					refForDataComboZoneLibre = clsForDataComboZoneLibre32;
					break;
				case 33:
					refForDataComboZoneLibre = clsForDataComboZoneLibre33;
					break;
				case 34:
					refForDataComboZoneLibre = clsForDataComboZoneLibre34;
					break;
				case 35:
					refForDataComboZoneLibre = clsForDataComboZoneLibre35;
					break;
				case 36:
					refForDataComboZoneLibre = clsForDataComboZoneLibre36;
					break;
				case 37:
					refForDataComboZoneLibre = clsForDataComboZoneLibre37;
					break;
				case 38:
					refForDataComboZoneLibre = clsForDataComboZoneLibre38;
					break;
				case 39:
					refForDataComboZoneLibre = clsForDataComboZoneLibre39;
					break;
				case 40:
					refForDataComboZoneLibre = clsForDataComboZoneLibre40;
					break;
				// Any number outside 1–40, including 0 or a negative value, leaves the local null,
				// and that null is still passed to both helpers.
				default:
					refForDataComboZoneLibre = null;
					break;
			}
			// The zone number picks both the field above and the query here, so for a given number
			// the two always match.
			LoadOneClsForDataComboFrm(ref refForDataComboZoneLibre, RenvQrySelectCtrl01.szQryCtrlDossierZonesLibres(true, lNoFieldZoneLibreArg), "DossierZonesLibres", bLoadOnlyClsForDataComboArg);
			ConnectDbComboToDatasFrm(ref refForDataComboZoneLibre, ref dbcArg, "dozZone_001", "dozZone", null, bLoadOnlyClsForDataComboArg);
		}
		
		/// <summary>
		/// Loads zones 1–20 under one open connection. Each call pairs dbcZoneLibreNN with the
		/// number NN; a mismatch would bind a combo to another zone's field and query.
		/// </summary>
		private void LoadDbComboDatasZonesLibresIFrm(ref BillingDAO.ConstantsTypes.StruEtatsFactu strEtatsFactuArg, bool bLoadOnlyClsForDataComboArg)
		{
			ClassesDAO.LibraryBdd.OpenConnectionSQLWithSqlConnection(ref ObjetConnection, CalneLia.Models.ConstantsTypes.EnumBdds.SageDwh_Saisie);
			
			LoadDbComboDatasOneZoneLibreFrm(ref dbcZoneLibre01, 1, bLoadOnlyClsForDataComboArg);
			LoadDbComboDatasOneZoneLibreFrm(ref dbcZoneLibre02, 2, bLoadOnlyClsForDataComboArg);
			LoadDbComboDatasOneZoneLibreFrm(ref dbcZoneLibre03, 3, bLoadOnlyClsForDataComboArg);
			LoadDbComboDatasOneZoneLibreFrm(ref dbcZoneLibre04, 4, bLoadOnlyClsForDataComboArg);
			LoadDbComboDatasOneZoneLibreFrm(ref dbcZoneLibre05, 5, bLoadOnlyClsForDataComboArg);
			LoadDbComboDatasOneZoneLibreFrm(ref dbcZoneLibre06, 6, bLoadOnlyClsForDataComboArg);
			LoadDbComboDatasOneZoneLibreFrm(ref dbcZoneLibre07, 7, bLoadOnlyClsForDataComboArg);
			LoadDbComboDatasOneZoneLibreFrm(ref dbcZoneLibre08, 8, bLoadOnlyClsForDataComboArg);
			LoadDbComboDatasOneZoneLibreFrm(ref dbcZoneLibre09, 9, bLoadOnlyClsForDataComboArg);
			LoadDbComboDatasOneZoneLibreFrm(ref dbcZoneLibre10, 10, bLoadOnlyClsForDataComboArg);
			LoadDbComboDatasOneZoneLibreFrm(ref dbcZoneLibre11, 11, bLoadOnlyClsForDataComboArg);
			LoadDbComboDatasOneZoneLibreFrm(ref dbcZoneLibre12, 12, bLoadOnlyClsForDataComboArg);
			LoadDbComboDatasOneZoneLibreFrm(ref dbcZoneLibre13, 13, bLoadOnlyClsForDataComboArg);
			LoadDbComboDatasOneZoneLibreFrm(ref dbcZoneLibre14, 14, bLoadOnlyClsForDataComboArg);
			LoadDbComboDatasOneZoneLibreFrm(ref dbcZoneLibre15, 15, bLoadOnlyClsForDataComboArg);
			LoadDbComboDatasOneZoneLibreFrm(ref dbcZoneLibre16, 16, bLoadOnlyClsForDataComboArg);
			LoadDbComboDatasOneZoneLibreFrm(ref dbcZoneLibre17, 17, bLoadOnlyClsForDataComboArg);
			LoadDbComboDatasOneZoneLibreFrm(ref dbcZoneLibre18, 18, bLoadOnlyClsForDataComboArg);
			LoadDbComboDatasOneZoneLibreFrm(ref dbcZoneLibre19, 19, bLoadOnlyClsForDataComboArg);
			LoadDbComboDatasOneZoneLibreFrm(ref dbcZoneLibre20, 20, bLoadOnlyClsForDataComboArg);
			
			ClassesDAO.LibraryBdd.CloseBaseSqlServerObjetSqlConnection(ObjetConnection);
		}
		
		/// <summary>
		/// Loads zones 21–40 under its own open and close, so it does not need the 1–20 loader to
		/// have run first.
		/// </summary>
		private void LoadDbComboDatasZonesLibresIIFrm(ref BillingDAO.ConstantsTypes.StruEtatsFactu strEtatsFactuArg, bool bLoadOnlyClsForDataComboArg)
		{
			ClassesDAO.LibraryBdd.OpenConnectionSQLWithSqlConnection(ref ObjetConnection, CalneLia.Models.ConstantsTypes.EnumBdds.SageDwh_Saisie);
			
			LoadDbComboDatasOneZoneLibreFrm(ref dbcZoneLibre21, 21, bLoadOnlyClsForDataComboArg);
			LoadDbComboDatasOneZoneLibreFrm(ref dbcZoneLibre22, 22, bLoadOnlyClsForDataComboArg);
			LoadDbComboDatasOneZoneLibreFrm(ref dbcZoneLibre23, 23, bLoadOnlyClsForDataComboArg);
			LoadDbComboDatasOneZoneLibreFrm(ref dbcZoneLibre24, 24, bLoadOnlyClsForDataComboArg);
			LoadDbComboDatasOneZoneLibreFrm(ref dbcZoneLibre25, 25, bLoadOnlyClsForDataComboArg);
			LoadDbComboDatasOneZoneLibreFrm(ref dbcZoneLibre26, 26, bLoadOnlyClsForDataComboArg);
			LoadDbComboDatasOneZoneLibreFrm(ref dbcZoneLibre27, 27, bLoadOnlyClsForDataComboArg);
			LoadDbComboDatasOneZoneLibreFrm(ref dbcZoneLibre28, 28, bLoadOnlyClsForDataComboArg);
			LoadDbComboDatasOneZoneLibreFrm(ref dbcZoneLibre29, 29, bLoadOnlyClsForDataComboArg);
			LoadDbComboDatasOneZoneLibreFrm(ref dbcZoneLibre30, 30, bLoadOnlyClsForDataComboArg);
			LoadDbComboDatasOneZoneLibreFrm(ref dbcZoneLibre31, 31, bLoadOnlyClsForDataComboArg);
			LoadDbComboDatasOneZoneLibreFrm(ref dbcZoneLibre32, 32, bLoadOnlyClsForDataComboArg);
			LoadDbComboDatasOneZoneLibreFrm(ref dbcZoneLibre33, 33, bLoadOnlyClsForDataComboArg);
			LoadDbComboDatasOneZoneLibreFrm(ref dbcZoneLibre34, 34, bLoadOnlyClsForDataComboArg);
			LoadDbComboDatasOneZoneLibreFrm(ref dbcZoneLibre35, 35, bLoadOnlyClsForDataComboArg);
			LoadDbComboDatasOneZoneLibreFrm(ref dbcZoneLibre36, 36, bLoadOnlyClsForDataComboArg);
			LoadDbComboDatasOneZoneLibreFrm(ref dbcZoneLibre37, 37, bLoadOnlyClsForDataComboArg);
			LoadDbComboDatasOneZoneLibreFrm(ref dbcZoneLibre38, 38, bLoadOnlyClsForDataComboArg);
			LoadDbComboDatasOneZoneLibreFrm(ref dbcZoneLibre39, 39, bLoadOnlyClsForDataComboArg);
			LoadDbComboDatasOneZoneLibreFrm(ref dbcZoneLibre40, 40, bLoadOnlyClsForDataComboArg);
			
			ClassesDAO.LibraryBdd.CloseBaseSqlServerObjetSqlConnection(ObjetConnection);
		}
		
		/// <summary>
		/// Loads the dossier filter combos. All of them read "Dossiers" except the expert-comptable
		/// combo, which reads "DossierSuppl". A ClsChoixDossier03 is prepared first so that its
		/// szQryCtrlDossiers output can feed the single, start and end dossier-code combos.
		/// </summary>
		private void LoadDbComboDatasDossierFrm(ref BillingDAO.ConstantsTypes.StruEtatsFactu strEtatsFactuArg, bool bLoadOnlyClsForDataComboArg)
		{
			BillingDAO.Dossiers.ClsChoixDossier03 clsChoixDossier = new BillingDAO.Dossiers.ClsChoixDossier03(ArgumentsDAO, ClassesDAO);
			// Resets the chooser's state before the option below is set and before any query is
			// requested from it.
			clsChoixDossier.RazElementsForResultat();
			// Set before szQryCtrlDossiers is called below, so all three dossier-code queries are
			// built with this option on.
			clsChoixDossier.gbWithDossierNullVpdFrm = true;
			
			ClassesDAO.LibraryBdd.OpenConnectionSQLWithSqlConnection(ref ObjetConnection, CalneLia.Models.ConstantsTypes.EnumBdds.SageDwh_Saisie);
			
			LoadOneClsForDataComboFrm(ref clsForDataComboDosFormeJuridique001, RenvQrySelectCtrl01.szQryCtrlDosFormeJuridique(true), "Dossiers", bLoadOnlyClsForDataComboArg);
			ConnectDbComboToDatasFrm(ref clsForDataComboDosFormeJuridique001, ref dbcDosFormeJuridique, "dosFormeJuridique001", "dosFormeJuridique", null, bLoadOnlyClsForDataComboArg);
			LoadOneClsForDataComboFrm(ref clsForDataComboDosApe001, RenvQrySelectCtrl01.szQryCtrlDosApe(true), "Dossiers", bLoadOnlyClsForDataComboArg);
			ConnectDbComboToDatasFrm(ref clsForDataComboDosApe001, ref dbcDosNafApe, "dosApe001", "dosApe", null, bLoadOnlyClsForDataComboArg);
			LoadOneClsForDataComboFrm(ref clsForDataComboDosStatutFiscal001, RenvQrySelectCtrl01.szQryCtrlDosStatutFiscal(true), "Dossiers", bLoadOnlyClsForDataComboArg);
			ConnectDbComboToDatasFrm(ref clsForDataComboDosStatutFiscal001, ref dbcDosStatutFiscal, "dosStatutFiscal001", "dosStatutFiscal", null, bLoadOnlyClsForDataComboArg);
			LoadOneClsForDataComboFrm(ref clsForDataComboDosRegimeFiscal001, RenvQrySelectCtrl01.szQryCtrlDosRegimeFiscal(true), "Dossiers", bLoadOnlyClsForDataComboArg);
			ConnectDbComboToDatasFrm(ref clsForDataComboDosRegimeFiscal001, ref dbcDosRegimeFiscal, "dosRegimeFiscal001", "dosRegimeFiscal", null, bLoadOnlyClsForDataComboArg);
			LoadOneClsForDataComboFrm(ref clsForDataComboDosVille001, RenvQrySelectCtrl01.szQryCtrlDosVille(true), "Dossiers", bLoadOnlyClsForDataComboArg);
			ConnectDbComboToDatasFrm(ref clsForDataComboDosVille001, ref dbcDosVille, "dosVille001", "dosVille", null, bLoadOnlyClsForDataComboArg);
			LoadOneClsForDataComboFrm(ref clsForDataComboDosCodePostal001, RenvQrySelectCtrl01.szQryCtrlDosCodePostal(true), "Dossiers", bLoadOnlyClsForDataComboArg);
			ConnectDbComboToDatasFrm(ref clsForDataComboDosCodePostal001, ref dbcDosCodePostal, "dosCodePostal001", "dosCodePostal", null, bLoadOnlyClsForDataComboArg);
			LoadOneClsForDataComboFrm(ref clsForDataComboDosDatesCloture, RenvQrySelectCtrl01.szQryCtrlDosDatesCloture(true), "Dossiers", bLoadOnlyClsForDataComboArg);
			ConnectDbComboToDatasFrm(ref clsForDataComboDosDatesCloture, ref dbcDosDatesCloture, "dosDateCloture001", "dosDateCloture", null, bLoadOnlyClsForDataComboArg);
			LoadOneClsForDataComboFrm(ref clsForDataComboDosGroupeDossier001, RenvQrySelectCtrl01.szQryCtrlDosGroupeDossier(true), "Dossiers", bLoadOnlyClsForDataComboArg);
			ConnectDbComboToDatasFrm(ref clsForDataComboDosGroupeDossier001, ref dbcDosGroupeDossier, "dosGroupeDossier001", "dosGroupeDossier", null, bLoadOnlyClsForDataComboArg);
			LoadOneClsForDataComboFrm(ref clsForDataComboDosResponsableEntrepriseDossier001, RenvQrySelectCtrl01.szQryCtrlDosResponsableEntrepriseDossier(true), "Dossiers", bLoadOnlyClsForDataComboArg);
			ConnectDbComboToDatasFrm(ref clsForDataComboDosResponsableEntrepriseDossier001, ref dbcDosResponsableEntreprise, "dosResponsableEntrepriseDossier001", "dosResponsableEntrepriseDossier", null, bLoadOnlyClsForDataComboArg);
			LoadOneClsForDataComboFrm(ref clsForDataComboDosInterlocuteurClientDossier001, RenvQrySelectCtrl01.szQryCtrlDosInterlocuteurClientDossier(true), "Dossiers", bLoadOnlyClsForDataComboArg);
			ConnectDbComboToDatasFrm(ref clsForDataComboDosInterlocuteurClientDossier001, ref dbcDosInterlocuteurDossier, "dosInterlocuteurClientDossier001", "dosInterlocuteurClientDossier", null, bLoadOnlyClsForDataComboArg);
			// The single, start and end dossier-code combos each get their own ClsForDataCombo
			// field. Each one calls szQryCtrlDossiers again on the same prepared clsChoixDossier.
			LoadOneClsForDataComboFrm(ref clsForDataComboDossierUnSelMis, clsChoixDossier.szQryCtrlDossiers(), "Dossiers", bLoadOnlyClsForDataComboArg);
			ConnectDbComboToDatasFrm(ref clsForDataComboDossierUnSelMis, ref dbcCodeDossierUn, "dosNomCodeDossier001", "dosCodeDossier", null, bLoadOnlyClsForDataComboArg);
			// Shows at most 15 rows in the drop-down before scrolling; only the three dossier-code
			// combos set this limit here.
			dbcCodeDossierUn.MaxDropDownItems = 15;
			
			LoadOneClsForDataComboFrm(ref clsForDataComboDossierDebSelMis, clsChoixDossier.szQryCtrlDossiers(), "Dossiers", bLoadOnlyClsForDataComboArg);
			ConnectDbComboToDatasFrm(ref clsForDataComboDossierDebSelMis, ref dbcCodeDossierDebut, "dosNomCodeDossier001", "dosCodeDossier", null, bLoadOnlyClsForDataComboArg);
			dbcCodeDossierDebut.MaxDropDownItems = 15;
			LoadOneClsForDataComboFrm(ref clsForDataComboDossierFinSelMis, clsChoixDossier.szQryCtrlDossiers(), "Dossiers", bLoadOnlyClsForDataComboArg);
			ConnectDbComboToDatasFrm(ref clsForDataComboDossierFinSelMis, ref dbcCodeDossierFin, "dosNomCodeDossier001", "dosCodeDossier", null, bLoadOnlyClsForDataComboArg);
			dbcCodeDossierFin.MaxDropDownItems = 15;
			
			// The label column is colNomCodeCollabo0001, as for the collaborator combos, but the
			// key column is dosResponsableDossier rather than colCodeCollabo.
			LoadOneClsForDataComboFrm(ref clsForDataComboRspDosOld, RenvQrySelectCtrl01.szQryCtrlResponsableDossier(true), "Dossiers", bLoadOnlyClsForDataComboArg);
			ConnectDbComboToDatasFrm(ref clsForDataComboRspDosOld, ref dbcDosResponsableDossierOld, "colNomCodeCollabo0001", "dosResponsableDossier", null, bLoadOnlyClsForDataComboArg);
			// The only query here read from "DossierSuppl"; it binds on colNomCodeCollabo0001 and
			// colCodeCollabo like the other collaborator lists.
			LoadOneClsForDataComboFrm(ref clsForDataComboExpSignDos, RenvQrySelectCtrl01.szQryCtrlExpertComptableSignataire(true), "DossierSuppl", bLoadOnlyClsForDataComboArg);
			ConnectDbComboToDatasFrm(ref clsForDataComboExpSignDos, ref dbcDosExpertComptable, "colNomCodeCollabo0001", "colCodeCollabo", null, bLoadOnlyClsForDataComboArg);
			
			ClassesDAO.LibraryBdd.CloseBaseSqlServerObjetSqlConnection(ObjetConnection);
		}
		
		/// <summary>
		/// Loads the product combos with one query and one ClsForDataCombo field, then binds that
		/// field to three controls: single, start and end product.
		/// </summary>
		private void LoadDbComboProduitsFrm(ref BillingDAO.ConstantsTypes.StruEtatsFactu strEtatsFactuArg, bool bLoadOnlyClsForDataComboArg)
		{
			string szQryProduits;
			CalneLia.BillingCore.ConstantsTypes.StruSelProdCat strSelProdCat = new CalneLia.BillingCore.ConstantsTypes.StruSelProdCat();
			BillingDAO.ProduitsCategorie.ClsSelProd01 clsSelProd = new BillingDAO.ProduitsCategorie.ClsSelProd01();
			
			ClassesDAO.LibraryBdd.OpenConnectionSQLWithSqlConnection(ref ObjetConnection, CalneLia.Models.ConstantsTypes.EnumBdds.SageDwh_Saisie);
			
			//selection avec un prerequis
			strSelProdCat.Initialize();
			// The four gbSelProd flags must be set on clsSelProd after strSelProdCat.Initialize
			// and before CopyDatasToStruSelProdCatForForm, which copies from clsSelProd into the
			// struct.
			clsSelProd.gbSelProdTP = true;
			clsSelProd.gbSelProdFD = true;
			clsSelProd.gbSelProdBU = true;
			clsSelProd.gbSelProdLI = true;
			// Fills strSelProdCat by ref from clsSelProd. The query built next receives only the
			// struct, so changes made to clsSelProd after this call cannot reach it.
			ClassesDAO.Produits03.CopyDatasToStruSelProdCatForForm(ref strSelProdCat, ref clsSelProd, true, false);
			// Builds the product query from strSelProdCat; default(int?) passes a null int? as the
			// last argument.
			szQryProduits = RenvQrySelectCtrl01.szQryCtrlProduitsWithStruSelProdCat(strSelProdCat, false, 3, 3, true, null, ConstantsTypes.EnumCodeProduitSaisie.Libelle, false, null, default(int?));
			// The data is loaded once into clsForDataComboProduits, and the three binds below
			// share that one object instead of each running its own query.
			LoadOneClsForDataComboFrm(ref clsForDataComboProduits, szQryProduits, "Produits", bLoadOnlyClsForDataComboArg);
			ConnectDbComboToDatasFrm(ref clsForDataComboProduits, ref dbcCodeProduitUn, "prdNomCodeTypeProduit0001", "prdCodeProduit", null, bLoadOnlyClsForDataComboArg);
			ConnectDbComboToDatasFrm(ref clsForDataComboProduits, ref dbcCodeProduitDebut, "prdNomCodeTypeProduit0001", "prdCodeProduit", null, bLoadOnlyClsForDataComboArg);
			ConnectDbComboToDatasFrm(ref clsForDataComboProduits, ref dbcCodeProduitFin, "prdNomCodeTypeProduit0001", "prdCodeProduit", null, bLoadOnlyClsForDataComboArg);
			// Closes the connection only after all three product combos are bound.
			ClassesDAO.LibraryBdd.CloseBaseSqlServerObjetSqlConnection(ObjetConnection);
		}
		
	}
}
