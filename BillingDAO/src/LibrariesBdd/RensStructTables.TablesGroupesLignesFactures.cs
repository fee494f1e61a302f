/*
 * Copies the current row of an ADODB recordset into the fields of a table object, with one public
 * method for each table class in BillingDAO.Tables. Every method works the same way. For each
 * column it calls a helper from ClassesDAO.LibraryBdd that matches the kind of target field,
 * passes the recordset and the column name as a string literal, and assigns the result to the
 * matching field. None of the methods moves the cursor, returns a value, shares state or calls
 * another, so the caller opens the query, positions the recordset on a row, and calls the method
 * whose columns that row carries, once per row. Columns are looked up by text, so every literal
 * must equal a column name returned by the query that filled the recordset.
 */
using BillingDAO.Tables;
using BillingDAO.Libraries;

namespace BillingDAO.LibrariesBdd
{
    public partial class RensStructTables
    {
        #region RensStructTableGroupes

        #region RensStruTableGroupes
        /// <summary>
        /// Fills strGrpArg from the grp-prefixed columns of the row rcdArg currently points at;
        /// rcdArg is only read, and its position stays wherever the caller left it.
        /// </summary>
        public void RensStruTableGroupes(ADODB.Recordset rcdArg, BillingDAO.Tables.TableGroupes strGrpArg)
        {
            // Each field prefix has its own helper: vl fields use vlNullValueDbADODB, vsz fields
            // use vszNullValueDbADODB, vlf fields use vlfNullValueDbADODB, and date fields use
            // vDateNullValueDbADODB; the helper must return something assignable to the field, or
            // the line won't compile.
            strGrpArg.vlGrpNoEnreg = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "grpNoEnreg");
            // The link to another record is read twice, once as the number grpNoEnregDos and once
            // as the string grpRefGuidDos, and each lands in its own field; nothing here checks
            // that the two point at the same record.
            strGrpArg.vlGrpNoEnregDos = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "grpNoEnregDos");
            strGrpArg.vszGrpRefGuidDos = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "grpRefGuidDos");
            strGrpArg.vszGrpCodeGroupe = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "grpCodeGroupe");
            strGrpArg.vszGrpLibelle = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "grpLibelle");
            // The vi fields grpArchive, grpOuvert and grpMissionsFacturesChargees are filled by
            // the same vl helper as the vl fields, so changing that helper's return type or these
            // field types must keep both kinds of assignment valid.
            strGrpArg.viGrpArchive = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "grpArchive");
            strGrpArg.viGrpOuvert = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "grpOuvert");
            strGrpArg.viGrpMissionsFacturesChargees = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "grpMissionsFacturesChargees");
            // The row's own identity comes from grpGuid, and grpTimeStamp goes through the date
            // helper; the order of the assignments carries no meaning, because each reads a
            // different column and writes a different field.
            strGrpArg.vszGrpGuid = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "grpGuid");
            strGrpArg.vGrpTimeStamp = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "grpTimeStamp");
        }
        #endregion RensStruTableGroupes

        #endregion RensStructTableGroupes

        #region RensStructTableGroupeAutre

        #region RensStruTableGroupeAutre
        /// <summary>
        /// Fills strGraArg from the gra-prefixed columns of the current row of rcdArg; every column
        /// is read on its own, so adding a column means adding one field to TableGroupeAutre and
        /// one line here with the helper that fits its prefix.
        /// </summary>
        public void RensStruTableGroupeAutre(ADODB.Recordset rcdArg, BillingDAO.Tables.TableGroupeAutre strGraArg)
        {
            strGraArg.vlGraNoEnreg = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "graNoEnreg");
            // The parent link arrives as both graNoEnregGrp and graRefGuidGrp; the Grp suffix is
            // the same text as the grp prefix of the columns read by RensStruTableGroupes.
            strGraArg.vlGraNoEnregGrp = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "graNoEnregGrp");
            strGraArg.vszGraRefGuidGrp = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "graRefGuidGrp");

            // Account and analytic section codes are read as text with the string helper, so they
            // keep whatever form the column stores and are not parsed or padded here.
            strGraArg.vszGraCompteVteTVA = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "graCompteVteTVA");
            strGraArg.vszGraCodeSectionAnalytiqueTVA = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "graCodeSectionAnalytiqueTVA");

            // These four defaults are separate text fields, an account code and a section code for
            // both the base and the TVA part; they are filled in the order shown, but none depends
            // on another.
            strGraArg.vszGraCompteDefautAcompteDeduit = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "graCompteDefautAcompteDeduit");
            strGraArg.vszGraCompteDefautTVAAcompteDeduit = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "graCompteDefautTVAAcompteDeduit");
            strGraArg.vszGraCodeSectAnaDefautAcompteDeduit = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "graCodeSectAnaDefautAcompteDeduit");
            strGraArg.vszGraCodeSectAnaDefautTVAAcompteDeduit = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "graCodeSectAnaDefautTVAAcompteDeduit");

            // From here on, flag columns land in vi fields through vlNullValueDbADODB, while
            // graImprDecalageAdresseVertical, graImprNoFactureDebut and graImprNoFactureFin land
            // in vl fields through the same helper.
            strGraArg.viGraImprFactureAvecCadre = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "graImprFactureAvecCadre");
            strGraArg.viGraImprFactureAvecCorrespondanceFrancs = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "graImprFactureAvecCorrespondanceFrancs");
            strGraArg.viGraImprFactureAvecPiedDePagePapillon = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "graImprFactureAvecPiedDePagePapillon");
            strGraArg.viGraImprFactureAvecQuantiteEgale1 = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "graImprFactureAvecQuantiteEgale1");
            strGraArg.vlGraImprDecalageAdresseVertical = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "graImprDecalageAdresseVertical");
            strGraArg.viGraImprFactureEnDetail = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "graImprFactureEnDetail");
            // graImprNoFactureDebut and graImprNoFactureFin are copied as two independent numbers;
            // this method does not check that the start is at most the end.
            strGraArg.vlGraImprNoFactureDebut = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "graImprNoFactureDebut");
            strGraArg.vlGraImprNoFactureFin = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "graImprNoFactureFin");
            strGraArg.vszGraImprFormatFacture = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "graImprFormatFacture");
            strGraArg.viGraLigneComptableAvecNomClient = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "graLigneComptableAvecNomClient");
            strGraArg.viGraLigneComptableSansMois = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "graLigneComptableSansMois");
            strGraArg.viGraLigneComptableSansMillesime = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "graLigneComptableSansMillesime");
            strGraArg.viGraLigneFactureSansMois = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "graLigneFactureSansMois");
            strGraArg.viGraLigneFactureSansMillesime = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "graLigneFactureSansMillesime");
            // graSeuilMinimumFacturation is the only column in this method read through
            // vlfNullValueDbADODB.
            strGraArg.vlfGraSeuilMinimumFacturation = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "graSeuilMinimumFacturation");
            strGraArg.vszGraImprFactNiveauRegroupement = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "graImprFactNiveauRegroupement");
            strGraArg.viGraFactureNonEncoreImprimee = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "graFactureNonEncoreImprimee");
            strGraArg.viGraImprSurPapierEntete = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "graImprSurPapierEntete");
            strGraArg.viGraLigneFactureSansNomColFM = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "graLigneFactureSansNomColFM");
            strGraArg.viGraLigneFactureSansNomColTP = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "graLigneFactureSansNomColTP");
            strGraArg.viGraFactureSansTVA = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "graFactureSansTVA");
            strGraArg.vszGraTriListeFacGroupe = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "graTriListeFacGroupe");
            strGraArg.viGraImprFactureSupprEnVotreAimable = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "graImprFactureSupprEnVotreAimable");
            strGraArg.viGraLigneFactureUneSeuleLigneTP = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "graLigneFactureUneSeuleLigneTP");
            strGraArg.viGraLigneFactureUneSeuleLigneFM = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "graLigneFactureUneSeuleLigneFM");
            strGraArg.vszGraIdentificationZoneRegroupement = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "graIdentificationZoneRegroupement");
            strGraArg.vszGraCodeJournalComptabilisation = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "graCodeJournalComptabilisation");
            // The choice column and the free-text column for the capital label are read as two
            // separate strings; this method does not relate one to the other.
            strGraArg.vszGraImprFactureLibelleSocCapitalEurosChoix = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "graImprFactureLibelleSocCapitalEurosChoix");
            strGraArg.vszGraImprFactureLibelleSocCapitalEurosLibelleLibre = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "graImprFactureLibelleSocCapitalEurosLibelleLibre");
            strGraArg.viGraImprSansNbreEtTauxLigneFactureTP = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "graImprSansNbreEtTauxLigneFactureTP");
            strGraArg.viGraImprFactureAvecNomPaysClient = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "graImprFactureAvecNomPaysClient");
            strGraArg.viGraImprFactureSansDetailLignesFOAC = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "graImprFactureSansDetailLignesFOAC");
            strGraArg.viGraImprFactureSansMentionProjet = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "graImprFactureSansMentionProjet");
            strGraArg.viGraImprFactureGenererFichierPDFNumerotation = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "graImprFactureGenererFichierPDFNumerotation");
            strGraArg.viGraImprFactureAlimenterTablesCalculeesNumerotation = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "graImprFactureAlimenterTablesCalculeesNumerotation");
            strGraArg.viGraImprEcheancierFactureSurPageDifferenciee = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "graImprEcheancierFactureSurPageDifferenciee");
            // The suffixes CO, RC and RF repeat across three column families (LibelleLibreFor,
            // Libelle and SansTaux), with one field per suffix in each family, so a new suffix
            // needs three columns, three fields and three lines.
            strGraArg.vszGraImprFactureLibelleLibreForLignesFacturesCO = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "graImprFactureLibelleLibreForLignesFacturesCO");
            strGraArg.vszGraImprFactureLibelleLibreForLignesFacturesRC = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "graImprFactureLibelleLibreForLignesFacturesRC");
            strGraArg.vszGraImprFactureLibelleLibreForLignesFacturesRF = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "graImprFactureLibelleLibreForLignesFacturesRF");
            strGraArg.vszGraImprFactureLibelleLignesFacturesCO = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "graImprFactureLibelleLignesFacturesCO");
            strGraArg.vszGraImprFactureLibelleLignesFacturesRC = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "graImprFactureLibelleLignesFacturesRC");
            strGraArg.vszGraImprFactureLibelleLignesFacturesRF = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "graImprFactureLibelleLignesFacturesRF");
            strGraArg.viGraImprFactureSansTauxLignesFacturesCO = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "graImprFactureSansTauxLignesFacturesCO");
            strGraArg.viGraImprFactureSansTauxLignesFacturesRC = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "graImprFactureSansTauxLignesFacturesRC");
            strGraArg.viGraImprFactureSansTauxLignesFacturesRF = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "graImprFactureSansTauxLignesFacturesRF");
            // The suffixes BU, LI and FOAC each get their own AffPrixUnitaireSiRegrpLigne flag,
            // read through the vl helper into a vi field like the other flags.
            strGraArg.viGraImprFactureAffPrixUnitaireSiRegrpLigneBU = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "graImprFactureAffPrixUnitaireSiRegrpLigneBU");
            strGraArg.viGraImprFactureAffPrixUnitaireSiRegrpLigneLI = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "graImprFactureAffPrixUnitaireSiRegrpLigneLI");
            strGraArg.viGraImprFactureAffPrixUnitaireSiRegrpLigneFOAC = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "graImprFactureAffPrixUnitaireSiRegrpLigneFOAC");
            strGraArg.viGraAllMissEntiteForAddFactureManuelle = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "graAllMissEntiteForAddFactureManuelle");
            // Model names and report file paths are copied as plain strings; nothing here opens,
            // checks or combines the files they name.
            strGraArg.vszGraImprFactModeleNameFactureXml = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "graImprFactModeleNameFactureXml");
            strGraArg.vszGraImprFactModeleNameAnnexeXml = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "graImprFactModeleNameAnnexeXml");
            strGraArg.vszGraImprFactModeleNameEcheancierXml = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "graImprFactModeleNameEcheancierXml");
            strGraArg.vszGraImprFactModeleNameFileImage = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "graImprFactModeleNameFileImage");
            strGraArg.vszGraPathFileNameRptFactureForImprFact = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "graPathFileNameRptFactureForImprFact");
            strGraArg.vszGraPathFileNameRptEcheancierForImprFact = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "graPathFileNameRptEcheancierForImprFact");
            strGraArg.vszGraPathFileNameRptAnnexeForImprFact = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "graPathFileNameRptAnnexeForImprFact");
            strGraArg.vszGraPositionLogoFactureX = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "graPositionLogoFactureX");
            // The image link follows the same number-plus-GUID pairing as the group link at the
            // top of the method, read from graNoEnregImg and graRefGuidImg.
            strGraArg.vlGraNoEnregImg = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "graNoEnregImg");
            strGraArg.vszGraRefGuidImg = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "graRefGuidImg");
            // graGuid and graTimeStamp close the method with the row's own identity and timestamp,
            // read the same way as in the other methods here.
            strGraArg.vszGraGuid = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "graGuid");
            strGraArg.vGraTimeStamp = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "graTimeStamp");
        }
        #endregion RensStruTableGroupeAutre

        #endregion RensStructTableGroupeAutre

        #region RensStructTableLignesFactures

        #region RensStruTableLignesFactures
        /// <summary>
        /// Fills strLfaArg from the lfa-prefixed columns of the current row; the row carries links
        /// to Fac, Mis and Cof records, each read as a number and as a GUID-named string.
        /// </summary>
        public void RensStruTableLignesFactures(ADODB.Recordset rcdArg, BillingDAO.Tables.TableLignesFactures strLfaArg)
        {
            strLfaArg.vlLfaNoEnreg = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "lfaNoEnreg");
            strLfaArg.vlLfaNoEnregFac = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "lfaNoEnregFac");
            strLfaArg.vszLfaRefGuidFac = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "lfaRefGuidFac");
            strLfaArg.vlLfaNoEnregMis = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "lfaNoEnregMis");
            strLfaArg.vszLfaRefGuidMis = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "lfaRefGuidMis");
            // lfaRegroupement, lfaRang and lfaNumeroOrdre are each read into their own vl field;
            // this method stores them without sorting them or checking them against one another.
            strLfaArg.vlLfaRegroupement = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "lfaRegroupement");
            strLfaArg.vlLfaRang = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "lfaRang");
            strLfaArg.vszLfaCodeStatistique = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "lfaCodeStatistique");
            strLfaArg.vlLfaNumeroOrdre = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "lfaNumeroOrdre");
            strLfaArg.vszLfaLibelle = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "lfaLibelle");
            // lfaNombre, lfaMontant, lfaPrixUnitaire and lfaTauxTVA all use vlfNullValueDbADODB;
            // lfaMontant is read from its own column here and is not computed from lfaNombre and
            // lfaPrixUnitaire.
            strLfaArg.vlfLfaNombre = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "lfaNombre");
            strLfaArg.vlfLfaMontant = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "lfaMontant");
            strLfaArg.vlfLfaPrixUnitaire = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "lfaPrixUnitaire");
            strLfaArg.vlfLfaTauxTVA = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "lfaTauxTVA");
            strLfaArg.vszLfaCompte = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "lfaCompte");
            strLfaArg.vszLfaCodeSectionAnalytique = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "lfaCodeSectionAnalytique");
            // The Cof link is a third number-plus-GUID pair, filled like the Fac and Mis pairs
            // above it.
            strLfaArg.vlLfaNoEnregCof = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "lfaNoEnregCof");
            strLfaArg.vszLfaRefGuidCof = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "lfaRefGuidCof");

            // lfaGenerFactu, lfaImprAnnexe and lfaOrigLigneTP_RAFO are flags read through the vl
            // helper into vi fields.
            strLfaArg.viLfaGenerFactu = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "lfaGenerFactu");
            strLfaArg.viLfaImprAnnexe = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "lfaImprAnnexe");

            strLfaArg.viLfaOrigLigneTP_RAFO = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "lfaOrigLigneTP_RAFO");

            // lfaMontantEnDeviseEtrangere is a second amount column read beside lfaMontant; both
            // are copied as stored, and no conversion between them happens here.
            strLfaArg.vlfLfaMontantEnDeviseEtrangere = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "lfaMontantEnDeviseEtrangere");

            // The row's own lfaGuid and lfaTimeStamp are read last, so a record read through this
            // method can be matched by either its number or its GUID.
            strLfaArg.vszLfaGuid = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "lfaGuid");
            strLfaArg.vLfaTimeStamp = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "lfaTimeStamp");
        }
        #endregion RensStruTableLignesFactures

        #endregion RensStructTableLignesFactures

        #region RensStructTableLigFactAcompte

        #region RensStruTableLigFactAcompte
        /// <summary>
        /// Fills strLfcArg from the lfc-prefixed columns of the current row; each row links one Fac
        /// record and one Lfa record, and Lfa is the same text as the lfa prefix of the columns
        /// read by RensStruTableLignesFactures.
        /// </summary>
        public void RensStruTableLigFactAcompte(ADODB.Recordset rcdArg, BillingDAO.Tables.TableLigFactAcompte strLfcArg)
        {
            strLfcArg.vlLfcNoEnreg = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "lfcNoEnreg");
            strLfcArg.vlLfcNoEnregFac = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "lfcNoEnregFac");
            strLfcArg.vszLfcRefGuidFac = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "lfcRefGuidFac");
            // The Lfa link is read as the pair lfcNoEnregLfa and lfcRefGuidLfa, matching the way
            // the Fac link above it is read.
            strLfcArg.vlLfcNoEnregLfa = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "lfcNoEnregLfa");
            strLfcArg.vszLfcRefGuidLfa = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "lfcRefGuidLfa");
            // lfcMontantAffecte goes through the vlf helper and is not compared here with any
            // amount on the linked lfa row.
            strLfcArg.vlfLfcMontantAffecte = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "lfcMontantAffecte");

            // The foreign-currency amount is read from its own column and is not derived from
            // lfcMontantAffecte.
            strLfcArg.vlfLfcMontantAffecteEnDeviseEtrangere = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "lfcMontantAffecteEnDeviseEtrangere");
            
            strLfcArg.vszLfcGuid = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "lfcGuid");
            strLfcArg.vLfcTimeStamp = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "lfcTimeStamp");
        }
        #endregion RensStruTableLigFactAcompte

        #endregion RensStructTableLigFactAcompte

        #region RensStructTableFamille

        #region RensStruTableFamille
        /// <summary>
        /// Fills strFamArg from the fam-prefixed columns of the current row; unlike every other
        /// method in this file, it reads no timestamp column.
        /// </summary>
        public void RensStruTableFamille(ADODB.Recordset rcdArg, BillingDAO.Tables.TableFamille strFamArg)
        {
            strFamArg.vlFamNoEnreg = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "famNoEnreg");
            strFamArg.vszFamCodeFamille = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "famCodeFamille");
            // The Caf link pair uses the same text as the caf prefix of the columns read by
            // RensStruTableCategorieFamille.
            strFamArg.vlFamNoEnregCaf = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "famNoEnregCaf");
            strFamArg.vszFamRefGuidCaf = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "famRefGuidCaf");
            // famCouleurProduit is read as a number with the vl helper and is stored as it comes.
            strFamArg.vlFamCouleurProduit = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "famCouleurProduit");

            // famFDAvecCompteAuxiliaire is a flag read through the vl helper into a vi field.
            strFamArg.viFamFDAvecCompteAuxiliaire = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "famFDAvecCompteAuxiliaire");

            strFamArg.vszFamGuid = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "famGuid");
        }
        #endregion RensStruTableFamille

        #endregion RensStructTableFamille

        #region RensStructTableCategorieFamille

        #region RensStruTableCategorieFamille
        /// <summary>
        /// Fills strCafArg from the caf-prefixed columns of the current row; this table has no link
        /// columns, only a code, two labels, a GUID and a timestamp.
        /// </summary>
        public void RensStruTableCategorieFamille(ADODB.Recordset rcdArg, BillingDAO.Tables.TableCategorieFamille strCafArg)
        {
            strCafArg.vlCafNoEnreg = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "cafNoEnreg");
            strCafArg.vszCafCodeCategorie = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "cafCodeCategorie");
            strCafArg.vszCafLibelleCategorie = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "cafLibelleCategorie");
            strCafArg.vszCafLibelleLettreMission = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "cafLibelleLettreMission");
            strCafArg.vszCafGuid = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "cafGuid");
            strCafArg.vCafTimeStamp = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "cafTimeStamp");
        }
        #endregion RensStruTableCategorieFamille

        #endregion RensStructTableCategorieFamille

        #region RensStructTableExercices

        #region RensStruTableExercices
        /// <summary>
        /// Fills strExeArg from the exe-prefixed columns of the current row, mixing link, date,
        /// flag and size columns.
        /// </summary>
        public void RensStruTableExercices(ADODB.Recordset rcdArg, BillingDAO.Tables.TableExercices strExeArg)
        {
            strExeArg.vlExeNoEnreg = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "exeNoEnreg");
            strExeArg.vlExeNoEnregDos = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "exeNoEnregDos");
            // exeRefGuidDos is read here into vszRefGuidDos and again further down into
            // vszExeRefGuidDos, so after the call both fields hold the same column's value;
            // changing one of these lines without the other leaves the two fields out of step.
            strExeArg.vszRefGuidDos = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "exeRefGuidDos");

            // Start and end dates go through the date helper; nothing here checks that
            // exeDateDebut comes before exeDateFin.
            strExeArg.vExeDateDebut = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "exeDateDebut");
            strExeArg.vExeDateFin = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "exeDateFin");
            // exeEstVerrouille and exeEstClos are read as independent flags; this method does not
            // enforce any combination of the two.
            strExeArg.viExeEstVerrouille = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "exeEstVerrouille");
            strExeArg.viExeEstClos = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "exeEstClos");
            strExeArg.vszExeMonnaieDefaut = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "exeMonnaieDefaut");
            strExeArg.viExeComptabilisationAnalytique = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "exeComptabilisationAnalytique");
            strExeArg.viExeComptaAnaSansControle = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "exeComptaAnaSansControle");
            // exeTailleCodeCompte and exeTailleCodeJournal are copied as plain numbers; this
            // method applies no length to any account or journal code.
            strExeArg.vlExeTailleCodeCompte = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "exeTailleCodeCompte");
            strExeArg.vlExeTailleCodeJournal = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "exeTailleCodeJournal");
            strExeArg.viExeSaisieMultiEcheance = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "exeSaisieMultiEcheance");

            // The two export date-time columns are read with the same date helper as the
            // fiscal-year bounds.
            strExeArg.vExeDateHeureExportEcritures = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "exeDateHeureExportEcritures");
            strExeArg.vExeDateHeureExportComptes = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "exeDateHeureExportComptes");

            strExeArg.vszExeRefGuidDos = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "exeRefGuidDos");
            strExeArg.vszExeGuid = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "exeGuid");
            strExeArg.vExeTimeStamp = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "exeTimeStamp");
        }
        #endregion RensStruTableExercices

        #endregion RensStructTableExercices

        #region RensStructTableDptRegion

        #region RensStruTableDptRegion
        /// <summary>
        /// Fills strDprArg from the dpr-prefixed columns of the current row; the Pay link pair uses
        /// the same text as the pay prefix of the columns read by RensStruTablePays.
        /// </summary>
        public void RensStruTableDptRegion(ADODB.Recordset rcdArg, BillingDAO.Tables.TableDptRegion strDprArg)
        {
            strDprArg.vlDprNoEnreg = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "dprNoEnreg");
            strDprArg.vlDprNoEnregPay = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "dprNoEnregPay");
            strDprArg.vszDprRefGuidPay = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dprRefGuidPay");
            // The code and both labels are copied as text with the string helper, with no lookup
            // or validation against other tables.
            strDprArg.vszDprCodeDepartement = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dprCodeDepartement");
            strDprArg.vszDprLibelleDepartement = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dprLibelleDepartement");
            strDprArg.vszDprLibelleRegion = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dprLibelleRegion");

            strDprArg.vszDprGuid = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dprGuid");
            strDprArg.vDprTimeStamp = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "dprTimeStamp");
        }
        #endregion RensStruTableDptRegion

        #endregion RensStructTableDptRegion

        #region RensStructTablePays

        #region RensStruTablePays
        /// <summary>
        /// Fills strPayArg from the pay-prefixed columns of the current row; the country codes and
        /// names are all copied as strings, and only the two status columns are numeric.
        /// </summary>
        public void RensStruTablePays(ADODB.Recordset rcdArg, BillingDAO.Tables.TablePays strPayArg)
        {
            strPayArg.vlPayNoEnreg = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "payNoEnreg");
            strPayArg.vszPayLibellePaysUsuel = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "payLibellePaysUsuel");
            // Each ISO 3166-1 code variant is stored in its own vsz field, so a row may carry any
            // mix of them without this method cross-checking.
            strPayArg.vszPayCodePaysISO_3166_1_Alpha_2 = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "payCodePaysISO_3166_1_Alpha_2");
            strPayArg.vszPayCodePaysISO_3166_1_Alpha_3 = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "payCodePaysISO_3166_1_Alpha_3");
            strPayArg.vszPayCodePaysISO_3166_1_Alpha_4 = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "payCodePaysISO_3166_1_Alpha_4");
            strPayArg.vszPayLibelleISO_3166_1_NomPays = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "payLibelleISO_3166_1_NomPays");
            // The numeric code column is read with the string helper into a vsz field, not into a
            // vl field.
            strPayArg.vszPayNumeroPaysISO_3166_1_Numerique = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "payNumeroPaysISO_3166_1_Numerique");
            strPayArg.vszPayNomPaysFormeLongue = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "payNomPaysFormeLongue");
            // payEstIndependant and payEstNomPaysRetire are flags read through the vl helper into
            // vi fields.
            strPayArg.viPayEstIndependant = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "payEstIndependant");
            strPayArg.viPayEstNomPaysRetire = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "payEstNomPaysRetire");

            // payGuid and payTimeStamp close the method with the row's own identity, read the same
            // way as in the other methods.
            strPayArg.vszPayGuid = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "payGuid");
            strPayArg.vPayTimeStamp = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "payTimeStamp");
        }
        #endregion RensStruTablePays

        #endregion RensStructTablePays
    }
}
