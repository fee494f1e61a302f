using System;

namespace CalneLia.BillingCore.ConstantsTypes
{
public class StruFiltreDatasEntete
{
   public DateTime?
vDateDebut,
vDateFin,
     //Idem StruFiltreExoPer pour ne pas avoir d'erreur dans le filtre lancement etat depuis les frm facture,missions,dossiers...
            vDatePerPcdteDateDebFrm,
     vDatePerPcdteDateFinFrm;
   public string  vszCodeEntite1Frm,
     vszCodeEntite2Frm,vszCodeModeleFacturation,vszCodeProduit,vszCodeProduitDeb,
            vszCodeProduitFin,vszTypeLancementEtatsAccessFrm,szCritereTriForEtat;

public EnumFiltreProLfa enumFiltreProLfaFrm;
public int? vlNoEnregLfaForFiltreProLfaFrm,viGrpEtatSortieFrm;
   //Correspond Num d'enreg de la PROLFA voir ETAT_PRORETARD_VER_FACTURE_TELLE_QUE
public int? vlNoEnregFacForFiltreProLfaFrm;
    //Correspond Num d'enreg de la FACTURE voir ETAT_PRORETARD_VER_FACTURE_TELLE_QUE
public int? viGrpLignesProductionRepriseANFrm,
viGrpLignesNonFactureesLigProd01Frm,
     viGrpNonFacturablesLigProd02Frm,
     viGrpDejaFactureesLigProd02Frm,
     viGrpFacturationUlterieureLigProd03Frm,
     //-1=Tous 1=Non facturées : ligne avec montant facturation (MTF>0)  ET SANS montant de vente ou de production (MTV=0 et MTP=0) ET sans pro_rlp = 10 ET sans ref_rlp=-666 ET ref_rlp<>5 2=Non facturables  MTF=0 3=Déjà facturées...
viGrpPrelevementsHorsFactureFrm,
viGrpFacturesAcompteFrm,
     viGrpDonneesDossierCabinetFrm,
     viGrpFacturesProjetFrm,
     viGrpMontantVenteLigProd,
     viGrpProduit;//Permet de selectionner "Tous les produits" ou "Que les associé au prod(n°=xxx)" ou "Que les NON associé au prod(n°=-xxx)"Utilisé par exemple:   PROFIL  ETAT_DUE uniquement
public bool bComparatifHonTpsFrm;
   public string vszNameValorisationBudgetFrm;
public int? viGrpValorisationBudgetFrm;

public bool
bSansLigneCommentaireFM,
bLancerFrmPrincip01,
            bVpfDatasForEntiteFrm,
     bSiteEstCompatibleAmyUniFrm,
     bPaysEstCompatibleFactureElectroFrm,
     bEtatPerformancesAvecDetailFrm;
public string szQryWhereFacturation,szQryWhereProduction,szQryWhereProdSansDate;

public EnumGrdLivreTypeLettrage enumGrdLivreTypeLettrageResFrm;
public EnumGrdLivreTypeJournal enumGrdLivreTypeJournalResFrm;
public EnumTriEtatCompFactuCompta enumTriEtatCompFactuComptaResFrm;
public bool bEtatCompFactuComptaDiffOnlyResFrm;


/// <summary>
/// Sets the pro-lfa, lettering and journal filters to their "all" values and the sort to
/// NomDossier. Without this call, each enum field stays at 0.
/// </summary>
public void  Initialize()
{
 enumFiltreProLfaFrm = EnumFiltreProLfa.None;
 enumGrdLivreTypeLettrageResFrm = EnumGrdLivreTypeLettrage.AvecEcrituresLettrees;
 enumGrdLivreTypeJournalResFrm = EnumGrdLivreTypeJournal.TousJournaux;
 enumTriEtatCompFactuComptaResFrm = EnumTriEtatCompFactuCompta.NomDossier;
}

/// <summary>
/// Shallow copy. The fields are enums, nullable values, bools and strings, so the copy holds no
/// shared mutable state.
/// </summary>
public StruFiltreDatasEntete Clone()
{
    return (StruFiltreDatasEntete)MemberwiseClone();
}
}
}
