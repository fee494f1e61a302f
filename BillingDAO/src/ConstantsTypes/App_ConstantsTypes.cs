/*
 * Holds mutable classes with public fields that carry the state of one edited row, one lookup
 * context or one screen section while billing data is loaded and edited. Most classes keep each
 * editable value twice, a New field for the current value and an Old field for the value taken
 * when the row was loaded, so both can be read side by side. No class calls its own Initialize
 * from a constructor, so callers must call Initialize before using any field that Initialize
 * allocates; until then those reference fields are null. StruDossMissGraphique is the only class
 * that needs constructor arguments, and its Initialize depends on them.
 */
using System;
using System.Windows.Forms;

// ====================================================
// AJOUT DES ESPACES DE DONNEES POUR :
// BillingDAO.ConstantsTypes.StruOneLineLettMissPriberelGlob
// BillingDAO.ConstantsTypes.StruOneLineLettMissRegle
// BillingDAO.ConstantsTypes.StruOneLineLettMissEltFac
// BillingDAO.ConstantsTypes.StruValoLettMiss
// BillingDAO.ConstantsTypes.StruDossMissGraphique
// BillingDAO.ConstantsTypes.StruEnableCtrlLettMiss
// BillingDAO.ConstantsTypes.StruLettMissLstFact
// ====================================================
namespace BillingDAO.ConstantsTypes
{
	/// <summary>
	/// One row of 48 numbered values kept twice, a New series and an Old series, with collaborator,
	/// periodicity, record-number and GUID fields around them; every field is a string or a
	/// nullable value, so null can mean "no value".
	/// </summary>
	public class StruOneLineLettMissPriberelGlob
	{
		public string szNomCollaboNew;
		/// <summary>
		/// The 48 New values are separate fields, not an array, so code that walks them must name
		/// each one, and adding a 49th means a new field here plus a matching line in Initialize.
		/// </summary>
		public int? vlNbreMinMoisNew01;
		public int? vlNbreMinMoisNew02;
		public int? vlNbreMinMoisNew03;
		public int? vlNbreMinMoisNew04;
		public int? vlNbreMinMoisNew05;
		public int? vlNbreMinMoisNew06;
		public int? vlNbreMinMoisNew07;
		public int? vlNbreMinMoisNew08;
		public int? vlNbreMinMoisNew09;
		public int? vlNbreMinMoisNew10;
		public int? vlNbreMinMoisNew11;
		public int? vlNbreMinMoisNew12;
		public int? vlNbreMinMoisNew13;
		public int? vlNbreMinMoisNew14;
		public int? vlNbreMinMoisNew15;
		public int? vlNbreMinMoisNew16;
		public int? vlNbreMinMoisNew17;
		public int? vlNbreMinMoisNew18;
		public int? vlNbreMinMoisNew19;
		public int? vlNbreMinMoisNew20;
		public int? vlNbreMinMoisNew21;
		public int? vlNbreMinMoisNew22;
		public int? vlNbreMinMoisNew23;
		public int? vlNbreMinMoisNew24;
		public int? vlNbreMinMoisNew25;
		public int? vlNbreMinMoisNew26;
		public int? vlNbreMinMoisNew27;
		public int? vlNbreMinMoisNew28;
		public int? vlNbreMinMoisNew29;
		public int? vlNbreMinMoisNew30;
		public int? vlNbreMinMoisNew31;
		public int? vlNbreMinMoisNew32;
		public int? vlNbreMinMoisNew33;
		public int? vlNbreMinMoisNew34;
		public int? vlNbreMinMoisNew35;
		public int? vlNbreMinMoisNew36;
		public int? vlNbreMinMoisNew37;
		public int? vlNbreMinMoisNew38;
		public int? vlNbreMinMoisNew39;
		public int? vlNbreMinMoisNew40;
		public int? vlNbreMinMoisNew41;
		public int? vlNbreMinMoisNew42;
		public int? vlNbreMinMoisNew43;
		public int? vlNbreMinMoisNew44;
		public int? vlNbreMinMoisNew45;
		public int? vlNbreMinMoisNew46;
		public int? vlNbreMinMoisNew47;
		public int? vlNbreMinMoisNew48;
		public string szLibellePeriodiciteNew;
		public int? vlNbreMinutesCumulNew;
		/// <summary>
		/// This double? has no Old counterpart declared in this class, unlike the numbered series
		/// and the cumulative minutes field.
		/// </summary>
		public double? vlfPrixVenteTotalNew;
		public int? vlQuantiemeNew;
		/// <summary>
		/// The Old series mirrors New 01 to 48 one for one, so that vlNbreMinMoisOld07 pairs with
		/// vlNbreMinMoisNew07.
		/// </summary>
		public int? vlNbreMinMoisOld01;
		public int? vlNbreMinMoisOld02;
		public int? vlNbreMinMoisOld03;
		public int? vlNbreMinMoisOld04;
		public int? vlNbreMinMoisOld05;
		public int? vlNbreMinMoisOld06;
		public int? vlNbreMinMoisOld07;
		public int? vlNbreMinMoisOld08;
		public int? vlNbreMinMoisOld09;
		public int? vlNbreMinMoisOld10;
		public int? vlNbreMinMoisOld11;
		public int? vlNbreMinMoisOld12;
		public int? vlNbreMinMoisOld13;
		public int? vlNbreMinMoisOld14;
		public int? vlNbreMinMoisOld15;
		public int? vlNbreMinMoisOld16;
		public int? vlNbreMinMoisOld17;
		public int? vlNbreMinMoisOld18;
		public int? vlNbreMinMoisOld19;
		public int? vlNbreMinMoisOld20;
		public int? vlNbreMinMoisOld21;
		public int? vlNbreMinMoisOld22;
		public int? vlNbreMinMoisOld23;
		public int? vlNbreMinMoisOld24;
		public int? vlNbreMinMoisOld25;
		public int? vlNbreMinMoisOld26;
		public int? vlNbreMinMoisOld27;
		public int? vlNbreMinMoisOld28;
		public int? vlNbreMinMoisOld29;
		public int? vlNbreMinMoisOld30;
		public int? vlNbreMinMoisOld31;
		public int? vlNbreMinMoisOld32;
		public int? vlNbreMinMoisOld33;
		public int? vlNbreMinMoisOld34;
		public int? vlNbreMinMoisOld35;
		public int? vlNbreMinMoisOld36;
		public int? vlNbreMinMoisOld37;
		public int? vlNbreMinMoisOld38;
		public int? vlNbreMinMoisOld39;
		public int? vlNbreMinMoisOld40;
		public int? vlNbreMinMoisOld41;
		public int? vlNbreMinMoisOld42;
		public int? vlNbreMinMoisOld43;
		public int? vlNbreMinMoisOld44;
		public int? vlNbreMinMoisOld45;
		public int? vlNbreMinMoisOld46;
		public int? vlNbreMinMoisOld47;
		public int? vlNbreMinMoisOld48;
		public string szCodeCollaboNew;
		/// <summary>
		/// These two record numbers are held once, not as New/Old pairs.
		/// </summary>
		public int? vlNoEnregMpi;
		public int? vlNoEnregTbe;
		public string szCodeCollaboOld;
		public int? vlNbreMinutesCumulOld;
		public int? vlQuantiemeOld;
		/// <summary>
		/// The Mbu record number and its GUID string are kept as a pair for both New and Old, so
		/// each side can be looked up either by number or by GUID.
		/// </summary>
		public int? vlNoEnregMbuNew;
		public string szRefGuidMbuNew;
		public int? vlNoEnregMbuOld;
		public string szRefGuidMbuOld;
		public string szCodePeriodiciteNew;
		public string szCodePeriodiciteOld;
		/// <summary>
		/// Clears every field declared above back to null. This leaves the object in the same state
		/// as a fresh instance, so one object can be reused for the next row. For example, if
		/// vlNbreMinMoisNew05 holds 120, it is null afterwards, so HasValue is false.
		/// </summary>
		public void Initialize() {
			szNomCollaboNew = null;
			vlNbreMinMoisNew01 = default(int?);
			vlNbreMinMoisNew02 = default(int?);
			vlNbreMinMoisNew03 = default(int?);
			vlNbreMinMoisNew04 = default(int?);
			vlNbreMinMoisNew05 = default(int?);
			vlNbreMinMoisNew06 = default(int?);
			vlNbreMinMoisNew07 = default(int?);
			vlNbreMinMoisNew08 = default(int?);
			vlNbreMinMoisNew09 = default(int?);
			vlNbreMinMoisNew10 = default(int?);
			vlNbreMinMoisNew11 = default(int?);
			vlNbreMinMoisNew12 = default(int?);
			vlNbreMinMoisNew13 = default(int?);
			vlNbreMinMoisNew14 = default(int?);
			vlNbreMinMoisNew15 = default(int?);
			vlNbreMinMoisNew16 = default(int?);
			vlNbreMinMoisNew17 = default(int?);
			vlNbreMinMoisNew18 = default(int?);
			vlNbreMinMoisNew19 = default(int?);
			vlNbreMinMoisNew20 = default(int?);
			vlNbreMinMoisNew21 = default(int?);
			vlNbreMinMoisNew22 = default(int?);
			vlNbreMinMoisNew23 = default(int?);
			vlNbreMinMoisNew24 = default(int?);
			vlNbreMinMoisNew25 = default(int?);
			vlNbreMinMoisNew26 = default(int?);
			vlNbreMinMoisNew27 = default(int?);
			vlNbreMinMoisNew28 = default(int?);
			vlNbreMinMoisNew29 = default(int?);
			vlNbreMinMoisNew30 = default(int?);
			vlNbreMinMoisNew31 = default(int?);
			vlNbreMinMoisNew32 = default(int?);
			vlNbreMinMoisNew33 = default(int?);
			vlNbreMinMoisNew34 = default(int?);
			vlNbreMinMoisNew35 = default(int?);
			vlNbreMinMoisNew36 = default(int?);
			vlNbreMinMoisNew37 = default(int?);
			vlNbreMinMoisNew38 = default(int?);
			vlNbreMinMoisNew39 = default(int?);
			vlNbreMinMoisNew40 = default(int?);
			vlNbreMinMoisNew41 = default(int?);
			vlNbreMinMoisNew42 = default(int?);
			vlNbreMinMoisNew43 = default(int?);
			vlNbreMinMoisNew44 = default(int?);
			vlNbreMinMoisNew45 = default(int?);
			vlNbreMinMoisNew46 = default(int?);
			vlNbreMinMoisNew47 = default(int?);
			vlNbreMinMoisNew48 = default(int?);
			szLibellePeriodiciteNew = null;
			vlNbreMinutesCumulNew = default(int?);
			vlfPrixVenteTotalNew = default(double?);
			vlQuantiemeNew = default(int?);
			vlNbreMinMoisOld01 = default(int?);
			vlNbreMinMoisOld02 = default(int?);
			vlNbreMinMoisOld03 = default(int?);
			vlNbreMinMoisOld04 = default(int?);
			vlNbreMinMoisOld05 = default(int?);
			vlNbreMinMoisOld06 = default(int?);
			vlNbreMinMoisOld07 = default(int?);
			vlNbreMinMoisOld08 = default(int?);
			vlNbreMinMoisOld09 = default(int?);
			vlNbreMinMoisOld10 = default(int?);
			vlNbreMinMoisOld11 = default(int?);
			vlNbreMinMoisOld12 = default(int?);
			vlNbreMinMoisOld13 = default(int?);
			vlNbreMinMoisOld14 = default(int?);
			vlNbreMinMoisOld15 = default(int?);
			vlNbreMinMoisOld16 = default(int?);
			vlNbreMinMoisOld17 = default(int?);
			vlNbreMinMoisOld18 = default(int?);
			vlNbreMinMoisOld19 = default(int?);
			vlNbreMinMoisOld20 = default(int?);
			vlNbreMinMoisOld21 = default(int?);
			vlNbreMinMoisOld22 = default(int?);
			vlNbreMinMoisOld23 = default(int?);
			vlNbreMinMoisOld24 = default(int?);
			vlNbreMinMoisOld25 = default(int?);
			vlNbreMinMoisOld26 = default(int?);
			vlNbreMinMoisOld27 = default(int?);
			vlNbreMinMoisOld28 = default(int?);
			vlNbreMinMoisOld29 = default(int?);
			vlNbreMinMoisOld30 = default(int?);
			vlNbreMinMoisOld31 = default(int?);
			vlNbreMinMoisOld32 = default(int?);
			vlNbreMinMoisOld33 = default(int?);
			vlNbreMinMoisOld34 = default(int?);
			vlNbreMinMoisOld35 = default(int?);
			vlNbreMinMoisOld36 = default(int?);
			vlNbreMinMoisOld37 = default(int?);
			vlNbreMinMoisOld38 = default(int?);
			vlNbreMinMoisOld39 = default(int?);
			vlNbreMinMoisOld40 = default(int?);
			vlNbreMinMoisOld41 = default(int?);
			vlNbreMinMoisOld42 = default(int?);
			vlNbreMinMoisOld43 = default(int?);
			vlNbreMinMoisOld44 = default(int?);
			vlNbreMinMoisOld45 = default(int?);
			vlNbreMinMoisOld46 = default(int?);
			vlNbreMinMoisOld47 = default(int?);
			vlNbreMinMoisOld48 = default(int?);
			szCodeCollaboNew = null;
			vlNoEnregMpi = default(int?);
			vlNoEnregTbe = default(int?);
			szCodeCollaboOld = null;
			vlNbreMinutesCumulOld = default(int?);
			vlQuantiemeOld = default(int?);
			vlNoEnregMbuNew = default(int?);
			szRefGuidMbuNew = null;
			vlNoEnregMbuOld = default(int?);
			szRefGuidMbuOld = null;
			szCodePeriodiciteNew = null;
			szCodePeriodiciteOld = null;
		}
	}
	/// <summary>
	/// One rule row with three kinds of field: values that are not stored in the database, such as
	/// the checkbox, rates and labels; the rule table fields as New/Old pairs; and the category
	/// record numbers plus temporary Pcdt fields.
	/// </summary>
	public class StruOneLineLettMissRegle
	{
		//################################################
		//# PARTIE HORS BASE DE DONNEES
		//################################################
		public bool bChkLigneCochee;
		/// <summary>
		/// The rate is kept as a New/Old pair even though it sits in the part that is not stored in
		/// the database.
		/// </summary>
		public double? vlfTxAugmentHonorNew;
		public double? vlfTxAugmentHonorOld;
		public string vszLibelleEntite;
		public string vszLibelleGroupeFacturation;
		public string vszLibelleDossier;
		public string vszLibelleMission;
		public string vszCodeMillesime;
		/// <summary>
		/// Nullable, so an unset mission record number stays distinct from a real record number
		/// such as 0.
		/// </summary>
		public int? vlNoEnregMis;
		//################################################
		//# TABLE REGLE
		//################################################
		public string vszCodeCategorieNew;
		/// <summary>
		/// Each New field from the category code down to bChkNonRecondNew has an Old twin below of
		/// the same type and in the same order, 14 pairs in all.
		/// </summary>
		public string vszCodeCommentaireNew;
		public string vszLibelleRegleNew;
		public DateTime? vDateRegleNew;
		/// <summary>
		/// A plain bool, so Initialize can only reset it to false: false then covers both
		/// "unchecked" and "never set".
		/// </summary>
		public bool bChkPourcentageNew;
		public double? vlfMontantNew;
		public string vszCodeCompteNew;
		public string vszCodeSectionAnalytiqueNew;
		public string vszLibelleSectionAnalytiqueNew;
		public string vszCodeStatistiqueNew;
		public int? vlNumeroOrdreNew;
		public int? vlRegroupementNew;
		public int? vlRangNew;
		public bool bChkNonRecondNew;
		/// <summary>
		/// The rule record number and GUID exist once, not as New/Old pairs.
		/// </summary>
		public int? vlNoEnregReg;
		public string vszGuidReg;
		// Ancienne valeur correspondant à la ligne mettable à jour :
		public string vszCodeCategorieOld;
		/// <summary>
		/// The Old fields keep the loaded values while the New fields change. Comparing them pair
		/// by pair shows which columns differ.
		/// </summary>
		public string vszCodeCommentaireOld;
		public string vszLibelleRegleOld;
		public DateTime? vDateRegleOld;
		public bool bChkPourcentageOld;
		public double? vlfMontantOld;
		public string vszCodeCompteOld;
		public string vszCodeSectionAnalytiqueOld;
		public string vszLibelleSectionAnalytiqueOld;
		public string vszCodeStatistiqueOld;
		public int? vlNumeroOrdreOld;
		public int? vlRegroupementOld;
		public int? vlRangOld;
		public bool bChkNonRecondOld;
		//################################################
		//# TABLE CATEGORIE DE FACTURE
		//################################################
		public int? vlNoEnregCafNew;
		/// <summary>
		/// Category record numbers come in a New/Old pair like the rule fields.
		/// </summary>
		public int? vlNoEnregCafOld;
		//################################################
		//# TABLE PLAN DU COMPTABLE
		//################################################
		//Temporaires :
		public string vszCodeComptePcdt;
		/// <summary>
		/// The Pcdt fields have no New/Old pair; they hold account, category and analytic section
		/// values as single copies.
		/// </summary>
		public string vszCodeCategoriePcdt;
		public string vszCodeSectionAnalytiquePcdt;
		public string vszLibelleSectionAnalytiquePcdt;
		/// <summary>
		/// Resets the fields in the same groups as their declarations: strings and nullables to
		/// null, bools to false. vDateRegleNew is set through default(Nullable&lt;DateTime&gt;),
		/// which is null.
		/// </summary>
		public void Initialize() {
			//################################################
			//# PARTIE HORS BASE DE DONNEES
			//################################################
			bChkLigneCochee = false;
			vlfTxAugmentHonorNew = default(double?);
			vlfTxAugmentHonorOld = default(double?);
			vszLibelleEntite = null;
			vszLibelleGroupeFacturation = null;
			vszLibelleDossier = null;
			vszLibelleMission = null;
			vszCodeMillesime = null;
			vlNoEnregMis = default(int?);
			//################################################
			//# TABLE REGLE
			//################################################
			vszCodeCategorieNew = null;
			vszCodeCommentaireNew = null;
			vszLibelleRegleNew = null;
			vDateRegleNew = default(Nullable<System.DateTime>);
			bChkPourcentageNew = false;
			vlfMontantNew = default(double?);
			vszCodeCompteNew = null;
			vszCodeSectionAnalytiqueNew = null;
			vszLibelleSectionAnalytiqueNew = null;
			vszCodeStatistiqueNew = null;
			vlNumeroOrdreNew = default(int?);
			vlRegroupementNew = default(int?);
			vlRangNew = default(int?);
			bChkNonRecondNew = false;
			vlNoEnregReg = default(int?);
			vszGuidReg = null;
			// Ancienne valeur correspondant à la ligne mettable à jour :
			vszCodeCategorieOld = null;
			vszCodeCommentaireOld = null;
			vszLibelleRegleOld = null;
			vDateRegleOld = default(Nullable<System.DateTime>);
			bChkPourcentageOld = false;
			vlfMontantOld = default(double?);
			vszCodeCompteOld = null;
			vszCodeSectionAnalytiqueOld = null;
			vszLibelleSectionAnalytiqueOld = null;
			vszCodeStatistiqueOld = null;
			vlNumeroOrdreOld = default(int?);
			vlRegroupementOld = default(int?);
			vlRangOld = default(int?);
			bChkNonRecondOld = false;
			//################################################
			//# TABLE CATEGORIE DE FACTURE
			//################################################
			vlNoEnregCafNew = default(int?);
			vlNoEnregCafOld = default(int?);
			//################################################
			//# TABLE PLAN DU COMPTABLE
			//################################################
			//Temporaires :
			vszCodeComptePcdt = null;
			vszCodeCategoriePcdt = null;
			vszCodeSectionAnalytiquePcdt = null;
			vszLibelleSectionAnalytiquePcdt = null;
		}
	}
	/// <summary>
	/// One invoice-element row: display fields typed or shown on screen, read-only invoice figures,
	/// an Old snapshot of the display fields, and record numbers and flags for the production,
	/// invoice, ProLfa, product value and other invoice tables.
	/// </summary>
	public class StruOneLineLettMissEltFac
	{
		//################################################
		//# PARTIE HORS BASE DE DONNEES
		//################################################
		//Nouvelles valeurs (AddNewLigButtonClickNow) :
		public DateTime? vDateNew;
		/// <summary>
		/// Along with vDateNew, these fields are the New side of the display values; each has a
		/// matching Old field further down.
		/// </summary>
		public string vszLibelleMissionNew;
		public string vszCodeMillesimeNew;
		public string vszCodeCollaboNew;
		public string vszCodeCategorieAffNew;
		public string vszLibelleActiviteAffNew;
		/// <summary>
		/// A single flag with no Old twin, unlike the display values around it.
		/// </summary>
		public bool vbChkActiviteNonPrevue;
		public string vszLibelleProLfaAffNew;
		/// <summary>
		/// The count, unit price and total price for cost and for sale are stored as separate
		/// fields. Nothing in this class works out a total from count times unit price, so each
		/// field has to be set on its own.
		/// </summary>
		public double? vlfNombreAffNew;
		public double? vlfPrixUnitaireRevientAffNew;
		public double? vlfPrixTotalRevientAffNew;
		public double? vlfPrixUnitaireVenteAffNew;
		public double? vlfPrixTotalVenteAffNew;
		//Valeurs en lecture seule :
		public double? vlfMontantFacture;
		/// <summary>
		/// These read-only values have no Old twins, apart from the deferred billing date, which
		/// pairs with vDateFacturationUlterieureOld.
		/// </summary>
		public string vszLibDescFacturation;
		public DateTime? vDateFacturationUlterieureNew;
		public double? vlfMontantEcart;
		public bool vbChkFactureVerrouillee;
		public bool vbChkFactureAcompte;
		public bool vbChkFactureAvoir;
		public string vszEtatFactureAff;
		public string vszCommentaireFacturationNewAff;
		//Remarque: Les anciennes valeurs sont les nouvelles valeurs prises au chargement
		//de la ligne :
		public DateTime? vDateOld;
		/// <summary>
		/// Same names and types as the display New fields, each with an Old suffix, so the two
		/// groups line up for comparison.
		/// </summary>
		public string vszLibelleMissionOld;
		public string vszCodeMillesimeOld;
		public string vszCodeCollaboOld;
		public string vszCodeCategorieAffOld;
		public string vszLibelleActiviteAffOld;
		public string vszLibelleProLfaAffOld;
		public double? vlfNombreAffOld;
		public double? vlfPrixUnitaireRevientAffOld;
		public double? vlfPrixTotalRevientAffOld;
		public double? vlfPrixUnitaireVenteAffOld;
		public double? vlfPrixTotalVenteAffOld;
		/// <summary>
		/// The mission record number is kept both ways, so a row moved from one mission to another
		/// holds the source and the target at once.
		/// </summary>
		public int? vlNoEnregMisNew;
		public int? vlNoEnregMisOld;
		//################################################
		//# TABLE PRODUCTION
		//################################################
		public int? vlNoEnregPro;
		/// <summary>
		/// The production row is identified both by an integer record number and by a GUID string.
		/// </summary>
		public string vszRefGuidPro;
		//################################################
		//# TABLE FACTURE
		//################################################
		public int? vlNoEnregFac;
		//################################################
		//# TABLE PROLFA
		//################################################
		public int? vlNoEnregProLfa;
		// ProLfa Facturé anciennement ?
		public bool vbChkProFacRepriseAN;
		// ProLfa Forfait sur frais de déplacement ?
		public bool vbChkProForfaitFD;
		//.vbChkProLigneNonFacturable : Plus besoin avec l'introduction de vszEtatFacture
		//Introduction le 31/12/2009
		public string vszProEtatEnCours;
		/// <summary>
		/// The non-revalorisable flag is a New/Old pair of plain bools, reset to false.
		/// </summary>
		public bool vbChkProNonRevalorisableNew;
		public bool vbChkProNonRevalorisableOld;
		/// <summary>
		/// A single nullable amount with no New/Old pair.
		/// </summary>
		public double? vlfMontantTvaFM;
		//################################################
		//# TABLE VALEURS DE PRODUIT
		//################################################
		// Pour la sélection de l'origine de donnée issue de la
		// table des valeurs de produits (VAP) :
		public string vszOrigDonnee;
		/// <summary>
		/// Invoiced and to-be-invoiced flags each come as New/Old pairs of plain bools.
		/// </summary>
		public bool vbChkProLigneFactureeNew;
		public bool vbChkProLigneFactureeOld;
		public bool vbChkProLigneAFacturerNew;
		public bool vbChkProLigneAFacturerOld;
		/// <summary>
		/// Product code, category and ProLfa label fields follow the New/Old pattern used across
		/// the product value section.
		/// </summary>
		public string vszCodeProduitNew;
		public string vszCodeProduitOld;
		public string vszCodeCategorieNew;
		public string vszCodeCategorieOld;
		public string vszLibelleProLfaNew;
		public string vszLibelleProLfaOld;
		//remplace vbChkProLigneNonFacturable : Introduction le 31/12/2009
		public string vszEtatFacture;
		/// <summary>
		/// Count, total sale and total cost for the product value row are kept as New/Old pairs of
		/// nullable doubles.
		/// </summary>
		public double? vlfNombreNew;
		public double? vlfNombreOld;
		public double? vlfPrixTotalVenteNew;
		public double? vlfPrixTotalVenteOld;
		public double? vlfPrixTotalRevientNew;
		public double? vlfPrixTotalRevientOld;
		//LIBELLE TABLE PRODUIT
		//------------------------
		//Pas d'utilisation avec les procédures actuelles de chargement qui se
		//basent sur la chaîne de valeurs par défaut des produits (qui finalement s'apparente
		//à un libellé) :
		public string vszLibelleProduitNew;
		/// <summary>
		/// Kept as a New/Old pair alongside vszLibelleProduitNew.
		/// </summary>
		public string vszLibelleProduitOld;
		//vbChkProLigneNonFacturable : Plus besoin avec l'introduction de vszEtatFacture
		public bool vbChkProLigneNonFacturableNew;
		/// <summary>
		/// Still declared and reset to false by Initialize, beside the vszEtatFacture string.
		/// </summary>
		public bool vbChkProLigneNonFacturableOld;
		//################################################
		//# TABLE AUTRE DE FACTURE
		//################################################
		public string vszFacNumeroPiece;
		//Le TypePro de la table VAP peut différer de celui de la table PRO :
		public string vszTypeProduitNew;
		/// <summary>
		/// Product type New/Old pair, separate from any product type held for the production row.
		/// </summary>
		public string vszTypeProduitOld;
		// Remarque: Le commentaire de facturation AR est toujours stocké en base
		//de données ... seul le commentaire de facturation AN peut être modifié
		//après coup :
		public string vszCommentaireFacturationOld;
		/// <summary>
		/// The Old half of the deferred billing date; its New half sits with the read-only values
		/// above.
		/// </summary>
		public DateTime? vDateFacturationUlterieureOld;
		/// <summary>
		/// Sets the fields it lists back to null or false, in the same groups as the declarations.
		/// The object can be reused for another row without stale flags or amounts from the
		/// previous one.
		/// </summary>
		public void Initialize() {
			//################################################
			//# PARTIE HORS BASE DE DONNEES
			//################################################
			vDateNew = default(Nullable<System.DateTime>);
			// Display values are cleared first, then the read-only invoice values, then the Old
			// snapshot, then the table record numbers and flags.
			vszLibelleMissionNew = null;
			vszCodeMillesimeNew = null;
			vszCodeCollaboNew = null;
			vszCodeCategorieAffNew = null;
			vszLibelleActiviteAffNew = null;
			vbChkActiviteNonPrevue = false;
			vszLibelleProLfaAffNew = null;
			vlfNombreAffNew = default(double?);
			vlfPrixUnitaireRevientAffNew = default(double?);
			vlfPrixTotalRevientAffNew = default(double?);
			vlfPrixUnitaireVenteAffNew = default(double?);
			vlfPrixTotalVenteAffNew = default(double?);
			vlfMontantFacture = default(double?);
			vszLibDescFacturation = null;
			vDateFacturationUlterieureNew = default(Nullable<System.DateTime>);
			vlfMontantEcart = default(double?);
			vbChkFactureVerrouillee = false;
			vbChkFactureAcompte = false;
			vbChkFactureAvoir = false;
			vszEtatFacture = null;
			vszCommentaireFacturationNewAff = null;
			//Remarque: Les anciennes valeurs sont les nouvelles valeurs prises au chargement
			//de la ligne :
			vDateOld = default(Nullable<System.DateTime>);
			vszLibelleMissionOld = null;
			vszCodeMillesimeOld = null;
			vszCodeCollaboOld = null;
			vszCodeCategorieAffOld = null;
			vszLibelleActiviteAffOld = null;
			vszLibelleProLfaAffOld = null;
			vlfNombreAffOld = default(double?);
			vlfPrixUnitaireRevientAffOld = default(double?);
			vlfPrixTotalRevientAffOld = default(double?);
			vlfPrixUnitaireVenteAffOld = default(double?);
			vlfPrixTotalVenteAffOld = default(double?);
			// Both mission record numbers go back to null, so neither side of a move is carried
			// into the next row.
			vlNoEnregMisNew = default(int?);
			vlNoEnregMisOld = default(int?);
			//################################################
			//# TABLE PRODUCTION
			//################################################
			vlNoEnregPro = default(int?);
			vszRefGuidPro = null;
			//################################################
			//# TABLE FACTURE
			//################################################
			vlNoEnregFac = default(int?);
			//################################################
			//# TABLE PROLFA
			//################################################
			vlNoEnregProLfa = default(int?);
			// ProLfa Facturé anciennement ?
			vbChkProFacRepriseAN = false;
			// ProLfa Forfait sur frais de déplacement ?
			vbChkProForfaitFD = false;
			//.vbChkProLigneNonFacturable : Plus besoin avec l'introduction de vszEtatFacture
			//Introduction le 31/12/2009
			vszProEtatEnCours = null;
			vbChkProNonRevalorisableNew = false;
			vbChkProNonRevalorisableOld = false;
			vlfMontantTvaFM = default(double?);
			//################################################
			//# TABLE VALEURS DE PRODUIT
			//################################################
			// Pour la sélection de l'origine de donnée issue de la
			// table des valeurs de produits (VAP) :
			vszOrigDonnee = null;
			// Four plain bools, reset to false, so "not invoiced" and "not to invoice" are the
			// starting state.
			vbChkProLigneFactureeNew = false;
			vbChkProLigneFactureeOld = false;
			vbChkProLigneAFacturerNew = false;
			vbChkProLigneAFacturerOld = false;
			vszCodeProduitNew = null;
			vszCodeProduitOld = null;
			vszCodeCategorieNew = null;
			vszCodeCategorieOld = null;
			vszLibelleProLfaNew = null;
			vszLibelleProLfaOld = null;
			//LIBELLE TABLE PRODUIT
			//------------------------
			//Pas d'utilisation avec les procédures actuelles de chargement qui se
			//basent sur la chaîne de valeurs par défaut des produits (qui finalement s'apparente
			//à un libellé) :
			vszLibelleProduitNew = null;
			vszLibelleProduitOld = null;
			//vbChkProLigneNonFacturable : Plus besoin avec l'introduction de vszEtatFacture
			vbChkProLigneNonFacturableNew = false;
			vbChkProLigneNonFacturableOld = false;
			//################################################
			//# TABLE AUTRE DE FACTURE
			//################################################
			vszFacNumeroPiece = null;
			//Le TypePro de la table VAP peut différer de celui de la table PRO :
			vszTypeProduitNew = null;
			vszTypeProduitOld = null;
			// Remarque: Le commentaire de facturation AR est toujours stocké en base
			//de données ... seul le commentaire de facturation AN peut être modifié
			//après coup :
			vszCommentaireFacturationOld = null;
			// The last reset, the deferred billing date Old value, ends up null.
			vDateFacturationUlterieureOld = default(Nullable<System.DateTime>);
		}
	}
	/// <summary>
	/// Context for working out prices: one object per table it reads from, the unit cost and sale
	/// prices it produces, and three codes meant to be copied into StruOneLineLettMissEltFac.
	/// </summary>
	public class StruValoLettMiss
	{
		/// <summary>
		/// The twelve table fields are null until Initialize runs, so reading them before then
		/// throws a NullReferenceException.
		/// </summary>
		public Tables.TableHistoCollaborateur strHco;
		public Tables.TableDossiers strDosEntiteForHdo;
		/// <summary>
		/// Two separate TableCollaborateurs objects are kept, strColForHdo and strCol, so two
		/// collaborator records can be held at once without overwriting each other.
		/// </summary>
		public Tables.TableCollaborateurs strColForHdo;
		public Tables.TableCollaborateurs strCol;
		public Tables.TableValorisations strVao;
		public Tables.TableHistoQualification strHqa;
		public Tables.TableValeursProduits strVap;
		/// <summary>
		/// Likewise two TableProduits objects, one for the qualification product and one for the
		/// activity product.
		/// </summary>
		public Tables.TableProduits strPrdQualifCol;
		public Tables.TableCategorieFamille strCaf;
		public Tables.TableProduits strPrdActivity;
		public Tables.TableProduitTer strPte;
		public Tables.TableProduitAutre strPra;
		/// <summary>
		/// Four nullable prices; null means no price has been worked out yet, not a price of zero.
		/// </summary>
		public double? vlfPrixUnitaireRevient;
		public double? vlfPrixUnitaireVente;
		public double? vlfPuRevientCol;
		public double? vlfPuVenteCol;
		//Pour alimenter les champs situés dans StruOneLineLettMissEltFac :
		public string szCodeCollaboNew;
		public string szDbcCodeValorisationNew;
		public string szCodeProduitActiviteNew;
		/// <summary>
		/// Replaces each of the twelve table fields with a newly created object instead of clearing
		/// the old one. Any other variable that still points to a previous object keeps that
		/// object's data, unaffected by this call.
		/// </summary>
		public void Initialize() {
			strHco = new Tables.TableHistoCollaborateur();
			strDosEntiteForHdo = new Tables.TableDossiers();
			strColForHdo = new Tables.TableCollaborateurs();
			strCol = new Tables.TableCollaborateurs();
			strVao = new Tables.TableValorisations();
			strHqa = new Tables.TableHistoQualification();
			strVap = new Tables.TableValeursProduits();
			strPrdQualifCol = new Tables.TableProduits();
			strCaf = new Tables.TableCategorieFamille();
			strPrdActivity = new Tables.TableProduits();
			strPte = new Tables.TableProduitTer();
			strPra = new Tables.TableProduitAutre();
			// The four prices go back to null, so a price from the previous valuation is not
			// reused.
			vlfPrixUnitaireRevient = default(double?);
			vlfPrixUnitaireVente = default(double?);
			vlfPuRevientCol = default(double?);
			vlfPuVenteCol = default(double?);
		}
	}
	/// <summary>
	/// Data for a folder and mission graph: a recordset, a destination descriptor built from the
	/// DAO dependencies, mission table objects, a running hour total and a fixed application code.
	/// </summary>
	public class StruDossMissGraphique
	{
		public string vszCodeApplicationForTbl;
		/// <summary>
		/// Null until Initialize assigns a new ADODB.Recordset.
		/// </summary>
		public ADODB.Recordset rcdBag;
		public LibrariesBdd.StruRcdDest strRcdDestTbl;
		public int? vlNoEnregMis;
		/// <summary>
		/// A plain int, not nullable, so its starting value is 0 rather than null.
		/// </summary>
		public int lNoEnregTbl;
		/// <summary>
		/// Unlike most nullable fields in this file, Initialize sets this total to 0 instead of
		/// null, so the first addition to it starts from zero and does not yield null.
		/// </summary>
		public double? vlfNbreHeuresTot;
		public Tables.TableMissionCode strMic;
		public Tables.TableMissionMillesime strMim;
		public Tables.TableMissions strMis;
		public Tables.TableMissionAutre strMia;
		/// <summary>
		/// Kept only to be passed to StruRcdDest in Initialize; it is not exposed outside the
		/// class.
		/// </summary>
		private Libraries.ArgumentsDAO ArgumentsDAO { get; set; }
		private Libraries.ClassesDAO ClassesDAO { get; set; }

