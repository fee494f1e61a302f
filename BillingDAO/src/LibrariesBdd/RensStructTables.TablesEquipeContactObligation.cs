/*
 * Copies the current row of an ADODB Recordset into a matching in-memory table object, with one
 * method per table: team members, teams, contacts, legal obligations, fiscal-year accounts, two
 * budget model tables and two levels of SEPA direct-debit headers. Every method follows the same
 * pattern. For each column it calls a typed reader from ClassesDAO.LibraryBdd with the recordset
 * and the literal column name, and it stores the result in the matching field. The vsz fields use
 * the string reader, the date and timestamp fields use the date reader, and the numeric keys and
 * vi flags use the vl reader. The two SEPA control sums use the vlf reader. No method moves the
 * cursor or opens or closes the recordset, so the caller must position it on a row before each
 * call.
 */
using BillingDAO.Libraries;
using ADODB;
using BillingDAO.Tables;

namespace BillingDAO.LibrariesBdd
{
    public partial class RensStructTables
    {
        /// <summary>
        /// Fills a team-membership row, which links a Col record to a team (Equ) with a role
        /// string. Each link is stored twice, as a numeric record number and as a Guid reference,
        /// and both halves are copied, so a change to one column of a pair should be mirrored in
        /// its partner line. The target is passed by value, so the caller sees these writes only if
        /// TableEquipeCollabo is a reference type.
        /// </summary>
        public void RensStruTableEquipeCollabo(Recordset rcdArg, TableEquipeCollabo strEqcArg)
        {
            // The row's own record number comes first. Its Guid and timestamp are read last, which
            // is the layout every method in this class follows.
            strEqcArg.vlEqcNoEnreg           = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "eqcNoEnreg");
            strEqcArg.vlEqcNoEnregCol        = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "eqcNoEnregCol");
            strEqcArg.vszEqcRefGuidCol       = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "eqcRefGuidCol");
            strEqcArg.vszEqcRole             = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "eqcRole");
            strEqcArg.vlEqcNoEnregEqu        = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "eqcNoEnregEqu");
            strEqcArg.vszEqcRefGuidEqu       = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "eqcRefGuidEqu");
            strEqcArg.vszEqcGuid             = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "eqcGuid");
            strEqcArg.vEqcTimeStamp          = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "eqcTimeStamp");
        }

        /// <summary>
        /// Smallest fill here: a team has only its number, name, Guid and timestamp. Column names
        /// are plain string literals, so renaming a column in the schema or in the SELECT means
        /// editing these strings, and the compiler will not catch a mismatch.
        /// </summary>
        public void RensStruTableEquipe(Recordset rcdArg, TableEquipe strEquArg)
        {
            strEquArg.vlEquNoEnreg          = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "equNoEnreg");
            strEquArg.vszEquNomEquipe       = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "equNomEquipe");
            strEquArg.vszEquGuid            = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "equGuid");
            strEquArg.vEquTimeStamp         = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "equTimeStamp");
        }

        /// <summary>
        /// Fills a contact row. Besides the identity and phone columns, it reads six links as
        /// number/Guid pairs: ColOwner, PrdType, PrdFormeJuridique, PrdTypePersonne, Adr and Lna.
        /// As in the other methods, the target is passed by value rather than by ref.
        /// </summary>
        public void RensStruTableC_PE_Contact(Recordset rcdArg, TableC_PE_Contact strCpcArg)
        {
            strCpcArg.vlCpcNoEnreg = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "cpcNoEnreg");
            strCpcArg.vlCpcNoEnregColOwner = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "cpcNoEnregColOwner");
            strCpcArg.vszCpcRefGuidColOwner = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "cpcRefGuidColOwner");
            strCpcArg.vlCpcNoEnregPrdType = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "cpcNoEnregPrdType");
            strCpcArg.vszCpcRefGuidPrdType = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "cpcRefGuidPrdType");
            strCpcArg.vlCpcNoEnregPrdFormeJuridique = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "cpcNoEnregPrdFormeJuridique");
            strCpcArg.vszCpcRefGuidPrdFormeJuridique = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "cpcRefGuidPrdFormeJuridique");
            strCpcArg.vlCpcNoEnregPrdTypePersonne = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "cpcNoEnregPrdTypePersonne");
            strCpcArg.vszCpcRefGuidPrdTypePersonne = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "cpcRefGuidPrdTypePersonne");
            strCpcArg.vlCpcNoEnregAdr = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "cpcNoEnregAdr");
            strCpcArg.vszCpcRefGuidAdr = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "cpcRefGuidAdr");
            strCpcArg.vlCpcNoEnregLna = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "cpcNoEnregLna");
            strCpcArg.vszCpcRefGuidLna = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "cpcRefGuidLna");
            // Full name, company name, surname, first name and maiden name are separate columns,
            // each copied as stored. None of them is composed from the others here.
            strCpcArg.vszCpcNomComplet = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "cpcNomComplet");
            strCpcArg.vszCpcRaisonSociale = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "cpcRaisonSociale");
            strCpcArg.vszCpcNom = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "cpcNom");
            strCpcArg.vszCpcPrenom = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "cpcPrenom");
            strCpcArg.vszCpcNomJeuneFille = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "cpcNomJeuneFille");
            strCpcArg.vszCpcTelephoneFixe = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "cpcTelephoneFixe");
            strCpcArg.vszCpcTelephoneMobile = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "cpcTelephoneMobile");
            strCpcArg.vszCpcFax = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "cpcFax");
            // Birth date is the only date in this method other than the timestamp, so it is the
            // only descriptive column read through the date reader.
            strCpcArg.vCpcDateDeNaissance = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "cpcDateDeNaissance");
            strCpcArg.vszCpcCivilite = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "cpcCivilite");
            strCpcArg.vszCpcServiceType = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "cpcServiceType");
            // SIRET and SIREN go through the string reader, not the numeric one, like every other
            // vsz field.
            strCpcArg.vszCpcSiret   = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "cpcSiret");
            strCpcArg.vszCpcSiren   = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "cpcSiren");
            strCpcArg.vszCpcActiviteContact = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "cpcActiviteContact");
            // The external identifiers OutLookId and MongoGuid are kept apart from cpcGuid, the
            // row's own Guid read two lines below.
            strCpcArg.vszCpcOutLookId = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "cpcOutLookId");
            strCpcArg.vszCpcMongoGuid = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "cpcMongoGuid");
            strCpcArg.vszCpcGuid            = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "cpcGuid");
            strCpcArg.vCpcTimeStamp         = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "cpcTimeStamp");
        }

        /// <summary>
        /// Fills a legal-obligation row tied to a Col record and a Prd record. The vi-prefixed
        /// flags (legal, added by client, closed, and the two obsolete markers) are read through
        /// the same vl reader as the record numbers.
        /// </summary>
        public void RensStruTableObligationLegale(Recordset rcdArg, TableObligationLegale strOlgArg)
        {
            strOlgArg.vlOlgNoEnreg                       = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "olgNoEnreg");
            strOlgArg.vlOlgNoEnregColConcerne             = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "olgNoEnregColConcerne");
            strOlgArg.vszOlgRefGuidColConcerne           = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "olgRefGuidColConcerne");
            // The Guid partners of olgNoEnregPrd and olgNoEnregObc are read further down, not next
            // to their numbers, so look there when changing either link.
            strOlgArg.vlOlgNoEnregPrd                    = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "olgNoEnregPrd");
            strOlgArg.vszOlgLibelle                      = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "olgLibelle");
            strOlgArg.vszOlgLibelleSimplifie             = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "olgLibelleSimplifie");
            strOlgArg.vszOlgNomDeclaration               = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "olgNomDeclaration");
            // olgNoEnregAccess has no Guid counterpart in this method and is copied as a plain
            // number.
            strOlgArg.vlOlgNoEnregAccess                 = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "olgNoEnregAccess");
            strOlgArg.vlOlgNoEnregObc                    = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "olgNoEnregObc");
            strOlgArg.viOlgObligationLegale              = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "olgObligationLegale");
            strOlgArg.viOlgObligationAjouteeParClient    = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "olgObligationAjouteeParClient");
            strOlgArg.viOlgObligationCloturee            = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "olgObligationCloturee");
            // olgCodeReferenceCoala is a reference code kept as text, separate from the obsolete
            // flag of the same origin read next.
            strOlgArg.vszOlgCodeReferenceCoala           = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "olgCodeReferenceCoala");
            strOlgArg.viOlgObligationObsoleteParCoala    = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "olgObligationObsoleteParCoala");
            strOlgArg.viOlgObligationObsoleteParClient   = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "olgObligationObsoleteParClient");
            strOlgArg.vszOlgRefGuidObc                   = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "olgRefGuidObc");
            strOlgArg.vszOlgRefGuidPrd                   = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "olgRefGuidPrd");
            strOlgArg.vszOlgGuid                         = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "olgGuid");
            strOlgArg.vOlgTimeStamp                      = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "olgTimeStamp");
        }

        /// <summary>
        /// Fills an account-per-fiscal-year row, linked to its year through cpxNoEnregExe and
        /// cpxRefGuidExe. Eight vi flags, from cpxEstCollectif through cpxRelancer, are read with
        /// the vl reader. The reminder level and the two reminder dates follow them.
        /// </summary>
        public void RensStruTableCompteExercice(Recordset rcdArg, TableCompteExercice strCpxArg)
        {
            strCpxArg.vlCpxNoEnreg                         = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "cpxNoEnreg");
            strCpxArg.vszCpxCompte                         = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "cpxCompte");
            strCpxArg.vlCpxNoEnregExe                      = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "cpxNoEnregExe");
            strCpxArg.vszCpxRefGuidExe                     = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "cpxRefGuidExe");
            // The client/supplier type is kept as a string exactly as read. No allowed values are
            // enforced here.
            strCpxArg.vszCpxTypeClientFournisseur          = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "cpxTypeClientFournisseur");
            strCpxArg.vszCpxLibelle                        = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "cpxLibelle");
            strCpxArg.viCpxEstCollectif                    = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "cpxEstCollectif");
            strCpxArg.viCpxComptabilisationAnalytique      = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "cpxComptabilisationAnalytique");
            strCpxArg.viCpxEstAuxiliaire                   = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "cpxEstAuxiliaire");
            strCpxArg.viCpxEstVerrouille                   = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "cpxEstVerrouille");
            strCpxArg.viCpxEstSupervise                    = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "cpxEstSupervise");
            strCpxArg.viCpxEstCentralisable                = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "cpxEstCentralisable");
            strCpxArg.viCpxEstLettrable                    = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "cpxEstLettrable");
            strCpxArg.viCpxRelancer                        = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "cpxRelancer");
            // cpxCompteCollectif holds an account number as text. It is a different column from
            // the cpxEstCollectif flag read above.
            strCpxArg.vszCpxCompteCollectif                = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "cpxCompteCollectif");
            strCpxArg.vlCpxNiveauRelance                   = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "cpxNiveauRelance");
            // Two reminder dates are kept side by side, one per source as their column names show.
            // Both go through the date reader, and nothing here reconciles them with each other.
            strCpxArg.vCpxDateRelanceComptaCoala           = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "cpxDateRelanceComptaCoala");
            strCpxArg.vCpxDateRelanceSQL                   = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "cpxDateRelanceSQL");
            strCpxArg.vszCpxCodeSectionAnalytique          = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "cpxCodeSectionAnalytique");
            strCpxArg.vszCpxGuid                           = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "cpxGuid");
            strCpxArg.vCpxTimeStamp                        = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "cpxTimeStamp");
        }

        /// <summary>
        /// Fills a budget-model row that links four records (Mof, Prd, Col, Mbu), each as a
        /// number/Guid pair. Its column layout is identical to RensStruTableModelesActivitesPrevues
        /// under a different prefix (cmb versus map), so a column added to one table should be
        /// checked against the other method.
        /// </summary>
        public void RensStruTableModelesBudgetActivite(Recordset rcdArg, TableModelesBudgetActivite strCmbArg)
        {
            strCmbArg.vlCmbNoEnreg                           = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "cmbNoEnreg");
            strCmbArg.vlCmbNoEnregMof                        = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "cmbNoEnregMof");
            strCmbArg.vszCmbRefGuidMof                       = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "cmbRefGuidMof");
            strCmbArg.vlCmbNoEnregPrd                        = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "cmbNoEnregPrd");
            strCmbArg.vszCmbRefGuidPrd                       = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "cmbRefGuidPrd");
            strCmbArg.vlCmbNoEnregCol                        = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "cmbNoEnregCol");
            strCmbArg.vszCmbRefGuidCol                       = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "cmbRefGuidCol");
            strCmbArg.vlCmbNoEnregMbu                        = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "cmbNoEnregMbu");
            strCmbArg.vszCmbRefGuidMbu                       = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "cmbRefGuidMbu");
            // Minutes and Quantieme are read through the integer reader. Any unit conversion is
            // left to callers.
            strCmbArg.vlCmbNombreMinutes                     = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "cmbNombreMinutes");
            strCmbArg.vlCmbQuantieme                         = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "cmbQuantieme");
            // The budget-management type is copied as a string with no validation against known
            // values.
            strCmbArg.vszCmbTypeGestionBudgetMission         = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "cmbTypeGestionBudgetMission");
            strCmbArg.vszCmbGuid                             = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "cmbGuid");
            strCmbArg.vCmbTimeStamp                          = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "cmbTimeStamp");
        }

        /// <summary>
        /// Same layout and readers as the cmb method above, applied to map-prefixed columns. Keep
        /// the two in step when either table changes.
        /// </summary>
        public void RensStruTableModelesActivitesPrevues(Recordset rcdArg, TableModelesActivitesPrevues strMapArg)
        {
            strMapArg.vlMapNoEnreg                           = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "mapNoEnreg");
            strMapArg.vlMapNoEnregMof                        = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "mapNoEnregMof");
            strMapArg.vszMapRefGuidMof                       = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "mapRefGuidMof");
            strMapArg.vlMapNoEnregPrd                        = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "mapNoEnregPrd");
            strMapArg.vszMapRefGuidPrd                       = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "mapRefGuidPrd");
            strMapArg.vlMapNoEnregCol                        = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "mapNoEnregCol");
            strMapArg.vszMapRefGuidCol                       = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "mapRefGuidCol");
            strMapArg.vlMapNoEnregMbu                        = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "mapNoEnregMbu");
            strMapArg.vszMapRefGuidMbu                       = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "mapRefGuidMbu");
            // The planned-activity duration is stored in minutes as an integer, mirroring
            // cmbNombreMinutes.
            strMapArg.vlMapNombreMinutes                     = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "mapNombreMinutes");
            strMapArg.vlMapQuantieme                         = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "mapQuantieme");
            strMapArg.vszMapTypeGestionBudgetMission         = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "mapTypeGestionBudgetMission");
            strMapArg.vszMapGuid                             = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "mapGuid");
            strMapArg.vMapTimeStamp                          = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "mapTimeStamp");
        }

        /// <summary>
        /// Fills the top-level SEPA direct-debit header. Unlike the earlier methods, the target is
        /// passed by ref, so the writes reach the caller's own variable even when the table type is
        /// a struct. The header carries the creditor side (name, country, two address lines,
        /// country of residence, SIRET, IBAN, BIC and SEPA creditor identifier), plus a pain
        /// message version and a generation date-time.
        /// </summary>
        public void RensStruTablePrlvtSepaSupraEntete(Recordset rcdArg, ref TablePrlvtSepaSupraEntete strPsaArg)
        {
            strPsaArg.vlPsaNoEnreg                           = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "psaNoEnreg");
            // The header is linked to a Dos record by number and Guid, in the same way as the
            // pairs in the other methods.
            strPsaArg.vlPsaNoEnregDos                        = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "psaNoEnregDos");
            strPsaArg.vszPsaRefGuidDos                       = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "psaRefGuidDos");
            strPsaArg.vlPsaNoVirement                        = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "psaNoVirement");
            // psaPainVersion holds the ISO 20022 pain message version as text, copied exactly as
            // read.
            strPsaArg.vszPsaPainVersion                      = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "psaPainVersion");
            strPsaArg.vPsaDateHeureGeneration                = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "psaDateHeureGeneration");
            // NbOfTxs and CtrlSum match the ISO 20022 group header, where NbOfTxs counts the
            // transactions and CtrlSum is the total of their amounts. That is why the count uses
            // the integer reader and the sum uses the separate vlf reader.
            strPsaArg.vlPsaNbOfTxs                           = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "psaNbOfTxs");
            strPsaArg.vlfPsaCtrlSum                          = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "psaCtrlSum");
            strPsaArg.vszPsaNameEntite                       = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "psaNameEntite");
            strPsaArg.vszPsaCtry                             = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "psaCtry");
            strPsaArg.vszPsaAdrLine1                         = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "psaAdrLine1");
            strPsaArg.vszPsaAdrLine2                         = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "psaAdrLine2");
            strPsaArg.vszPsaCtryOfRes                        = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "psaCtryOfRes");
            strPsaArg.vszPsaSiret                            = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "psaSiret");
            // The IBAN is stored in its unformatted form, as the column name states. No spacing or
            // grouping is applied here.
            strPsaArg.vszPsaIbanNonFormateEntite             = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "psaIbanNonFormateEntite");
            strPsaArg.vszPsaCodeBicEntite                    = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "psaCodeBicEntite");
            strPsaArg.vszPsaIdentifiantCreancierSepaEntite   = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "psaIdentifiantCreancierSepaEntite");
            // The free-text bank details are kept alongside the structured IBAN, BIC and creditor
            // identifier. This method derives nothing from them.
            strPsaArg.vszPsaInformationsBancaires            = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "psaInformationsBancaires");
            strPsaArg.vszPsaGuid                             = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "psaGuid");
            strPsaArg.vPsaTimeStamp                          = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "psaTimeStamp");
        }

        /// <summary>
        /// Fills a per-file SEPA header, also passed by ref. pseNoEnregPsa and pseRefGuidPsa tie it
        /// back to the top-level header filled by RensStruTablePrlvtSepaSupraEntete. Each row names
        /// its own XML file, message id, sequence type and file order number.
        /// </summary>
        public void RensStruTablePrlvtSepaEntete(Recordset rcdArg, ref TablePrlvtSepaEntete strPseArg)
        {
            strPseArg.vlPseNoEnreg = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "pseNoEnreg");
            strPseArg.vlPseNoEnregPsa = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "pseNoEnregPsa");
            strPseArg.vszPseRefGuidPsa = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "pseRefGuidPsa");
            // The file name is stored both with and without its extension, as two separate
            // columns. Neither is derived from the other here, so they must be written
            // consistently wherever they are saved.
            strPseArg.vszPseFileNameXml = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "pseFileNameXml");
            strPseArg.vszPseFileNameXmlWithoutExtension = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "pseFileNameXmlWithoutExtension");
            // pseMsgId is the message identifier of the file, read as text.
            strPseArg.vszPseMsgId = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "pseMsgId");
            // The SEPA sequence type is kept as the string read from the column. No check against
            // sequence values happens here.
            strPseArg.vszPseTypeSequenceSepa = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "pseTypeSequenceSepa");
            // This is the same count-and-sum pair as in the top-level header, read at file level,
            // and it uses the same integer and vlf readers.
            strPseArg.vlPseNbOfTxs = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "pseNbOfTxs");
            strPseArg.vlfPseCtrlSum = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "pseCtrlSum");
            // pseNoOrdreFile is read as a plain integer. Any ordering of files by it is up to
            // callers.
            strPseArg.vlPseNoOrdreFile = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "pseNoOrdreFile");
            strPseArg.vszPseGuid = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "pseGuid");
            strPseArg.vPseTimeStamp = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "pseTimeStamp");
        }
    }
}
