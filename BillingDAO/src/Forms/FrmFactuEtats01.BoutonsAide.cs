/*
 * Builds French help texts for the report-selection form and shows each one through
 * ClassesDAO.Library.AppelFenetreAideContextuelle. For the report help, AfficherAideEtatsFrm takes
 * the report node selected in the tree and loads the form's data into a StruEtatsFactu. It then
 * passes that structure, the node's structure and a shared text string by ref to one category
 * helper, which appends to the text. The other handlers build fixed texts that start with the
 * caption of their group box or tab pages. Two status checkboxes mirror each other unless
 * gbModifCheckboxesStatutLigneProdEnCoursFrm is set.
 */
using System;
using System.Windows.Forms;

using BillingDAO.Libraries;
using BillingDAO.ConstantsTypes;

namespace BillingDAO.Forms
{
	public partial class FrmFactuEtats01 : Form
	{
		/// <summary>
		/// Builds help for the selected report: a "category - report name" heading, then category
		/// text, then a closing sentence.
		/// </summary>
		private void AfficherAideEtatsFrm()
		{
			// The structure is built from the form's DAO arguments and classes, so the category
			// helpers read the same context as the rest of the form.
			StruEtatsFactu struFactuEtats = new StruEtatsFactu(ArgumentsDAO, ClassesDAO);
			StruGestionEtatFactu struGestionEtatFactu = strRenvStruGestionEtatFactuNodeSelected();
			// The form's data is transferred before the switch, so the helpers work on filled
			// structures rather than freshly built ones.
			TransfererDatasToStruEtatsFactuFrm(ref struFactuEtats, ref struGestionEtatFactu, true);
			// Example: category "Grand livre" and report name X give "Grand livre - X" followed by
			// a blank line, and the helper appends after it.
			string sz_Temp = struGestionEtatFactu.szCodeCategorie + " - " + struGestionEtatFactu.szNomEtat + "\r\n\r\n";

			// The match is on exact category text, including accents and case. A category with no
			// case here leaves only the heading before the closing sentence.
			switch (struGestionEtatFactu.szCodeCategorie)
			{
				case "Gestion interne":
					AfficherAideEtatsGestionInterneFrm(ref struFactuEtats, ref struGestionEtatFactu, ref sz_Temp);
					break;
				case "Liste des bulletins et lignes":
					AfficherAideEtatsListeBulletinsLignesFrm(ref struFactuEtats, ref struGestionEtatFactu, ref sz_Temp);
					break;
				case "Performances - facturation":
					AfficherAideEtatsPerformancesFacturationFrm(ref struFactuEtats, ref struGestionEtatFactu, ref sz_Temp);
					break;
				case "Suivi du coût de facturation":
					AfficherAideEtatsSuiviCoutFacturationFrm(ref struFactuEtats, ref struGestionEtatFactu, ref sz_Temp);
					break;
				case "Suivi des temps":
					AfficherAideEtatsSuiviDesTempsFrm(ref struFactuEtats, ref struGestionEtatFactu, ref sz_Temp);
					break;
				case "Balance de contrôle":
					AfficherAideEtatsBalanceDeControleFrm(ref struFactuEtats, ref struGestionEtatFactu, ref sz_Temp);
					break;
				case "Grand livre":
					AfficherAideEtatsGrandLivreFrm(ref struFactuEtats, ref struGestionEtatFactu, ref sz_Temp);
					break;
				case "Comparatif Honoraires / temps budgétés":
					AfficherAideEtatsComparatifHonorTpsBudgetesFrm(ref struFactuEtats, ref struGestionEtatFactu, ref sz_Temp);
					break;
				case "Comparatif gestion cabinet / budget":
					AfficherAideEtatsComparatifHonorGestCabBudgetFrm(ref struFactuEtats, ref struGestionEtatFactu, ref sz_Temp);
					break;
				case "Etat du portefeuille client":
					AfficherAideEtatsEtatPortefeuilleClientFrm(ref struFactuEtats, ref struGestionEtatFactu, ref sz_Temp);
					break;
				case "Etat comparatif du chiffre d'affaires entre entité":
					AfficherAideEtatsEtatComparatifCAEntreEntiteFrm(ref struFactuEtats, ref struGestionEtatFactu, ref sz_Temp);
					break;
				case "Etats cabinet":
					AfficherAideEtatsEtatsCabinetFrm(ref struFactuEtats, ref struGestionEtatFactu, ref sz_Temp);
					break;
				case "Dossiers":
					AfficherAideEtatsCategorieDossiersFrm(ref struFactuEtats, ref struGestionEtatFactu, ref sz_Temp);
					break;
				case "Evènements et activités":
					AfficherAideEtatsCategorieEvtActFrm(ref struFactuEtats, ref struGestionEtatFactu, ref sz_Temp);
					break;
				case "Obligations légales":
					AfficherAideEtatsObligationsLegalesFrm(ref struFactuEtats, ref struGestionEtatFactu, ref sz_Temp);
					break;
				case "Gestion des contacts":
					AfficherAideEtatsContactsFrm(ref struFactuEtats, ref struGestionEtatFactu, ref sz_Temp);
					break;
			}

			// Puts a blank line between the existing text and the closing sentence only when
			// szNullVide does not reduce the text to an empty string.
			if (ClassesDAO.CopyLibrary.szNullVide(sz_Temp) != "")
				sz_Temp += "\r\n\r\n";
			sz_Temp += "Les états de cette fenêtre correspondent aux états Access.";
			// The finished text goes to the shared contextual help window, like every other help
			// button in this file.
			ClassesDAO.Library.AppelFenetreAideContextuelle(sz_Temp);
		}