		/// <summary>
		/// The only way to build this class, so every instance has its two dependencies before
		/// Initialize can use them.
		/// </summary>
		public StruDossMissGraphique(Libraries.ArgumentsDAO myArgumentsDAO, Libraries.ClassesDAO myClassesDAO) : base()
		{
			ArgumentsDAO = myArgumentsDAO;
			ClassesDAO = myClassesDAO;
		}

		public void Initialize() {
			// Each call creates a new Recordset and drops the reference to the previous one.
			rcdBag = new ADODB.Recordset();
			// The stored dependencies are passed on here. They were set by the constructor, so
			// this depends on the object having been built through it.
			strRcdDestTbl = new LibrariesBdd.StruRcdDest(ArgumentsDAO, ClassesDAO);
			// The descriptor is initialized with the key "tbl" right after it is created, before
			// any other field is set.
			strRcdDestTbl.Initialize("tbl");
			vlfNbreHeuresTot = 0;
			lNoEnregTbl = 0;
			// A fixed application code that is written again on every Initialize, so a value
			// changed between calls does not last.
			vszCodeApplicationForTbl = "GRAPHIQUE_DOS_MIS";
			// Each mission table object is newly created, like the table fields in
			// StruValoLettMiss.
			strMic = new Tables.TableMissionCode();
			strMim = new Tables.TableMissionMillesime();
			strMis = new Tables.TableMissions();
			strMia = new Tables.TableMissionAutre();
		}
	}
	/// <summary>
	/// Five enable flags for screen controls. A new instance starts with all five false by default.
	/// </summary>
	public class StruEnableCtrlLettMiss
	{
		public bool bCtrlAnnexeEnable;
		public bool bCtrlDatesMissEnable;
		public bool bCtrlDatePropoEnable;
		public bool bCtrlChkLettMissSignParClientEnable;
		public bool bCtrlDateSignEnable;

