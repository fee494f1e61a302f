/*
 * Fills the columns of an ADODB recordset's current record from a table object, with one public
 * method for each of nine table types in the Tables namespace. Each method makes a fixed series of
 * calls on ClassesDAO.LibraryBdd. Every call passes the recordset, a literal column name and one
 * member of the table object, and uses the string, integer, double or DateTime setter to match the
 * member. The constructor must run first, because every method reaches the setters through the
 * ClassesDAO reference it stores. The methods return nothing and do not themselves move the
 * recordset cursor or call Update on it.
 */
using ADODB;

namespace BillingDAO.LibrariesBdd
{
    /// <summary>
    /// Init tables.
    /// </summary>
    public partial class RensEnregTables01
    {
        #region Variables

        #endregion Variables

        #region Accesseurs

        private Libraries.ArgumentsDAO ArgumentsDAO { get; set; }
        /// <summary>
        /// Gives access to the shared LibraryBdd setters; every column write in these methods goes
        /// through it, so it has to be set before any RensEnreg method is called.
        /// </summary>
        private Libraries.ClassesDAO ClassesDAO { get; set; }

        #endregion Accesseurs

        #region Constructeur

        /// <summary>
        /// Permet d'initialiser le constructeur.
        /// </summary>
        /// <param name="myArgumentsDAO"></param>
        /// <param name="myClassesDAO"></param>
        public RensEnregTables01(Libraries.ArgumentsDAO myArgumentsDAO, Libraries.ClassesDAO myClassesDAO)
        {
            // Both references are stored as given, with no null check. A null ClassesDAO is
            // therefore only noticed later, as a NullReferenceException on the first column write
            // of whichever method is called.
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;
        }
        #endregion Constructeur

        #region Méthodes Enreg

