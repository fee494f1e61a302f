/*
 * Copies the current row of an ADODB Recordset into four table objects: missions, images
 * (ImageGI), dossier extension data (DossierTer) and the dossier's free zones
 * (DossierZonesLibres). Each public method takes the recordset and the object to fill, and assigns
 * one field per column, looked up by its column name as a string. Every read goes through one of
 * three ClassesDAO.LibraryBdd helpers, picked by the field's prefix: vlNullValueDbADODB for vl and
 * vi fields, vszNullValueDbADODB for vsz fields, and vDateNullValueDbADODB for date fields. None
 * of the methods moves the cursor, so the caller must put the recordset on the wanted row before
 * calling and must advance it afterwards.
 */
using BillingDAO.Tables;
using System.Windows.Forms;
using LanvaFen;
using ADODB;
using CalneLia.Billing;
using DocumentFormat.OpenXml.EMMA;
using System.Data.OleDb;
using BillingDAO.Libraries;

namespace BillingDAO.LibrariesBdd
{
    public partial class RensStructTables
    {
        //  ============================================================================================
        //  BLOC  PUBLIC    --> les Sub
        //  ============================================================================================
        public void RensStruTableMissions(ADODB.Recordset rcdArg, TableMissions strMisArg)
        {
            // Each link from a mission is read as a pair: a numeric record number (misNoEnregXxx)
            // and a GUID string (misRefGuidXxx), for the Grp, Mic, Dos and Mim targets. Both
            // columns of a pair are read on their own, so the method does not check that the
            // number and the GUID point to the same record.
            strMisArg.vlMisNoEnreg                  = ClassesDAO.LibraryBdd.vlNullValueDbADODB(  rcdArg, "misNoEnreg");
            strMisArg.vlMisNoEnregGrp               = ClassesDAO.LibraryBdd.vlNullValueDbADODB ( rcdArg, "misNoEnregGrp");
            strMisArg.vszMisRefGuidGrp              = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "misRefGuidGrp");
            strMisArg.vlMisNoEnregMic               = ClassesDAO.LibraryBdd.vlNullValueDbADODB( rcdArg, "misNoEnregMic");
            strMisArg.vszMisRefGuidMic              = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "misRefGuidMic");
            strMisArg.vlMisNoEnregDos               = ClassesDAO.LibraryBdd.vlNullValueDbADODB( rcdArg, "misNoEnregDos");
            strMisArg.vszMisRefGuidDos              = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "misRefGuidDos");
            strMisArg.vlMisNoEnregMim               = ClassesDAO.LibraryBdd.vlNullValueDbADODB( rcdArg, "misNoEnregMim");
            strMisArg.vszMisRefGuidMim              = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "misRefGuidMim");

            // Start and end dates go through the date helper one at a time. Nothing here checks
            // that misDateDebut comes before misDateFin, so the row's values are passed on as
            // stored.
            strMisArg.vMisDateDebut                 = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "misDateDebut");
            strMisArg.vMisDateFin                   = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "misDateFin");

            // These vi fields are read with vlNullValueDbADODB, the helper also used for the vl
            // record numbers. Any change to how that helper treats a null column therefore affects
            // these flags as well as the identifiers.
            strMisArg.viMisVerrouillee              = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "misVerrouillee");
            strMisArg.viMisCloture                  = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "misCloture");
            strMisArg.viMisVisibleIndefini          = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "misVisibleIndefini");
            strMisArg.viMisTransferee               = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "misTransferee");
            strMisArg.viMisProductionFacturation    = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "misProductionFacturation");
            // Text columns such as the site name and the people linked to the mission go through
            // the string helper. An empty or null column is handled by that helper, not here.
            strMisArg.vszMisNomSite                 = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "misNomSite");
            strMisArg.viMisAvecBU                   = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "misAvecBU");
            strMisArg.viMisAvecLI                   = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "misAvecLI");
            strMisArg.vszMisResponsableMission      = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "misResponsableMission");
            strMisArg.vszMisExpertMission           = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "misExpertMission");
            strMisArg.vszMisCollaborateurMission    = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "misCollaborateurMission");
            strMisArg.vszMisCollaborateur2Mission   = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "misCollaborateur2Mission");
            strMisArg.vszMisTypeGestionBudgetMission= ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "misTypeGestionBudgetMission");
            // misGuid and misTimeStamp close the mapping, and the other three methods in this
            // class end the same way with their own Guid and TimeStamp columns.
            strMisArg.vszMisGuid                    = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "misGuid");
            strMisArg.vMisTimeStamp                 = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "misTimeStamp");

        }


        /// <summary>
        /// Fills an image record from its five columns: a number, a full path, a file name, a GUID
        /// and a timestamp. Like the other methods, it reads only the row the recordset is on.
        /// </summary>
        public void RensStruTableImageGI(ADODB.Recordset rcdArg, TableImageGI strImgArg)
        {
            // The path and the bare file name are read from two separate columns. No path is built
            // from the name here, so each field holds exactly what its own column holds.
            strImgArg.vlImgNoEnreg              = ClassesDAO.LibraryBdd.vlNullValueDbADODB(  rcdArg, "imgNoEnreg");
            strImgArg.vszImgPathFileNameImage   = ClassesDAO.LibraryBdd.vszNullValueDbADODB( rcdArg, "imgPathFileNameImage");
            strImgArg.vszImgFileNameImage       = ClassesDAO.LibraryBdd.vszNullValueDbADODB ( rcdArg, "imgFileNameImage");
            strImgArg.vszImgGuid                = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "imgGuid");
            strImgArg.vImgTimeStamp             = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "imgTimeStamp");

        }

        /// <summary>
        /// The widest mapping in this class. It is grouped by subject: identity, report paths,
        /// image link, auditor mandates, named contacts, XML print models, and tax and e-invoicing
        /// settings. The order of the assignments has no effect on the result, because each one
        /// reads an independent column of the same current row.
        /// </summary>
        public void RensStruTableDossierTerADODB(ADODB.Recordset rcdArg, TableDossierTer strDotArg)
        {
            strDotArg.vlDotNoEnreg                          = ClassesDAO.LibraryBdd.vlNullValueDbADODB( rcdArg, "dotNoEnreg");
            strDotArg.vlDotNoEnregDos                       = ClassesDAO.LibraryBdd.vlNullValueDbADODB( rcdArg, "dotNoEnregDos");
            // The dossier password column is copied through the string helper like any other text
            // column. Nothing in this method transforms it.
            strDotArg.vszDotPasswordDossier                 = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dotPasswordDossier");

            strDotArg.vszDotGuid                            = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dotGuid");
            strDotArg.vDotTimeStamp                         = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "dotTimeStamp");

            // A single string column read on its own between the identity block and the report
            // paths.
            strDotArg.vszDotCodeRecupereDP                  = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dotCodeRecupereDP");

            // Three report file paths for invoice printing: invoice, annex and schedule (Facture,
            // Annexe, Echeancier). They match, in the same order, the three XML model names read
            // further down.
            strDotArg.vszDotPathFileNameRptFactureForImprFact       = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dotPathFileNameRptFactureForImprFact");
            strDotArg.vszDotPathFileNameRptAnnexeForImprFact        = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dotPathFileNameRptAnnexeForImprFact");
            strDotArg.vszDotPathFileNameRptEcheancierForImprFact    = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dotPathFileNameRptEcheancierForImprFact");

            // The link to an image is stored as a number plus a GUID, in the same pair pattern as
            // the mission links. The values are copied as they are, and nothing here resolves them
            // against the image table.
            strDotArg.vlDotNoEnregImg                       = ClassesDAO.LibraryBdd.vlNullValueDbADODB(  rcdArg, "dotNoEnregImg");
            strDotArg.vszDotRefGuidImg                      = ClassesDAO.LibraryBdd.vszNullValueDbADODB( rcdArg, "dotRefGuidImg");

            // Read with the date helper, so its null handling is the same as for the mandate start
            // and end dates below.
            strDotArg.vDotDateDeCreationEntreprise          = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "dotDateDeCreationEntreprise");

            strDotArg.vszDotNomSeulCacTitre                 = ClassesDAO.LibraryBdd.vszNullValueDbADODB(  rcdArg, "dotNomSeulCacTitre");
            // For both the titular (Titre) and the substitute (Suppleant) auditor, the mandate
            // length is a numeric column, and the start and end are separate date columns. The
            // method does not check that end minus start matches the duration.
            strDotArg.vlDotDureeMandatCacTitre              = ClassesDAO.LibraryBdd.vlNullValueDbADODB(   rcdArg, "dotDureeMandatCacTitre");
            strDotArg.vDotDebutMandatCacTitre               = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "dotDebutMandatCacTitre");
            strDotArg.vDotFinMandatCacTitre                 = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "dotFinMandatCacTitre");
            strDotArg.vszDotNomSeulCacSuppleant             = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dotNomSeulCacSuppleant");
            strDotArg.vlDotDureeMandatCacSuppleant          = ClassesDAO.LibraryBdd.vlNullValueDbADODB(  rcdArg, "dotDureeMandatCacSuppleant");
            strDotArg.vDotDebutMandatCacSuppleant           = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "dotDebutMandatCacSuppleant");
            strDotArg.vDotFinMandatCacSuppleant             = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "dotFinMandatCacSuppleant");
            // Names of the contacts tied to the dossier, each taken from its own text column
            // through the string helper.
            strDotArg.vszDotNomResponsablePayeDossier       = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dotNomResponsablePayeDossier");
            strDotArg.vszDotNomResponsableInformatiqueDossier = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dotNomResponsableInformatiqueDossier");
            strDotArg.vszDotNomRepresentantLegalDossier     = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dotNomRepresentantLegalDossier");
            strDotArg.vszDotCiviliteRepresentantLegalDossier = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dotCiviliteRepresentantLegalDossier");
            strDotArg.vszDotQualiteRepresentantLegalDossier = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dotQualiteRepresentantLegalDossier");
            strDotArg.vszDotNomChefDeServiceDossier         = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dotNomChefDeServiceDossier");

            strDotArg.vszDotNomServicePersonnelDossier      = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dotNomServicePersonnelDossier");

            strDotArg.vszDotNomAutreConseilExterieurDossier = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dotNomAutreConseilExterieurDossier");

            // Four model names used for invoice printing: three XML layouts, in the same order as
            // the report paths above, and an image file name.
            strDotArg.vszDotImprFactModeleNameFactureXml    = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dotImprFactModeleNameFactureXml");
            strDotArg.vszDotImprFactModeleNameAnnexeXml     = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dotImprFactModeleNameAnnexeXml");
            strDotArg.vszDotImprFactModeleNameEcheancierXml = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dotImprFactModeleNameEcheancierXml");
            strDotArg.vszDotImprFactModeleNameFileImage     = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dotImprFactModeleNameFileImage");

            // An integer flag read with the vl helper, like the other vi fields in this method.
            strDotArg.viDotExporterDatasExeCpxJouLigInBddSql = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "dotExporterDatasExeCpxJouLigInBddSql");

            // Tax and e-invoicing settings (TVA base, FactureX activation and logo position,
            // establishment and cloud connector ids, SIRET of the tax office). Only
            // viDotActivationFactureX is numeric; the others are strings.
            strDotArg.vszDotBaseDeclarativeTVA              = ClassesDAO.LibraryBdd.vszNullValueDbADODB( rcdArg, "dotBaseDeclarativeTVA");

            strDotArg.viDotActivationFactureX               = ClassesDAO.LibraryBdd.vlNullValueDbADODB(  rcdArg, "dotActivationFactureX");
            strDotArg.vszDotPositionLogoFactureX            = ClassesDAO.LibraryBdd.vszNullValueDbADODB( rcdArg, "dotPositionLogoFactureX");
            strDotArg.vszDotIdEtablissement                 = ClassesDAO.LibraryBdd.vszNullValueDbADODB( rcdArg, "dotIdEtablissement");
            strDotArg.vszDotIdConnecteurCloud               = ClassesDAO.LibraryBdd.vszNullValueDbADODB( rcdArg, "dotIdConnecteurCloud");
            strDotArg.vszDotSiretTvaDeSIE                   = ClassesDAO.LibraryBdd.vszNullValueDbADODB( rcdArg, "dotSiretTvaDeSIE");

            // Text used as a prefix (radical) for deposit (acompte) document numbers, read as a
            // plain string.
            strDotArg.vszDotRadicalNoPieceAcompte           = ClassesDAO.LibraryBdd.vszNullValueDbADODB( rcdArg, "dotRadicalNoPieceAcompte");

            // Another integer flag read through the vl helper. The column name contains an
            // underscore, which must be kept exactly for the lookup by name to succeed.
            strDotArg.viDotRegrpFacturesOnLimiterFraisComplAuxFO_AC = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "dotRegrpFacturesOnLimiterFraisComplAuxFO_AC");

            strDotArg.vszDotGetParamPaysEntiteImprFact      = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dotGetParamPaysEntiteImprFact");

            // The dossier GUID link is read last, while its numeric partner dotNoEnregDos is read
            // near the top. Moving either line does not change the result.
            strDotArg.vszDotRefGuidDos                      = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dotRefGuidDos");
        }

        /// <summary>
        /// Fills the free-zone record of a dossier: its own number, a number-plus-GUID link to the
        /// dossier, forty text zones, then a GUID and a timestamp.
        /// </summary>
        public void RensStruTableDossierZonesLibres(ADODB.Recordset rcdArg, TableDossierZonesLibres strDozArg)
        {
            strDozArg.vlDozNoEnreg          = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "dozNoEnreg");
            strDozArg.vlDozNoEnregDos       = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "dozNoEnregDos");
            strDozArg.vszDozRefGuidDos      = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dozRefGuidDos");
            // The zone columns are named with two-digit numbers from 01 to 40 (for example
            // dozZone07, not dozZone7). Adding a zone needs a new column, a new field and a new
            // line here, all spelled the same way.
            strDozArg.vszDozZone01          = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dozZone01");
            strDozArg.vszDozZone02          = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dozZone02");
            strDozArg.vszDozZone03          = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dozZone03");
            strDozArg.vszDozZone04          = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dozZone04");
            strDozArg.vszDozZone05          = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dozZone05");
            strDozArg.vszDozZone06          = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dozZone06");
            strDozArg.vszDozZone07          = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dozZone07");
            strDozArg.vszDozZone08          = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dozZone08");
            strDozArg.vszDozZone09          = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dozZone09");
            strDozArg.vszDozZone10          = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dozZone10");
            strDozArg.vszDozZone11          = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dozZone11");
            strDozArg.vszDozZone12          = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dozZone12");
            strDozArg.vszDozZone13          = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dozZone13");
            strDozArg.vszDozZone14          = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dozZone14");
            strDozArg.vszDozZone15          = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dozZone15");
            strDozArg.vszDozZone16          = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dozZone16");
            strDozArg.vszDozZone17          = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dozZone17");
            strDozArg.vszDozZone18          = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dozZone18");
            strDozArg.vszDozZone19          = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dozZone19");
            // Zones 20 to 40 continue the same pattern. Each is read alone, so a missing column
            // only affects its own line.
            strDozArg.vszDozZone20          = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dozZone20");
            strDozArg.vszDozZone21          = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dozZone21");
            strDozArg.vszDozZone22          = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dozZone22");
            strDozArg.vszDozZone23          = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dozZone23");
            strDozArg.vszDozZone24          = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dozZone24");
            strDozArg.vszDozZone25          = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dozZone25");
            strDozArg.vszDozZone26          = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dozZone26");
            strDozArg.vszDozZone27          = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dozZone27");
            strDozArg.vszDozZone28          = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dozZone28");
            strDozArg.vszDozZone29          = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dozZone29");
            strDozArg.vszDozZone30          = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dozZone30");
            strDozArg.vszDozZone31          = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dozZone31");
            strDozArg.vszDozZone32          = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dozZone32");
            strDozArg.vszDozZone33          = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dozZone33");
            strDozArg.vszDozZone34          = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dozZone34");
            strDozArg.vszDozZone35          = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dozZone35");
            strDozArg.vszDozZone36          = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dozZone36");
            strDozArg.vszDozZone37          = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dozZone37");
            strDozArg.vszDozZone38          = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dozZone38");
            strDozArg.vszDozZone39          = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dozZone39");
            strDozArg.vszDozZone40          = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dozZone40");
            // As in the other three methods, the Guid and TimeStamp are read last, the timestamp
            // through the date helper.
            strDozArg.vszDozGuid            = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dozGuid");
            strDozArg.vDozTimeStamp         = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "dozTimeStamp");
        }
    }
}