		/// <summary>
		/// Turns all five flags off in one call.
		/// </summary>
		public void SetCtrlEnableToFalse()
		{
			bCtrlAnnexeEnable = false;
			bCtrlDatesMissEnable = false;
			bCtrlDatePropoEnable = false;
			bCtrlChkLettMissSignParClientEnable = false;
			bCtrlDateSignEnable = false;
		}

		/// <summary>
		/// Has no body, so calling it leaves the five flags as they are. SetCtrlEnableToFalse is
		/// the method that clears them.
		/// </summary>
		public void Initialize() {
		}
	}
	// ========================================
	// STRUCTURES REGROUPANT LES OBJETS POUR :
	// - LSTGRIDFACT
	// - LSTSTAT
	// ========================================
	public class StruLettMissLstFact
	{
		//LSTGRIDFACT :
		public bool bAfficherAllFacturesInGridLstFact;
		/// <summary>
		/// These hold Label controls created elsewhere. Initialize neither creates nor clears them,
		/// so they stay null until a caller assigns them.
		/// </summary>
		public Label lblLstFactMontantTotalHT;
		public Label lblLstFactMontantTotalTVA;
		public Label lblLstFactMontantTotalTTC;
		/// <summary>
		/// Nullable, so "no invoice added" stays null rather than a record number.
		/// </summary>
		public int? vlFacNoEnregAdded;
		//tblLstFacFac :
		public Tables.TableFactures strFac;
		/// <summary>
		/// Null until Initialize runs; its own Initialize is called there right after it is
		/// created.
		/// </summary>
		public Tables.StruTablesMission strTablesMission;
		/// <summary>
		/// The order matters: strTablesMission must be assigned a new object before its Initialize
		/// is called, or that call would run on null and throw.
		/// </summary>
		public void Initialize() {
			strFac = new Tables.TableFactures();
			strTablesMission = new Tables.StruTablesMission();
			strTablesMission.Initialize();
		}
	}
}