        /// <summary>
        /// Permet d'alimenter les valeurs d'un enregistrement de la table
        /// </summary>
        /// <param name="rcdArg"></param>
        /// <param name="strNauArg"></param>
        public void RensEnregTableNumAutoUser(ref ADODB.Recordset rcdArg, ref Tables.TableNumAutoUser strNauArg)
        {
            // Writes 29 columns in a fixed order, one helper call at a time. If one call throws,
            // the columns before it have already been written to the record and the ones after it
            // are never reached, so the record can be left partly filled.
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "nauUser", strNauArg.vszNauUser);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "nauCodeApplication", strNauArg.vszNauCodeApplication);
            // Every whole-number column goes through the same integer setter, whether the member
            // name starts with vl or vi.
            this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "nauCompteur", strNauArg.vlNauCompteur);
            this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "nauResultGenerFac", strNauArg.viNauResultGenerFac);
            this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "nauSynchroOK", strNauArg.viNauSynchroOK);
            this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "nauSynchroPossible", strNauArg.viNauSynchroPossible);
            this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "nauImportTempsOK", strNauArg.viNauImportTempsOK);
            this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "nauImportFacturesOK", strNauArg.viNauImportFacturesOK);
            this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "nauTransfertMissionOK", strNauArg.viNauTransfertMissionOK);
            this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "nauTraitModifMissionTmg", strNauArg.viNauTraitModifMissionTmg);
            this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "nauFieldSupprimeOnBdd", strNauArg.viNauFieldSupprimeOnBdd);
            this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "nauDevisPresentationImpressionOK", strNauArg.viNauDevisPresentationImpressionOK);
            // Four text columns follow, each filled from its own string member. Column names such
            // as nauResultnText are string literals, so the compiler cannot check them against the
            // schema, and a renamed column has to be changed here by hand.
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "nauResultChaine", strNauArg.vszNauResultChaine);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "nauResultnText", strNauArg.vszNauResultnText);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "nauResultnTextBis", strNauArg.vszNauResultnTextBis);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "nauResultChaine100", strNauArg.vszNauResultChaine100);
            // nauDateHeure and nauDateHeureSynchroCollaborateur are separate DateTime columns, and
            // both are written on every call. How an unset date ends up in the column depends on
            // the DateTime setter, not on this method.
            this.ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(rcdArg, "nauDateHeure", strNauArg.vNauDateHeure);
            this.ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(rcdArg, "nauDateHeureSynchroCollaborateur", strNauArg.vNauDateHeureSynchroCollaborateur);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "nauResultGuid", strNauArg.vszNauResultGuid);
            // nauResultReel and nauResultReelBis, like the three nauResultNumeric columns further
            // down, are distinct double columns, each fed from its own member. Swapping two
            // members here would swap the stored values without any error.
            this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(rcdArg, "nauResultReel", strNauArg.vlfNauResultReel);
            this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(rcdArg, "nauResultReelBis", strNauArg.vlfNauResultReelBis);
            this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "nauResultInt", strNauArg.vlNauResultInt);
            this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "nauResultatOK", strNauArg.viNauResultatOK);
            this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(rcdArg, "nauResultNumeric_3", strNauArg.vlfNauResultNumeric_3);
            this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(rcdArg, "nauResultNumeric_2", strNauArg.vlfNauResultNumeric_2);
            this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(rcdArg, "nauResultNumeric_2Bis", strNauArg.vlfNauResultNumeric_2Bis);
            // The record-number and GUID link columns are written last. The method does not check
            // that nauNoEnregFac, nauNoEnregCol or nauRefGuidCol refer to existing records.
            this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "nauNoEnregFac", strNauArg.vlNauNoEnregFac);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "nauRefGuidCol", strNauArg.vszNauRefGuidCol);
            this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "nauNoEnregCol", strNauArg.vlNauNoEnregCol);
        }

        /// <summary>
        /// Permet d'alimenter les valeurs d'un enregistrement de la table
        /// </summary>
        /// <param name="rcdArg"></param>
        /// <param name="strFaeArg"></param>
        public void RensEnregTableFactureEcheancier(ref ADODB.Recordset rcdArg, ref Tables.TableFactureEcheancier strFaeArg)
        {
            // Writes nine columns. faeNoEnregFac and faeRefGuidFac are taken from the same table
            // object, and nothing here checks that the two identify the same parent record, so the
            // caller has to fill them consistently.
            this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "faeNoEnregFac", strFaeArg.vlFaeNoEnregFac);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "faeRefGuidFac", strFaeArg.vszFaeRefGuidFac);
            // faeDateEcheance and faeDateReglement are separate DateTime columns, and both are
            // written on every call. The record gets whatever vFaeDateReglement holds, even if the
            // caller never set it.
            this.ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(rcdArg, "faeDateEcheance", strFaeArg.vFaeDateEcheance);
            // The two amount columns are independent doubles. No conversion is done between
            // faeMontantTTC and faeMontantTTCEnDeviseEtrangere, so each member must already hold
            // its final value.
            this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(rcdArg, "faeMontantTTC", strFaeArg.vlfFaeMontantTTC);
            this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(rcdArg, "faeMontantTTCEnDeviseEtrangere", strFaeArg.vlfFaeMontantTTCEnDeviseEtrangere);
            this.ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(rcdArg, "faeDateReglement", strFaeArg.vFaeDateReglement);
            this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(rcdArg, "faeImputationAvoirPrlvt", strFaeArg.vlfFaeImputationAvoirPrlvt);
            this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "faeEcheanceNonPrelevee", strFaeArg.viFaeEcheanceNonPrelevee);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "faeCommentairePrlvt", strFaeArg.vszFaeCommentairePrlvt);
        }

        /// <summary>
        /// Permet d'alimenter les valeurs d'un enregistrement de la table
        /// </summary>
        /// <param name="rcdArg"></param>
        /// <param name="strCofArg"></param>
        public void RensEnregTableCommentaireFacture(ref ADODB.Recordset rcdArg, ref Tables.TableCommentaireFacture strCofArg)
        {
            // Writes only these two string columns. No record-number or GUID column is set by this
            // method.
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "cofCodeCommentaire", strCofArg.vszCofCodeCommentaire);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "cofLibelleCommentaire", strCofArg.vszCofLibelleCommentaire);
        }

        /// <summary>
        /// Permet d'alimenter les valeurs d'un enregistrement de la table
        /// </summary>
        /// <param name="rcdArg"></param>
        /// <param name="strFabArg"></param>
        public void RensEnregTableFactureLibelle(ref ADODB.Recordset rcdArg, ref Tables.TableFactureLibelle strFabArg)
        {
            // Writes nine columns: the fabNoEnregFac and fabRefGuidFac link pair, then seven
            // free-text columns, all through the string setter. No text length is checked here, so
            // any limit on these columns is applied outside this method.
            this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "fabNoEnregFac", strFabArg.vlFabNoEnregFac);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "fabRefGuidFac", strFabArg.vszFabRefGuidFac);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "fabTitre", strFabArg.vszFabTitre);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "fabLibelle", strFabArg.vszFabLibelle);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "fabCommentaire", strFabArg.vszFabCommentaire);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "fabPiedFacture", strFabArg.vszFabPiedFacture);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "fabLibelleComptabilisation", strFabArg.vszFabLibelleComptabilisation);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "fabErreur", strFabArg.vszFabErreur);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "fabCommentairePrlvt", strFabArg.vszFabCommentairePrlvt);
        }

        /// <summary>
        /// Permet d'alimenter les valeurs d'un enregistrement de la table
        /// </summary>
        /// <param name="rcdArg"></param>
        /// <param name="strFacArg"></param>
        public void RensEnregTableFactures(ref ADODB.Recordset rcdArg, ref Tables.TableFactures strFacArg)
        {
            // Writes 47 columns, the longest list in this class. The integer, string, double and
            // DateTime setters are mixed throughout, and each column name appears exactly once, so
            // a new column needs exactly one new call with the setter that matches its member.
            this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "facRegroupement", strFacArg.vlFacRegroupement);
            this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "facNoEnregGrp", strFacArg.vlFacNoEnregGrp);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "facRefGuidGrp", strFacArg.vszFacRefGuidGrp);
            this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "facNoEnregDos", strFacArg.vlFacNoEnregDos);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "facRefGuidDos", strFacArg.vszFacRefGuidDos);
            this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "facRegltDeCeMois", strFacArg.viFacRegltDeCeMois);
            this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "facRegltEchJourDateFacture", strFacArg.viFacRegltEchJourDateFacture);
            // facRegltDelaiReglement and facRegltDateReglement are integer columns. The DateTime
            // columns facDateEcheance and facDateReglement further down are different columns with
            // a different setter, so take care to keep each of these similar names with its own
            // setter when editing.
            this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "facRegltDelaiReglement", strFacArg.vlFacRegltDelaiReglement);
            this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "facRegltDateReglement", strFacArg.vlFacRegltDateReglement);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "facCompteClient", strFacArg.vszFacCompteClient);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "facCodeSectionAnalytique", strFacArg.vszFacCodeSectionAnalytique);
            // facDate is written as a DateTime, while facNumeroFacture and facNumeroPiece are
            // separate integer and string columns. The values are stored as given; no number is
            // computed or checked here.
            this.ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(rcdArg, "facDate", strFacArg.vFacDate);
            this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "facNumeroFacture", strFacArg.vlFacNumeroFacture);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "facNumeroPiece", strFacArg.vszFacNumeroPiece);
            this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "facVerrouillee", strFacArg.viFacVerrouillee);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "facEtat", strFacArg.vszFacEtat);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "facModeReglement", strFacArg.vszFacModeReglement);
            this.ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(rcdArg, "facDateEcheance", strFacArg.vFacDateEcheance);
            this.ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(rcdArg, "facDateReglement", strFacArg.vFacDateReglement);
            this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "facLimiterFraisComplAuxFO_AC", strFacArg.viFacLimiterFraisComplAuxFO_AC);
            this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "facManuelle", strFacArg.viFacManuelle);
            this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "facRepriseAN", strFacArg.viFacRepriseAN);
            this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "facMoyPai100", strFacArg.viFacMoyPai100);
            this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "facImprAnnexeRARAFO", strFacArg.viFacImprAnnexeRARAFO);
            this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "facNombreEcheance", strFacArg.vlFacNombreEcheance);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "facTypeEcheance", strFacArg.vszFacTypeEcheance);
            this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "facNbreJoursMoisSemEcheance", strFacArg.vlFacNbreJoursMoisSemEcheance);
            this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "facAvecNoTVAIntra", strFacArg.viFacAvecNoTVAIntra);
            this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "facAvoir", strFacArg.viFacAvoir);
            this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "facAcompte", strFacArg.viFacAcompte);
            this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "facLigneFactureTPSansNomCollabo", strFacArg.viFacLigneFactureTPSansNomCollabo);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "facInformationsBancaires", strFacArg.vszFacInformationsBancaires);
            this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "facDatasCalculeesRenseignees", strFacArg.viFacDatasCalculeesRenseignees);
            this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "facDatasCalculeesFactureTVA", strFacArg.viFacDatasCalculeesFactureTVA);
            // The foreign-currency deposit amount, the plain deposit amount and the conversion
            // rate are three independent columns, and nothing here derives one from another. With
            // a rate of 1.5 and an amount of 100, for example, this method does not write 150
            // anywhere.
            this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(rcdArg, "facMontantAcompteEnDeviseEtrangere", strFacArg.vlfFacMontantAcompteEnDeviseEtrangere);
            this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(rcdArg, "facMontantAcompte", strFacArg.vlfFacMontantAcompte);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "facLibelleAcompte", strFacArg.vszFacLibelleAcompte);
            this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(rcdArg, "facTauxConversionDeviseEtrangere", strFacArg.vlfFacTauxConversionDeviseEtrangere);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "facLibelleDeviseEtrangere", strFacArg.vszFacLibelleDeviseEtrangere);
            this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(rcdArg, "facImputationAvoirPrlvt", strFacArg.vlfFacImputationAvoirPrlvt);
            this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "facFactureNonPrelevee", strFacArg.viFacFactureNonPrelevee);
            this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "facPdfFactureElectronique", strFacArg.viFacPdfFactureElectronique);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "facCodeJournalComptabilisation", strFacArg.vszFacCodeJournalComptabilisation);
            // Like the Grp and Dos pairs at the top, the FacVente and Dmo links are each written
            // as an integer record number followed by a GUID string column.
            this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "facNoEnregFacVente", strFacArg.vlFacNoEnregFacVente);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "facRefGuidFacVente", strFacArg.vszFacRefGuidFacVente);
            this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "facNoEnregDmo", strFacArg.vlFacNoEnregDmo);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "facRefGuidDmo", strFacArg.vszFacRefGuidDmo);
        }

        /// <summary>
        /// Permet d'alimenter les valeurs d'un enregistrement de la table
        /// </summary>
        /// <param name="rcdArg"></param>
        /// <param name="strMpiArg"></param>
        public void RensEnregTableMissionsActivitesPrevues(ref ADODB.Recordset rcdArg, ref Tables.TableMissionsActivitesPrevues strMpiArg)
        {
            // Writes 34 columns. The first 16 are eight pairs, each made of an integer NoEnreg
            // column and a string RefGuid column, for Mis, Caf, Prd, Mbu, PrdModeValorisation,
            // Col, PrdQualification and PrdQualitatifNam.
            this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "mpiNoEnregMis", strMpiArg.vlMpiNoEnregMis);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "mpiRefGuidMis", strMpiArg.vszMpiRefGuidMis);
            this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "mpiNoEnregCaf", strMpiArg.vlMpiNoEnregCaf);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "mpiRefGuidCaf", strMpiArg.vszMpiRefGuidCaf);
            this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "mpiNoEnregPrd", strMpiArg.vlMpiNoEnregPrd);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "mpiRefGuidPrd", strMpiArg.vszMpiRefGuidPrd);
            this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "mpiNoEnregMbu", strMpiArg.vlMpiNoEnregMbu);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "mpiRefGuidMbu", strMpiArg.vszMpiRefGuidMbu);
            this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "mpiNoEnregPrdModeValorisation", strMpiArg.vlMpiNoEnregPrdModeValorisation);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "mpiRefGuidPrdModeValorisation", strMpiArg.vszMpiRefGuidPrdModeValorisation);
            this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "mpiNoEnregCol", strMpiArg.vlMpiNoEnregCol);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "mpiRefGuidCol", strMpiArg.vszMpiRefGuidCol);
            this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "mpiNoEnregPrdQualification", strMpiArg.vlMpiNoEnregPrdQualification);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "mpiRefGuidPrdQualification", strMpiArg.vszMpiRefGuidPrdQualification);
            this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "mpiNoEnregPrdQualitatifNam", strMpiArg.vlMpiNoEnregPrdQualitatifNam);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "mpiRefGuidPrdQualitatifNam", strMpiArg.vszMpiRefGuidPrdQualitatifNam);
            // mpiNombreMinutes and mpiQuantieme are integers, while mpiNombre and the two total
            // columns below are doubles. The totals are copied as they stand and are not computed
            // from mpiNombre here.
            this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "mpiNombreMinutes", strMpiArg.vlMpiNombreMinutes);
            this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "mpiQuantieme", strMpiArg.vlMpiQuantieme);
            this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(rcdArg, "mpiNombre", strMpiArg.vlfMpiNombre);
            this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(rcdArg, "mpiPrixRevientTotal", strMpiArg.vlfMpiPrixRevientTotal);
            this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(rcdArg, "mpiPrixVenteTotal", strMpiArg.vlfMpiPrixVenteTotal);
            // Five integer flag columns follow. Each is written from its own member with no check
            // on its value.
            this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "mpiFaitParCabinetEtablissement", strMpiArg.viMpiFaitParCabinetEtablissement);
            this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "mpiFaitParCabinetControle", strMpiArg.viMpiFaitParCabinetControle);
            this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "mpiFaitParClient", strMpiArg.viMpiFaitParClient);
            this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "mpiPrestationDevisNonValorisable", strMpiArg.viMpiPrestationDevisNonValorisable);
            this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "mpiPrestationDevisNonFacturable", strMpiArg.viMpiPrestationDevisNonFacturable);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "mpiTypeGestionBudgetMission", strMpiArg.vszMpiTypeGestionBudgetMission);
            // This link does not follow the naming of the pairs above: its GUID column is
            // literally mpiGuidRefTP, and that spelling has to be kept when editing.
            this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "mpiNoEnregMpiTP", strMpiArg.vlMpiNoEnregMpiTP);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "mpiGuidRefTP", strMpiArg.vszMpiGuidRefTP);
            // The forfait flags are integers and their quantities are doubles.
            // mpiQuantiteForfaitActivite is written whether or not mpiForfaitActivite is set,
            // because this method has no branches.
            this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "mpiForfaitActivite", strMpiArg.viMpiForfaitActivite);
            this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(rcdArg, "mpiQuantiteForfaitActivite", strMpiArg.vlfMpiQuantiteForfaitActivite);
            this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "mpiForfaitFD", strMpiArg.viMpiForfaitFD);
            this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(rcdArg, "mpiNombreFacturesNam", strMpiArg.vlfMpiNombreFacturesNam);
            this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(rcdArg, "mpiNombreEcrituresNam", strMpiArg.vlfMpiNombreEcrituresNam);
        }

        /// <summary>
        /// Permet d'alimenter les valeurs d'un enregistrement de la table
        /// </summary>
        /// <param name="strComArg"></param>
        /// <param name="rcdArg"></param>
        public void RensEnregTableCommentaire(ref ADODB.Recordset rcdArg, ref Tables.TableCommentaire strComArg)
        {
            // Writes six columns: the comNoEnregDos and comRefGuidDos link, three comment strings
            // and the integer comVerrou. comVerrou is written like any other column, and this
            // method does not stop writing when it is set.
            this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "comNoEnregDos", strComArg.vlComNoEnregDos);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "comRefGuidDos", strComArg.vszComRefGuidDos);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "comCodeCommentaire", strComArg.vszComCodeCommentaire);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "comTypeCommentaire", strComArg.vszComTypeCommentaire);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "comLibelleCommentaire", strComArg.vszComLibelleCommentaire);
            this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "comVerrou", strComArg.viComVerrou);
        }

        /// <summary>
        /// Permet d'alimenter les valeurs d'un enregistrement de la table
        /// </summary>
        /// <param name="rcdArg"></param>
        /// <param name="strDcvArg"></param>
        public void RensEnregTableDicoVal(ref ADODB.Recordset rcdArg, ref Tables.TableDicoVal strDcvArg)
        {
            // Writes nine columns, with value columns for several storage types. All of them are
            // written on every call, whatever dcvTypeVariableNumero says, so the value columns
            // that do not match that type still receive what the table object holds for them.
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "dcvClef", strDcvArg.vszDcvClef);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "dcvVariable", strDcvArg.vszDcvVariable);
            // dcvTypeVariableNumero is stored as a plain integer and is never compared with which
            // value member the caller filled.
            this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "dcvTypeVariableNumero", strDcvArg.vlDcvTypeVariableNumero);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "dcvValeurChaine", strDcvArg.vszDcvValeurChaine);
            this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "dcvValeurInt", strDcvArg.vlDcvValeurInt);
            // dcvValeurInt and dcvValeurSmallInt both use the integer setter, and the two Real
            // columns both use the double setter. Any narrowing to the width of the database
            // column happens outside this method.
            this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "dcvValeurSmallInt", strDcvArg.viDcvValeurSmallInt);
            this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(rcdArg, "dcvValeurRealMonnaie", strDcvArg.vlfDcvValeurRealMonnaie);
            this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(rcdArg, "dcvValeurRealReel", strDcvArg.vlfDcvValeurRealReel);
            this.ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(rcdArg, "dcvValeurDate", strDcvArg.vDcvValeurDate);
        }

        /// <summary>
        /// Permet d'alimenter les valeurs d'un enregistrement de la table
        /// </summary>
        /// <param name="rcdArg"></param>
        /// <param name="strTirArg"></param>
        public void RensEnregTableTempRIB(ref ADODB.Recordset rcdArg, ref Tables.TableTempRIB strTirArg)
        {
            // Writes 25 columns, mostly strings: tirNoPoste, tirNoEnreg and tirCodeApplication
            // first, then the bank and address text. The two IBAN columns, formatted and
            // unformatted, come from separate members, and nothing here checks that they agree.
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "tirNoPoste", strTirArg.vszTirNoPoste);
            this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "tirNoEnreg", strTirArg.vlTirNoEnreg);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "tirCodeApplication", strTirArg.vszTirCodeApplication);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "tirCodeBanqueDossier", strTirArg.vszTirCodeBanqueDossier);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "tirCodeGuichetDossier", strTirArg.vszTirCodeGuichetDossier);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "tirNumeroCompteDossier", strTirArg.vszTirNumeroCompteDossier);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "tirCleRIBDossier", strTirArg.vszTirCleRIBDossier);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "tirNomBanqueDossier", strTirArg.vszTirNomBanqueDossier);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "tirAdresseBanqueDossier", strTirArg.vszTirAdresseBanqueDossier);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "tirClefIBANDossier", strTirArg.vszTirClefIBANDossier);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "tirCodePaysIBANDossier", strTirArg.vszTirCodePaysIBANDossier);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "tirCodeBICDossier", strTirArg.vszTirCodeBICDossier);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "tirNumeroNationalEmetteurDossier", strTirArg.vszTirNumeroNationalEmetteurDossier);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "tirIBANDossierFormate", strTirArg.vszTirIBANDossierFormate);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "tirIBANDossierNonFormate", strTirArg.vszTirIBANDossierNonFormate);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "tirCodePaysAdresseDossier", strTirArg.vszTirCodePaysAdresseDossier);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "tirAdresseDossier", strTirArg.vszTirAdresseDossier);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "tirInformationsBancaires", strTirArg.vszTirInformationsBancaires);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "tirNumeroMandatSEPA", strTirArg.vszTirNumeroMandatSEPA);
            // This is the only column in this method written with the DateTime setter; the mandate
            // number and the motif column next to it are strings.
            this.ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(rcdArg, "tirDateSignatureSEPA", strTirArg.vTirDateSignatureSEPA);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "tirMotifPrelevementSepa", strTirArg.vszTirMotifPrelevementSepa);
            // The last integer columns are the tirMandatSepaPonctuel flag and the record numbers
            // tirNoEnregPsl and tirNoEnregPse. Those two record numbers have no GUID column
            // alongside them in this table.
            this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "tirMandatSepaPonctuel", strTirArg.viTirMandatSepaPonctuel);
            this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "tirLfaLibelle", strTirArg.vszTirLfaLibelle);
            this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "tirNoEnregPsl", strTirArg.vlTirNoEnregPsl);
            this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "tirNoEnregPse", strTirArg.vlTirNoEnregPse);
        }

        #endregion Méthodes Enreg

    }
}