		/// <summary>
		/// The four report help buttons share one routine, so the text depends on the selected tree
		/// node and not on which button was clicked.
		/// </summary>
		private void cmdAideEtatCont_Click(object sender, System.EventArgs e)
		{
			AfficherAideEtatsFrm();
		}



		private void cmdAideEtatEvtAct_Click(object sender, System.EventArgs e)
		{
			AfficherAideEtatsFrm();
		}



		private void cmdAideEtatOlg_Click(object sender, System.EventArgs e)
		{
			AfficherAideEtatsFrm();
		}



		private void cmdAideEtatPrincip_Click(object sender, System.EventArgs e)
		{
			AfficherAideEtatsFrm();
		}



		private void cmdAideGrpLinesProdFactureesNonFacturees_Click(object sender, System.EventArgs e)
		{
			// Starts with the group box's own caption, so the heading stays in step with the label
			// on screen.
			string sz_Temp = grpLinesProdFactureesNonFacturees.Text + "\r\n\r\n";
			sz_Temp += "Ce groupe de boutons radio permet d'appliquer un filtre sur les lignes " +
				"de production. \r\n\r\n";
			sz_Temp += "Il s'applique ou pas sur les lignes de production facturées, c'est à dire liées " +
				"à une ligne de facture, après préparation des factures (exemple : facturation " +
				"des lignes de temps, bulletins de salaires,...).";
			ClassesDAO.Library.AppelFenetreAideContextuelle(sz_Temp);
		}



		/// <summary>
		/// Names the "without invoices" option by its current caption, wrapped by
		/// szEntourerChaineWithApostrophes, so the help quotes the exact label the user sees.
		/// </summary>
		private void cmdAideGrpFactFactures_Click(object sender, System.EventArgs e)
		{
			string sz_Temp = grpFactFactures.Text + "\r\n\r\n";
			sz_Temp = sz_Temp + "Si " + ClassesDAO.Library.szEntourerChaineWithApostrophes(optFactFacturesSans.Text);
			sz_Temp += " est coché, les factures seront exclues de la sélection.";
			ClassesDAO.Library.AppelFenetreAideContextuelle(sz_Temp);
		}



		/// <summary>
		/// Explains the lock state that this group filters on and spells out the acronym PHF.
		/// </summary>
		private void cmdAideGrpFactVerrFacturePHF_Click(object sender, System.EventArgs e)
		{
			string sz_Temp = grpFactVerrFacturePHF.Text + "\r\n\r\n";
			sz_Temp += "Une facture imprimée ou comptabilisée est verrouillée. " +
				"Signification de PHF : " +
				ClassesDAO.Library.szEntourerChaineWithApostrophes("Prélèvement hors facture") + ".";
			ClassesDAO.Library.AppelFenetreAideContextuelle(sz_Temp);
		}



		/// <summary>
		/// Lists the fields that invoices from the opening-balance carry-over entry leave empty, so
		/// users know why those rows look incomplete.
		/// </summary>
		private void cmdAideGrpFacturesRepriseAN_Click(object sender, System.EventArgs e)
		{
			string sz_Temp = grpFacturesRepriseAN.Text + "\r\n\r\n";
			sz_Temp += "Les factures issues de " +
				ClassesDAO.Library.szEntourerChaineWithApostrophes("Saisie des reprises d'à nouveaux : reprise des factures") +
				" n'ont pas de date d'échéance, de délai de règlement, de date de " +
				"règlement, de mode de règlement, de compte client, de numéro de facture.";
			ClassesDAO.Library.AppelFenetreAideContextuelle(sz_Temp);
		}



