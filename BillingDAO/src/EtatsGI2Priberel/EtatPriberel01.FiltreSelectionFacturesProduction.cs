/*
 * Turns the selection criteria held in a StruFiltrePrcp01 into readable French text describing the
 * active filters, split into four groups: collaborators, client files (dossiers), invoices and
 * production lines. Each method starts from an empty string and appends one labelled segment for
 * each criterion it reports, ending every segment with the caller-supplied separator szSepArg. A
 * group with nothing to report therefore returns an empty string, and a non-empty result always
 * ends with szSepArg. The collaborator group looks up names and team labels through
 * ClassesDAO.RechEnregTables. The other groups only read the filter structure and format dates,
 * payment modes and category codes through ClassesDAO.Library helpers.
 */
using Microsoft.VisualBasic;
using System.Windows.Forms;
using BillingDAO.Libraries;
using BillingDAO.ConstantsTypes;
using System.Data.OleDb;
using BillingDAO.Tables;
using BillingDAO.Properties;

namespace BillingDAO.EtatsGI2Priberel
{
	public partial class EtatPriberel01
	{
		//****************************************************************************************************
		//Filtres sélections
		//****************************************************************************************************
		//Lignes, divers sélections liées aux collaborateurs
		private string szRenvFiltreSelectionDatasOtherCollabos(ref StruArg strArgArg, ref CalneLia.BillingCore.ConstantsTypes.StruFiltrePrcp01 strFiltrePrcp01Arg, string szSepArg)
		{
			// One collaborator record is reused for every lookup in this method. Each block writes
			// the code into vszColCodeCollabo, runs the search on that same instance, and then
			// reads vszColNomCollabo from it to build the label.
			var TableCollaborateursLclArg = new TableCollaborateurs();
			// Team record filled by its record number in the EQUIPE block. It is only read when a
			// team is reported as selected.
			var TableEquipeLclArg = new TableEquipe();
			string szRenvFiltreSelectionDatasOtherCollabos = default;

			// The result starts empty, so if no collaborator criterion applies the caller receives
			// "" rather than a lone separator.
			szRenvFiltreSelectionDatasOtherCollabos = "";
			// Responsable entreprise
			if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreDossiers.vszResponsableEntreprise))
			{
				// Plain assignment is used here, not concatenation, because the result is still
				// empty at this point. If a criterion is ever moved above this one, this line must
				// switch to appending, or that earlier segment would be overwritten.
				szRenvFiltreSelectionDatasOtherCollabos = "Responsable entreprise : " + ClassesDAO.CopyLibrary.szNullVide(strFiltrePrcp01Arg.strFiltreDossiers.vszResponsableEntreprise) + szSepArg;
			}

