/*
 * Copies the current row of an ADODB recordset into a typed table object. There is one method per
 * system table, and each reads its columns by name through a LibraryBdd helper that matches the
 * target field: vsz fields use vszNullValueDbADODB, vDate fields use vDateNullValueDbADODB, vlf
 * fields use vlfNullValueDbADODB, and vl and vi fields both use vlNullValueDbADODB. No method
 * moves the cursor, opens or closes rcdArg, or returns a value, so the caller must position the
 * recordset on a row before calling and then read the filled object. The methods share no state
 * and can be called in any order.
 */
using System.Windows.Forms;
using ADODB;
using BillingDAO.Tables;

namespace BillingDAO.LibrariesBdd
{
    public partial class RensStructTables
    {
        #region RenseignementsTableStructure

        //voir fonction RentableStructure
        public void RensStruTableJournaux(Recordset rcdArg, TableJournaux strJouArg)
        {
            //Journaux (Table système)
            strJouArg.vlJouNoEnreg = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "jouNoEnreg");
            // Numeric and GUID-string columns come in pairs with the same suffix, such as
            // jouNoEnregExe with jouRefGuidExe here and jouNoEnregPrd with jouRefGuidPrd below.
            // Each half is copied on its own line, and nothing here checks that the two agree.
            strJouArg.vlJouNoEnregExe = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "jouNoEnregExe");
            strJouArg.vszJouRefGuidExe = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "jouRefGuidExe");
            strJouArg.vszJouCodeJournal = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "jouCodeJournal");
            // jouDate goes through the date helper, the same one used for the TimeStamp column of
            // every table in this class.
            strJouArg.vJouDate = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "jouDate");
            strJouArg.vszJouMonnaieDefaut = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "jouMonnaieDefaut");
            // jouLectureSeule and jouClos fill vi fields but are read with the vl helper used for
            // the NoEnreg numbers. A change to that helper's return type therefore reaches these
            // fields too.
            strJouArg.viJouLectureSeule = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "jouLectureSeule");
            strJouArg.viJouClos = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "jouClos");
            // jouLibelle and jouCompteDefaut are read as strings. The column literal must match,
            // character for character, the name returned by the query that produced rcdArg,
            // because every lookup here is by name.
            strJouArg.vszJouLibelle = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "jouLibelle");
            strJouArg.vszJouCompteDefaut = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "jouCompteDefaut");
            // This is the second NoEnreg/RefGuid pair of the table, with the Prd suffix. It is
            // read the same way as the Exe pair above.
            strJouArg.vlJouNoEnregPrd = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "jouNoEnregPrd");
            strJouArg.vszJouRefGuidPrd = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "jouRefGuidPrd");
            // Like most methods in this class, this one ends with the table's Guid column followed
            // by its TimeStamp column. MissionLibelle and DossierSuppl are the two that read
            // further columns after that pair.
            strJouArg.vszJouGuid = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "jouGuid");
            strJouArg.vJouTimeStamp = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "jouTimeStamp");
        }

        //voir fonction RentableStructure
        public void RensStruTableGroupeLibelle(Recordset rcdArg, TableGroupeLibelle strGrlArg)
        {
            //GroupeLibelle (Table système)
            strGrlArg.vlGrlNoEnregGrp = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "grlNoEnregGrp");
            // GroupeLibelle reads only grlNoEnregGrp and its GUID partner and no grlNoEnreg column
            // of its own. Journaux, FactureLibelle, FactureLibelleImpr and DossierLibelle do read
            // one of their own.
            strGrlArg.vszGrlRefGuidGrp = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "grlRefGuidGrp");
            // grlTitreAvoir and grlTitreFacture are separate columns copied into separate fields.
            strGrlArg.vszGrlTitreAvoir = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "grlTitreAvoir");
            strGrlArg.vszGrlTitreFacture = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "grlTitreFacture");
            strGrlArg.vszGrlLibelleFacture = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "grlLibelleFacture");
            // An InformationsGeneralesFacture text column also appears in FactureLibelleImpr and
            // DossierLibelle. Each copy is read into its own table's field, so nothing here links
            // them.
            strGrlArg.vszGrlInformationsGeneralesFacture = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "grlInformationsGeneralesFacture");
            strGrlArg.vszGrlPiedFacture = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "grlPiedFacture");
            // The Guid and TimeStamp columns close the GroupeLibelle mapping in the same order as
            // in Journaux.
            strGrlArg.vszGrlGuid = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "grlGuid");
            strGrlArg.vGrlTimeStamp = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "grlTimeStamp");
        }

        //voir fonction RentableStructure
        public void RensStruTableFactureLibelle(Recordset rcdArg, TableFactureLibelle strFabArg)
        {
            //FactureLibelle (Table système)
            strFabArg.vlFabNoEnreg = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "fabNoEnreg");
            // fabNoEnregFac and fabRefGuidFac follow the numeric/GUID pair pattern used for the
            // parent references in the other methods.
            strFabArg.vlFabNoEnregFac = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "fabNoEnregFac");
            strFabArg.vszFabRefGuidFac = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "fabRefGuidFac");
            // fabTitre through fabPiedFacture have counterparts with the same suffixes in
            // RensStruTableFactureLibelleImpr. A column added to one method's mapping is not
            // picked up by the other.
            strFabArg.vszFabTitre = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "fabTitre");
            strFabArg.vszFabLibelle = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "fabLibelle");
            strFabArg.vszFabCommentaire = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "fabCommentaire");
            strFabArg.vszFabPiedFacture = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "fabPiedFacture");
            // fabLibelleComptabilisation, fabErreur and fabCommentairePrlvt have no counterpart in
            // RensStruTableFactureLibelleImpr, which reads fliInformationsGeneralesFacture
            // instead.
            strFabArg.vszFabLibelleComptabilisation = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "fabLibelleComptabilisation");
            strFabArg.vszFabErreur = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "fabErreur");
            strFabArg.vszFabCommentairePrlvt = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "fabCommentairePrlvt");
            strFabArg.vszFabGuid = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "fabGuid");
            // The timestamp is read with the date helper, as fabDate-style columns would be. It is
            // the last value copied for this table.
            strFabArg.vFabTimeStamp = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "fabTimeStamp");
        }

        //voir fonction RentableStructure
        public void RensStruTableFactureLibelleImpr(Recordset rcdArg, TableFactureLibelleImpr strFliArg)
        {
            //FactureLibelleImpr (Table système)
            strFliArg.vlFliNoEnreg = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "fliNoEnreg");
            // FactureLibelleImpr repeats the Fac pair of FactureLibelle under the fli prefix. The
            // two methods fill different objects and never read each other's columns.
            strFliArg.vlFliNoEnregFac = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "fliNoEnregFac");
            strFliArg.vszFliRefGuidFac = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "fliRefGuidFac");
            strFliArg.vszFliTitre = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "fliTitre");
            strFliArg.vszFliLibelle = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "fliLibelle");
            // fliTitre, fliLibelle, fliCommentaire and fliPiedFacture mirror the fab columns of
            // the same suffix, all read as strings.
            strFliArg.vszFliCommentaire = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "fliCommentaire");
            strFliArg.vszFliPiedFacture = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "fliPiedFacture");
            // This InformationsGeneralesFacture column is the one text column FactureLibelleImpr
            // has that FactureLibelle does not.
            strFliArg.vszFliInformationsGeneralesFacture = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "fliInformationsGeneralesFacture");
            strFliArg.vszFliGuid = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "fliGuid");
            strFliArg.vFliTimeStamp = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "fliTimeStamp");
        }

        //voir fonction RentableStructure
        public void RensStruTableDossierLibelle(Recordset rcdArg, TableDossierLibelle strDolArg)
        {
            //DossierLibelle (table Système)
            strDolArg.vlDolNoEnreg = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "dolNoEnreg");
            // This is the Dos pair of numeric number and GUID string, the same pair DossierSuppl
            // reads below under the dop prefix.
            strDolArg.vlDolNoEnregDos = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "dolNoEnregDos");
            strDolArg.vszDolRefGuidDos = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dolRefGuidDos");
            // dolEntiteIntituleFacture and dolEntiteIntituleAvoir are separate text columns,
            // matching the TitreFacture/TitreAvoir split in GroupeLibelle.
            strDolArg.vszDolEntiteIntituleFacture = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dolEntiteIntituleFacture");
            strDolArg.vszDolEntiteIntituleAvoir = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dolEntiteIntituleAvoir");
            // The four header lines are separate numbered columns, each copied into its own field.
            // A fifth line would need a new column, a new field in TableDossierLibelle and a new
            // line here.
            strDolArg.vszDolEntiteEnteteFacture1 = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dolEntiteEnteteFacture1");
            strDolArg.vszDolEntiteEnteteFacture2 = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dolEntiteEnteteFacture2");
            strDolArg.vszDolEntiteEnteteFacture3 = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dolEntiteEnteteFacture3");
            strDolArg.vszDolEntiteEnteteFacture4 = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dolEntiteEnteteFacture4");
            // dolEntiteLibelleForfait and dolEntiteLibelleTP are read as strings, like every other
            // Entite text column of this table.
            strDolArg.vszDolEntiteLibelleForfait = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dolEntiteLibelleForfait");
            strDolArg.vszDolEntiteLibelleTP = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dolEntiteLibelleTP");
            strDolArg.vszDolEntitePiedFacture = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dolEntitePiedFacture");
            strDolArg.vszDolEntiteInformationsGeneralesFacture = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dolEntiteInformationsGeneralesFacture");
            // The Guid and TimeStamp columns close this mapping in the same order as in Journaux
            // and GroupeLibelle.
            strDolArg.vszDolGuid = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dolGuid");
            strDolArg.vDolTimeStamp = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "dolTimeStamp");
        }

        //voir fonction RentableStructure
        public void RensStruTableMissionLibelle(Recordset rcdArg, TableMissionLibelle strMilArg)
        {
            //MissionLibelle (Table système)
            strMilArg.vlMilNoEnregMis = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "milNoEnregMis");
            // This method reads milGuid and milTimeStamp before milRefGuidMis and milNoEnreg.
            // Because every line writes a different field from a different column, the order has
            // no effect on the result.
            strMilArg.vszMilTitreFacture = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "milTitreFacture");
            strMilArg.vszMilLibelleFacture = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "milLibelleFacture");
            strMilArg.vszMilCommentaireFacture = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "milCommentaireFacture");
            strMilArg.vszMilPiedFacture = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "milPiedFacture");
            strMilArg.vszMilGuid = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "milGuid");
            // milTimeStamp is read through the date helper, as every TimeStamp column in this
            // class is.
            strMilArg.vMilTimeStamp = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "milTimeStamp");
            // milRefGuidMis is read far from its numeric partner milNoEnregMis at the top of the
            // method. When either one changes, look for the other in a different place.
            strMilArg.vszMilRefGuidMis = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "milRefGuidMis");
            // milNoEnreg follows the name pattern of jouNoEnreg, fabNoEnreg, fliNoEnreg and
            // dolNoEnreg, which the other methods read first.
            strMilArg.vlMilNoEnreg = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "milNoEnreg");
        }

        //voir fonction RentableStructure
        public void RensStruTableDossierSuppl(Recordset rcdArg, TableDossierSuppl strDopArg)
        {
            //DossierSuppl (table Système)
            strDopArg.vlDopNoEnregDos = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "dopNoEnregDos");
            // Like GroupeLibelle, DossierSuppl reads no dopNoEnreg column of its own, only the Dos
            // pair and the pairs that follow.
            strDopArg.vszDopRefGuidDos = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dopRefGuidDos");
            // The ColExpertComptableSignataire reference is another numeric/GUID pair. Each half
            // is copied with its own helper and the two are not compared.
            strDopArg.vlDopNoEnregColExpertComptableSignataire = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "dopNoEnregColExpertComptableSignataire");
            strDopArg.vszDopRefGuidColExpertComptableSignataire = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dopRefGuidColExpertComptableSignataire");
            // dopModeReglement is a plain string field. No value check or mapping is applied
            // beyond what the helper does.
            strDopArg.vszDopModeReglement = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dopModeReglement");
            // dopTempsAPrevoir is the first column read with the vlf helper. The same helper fills
            // dopNombreSituation, both price columns, dopDelaiReglementRelance, dopNiveauRelance
            // and dopObligSocNbSalaries.
            strDopArg.vlfDopTempsAPrevoir = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "dopTempsAPrevoir");
            strDopArg.vszDopNomAGA = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dopNomAGA");
            strDopArg.vszDopNomCGA = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dopNomCGA");
            strDopArg.vszDopNomJuridiqueExterne = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dopNomJuridiqueExterne");
            // The three Periodicite columns are read as strings, not as numbers or dates.
            strDopArg.vszDopPeriodiciteTenueComplete = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dopPeriodiciteTenueComplete");
            strDopArg.vszDopPeriodiciteChargesSociales = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dopPeriodiciteChargesSociales");
            strDopArg.vszDopPeriodiciteTVA = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dopPeriodiciteTVA");
            strDopArg.vlfDopNombreSituation = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "dopNombreSituation");
            strDopArg.vszDopStatutFiscalImpotsDirects = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dopStatutFiscalImpotsDirects");
            // The Total and Detail regrouping levels for printed invoices are two string columns
            // read independently.
            strDopArg.vszDopImprFactNiveauRegroupementTotal = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dopImprFactNiveauRegroupementTotal");
            strDopArg.vszDopImprFactNiveauRegroupementDetail = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dopImprFactNiveauRegroupementDetail");
            // This is the first of many vi fields in this method. Every one of them is filled from
            // the vl helper, never from a vi-specific one.
            strDopArg.viDopAvecActiviteDansAdresseFacture = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "dopAvecActiviteDansAdresseFacture");
            // dopDelaiReglementFacture and dopDateReglementFacture are read as strings, whereas
            // dopDelaiReglementRelance below uses the vlf helper and dopDateRelance the date
            // helper. The field types therefore differ even where the names look alike.
            strDopArg.vszDopDelaiReglementFacture = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dopDelaiReglementFacture");
            strDopArg.vszDopDateReglementFacture = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dopDateReglementFacture");
            strDopArg.vlfDopPrixVenteHoraireTempsBudgets = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "dopPrixVenteHoraireTempsBudgets");
            strDopArg.vlfDopPrixDeVenteBudgeteSurLeDossier = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "dopPrixDeVenteBudgeteSurLeDossier");
            strDopArg.vlfDopDelaiReglementRelance = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "dopDelaiReglementRelance");
            strDopArg.vlfDopNiveauRelance = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "dopNiveauRelance");
            // dopDateRelance and dopDateValidationValorisation go through the date helper, in the
            // same way as the TimeStamp columns.
            strDopArg.vDopDateRelance = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "dopDateRelance");
            strDopArg.vDopDateValidationValorisation = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "dopDateValidationValorisation");
            strDopArg.viDopAffMessComptaAnalytiqueNon = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "dopAffMessComptaAnalytiqueNon");
            strDopArg.vlfDopObligSocNbSalaries = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "dopObligSocNbSalaries");
            // The ObligSoc group mixes vi fields with one string column,
            // dopObligSocJourVersementSalaire on the next line. A change to the group must keep
            // each line's helper in step with its field type.
            strDopArg.viDopObligSocDecalagePaie = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "dopObligSocDecalagePaie");
            strDopArg.vszDopObligSocJourVersementSalaire = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dopObligSocJourVersementSalaire");
            strDopArg.viDopObligSocOptionVersementMensuel = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "dopObligSocOptionVersementMensuel");
            strDopArg.viDopObligSocEntrepriseTravailTemporaire = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "dopObligSocEntrepriseTravailTemporaire");
            strDopArg.viDopObligSocRattachementDecalagePaie = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "dopObligSocRattachementDecalagePaie");
            strDopArg.viDopObligSocVrpMonoCarte = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "dopObligSocVrpMonoCarte");
            strDopArg.viDopObligSocVrpMultiCarte = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "dopObligSocVrpMultiCarte");
            // The two Prevoyance columns and the columns down to dopObligSocSoumisCotisationsTNS
            // are all vi fields read with the vl helper.
            strDopArg.viDopObligSocPrevoyanceCadresObligatoire = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "dopObligSocPrevoyanceCadresObligatoire");
            strDopArg.viDopObligSocPrevoyanceCadresNonCadresFacultative = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "dopObligSocPrevoyanceCadresNonCadresFacultative");
            strDopArg.viDopObligSocMutuelle = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "dopObligSocMutuelle");
            strDopArg.viDopObligSocRetraiteCapitalisationArt82 = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "dopObligSocRetraiteCapitalisationArt82");
            strDopArg.viDopObligSocRetraiteCapitalisationArt83 = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "dopObligSocRetraiteCapitalisationArt83");
            strDopArg.viDopObligSocVersement1PourCentCDD = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "dopObligSocVersement1PourCentCDD");
            strDopArg.viDopObligSocSoumisCotisationsTNS = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "dopObligSocSoumisCotisationsTNS");
            // The ObligSte group is made up only of vi fields read with the vl helper.
            strDopArg.viDopObligSteSuperieurOuEgal300Salaries = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "dopObligSteSuperieurOuEgal300Salaries");
            strDopArg.viDopObligSteCASuperieurOuEgal18000KE = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "dopObligSteCASuperieurOuEgal18000KE");
            strDopArg.viDopObligSteConsolidee = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "dopObligSteConsolidee");
            strDopArg.viDopObligSteADirectoire = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "dopObligSteADirectoire");
            strDopArg.viDopObligSteCotee = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "dopObligSteCotee");
            strDopArg.viDopObligSteAvecCommissaireAuxComptes = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "dopObligSteAvecCommissaireAuxComptes");
            // The ObligFisc group is mostly vi fields. dopObligFiscTaxeSalaires,
            // dopObligFiscOptionTVA and dopObligFiscPaiementIR are the string columns within it.
            strDopArg.viDopObligFiscCIF = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "dopObligFiscCIF");
            strDopArg.viDopObligFiscCIR = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "dopObligFiscCIR");
            strDopArg.viDopObligFiscOGA = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "dopObligFiscOGA");
            strDopArg.vszDopObligFiscTaxeSalaires = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dopObligFiscTaxeSalaires");
            strDopArg.viDopObligFiscDAS2 = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "dopObligFiscDAS2");
            strDopArg.viDopObligFiscTaxeProfessionnelle = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "dopObligFiscTaxeProfessionnelle");
            strDopArg.viDopObligFiscTVTS = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "dopObligFiscTVTS");
            strDopArg.viDopObligFiscTaxeDifferentielleAutomobileVignette = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "dopObligFiscTaxeDifferentielleAutomobileVignette");
            // The literal keeps the underscore of the column name dopObligFiscTaxeCA_ORGANIC, and
            // the field name keeps it too.
            strDopArg.viDopObligFiscTaxeCA_ORGANIC = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "dopObligFiscTaxeCA_ORGANIC");
            strDopArg.viDopObligFiscBureauxIDF = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "dopObligFiscBureauxIDF");
            strDopArg.viDopObligFiscContratPret = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "dopObligFiscContratPret");
            strDopArg.viDopObligFiscRevenusMobiliersOperationsMobilieres = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "dopObligFiscRevenusMobiliersOperationsMobilieres");
            strDopArg.viDopObligFiscPrelevementLiberatoireRetenueSource = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "dopObligFiscPrelevementLiberatoireRetenueSource");
            strDopArg.viDopObligFiscRetenueSourceRevenusObligations = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "dopObligFiscRetenueSourceRevenusObligations");
            strDopArg.viDopObligFiscRetenueSourceEntrepriseEtrangere = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "dopObligFiscRetenueSourceEntrepriseEtrangere");
            strDopArg.viDopObligFiscISF = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "dopObligFiscISF");
            // dopObligFiscOptionTVA is a string, while dopObligFiscQuantiemeTVA on the next line
            // is a vi field read with the vl helper.
            strDopArg.vszDopObligFiscOptionTVA = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dopObligFiscOptionTVA");
            strDopArg.viDopObligFiscQuantiemeTVA = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "dopObligFiscQuantiemeTVA");
            strDopArg.viDopObligFiscDEB = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "dopObligFiscDEB");
            strDopArg.vszDopObligFiscPaiementIR = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dopObligFiscPaiementIR");
            // The six CalculObligation columns are all vi fields read with the vl helper, one line
            // per column.
            strDopArg.viDopCalculObligationComptable = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "dopCalculObligationComptable");
            strDopArg.viDopCalculObligationMemoPersonnel = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "dopCalculObligationMemoPersonnel");
            strDopArg.viDopCalculObligationJuridique = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "dopCalculObligationJuridique");
            strDopArg.viDopCalculObligationFiscale = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "dopCalculObligationFiscale");
            strDopArg.viDopCalculObligationSocialeSalaries = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "dopCalculObligationSocialeSalaries");
            strDopArg.viDopCalculObligationSocialeTNS = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "dopCalculObligationSocialeTNS");
            // dopGuid and dopTimeStamp are not the last columns read here, unlike in most methods
            // of this class.
            strDopArg.vszDopGuid = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dopGuid");
            strDopArg.vDopTimeStamp = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "dopTimeStamp");
            // Two more dates and the string dopCodeCollaboExtracteur are read after the
            // Guid/TimeStamp pair. This method's last line is therefore not a timestamp.
            strDopArg.vDopDateExtraction = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "dopDateExtraction");
            strDopArg.vDopDateReintegration = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "dopDateReintegration");
            strDopArg.vszDopCodeCollaboExtracteur = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dopCodeCollaboExtracteur");
        }
        #endregion
    }
}