		/// <summary>
		/// Explains the status of production lines that were manually marked as already invoiced,
		/// and where that status is changed.
		/// </summary>
		private void cmdAideGrpLigProdDejaFacturees_Click(object sender, System.EventArgs e)
		{
			string sz_Temp = grpStatutLigneProdEnCours.Text + "\r\n\r\n";
			sz_Temp += "Ce groupe de boutons radio permet d'appliquer un filtre sur les lignes " +
				"de production. \r\n\r\n";
			sz_Temp += "Il s'applique ou pas sur les lignes de production déjà facturées. " +
				"Dans les éléments de facturation d'une mission, par un clic-droit " +
				"dans la colonne 'Montant', il est possible de modifier le statut d'une ligne " +
				"de production, et de la passer en 'Déjà facturée'.";
			ClassesDAO.Library.AppelFenetreAideContextuelle(sz_Temp);
		}



		/// <summary>
		/// Gives one paragraph per checkbox, each headed by "-&gt; " and the checkbox caption,
		/// describing the values that the matching entry screen writes to the « Etat en-cours », «
		/// ligne non facturable » and « déjà facturée » data.
		/// </summary>
		private void cmdAideGrpStatutLigneProdEnCours_Click(object sender, System.EventArgs e)
		{
			string sz_Temp = grpStatutLigneProdEnCours.Text + "\r\n\r\n";
			sz_Temp += "Ce groupe de cases à cocher filtre les enregistrements en fonction de la valeur de " +
				"la donnée « Etat en-cours ».";
			sz_Temp += "\r\n\r\n";
			// Each checkbox caption is read at run time, so the paragraph headings match the form
			// even if the captions are edited.
			sz_Temp = sz_Temp + "-> " + ClassesDAO.Library.szEntourerChaineWithApostrophes(chkStatLigProd01RepriseANSaisieTPFMFD.Text) + "\r\n";
			sz_Temp += "Reprise de la saisie des temps et des frais de missions ou des frais et débours. Les enregistrements " +
				"créés dans cet éditeur ont la donnée « Reprise d'à nouveaux » mise à vrai, la " +
				"donnée « Etat en-cours » a la valeur nulle, la donnée « ligne non facturable » a " +
				"la valeur « vrai », la donnée « déjà facturée » a la valeur « faux ».";
			sz_Temp += "\r\n\r\n";
			sz_Temp = sz_Temp + "-> " + ClassesDAO.Library.szEntourerChaineWithApostrophes(chkStatLigProd01RepriseANSaisieTpsSimplifiee.Text) + "\r\n";
			sz_Temp += "Reprise de la saisie des temps simplifiée. Les enregistrements créés dans cet " +
				"éditeur ont la donnée « Reprise d'à nouveaux » mise à vrai, la donnée « Etat en-cours » " +
				"a comme valeur « AB" +
				" », la donnée « ligne non facturable » a la valeur « vrai », " +
				"la donnée « déjà facturée » a la valeur « faux ».";
			sz_Temp += "\r\n\r\n";
			sz_Temp = sz_Temp + "-> " + ClassesDAO.Library.szEntourerChaineWithApostrophes(chkStatLigProd01RepriseANEnCoursFacturation.Text) + "\r\n";
			sz_Temp += "Reprise des en-cours de facturation. Les enregistrements créés dans cet éditeur " +
				"ont la donnée « Reprise d'à nouveaux » mise à vrai, la donnée « Etat en-cours » a " +
				"comme valeur « RE" +
				" », la donnée « ligne non facturable » a la valeur « vrai », " +
				"la donnée « déjà facturée » a la valeur « faux ».";
			sz_Temp += "\r\n\r\n";
			sz_Temp = sz_Temp + "-> " + ClassesDAO.Library.szEntourerChaineWithApostrophes(chkStatLigProd01SaisieTPFMKMFD.Text) + "\r\n";
			sz_Temp += "Saisies des temps et des frais et débours (centralisée et décentralisée - hors reprise d'à nouveaux). " +
				"Les enregistrements créés dans ces saisies ont la donnée « Reprise d'à nouveaux » " +
				"mise à faux, et la donnée « Etat en-cours » a la valeur nulle. La donnée " +
				"« ligne non facturable » a la valeur « faux », si c’est une activité facturable, " +
				"et « vrai » si c’est une activité non facturable. La donnée « déjà facturée » " +
				"a la valeur « faux ».";
			sz_Temp += "\r\n\r\n";
			// This paragraph covers the editor that toggles the « En-cours » box. When the box is
			// unchecked, the status depends on where the time line came from.
			sz_Temp = sz_Temp + "-> " + ClassesDAO.Library.szEntourerChaineWithApostrophes(chkStatLigProd01GestionEnCoursCoche.Text) + "\r\n";
			sz_Temp += "Editeur de « Gérer les en-cours de facturation ». Modification de la case « En-cours » qui est :\r\n" +
				"+ Cochée : la donnée « Etat en-cours » prend la valeur « " +
				"EC" +
				" », et la donnée « ligne non facturable » " +
				"a la valeur « vrai ».\r\n" +
				"+ Décochée. Si la ligne de temps vient de la reprise des à nouveaux, la donnée « Etat en-cours » " +
				"prend la valeur « RE" +
				" », et la donnée « ligne non facturable » a la valeur « faux ». Si la ligne " +
				"de temps vient de la saisie des temps, la donnée « Etat en-cours » prend la valeur nulle, " +
				"et la donnée « ligne non facturable » a la valeur « faux ».\r\n" +
				"La donnée « déjà facturée » ne change pas de valeur.";
			sz_Temp += "\r\n\r\n";
			// Closes with the conditions a production line must meet to be picked up when invoices
			// are prepared, tying the statuses above to billing.
			sz_Temp += "Information sur la préparation des factures :\r\n" +
				"Pour qu’une ligne de temps, frais de mission ou frais et débours soit facturée, il faut :\r\n" +
				"-> une règle TP/FM/FD sur la mission.\r\n" +
				"-> la donnée « Etat en-cours » doit avoir la valeur nulle ou être différent de « " +
				"EC" +
				" ».\r\n" +
				"-> la donnée « ligne non facturable » doit avoir la valeur « faux ».\r\n" +
				"-> la donnée « déjà facturée » doit avoir la valeur « faux ».\r\n" +
				"-> qu’elle ne soit pas liée à une ligne de facture (ligne non facturée)";
			ClassesDAO.Library.AppelFenetreAideContextuelle(sz_Temp);
		}