			// Interlocuteur dossier
			if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreDossiers.vszInterlocuteurDossier01))
			{
				// Unlike the code-based criteria below, the company manager and file contact are
				// shown exactly as stored in the filter, through szNullVide, without any
				// collaborator lookup.
				szRenvFiltreSelectionDatasOtherCollabos = szRenvFiltreSelectionDatasOtherCollabos + "Interlocuteur dossier : " + ClassesDAO.CopyLibrary.szNullVide(strFiltrePrcp01Arg.strFiltreDossiers.vszInterlocuteurDossier01) + szSepArg;
			}

			// Responsable dossier
			if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreDossiers.vszCodeDosResponsableDossier01))
			{
				// The collaborator code from the filter is copied into the shared record before
				// the search, so the name read on the next lines belongs to this code and not to a
				// previous block.
				TableCollaborateursLclArg.vszColCodeCollabo = strFiltrePrcp01Arg.strFiltreDossiers.vszCodeDosResponsableDossier01;
				// The boolean returned by the search is not used here. The label is built from
				// whatever vszColNomCollabo holds once the call returns.
				ClassesDAO.RechEnregTables.bRechEnregTableCollaborateursWithCode(strArgArg, TableCollaborateursLclArg);
				// szRenvChaineWith2Chaines combines the looked-up name with the original code, so
				// the filter code stays visible in the text alongside the name.
				szRenvFiltreSelectionDatasOtherCollabos = szRenvFiltreSelectionDatasOtherCollabos + "Responsable dossier : " + ClassesDAO.Library.szRenvChaineWith2Chaines(TableCollaborateursLclArg.vszColNomCollabo, strFiltrePrcp01Arg.strFiltreDossiers.vszCodeDosResponsableDossier01) + szSepArg;
			}

			// Expert signataire
			if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreDossiers.vszCodeDosExpertDossier))
			{
				// Same lookup-then-label sequence as the file manager, this time for the signing
				// expert code.
				TableCollaborateursLclArg.vszColCodeCollabo = strFiltrePrcp01Arg.strFiltreDossiers.vszCodeDosExpertDossier;
				ClassesDAO.RechEnregTables.bRechEnregTableCollaborateursWithCode(strArgArg, TableCollaborateursLclArg);
				szRenvFiltreSelectionDatasOtherCollabos = szRenvFiltreSelectionDatasOtherCollabos + "Expert signataire : " + ClassesDAO.Library.szRenvChaineWith2Chaines(TableCollaborateursLclArg.vszColNomCollabo, strFiltrePrcp01Arg.strFiltreDossiers.vszCodeDosExpertDossier) + szSepArg;
			}

			// Responsable mission
			if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreMissions.vszCodeResponsableMission01))
			{
				// The mission manager code comes from strFiltreMissions rather than
				// strFiltreDossiers, but it goes through the same collaborator table lookup.
				TableCollaborateursLclArg.vszColCodeCollabo = strFiltrePrcp01Arg.strFiltreMissions.vszCodeResponsableMission01;
				ClassesDAO.RechEnregTables.bRechEnregTableCollaborateursWithCode(strArgArg, TableCollaborateursLclArg);
				szRenvFiltreSelectionDatasOtherCollabos = szRenvFiltreSelectionDatasOtherCollabos + "Responsable mission : " + ClassesDAO.Library.szRenvChaineWith2Chaines(TableCollaborateursLclArg.vszColNomCollabo, strFiltrePrcp01Arg.strFiltreMissions.vszCodeResponsableMission01) + szSepArg;
			}

			// RESPONSABLE DE L'EQUIPE
			if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreCollabos.vszCodeResponsableEquipe01))
			{
				// The team manager code sits in strFiltreCollabos and is resolved to a name in the
				// same way as the other collaborator codes.
				TableCollaborateursLclArg.vszColCodeCollabo = strFiltrePrcp01Arg.strFiltreCollabos.vszCodeResponsableEquipe01;
				ClassesDAO.RechEnregTables.bRechEnregTableCollaborateursWithCode(strArgArg, TableCollaborateursLclArg);
				szRenvFiltreSelectionDatasOtherCollabos = szRenvFiltreSelectionDatasOtherCollabos + "Responsable équipe : " + ClassesDAO.Library.szRenvChaineWith2Chaines(TableCollaborateursLclArg.vszColNomCollabo, strFiltrePrcp01Arg.strFiltreCollabos.vszCodeResponsableEquipe01) + szSepArg;
			}

			// COLLABORATEUR MISSION
			if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreMissions.vszCodeCollaboMission01))
			{
				// The mission collaborator is the last code-based lookup. It also overwrites the
				// shared record before reading its name.
				TableCollaborateursLclArg.vszColCodeCollabo = strFiltrePrcp01Arg.strFiltreMissions.vszCodeCollaboMission01;
				ClassesDAO.RechEnregTables.bRechEnregTableCollaborateursWithCode(strArgArg, TableCollaborateursLclArg);
				szRenvFiltreSelectionDatasOtherCollabos = szRenvFiltreSelectionDatasOtherCollabos + "Collaborateur mission : " + ClassesDAO.Library.szRenvChaineWith2Chaines(TableCollaborateursLclArg.vszColNomCollabo, strFiltrePrcp01Arg.strFiltreMissions.vszCodeCollaboMission01) + szSepArg;
			}

			// EQUIPE
			if (strFiltrePrcp01Arg.strFiltreCollabos.bExisteUneEquipeSelectionnee())
			{
				// The team is identified by vlNoEnreqEquipe, a record number rather than a code.
				// Its presence is decided by bExisteUneEquipeSelectionnee instead of a null test.
				TableEquipeLclArg.vlEquNoEnreg = strFiltrePrcp01Arg.strFiltreCollabos.vlNoEnreqEquipe;
				ClassesDAO.RechEnregTables.bRechEnregTableEquipeWithNoEnreg(strArgArg, TableEquipeLclArg);
				// Only the team name is shown, passed through szNullVide. Unlike the collaborator
				// lines, the identifier is not appended beside it.
				szRenvFiltreSelectionDatasOtherCollabos = szRenvFiltreSelectionDatasOtherCollabos + "Equipe : " + ClassesDAO.CopyLibrary.szNullVide(TableEquipeLclArg.vszEquNomEquipe) + szSepArg;
			}

			// Segments appear in a fixed order: company manager, file contact, file manager,
			// expert, mission manager, team manager, mission collaborator, team.
			return szRenvFiltreSelectionDatasOtherCollabos;
		}

		//Lignes, divers sélections liées aux dossiers
		private string szRenvFiltreSelectionDatasOtherDossiers(ref StruArg strArgArg, ref CalneLia.BillingCore.ConstantsTypes.StruFiltrePrcp01 strFiltrePrcp01Arg, string szSepArg)
		{
			// Builds the file-related criteria text. It uses only strFiltreDossiers and does no
			// table lookups.
			string szRenvFiltreSelectionDatasOtherDossiers = default;

			// The method starts empty, so it returns "" when none of the eight file criteria is
			// set.
			szRenvFiltreSelectionDatasOtherDossiers = "";
			// GROUPE DE DOSSIERS
			if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreDossiers.vszGroupeDossier))
			{
				// Each block below follows the same rule: a segment is appended only when
				// bTesteIsNull reports the value as set, and its text is passed through
				// szNullVide.
				szRenvFiltreSelectionDatasOtherDossiers = szRenvFiltreSelectionDatasOtherDossiers + "Groupe de dossier : " + ClassesDAO.CopyLibrary.szNullVide(strFiltrePrcp01Arg.strFiltreDossiers.vszGroupeDossier) + szSepArg;
			}

			// CLOTURE D'EXERCICE
			if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreDossiers.vDateCloture002))
			{
				// The closing date is the only non-text value in this group. It is turned into
				// text by szRenvoieDatePourExportCoala rather than szNullVide.
				szRenvFiltreSelectionDatasOtherDossiers = szRenvFiltreSelectionDatasOtherDossiers + "Date de clôture d'exercice : " + ClassesDAO.Library.szRenvoieDatePourExportCoala(strFiltrePrcp01Arg.strFiltreDossiers.vDateCloture002) + szSepArg;
			}

			// FORME JURIDIQUE
			if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreDossiers.vszFormeJuridique))
			{
				szRenvFiltreSelectionDatasOtherDossiers = szRenvFiltreSelectionDatasOtherDossiers + "Forme juridique : " + ClassesDAO.CopyLibrary.szNullVide(strFiltrePrcp01Arg.strFiltreDossiers.vszFormeJuridique) + szSepArg;
			}

			// APE
			if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreDossiers.vszApe))
			{
				szRenvFiltreSelectionDatasOtherDossiers = szRenvFiltreSelectionDatasOtherDossiers + "Ape : " + ClassesDAO.CopyLibrary.szNullVide(strFiltrePrcp01Arg.strFiltreDossiers.vszApe) + szSepArg;
			}

			// STATUT FISCAL
			if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreDossiers.vszStatutFiscal))
			{
				// The fiscal status is labelled "Statut" and the fiscal regime "Regime" in the
				// output, which is shorter than the field names.
				szRenvFiltreSelectionDatasOtherDossiers = szRenvFiltreSelectionDatasOtherDossiers + "Statut : " + ClassesDAO.CopyLibrary.szNullVide(strFiltrePrcp01Arg.strFiltreDossiers.vszStatutFiscal) + szSepArg;
			}

			// REGIME FISCAL
			if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreDossiers.vszRegimeFiscal))
			{
				szRenvFiltreSelectionDatasOtherDossiers = szRenvFiltreSelectionDatasOtherDossiers + "Regime : " + ClassesDAO.CopyLibrary.szNullVide(strFiltrePrcp01Arg.strFiltreDossiers.vszRegimeFiscal) + szSepArg;
			}

			// VILLE
			if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreDossiers.vszVilleDossier))
			{
				szRenvFiltreSelectionDatasOtherDossiers = szRenvFiltreSelectionDatasOtherDossiers + "Ville : " + ClassesDAO.CopyLibrary.szNullVide(strFiltrePrcp01Arg.strFiltreDossiers.vszVilleDossier) + szSepArg;
			}

			// CODE POSTAL
			if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreDossiers.vszCodePostalDossier))
			{
				// The postal code is printed as stored, with no formatting, after the city.
				szRenvFiltreSelectionDatasOtherDossiers = szRenvFiltreSelectionDatasOtherDossiers + "Code postal : " + ClassesDAO.CopyLibrary.szNullVide(strFiltrePrcp01Arg.strFiltreDossiers.vszCodePostalDossier) + szSepArg;
			}

			// Example: with only the city "Lyon" and the legal form "SARL" set, the result is
			// "Forme juridique : SARL" + sep + "Ville : Lyon" + sep. The order follows the code,
			// not the order the user entered the criteria.
			return szRenvFiltreSelectionDatasOtherDossiers;
		}

		//Lignes, divers sélections liées aux factures
		private string szRenvFiltreSelectionDatasFactures(ref StruArg strArgArg, ref CalneLia.BillingCore.ConstantsTypes.StruFiltrePrcp01 strFiltrePrcp01Arg, string szSepArg)
		{
			// Accumulates the billing category codes before they are appended in a single segment.
			string szCategories = default;
			string szRenvFiltreSelectionDatasFactures = default;
			// Invoice criteria are appended to this string, which starts empty.
			szRenvFiltreSelectionDatasFactures = "";

			// Avec les PHF
			if (strFiltrePrcp01Arg.strFiltreDatasEntete.viGrpPrelevementsHorsFactureFrm == 1)
			{ 
				szRenvFiltreSelectionDatasFactures = szRenvFiltreSelectionDatasFactures + "Avec les prélèvements hors facture" + szSepArg;
			}
			else if (strFiltrePrcp01Arg.strFiltreDatasEntete.viGrpPrelevementsHorsFactureFrm == 2)
			{ 
				szRenvFiltreSelectionDatasFactures = szRenvFiltreSelectionDatasFactures + "Sans les prélèvements hors facture" + szSepArg;
			}

			// Avec les FAC
			if (strFiltrePrcp01Arg.strFiltreDatasEntete.viGrpFacturesAcompteFrm == 1)
			{ 
				szRenvFiltreSelectionDatasFactures = szRenvFiltreSelectionDatasFactures + "Avec les factures d'acompte" + szSepArg;
			}
			else if (strFiltrePrcp01Arg.strFiltreDatasEntete.viGrpFacturesAcompteFrm == 2)
			{ 
				szRenvFiltreSelectionDatasFactures = szRenvFiltreSelectionDatasFactures + "Sans les factures d'acompte" + szSepArg;
			}

			// Avec les FACPROJ
			if (strFiltrePrcp01Arg.strFiltreDatasEntete.viGrpFacturesProjetFrm == 1)
			{ 
				szRenvFiltreSelectionDatasFactures = szRenvFiltreSelectionDatasFactures + "Avec les factures projets" + szSepArg;
			}
			else if (strFiltrePrcp01Arg.strFiltreDatasEntete.viGrpFacturesProjetFrm == 2)
			{ 
				szRenvFiltreSelectionDatasFactures = szRenvFiltreSelectionDatasFactures + "Sans les factures projets" + szSepArg;
			}

			// GESTION DES CRITERES PROPRES AU RAPPORT IMPRLISTEFACT
			if (strFiltrePrcp01Arg.strDescrSelectionForRpt.bFacture02)
			{
				// Avec les FACRAN
				if (strFiltrePrcp01Arg.strImprListeFact.viGrpFacturesRepriseANFrm == 3)
				{ 
				}
				else if (strFiltrePrcp01Arg.strImprListeFact.viGrpFacturesRepriseANFrm == 1)
				{ 
					szRenvFiltreSelectionDatasFactures = szRenvFiltreSelectionDatasFactures + "Sans les factures saisies dans les reprises d'à nouveaux" + szSepArg;
				}
				else if (strFiltrePrcp01Arg.strImprListeFact.viGrpFacturesRepriseANFrm == 2)
				{ 
					szRenvFiltreSelectionDatasFactures = szRenvFiltreSelectionDatasFactures + "Avec les factures saisies dans les reprises d'à nouveaux" + szSepArg;
				}

				// FACTURES NON VERROUILLES FACTPHF
				if (strFiltrePrcp01Arg.strImprListeFact.viGrpFactVerrFacturePHFFrm == 3)
				{ 
				}
				else if (strFiltrePrcp01Arg.strImprListeFact.viGrpFactVerrFacturePHFFrm == 1)
				{ 
					szRenvFiltreSelectionDatasFactures = szRenvFiltreSelectionDatasFactures + "Factures et PHF non verrouillés" + szSepArg;
				}
				else if (strFiltrePrcp01Arg.strImprListeFact.viGrpFactVerrFacturePHFFrm == 2)
				{ 
					szRenvFiltreSelectionDatasFactures = szRenvFiltreSelectionDatasFactures + "Factures et PHF verrouillés" + szSepArg;
				}

				// Avec les FAC
				if (strFiltrePrcp01Arg.strImprListeFact.bImprFactSansFacturesFrm == false)
				{
					szRenvFiltreSelectionDatasFactures = szRenvFiltreSelectionDatasFactures + "Avec les factures" + szSepArg;
				}
				else if (strFiltrePrcp01Arg.strImprListeFact.bImprFactSansFacturesFrm == true)
				{
					szRenvFiltreSelectionDatasFactures = szRenvFiltreSelectionDatasFactures + "Sans les factures" + szSepArg;
				}

				// Avec les FACCOMPTA
				if (strFiltrePrcp01Arg.strImprListeFact.bImprFactSansFacturesComptaFrm == false)
				{
					szRenvFiltreSelectionDatasFactures = szRenvFiltreSelectionDatasFactures + "Avec les factures comptabilisées" + szSepArg;
				}
				else if (strFiltrePrcp01Arg.strImprListeFact.bImprFactSansFacturesComptaFrm == true)
				{
					szRenvFiltreSelectionDatasFactures = szRenvFiltreSelectionDatasFactures + "Sans les factures comptabilisées" + szSepArg;
				}

				// Avec les FACIMPR
				if (strFiltrePrcp01Arg.strImprListeFact.bImprFactSansFacturesImprFrm == false)
				{
					szRenvFiltreSelectionDatasFactures = szRenvFiltreSelectionDatasFactures + "Avec les factures imprimées" + szSepArg;
				}
				else if (strFiltrePrcp01Arg.strImprListeFact.bImprFactSansFacturesImprFrm == true)
				{
					szRenvFiltreSelectionDatasFactures = szRenvFiltreSelectionDatasFactures + "Sans les factures imprimées" + szSepArg;
				}

				// MODE DE REGLEMENT
				if (ClassesDAO.CopyLibrary.szNullVide(strFiltrePrcp01Arg.strImprListeFact.vszImprFactModeRegltFrm) != "")
				{
					szRenvFiltreSelectionDatasFactures = szRenvFiltreSelectionDatasFactures + "Mode de règlement des factures : " + ClassesDAO.Library.szEntourerChaineWithApostrophes(ClassesDAO.ImprFact02.szRenvUnLibelleModeReglementWithCode(strFiltrePrcp01Arg.strImprListeFact.vszImprFactModeRegltFrm)) + szSepArg;
				}

				// DATE D'ECHEANCE
				if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strImprListeFact.vDateEcheanceFactureDebutFrm) && !ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strImprListeFact.vDateEcheanceFactureFinFrm))
				{
					// The range is written in two appends, and the separator is added only after
					// the end date, so both dates stay on one segment.
					szRenvFiltreSelectionDatasFactures = szRenvFiltreSelectionDatasFactures + "Date d'échéance des factures du " + ClassesDAO.Library.szRenvoieDatePourExportCoala(strFiltrePrcp01Arg.strImprListeFact.vDateEcheanceFactureDebutFrm);
					szRenvFiltreSelectionDatasFactures = szRenvFiltreSelectionDatasFactures + " au " + ClassesDAO.Library.szRenvoieDatePourExportCoala(strFiltrePrcp01Arg.strImprListeFact.vDateEcheanceFactureFinFrm) + szSepArg;
				}
				else if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strImprListeFact.vDateEcheanceFactureDebutFrm))
				{
					szRenvFiltreSelectionDatasFactures = szRenvFiltreSelectionDatasFactures + "Date d'échéance des factures à partir du " + ClassesDAO.Library.szRenvoieDatePourExportCoala(strFiltrePrcp01Arg.strImprListeFact.vDateEcheanceFactureDebutFrm) + szSepArg;
				}
				else if (!ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strImprListeFact.vDateEcheanceFactureFinFrm))
				{
					szRenvFiltreSelectionDatasFactures = szRenvFiltreSelectionDatasFactures + "Date d'échéance des factures inférieure ou égale à " + ClassesDAO.Library.szRenvoieDatePourExportCoala(strFiltrePrcp01Arg.strImprListeFact.vDateEcheanceFactureFinFrm) + szSepArg;
				}
			}

			// GESTION DES CATEGORIES DE FACTURATION SELECTIONNEES
			if (ClassesDAO.ElementsFacturation01.bOneSelFactCatUnselectedWithStruSelProdCat(ref strFiltrePrcp01Arg.strSelProdCat))
			{

				// on commence par constituer le string des catégories de facturation sélectionnées
				szCategories = "";
				if (strFiltrePrcp01Arg.strSelProdCat.bSelFactFD == true)
				{
					// Before each code, AjoutVirguleChaineLstSql is given the list by reference to
					// insert whatever separator it uses between entries. The code itself is then
					// formatted by szRenvChaineSQL with false as its second argument.
					ClassesDAO.Library.AjoutVirguleChaineLstSql(ref szCategories, true);
					szCategories = szCategories + ClassesDAO.Library.szRenvChaineSQL("FD", false);
				}
				// Each remaining flag follows the same pattern: when the flag is true, a separator
				// is added first and then its fixed code. Example: with only bSelFactTP and
				// bSelFactLI set, the list holds the TP entry followed by the LI entry.
				if (strFiltrePrcp01Arg.strSelProdCat.bSelFactTP == true)
				{
					ClassesDAO.Library.AjoutVirguleChaineLstSql(ref szCategories, true);
					szCategories = szCategories + ClassesDAO.Library.szRenvChaineSQL("TP", false);
				}
				if (strFiltrePrcp01Arg.strSelProdCat.bSelFactBU == true)
				{
					ClassesDAO.Library.AjoutVirguleChaineLstSql(ref szCategories, true);
					szCategories = szCategories + ClassesDAO.Library.szRenvChaineSQL("BU", false);
				}
				if (strFiltrePrcp01Arg.strSelProdCat.bSelFactLI == true)
				{
					ClassesDAO.Library.AjoutVirguleChaineLstSql(ref szCategories, true);
					szCategories = szCategories + ClassesDAO.Library.szRenvChaineSQL("LI", false);
				}
				if (strFiltrePrcp01Arg.strSelProdCat.bSelFactFM == true)
				{
					ClassesDAO.Library.AjoutVirguleChaineLstSql(ref szCategories, true);
					szCategories = szCategories + ClassesDAO.Library.szRenvChaineSQL("FM", false);
				}
				if (strFiltrePrcp01Arg.strSelProdCat.bSelFactAN == true)
				{
					ClassesDAO.Library.AjoutVirguleChaineLstSql(ref szCategories, true);
					szCategories = szCategories + ClassesDAO.Library.szRenvChaineSQL("AN", false);
				}
				if (strFiltrePrcp01Arg.strSelProdCat.bSelFactFOAC == true)
				{
					ClassesDAO.Library.AjoutVirguleChaineLstSql(ref szCategories, true);
					szCategories = szCategories + ClassesDAO.Library.szRenvChaineSQL("FOAC", false);
				}
				if (strFiltrePrcp01Arg.strSelProdCat.bSelFactFAE == true)
				{
					ClassesDAO.Library.AjoutVirguleChaineLstSql(ref szCategories, true);
					szCategories = szCategories + ClassesDAO.Library.szRenvChaineSQL("FAE", false);
				}
				if (strFiltrePrcp01Arg.strSelProdCat.bSelFactEXFOAC == true)
				{
					ClassesDAO.Library.AjoutVirguleChaineLstSql(ref szCategories, true);
					szCategories = szCategories + ClassesDAO.Library.szRenvChaineSQL("EXFOAC", false);
				}
				if (strFiltrePrcp01Arg.strSelProdCat.bSelFactEXTP == true)
				{
					ClassesDAO.Library.AjoutVirguleChaineLstSql(ref szCategories, true);
					szCategories = szCategories + ClassesDAO.Library.szRenvChaineSQL("EXTP", false);
				}
				if (strFiltrePrcp01Arg.strSelProdCat.bSelFactFO == true)
				{
					ClassesDAO.Library.AjoutVirguleChaineLstSql(ref szCategories, true);
					szCategories = szCategories + ClassesDAO.Library.szRenvChaineSQL("FO", false);
				}
				if (strFiltrePrcp01Arg.strSelProdCat.bSelFactAC == true)
				{
					ClassesDAO.Library.AjoutVirguleChaineLstSql(ref szCategories, true);
					szCategories = szCategories + ClassesDAO.Library.szRenvChaineSQL("AC", false);
				}
				if (strFiltrePrcp01Arg.strSelProdCat.bSelFactACFO == true)
				{
					ClassesDAO.Library.AjoutVirguleChaineLstSql(ref szCategories, true);
					szCategories = szCategories + ClassesDAO.Library.szRenvChaineSQL("ACFO", false);
				}
				if (strFiltrePrcp01Arg.strSelProdCat.bSelFactCO == true)
				{
					ClassesDAO.Library.AjoutVirguleChaineLstSql(ref szCategories, true);
					szCategories = szCategories + ClassesDAO.Library.szRenvChaineSQL("CO", false);
				}
				if (strFiltrePrcp01Arg.strSelProdCat.bSelFactRC == true)
				{
					ClassesDAO.Library.AjoutVirguleChaineLstSql(ref szCategories, true);
					szCategories = szCategories + ClassesDAO.Library.szRenvChaineSQL("RC", false);
				}
				if (strFiltrePrcp01Arg.strSelProdCat.bSelFactRF == true)
				{
					ClassesDAO.Library.AjoutVirguleChaineLstSql(ref szCategories, true);
					szCategories = szCategories + ClassesDAO.Library.szRenvChaineSQL("RF", false);
				}
				if (strFiltrePrcp01Arg.strSelProdCat.bSelFactPR == true)
				{
					ClassesDAO.Library.AjoutVirguleChaineLstSql(ref szCategories, true);
					szCategories = szCategories + ClassesDAO.Library.szRenvChaineSQL("PR", false);
				}
				if (strFiltrePrcp01Arg.strSelProdCat.bSelFactRA == true)
				{
					ClassesDAO.Library.AjoutVirguleChaineLstSql(ref szCategories, true);
					szCategories = szCategories + ClassesDAO.Library.szRenvChaineSQL("RA", false);
				}
				if (strFiltrePrcp01Arg.strSelProdCat.bSelFactRAFO == true)
				{
					ClassesDAO.Library.AjoutVirguleChaineLstSql(ref szCategories, true);
					szCategories = szCategories + ClassesDAO.Library.szRenvChaineSQL("RAFO", false);
				}
				if (strFiltrePrcp01Arg.strSelProdCat.bSelFactACBU == true)
				{
					ClassesDAO.Library.AjoutVirguleChaineLstSql(ref szCategories, true);
					szCategories = szCategories + ClassesDAO.Library.szRenvChaineSQL("ACBU", false);
				}
				if (strFiltrePrcp01Arg.strSelProdCat.bSelFactACLI == true)
				{
					ClassesDAO.Library.AjoutVirguleChaineLstSql(ref szCategories, true);
					szCategories = szCategories + ClassesDAO.Library.szRenvChaineSQL("ACLI", false);
				}
				if (strFiltrePrcp01Arg.strSelProdCat.bSelFactRABU == true)
				{
					ClassesDAO.Library.AjoutVirguleChaineLstSql(ref szCategories, true);
					szCategories = szCategories + ClassesDAO.Library.szRenvChaineSQL("RABU", false);
				}
				if (strFiltrePrcp01Arg.strSelProdCat.bSelFactRALI == true)
				{
					ClassesDAO.Library.AjoutVirguleChaineLstSql(ref szCategories, true);
					szCategories = szCategories + ClassesDAO.Library.szRenvChaineSQL("RALI", false);
				}

				// gestion de la chaîne renvoye pour le filtre de sélection des lignes de production selon les catégories de facturation sélectionnées
				if (Strings.Len(szCategories) == 0)
				{ // aucune catégorie de facturation n'a été sélectionnée
					szRenvFiltreSelectionDatasFactures = szRenvFiltreSelectionDatasFactures + "Aucune catégorie de facturation sélectionnée." + szSepArg;
				}
				else
				{ // il en existe au moins une catégorie
                    // The list is appended after a single label, so the whole selection of
                    // categories occupies one segment.
                    szRenvFiltreSelectionDatasFactures = szRenvFiltreSelectionDatasFactures + "Catégorie(s) de facturation sélectionnée(s) : " + szCategories + szSepArg;
				}
			}
			// The output order is fixed: the three header groups, then the bFacture02 block, then
			// billing categories.
			return szRenvFiltreSelectionDatasFactures;
		}

		//Lignes, divers sélections liées aux prod
		private string szRenvFiltreSelectionDatasProduction(ref StruArg strArgArg, ref CalneLia.BillingCore.ConstantsTypes.StruFiltrePrcp01 strFiltrePrcp01Arg, string szSepArg)
		{
			// Reused twice: first for the in-progress and origin labels, then for the production
			// category codes. It is reset to "" before each use.
			string szCategories = default;
			string szRenvFiltreSelectionDatasProduction = default;
			// Production criteria are appended to this string, which starts empty.
			szRenvFiltreSelectionDatasProduction = "";

			// LIGNES REGLEES NON REGLEES
			if (strFiltrePrcp01Arg.strFiltreDatasEntete.viGrpLignesNonFactureesLigProd01Frm == 1)
			{
				szRenvFiltreSelectionDatasProduction = szRenvFiltreSelectionDatasProduction + "Lignes de production non facturées" + szSepArg;
			}
			else if (strFiltrePrcp01Arg.strFiltreDatasEntete.viGrpLignesNonFactureesLigProd01Frm == 2)
			{
				szRenvFiltreSelectionDatasProduction = szRenvFiltreSelectionDatasProduction + "Lignes de production facturées" + szSepArg;
			}

			// LIGNES FACTURABLES
			if (strFiltrePrcp01Arg.strFiltreDatasEntete.viGrpNonFacturablesLigProd02Frm == 1)
			{ 
				szRenvFiltreSelectionDatasProduction = szRenvFiltreSelectionDatasProduction + "Lignes de production facturables" + szSepArg;
			}
			else if (strFiltrePrcp01Arg.strFiltreDatasEntete.viGrpNonFacturablesLigProd02Frm == 2)
			{ 
				szRenvFiltreSelectionDatasProduction = szRenvFiltreSelectionDatasProduction + "Lignes de production non facturables" + szSepArg;
			}

			// DEJA FACTUREES
			if (strFiltrePrcp01Arg.strFiltreDatasEntete.viGrpDejaFactureesLigProd02Frm == 1)
			{ 
				szRenvFiltreSelectionDatasProduction = szRenvFiltreSelectionDatasProduction + "Lignes de production hors 'Déjà facturée'" + szSepArg;
			}
			else if (strFiltrePrcp01Arg.strFiltreDatasEntete.viGrpDejaFactureesLigProd02Frm == 2)
			{ 
				szRenvFiltreSelectionDatasProduction = szRenvFiltreSelectionDatasProduction + "Lignes de production déjà facturée" + szSepArg;
			}

			// LIGNES REPRISE AN
			if (strFiltrePrcp01Arg.strFiltreDatasEntete.viGrpLignesProductionRepriseANFrm == 3)
			{ 
			}
			else if (strFiltrePrcp01Arg.strFiltreDatasEntete.viGrpLignesProductionRepriseANFrm == 1)
			{ 
				szRenvFiltreSelectionDatasProduction = szRenvFiltreSelectionDatasProduction + "Lignes de production 'Hors reprise d'à nouveaux'" + szSepArg;
			}
			else if (strFiltrePrcp01Arg.strFiltreDatasEntete.viGrpLignesProductionRepriseANFrm == 2)
			{ 
				szRenvFiltreSelectionDatasProduction = szRenvFiltreSelectionDatasProduction + "Lignes de production 'Reprise d'à nouveaux'" + szSepArg;
			}

			//PRO/LFA
			if (strFiltrePrcp01Arg.strFiltreDatasEntete.enumFiltreProLfaFrm == CalneLia.BillingCore.ConstantsTypes.EnumFiltreProLfa.LigneFacture)
			{ 
				szRenvFiltreSelectionDatasProduction = szRenvFiltreSelectionDatasProduction + "Détail des lignes de production : ligne de facture" + szSepArg;
			}
			else if (strFiltrePrcp01Arg.strFiltreDatasEntete.enumFiltreProLfaFrm == CalneLia.BillingCore.ConstantsTypes.EnumFiltreProLfa.Facture)
			{ 
				szRenvFiltreSelectionDatasProduction = szRenvFiltreSelectionDatasProduction + "Détail des lignes de production : facture" + szSepArg;
			}
			else if (strFiltrePrcp01Arg.strFiltreDatasEntete.enumFiltreProLfaFrm == CalneLia.BillingCore.ConstantsTypes.EnumFiltreProLfa.ProductionLignes)
			{ 
				szRenvFiltreSelectionDatasProduction = szRenvFiltreSelectionDatasProduction + "Lignes de production seules" + szSepArg;
			}

			// FACTURES ULTERIEURES
			if (strFiltrePrcp01Arg.strFiltreDatasEntete.viGrpFacturationUlterieureLigProd03Frm == 1)
			{ 
				szRenvFiltreSelectionDatasProduction = szRenvFiltreSelectionDatasProduction + "Lignes de production facturées ultérieurement" + szSepArg;
			}
			else if (strFiltrePrcp01Arg.strFiltreDatasEntete.viGrpFacturationUlterieureLigProd03Frm == 2)
			{ 
				szRenvFiltreSelectionDatasProduction = szRenvFiltreSelectionDatasProduction + "Lignes de production non facturées ultérieurement" + szSepArg;
			}

			// Montant de vente <> ZERO
			if (strFiltrePrcp01Arg.strFiltreDatasEntete.viGrpMontantVenteLigProd == 1)
			{ 
				szRenvFiltreSelectionDatasProduction = szRenvFiltreSelectionDatasProduction + "Prix de vente total des lignes de production : égal à zéro" + szSepArg;
			}
			else if (strFiltrePrcp01Arg.strFiltreDatasEntete.viGrpMontantVenteLigProd == 2)
			{ 
				szRenvFiltreSelectionDatasProduction = szRenvFiltreSelectionDatasProduction + "Prix de vente total des lignes de production : différent de zéro" + szSepArg;
			}

			// GESTION DES CRITERES PROPRES AU RAPPORT WhSof
			if (strFiltrePrcp01Arg.strDescrSelectionForRpt.bDonneeProduction)
			{ // ETATS QUI GERE LES TEMPS/FD OU FACT
				if (strFiltrePrcp01Arg.strWhSof.viGrpDataEtatSortie == 1)
				{ // NB HEURES
					szRenvFiltreSelectionDatasProduction = szRenvFiltreSelectionDatasProduction + "Donnée production : nombre d'heures" + szSepArg;
				}
				else if (strFiltrePrcp01Arg.strWhSof.viGrpDataEtatSortie == 2)
				{ // PV TOTAL
					szRenvFiltreSelectionDatasProduction = szRenvFiltreSelectionDatasProduction + "Donnée production : prix de vente total" + szSepArg;
				}
				else if (strFiltrePrcp01Arg.strWhSof.viGrpDataEtatSortie == 3)
				{ // PR TOTAL
					szRenvFiltreSelectionDatasProduction = szRenvFiltreSelectionDatasProduction + "Donnée production : prix de revient total" + szSepArg;
				}
			}

			// Valorisation
			if (ClassesDAO.CopyLibrary.szNullVide(strFiltrePrcp01Arg.strFiltreDatasEntete.vszNameValorisationBudgetFrm) != "")
			{
				szRenvFiltreSelectionDatasProduction = szRenvFiltreSelectionDatasProduction + strFiltrePrcp01Arg.strFiltreDatasEntete.vszNameValorisationBudgetFrm + szSepArg;
			}


			// Gestion de la sélection selon des en-cours et des origines des lignes de productions
			if (strFiltrePrcp01Arg.strDescrSelectionForRpt.bGestionEnCoursRepriseAN)
			{ // Etats qui gére l'en-cours et l'origine des lignes de production
				// When bAllSelStatutLineProdSelectedWithStruSelStatutLigProdEnCours returns false,
				// the labels of the set flags are listed. If no flag is set, the list stays empty
				// and the segment ends right after its colon.
				if (ClassesDAO.ElementsFacturation01.bAllSelStatutLineProdSelectedWithStruSelStatutLigProdEnCours(ref strFiltrePrcp01Arg.strSelStatutLigProdEnCours) == false)
				{ // c'est le cas habituel où on doit rajouter la gestion de la sélection des en-cours et des origines
					szCategories = "";
					// Each set flag adds a separator through AjoutVirguleChaineLstSql, followed by
					// its label formatted by szRenvChaineSQL. The labels are appended in the order
					// of the tests.
					if (strFiltrePrcp01Arg.strSelStatutLigProdEnCours.bGestionEnCoursCoche)
					{
						ClassesDAO.Library.AjoutVirguleChaineLstSql(ref szCategories, true);
						szCategories = szCategories + ClassesDAO.Library.szRenvChaineSQL("Gestion des en-cours : en-cours coché", false);
					}
					if (strFiltrePrcp01Arg.strSelStatutLigProdEnCours.bRepriseANSaisieTpsSimplifiee)
					{
						ClassesDAO.Library.AjoutVirguleChaineLstSql(ref szCategories, true);
						szCategories = szCategories + ClassesDAO.Library.szRenvChaineSQL("Reprise d'à nouveaux : saisie des temps simplifiée", false);
					}
					if (strFiltrePrcp01Arg.strSelStatutLigProdEnCours.bRepriseANSaisieTPFMFD)
					{
						ClassesDAO.Library.AjoutVirguleChaineLstSql(ref szCategories, true);
						szCategories = szCategories + ClassesDAO.Library.szRenvChaineSQL("Saisie des temps et des frais et débours", false);
					}
					if (strFiltrePrcp01Arg.strSelStatutLigProdEnCours.bSaisieTPFMKMFD)
					{
						ClassesDAO.Library.AjoutVirguleChaineLstSql(ref szCategories, true);
						szCategories = szCategories + ClassesDAO.Library.szRenvChaineSQL("Saisie des temps et des frais et débours", false);
					}
					if (strFiltrePrcp01Arg.strSelStatutLigProdEnCours.bRepriseANSaisieTPFMFD)
					{
						ClassesDAO.Library.AjoutVirguleChaineLstSql(ref szCategories, true);
						szCategories = szCategories + ClassesDAO.Library.szRenvChaineSQL("Reprise d'à nouveaux : saisie des temps et des frais de missions ou frais et débours", false);
					}
				}
				else
				{ // cas où on a sélectionner toutes les sélections d'états origines et de ou de non en-cours
					// --> on rajoute donc aucune sélection complémetantire
					szCategories = "toutes origines";
				}

				// on finalise la constitution du critère de sélection
				szRenvFiltreSelectionDatasProduction = szRenvFiltreSelectionDatasProduction + "Etat en-cours et origine de la ligne de production : " + szCategories + szSepArg;
			}

			// On regarde si on a fait une sélection des productions par catégorie de production
			if (strFiltrePrcp01Arg.strSelProdCat.bSelProdFD == false || strFiltrePrcp01Arg.strSelProdCat.bSelProdTP == false || strFiltrePrcp01Arg.strSelProdCat.bSelProdBU == false || strFiltrePrcp01Arg.strSelProdCat.bSelProdLI == false || strFiltrePrcp01Arg.strSelProdCat.bSelProdFM == false || strFiltrePrcp01Arg.strSelProdCat.bSelProdKM == false || strFiltrePrcp01Arg.strSelProdCat.bSelProdFAE == false || strFiltrePrcp01Arg.strSelProdCat.bSelProdAN == false)
			{
				// on commence par constituer le string des catégories de production sélectionnées
				szCategories = "";
				// Codes are appended in the order FD, TP, BU, LI, FM, KM, AN, FAE, each preceded
				// by the separator handling of AjoutVirguleChaineLstSql.
				if (strFiltrePrcp01Arg.strSelProdCat.bSelProdFD == true)
				{
					ClassesDAO.Library.AjoutVirguleChaineLstSql(ref szCategories, true);
					szCategories = szCategories + ClassesDAO.Library.szRenvChaineSQL("FD", false);
				}
				if (strFiltrePrcp01Arg.strSelProdCat.bSelProdTP == true)
				{
					ClassesDAO.Library.AjoutVirguleChaineLstSql(ref szCategories, true);
					szCategories = szCategories + ClassesDAO.Library.szRenvChaineSQL("TP", false);
				}
				if (strFiltrePrcp01Arg.strSelProdCat.bSelProdBU == true)
				{
					ClassesDAO.Library.AjoutVirguleChaineLstSql(ref szCategories, true);
					szCategories = szCategories + ClassesDAO.Library.szRenvChaineSQL("BU", false);
				}
				if (strFiltrePrcp01Arg.strSelProdCat.bSelProdLI == true)
				{
					ClassesDAO.Library.AjoutVirguleChaineLstSql(ref szCategories, true);
					szCategories = szCategories + ClassesDAO.Library.szRenvChaineSQL("LI", false);
				}
				if (strFiltrePrcp01Arg.strSelProdCat.bSelProdFM == true)
				{
					ClassesDAO.Library.AjoutVirguleChaineLstSql(ref szCategories, true);
					szCategories = szCategories + ClassesDAO.Library.szRenvChaineSQL("FM", false);
				}
				if (strFiltrePrcp01Arg.strSelProdCat.bSelProdKM == true)
				{
					ClassesDAO.Library.AjoutVirguleChaineLstSql(ref szCategories, true);
					szCategories = szCategories + ClassesDAO.Library.szRenvChaineSQL("KM", false);
				}
				if (strFiltrePrcp01Arg.strSelProdCat.bSelProdAN == true)
				{
					ClassesDAO.Library.AjoutVirguleChaineLstSql(ref szCategories, true);
					szCategories = szCategories + ClassesDAO.Library.szRenvChaineSQL("AN", false);
				}
				if (strFiltrePrcp01Arg.strSelProdCat.bSelProdFAE == true)
				{
					ClassesDAO.Library.AjoutVirguleChaineLstSql(ref szCategories, true);
					szCategories = szCategories + ClassesDAO.Library.szRenvChaineSQL("FAE", false);
				}

				// gestion de la chaîne renvoye pour le filtre de sélection des lignes de production selon les catégories de facturation sélectionnées
				if (Strings.Len(szCategories) == 0)
				{ // aucune catégorie de production n'a été sélectionnée
					szRenvFiltreSelectionDatasProduction = szRenvFiltreSelectionDatasProduction + "Aucune catégorie de production sélectionnée." + szSepArg;
				}
				else
				{ // il en existe au moins une catégorie
                    szRenvFiltreSelectionDatasProduction = szRenvFiltreSelectionDatasProduction + "Catégorie(s) de production sélectionnée(s) : " + szCategories + szSepArg;
				}
			}
			// The output order is fixed: the line status groups, the PRO/LFA detail, the measure,
			// the valuation, in-progress and origin, then production categories.
			return szRenvFiltreSelectionDatasProduction;
		}
	}
}