		/// <summary>
		/// Shared by both free-zone tabs. The text names both tab captions so the user knows where
		/// the 40 zones are spread.
		/// </summary>
		private void AffAideZonesLibresFrm()
		{
			string sz_Temp = "Il y a 40 zones libres dossiers qui permettent de filtrer les états sur des éléments " +
				"significatifs.\r\n";
			sz_Temp += "Ces zones sont réparties dans les onglets " +
				ClassesDAO.Library.szEntourerChaineWithApostrophes(tabPageZonesLibresI.Text) + " et " +
				ClassesDAO.Library.szEntourerChaineWithApostrophes(tabPageZonesLibresII.Text) + ".\r\n";
			sz_Temp += "Ces zones doivent être, au préalable, renseignées dans le Dossier Permanent.";
			ClassesDAO.Library.AppelFenetreAideContextuelle(sz_Temp);
		}



		/// <summary>
		/// Both free-zone help buttons show the same text.
		/// </summary>
		private void cmdAideZonesLibresI_Click(object sender, System.EventArgs e)
		{
			AffAideZonesLibresFrm();
		}



		private void cmdAideZonesLibresII_Click(object sender, System.EventArgs e)
		{
			AffAideZonesLibresFrm();
		}





		/// <summary>
		/// Copies this box's state onto its partner, so both kinds of time and expense entry are
		/// filtered together.
		/// </summary>
		private void chkStatLigProd01RepriseANSaisieTPFMFD_CheckedChanged(object sender, System.EventArgs e)
		{
			// While gbModifCheckboxesStatutLigneProdEnCoursFrm is true the copy is skipped and the
			// two boxes change independently. When it is false, the partner's own handler writes
			// back the same state, so no further change event follows and the exchange stops after
			// one round.
			if (!gbModifCheckboxesStatutLigneProdEnCoursFrm)
				chkStatLigProd01SaisieTPFMKMFD.CheckState = chkStatLigProd01RepriseANSaisieTPFMFD.CheckState;
		}



		/// <summary>
		/// Mirror of the handler above in the other direction, under the same flag.
		/// </summary>
		private void chkStatLigProd01SaisieTPFMKMFD_CheckedChanged(object sender, System.EventArgs e)
		{
			if (!gbModifCheckboxesStatutLigneProdEnCoursFrm)
				chkStatLigProd01RepriseANSaisieTPFMFD.CheckState = chkStatLigProd01SaisieTPFMKMFD.CheckState;
		}





		//===========================================================
		protected override void Dispose(bool disposing)
		{
			// components can be null when the form has no designer-managed components, so it is
			// only disposed when present and only on an explicit dispose.
			if (disposing && components != null)
				components.Dispose();
			// The base Form dispose always runs, so the window and its controls are released even
			// when components is null.
			base.Dispose(disposing);
		}
	}
}
