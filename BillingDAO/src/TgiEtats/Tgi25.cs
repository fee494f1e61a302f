/*
 * Builds a contact listing in the TempDossiers work table from contact views, filtered by the
 * criteria a user chose. Both public entry points fill a StruEditContact with the run's arguments
 * and filters, then call EditionContacts. EditionContacts opens the database, clears this
 * application's TempDossiers rows, refills them through RemplirTableTdo, sets the account column
 * and closes the database. Every private helper receives the same StruEditContact by ref, so the
 * source recordset, the destination row, the row number and the progress counters all live in that
 * one structure. Depending on the chosen output mode, each contact yields either a single row or
 * one row per linked dossier.
 */
using System;
using ADODB;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.Tables;
using Microsoft.VisualBasic;
using CalneLia.BillingCore.Database;

namespace BillingDAO.TgiEtats
{
    /// <summary>
    /// Holds only the shared service objects; all per-run state is carried in the StruEditContact
    /// passed by ref through the private methods, so one instance can serve several runs.
    /// </summary>
    public class Tgi25
    {
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

        public Tgi25(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
        }

        /// <summary>
        /// Hands the TempDossiers column names to RenseignerCompteClientWithCodeEntite, so that the
        /// account column tdoNoCompte is worked on in the rows RemplirTableTdo wrote. It is run
        /// only after the table is filled.
        /// </summary>
        public void RensFieldTdoNoCompte(ref StruArg strArgArg, string vszCodeEntiteArg, string vszCodeApplicationArg)
        {
            var strReceptionValeursCcc = new StruCompteClient();
            strReceptionValeursCcc.Initialize();
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libelles");
            strReceptionValeursCcc.szTableNameCcc = "TempDossiers";
            strReceptionValeursCcc.szFieldNoPosteCcc = "tdoNoPoste";
            strReceptionValeursCcc.szFieldCodeApplicationCcc = "tdoCodeApplication";
            strReceptionValeursCcc.szFieldCompteClientCcc = "tdoNoCompte";
            // No entity column is named here; the entity code travels as the value
            // vszCodeEntiteCcc instead.
            strReceptionValeursCcc.szFieldCodeEntiteCcc = "";
            strReceptionValeursCcc.szFieldCodeDossierCcc = "tdoCodeDossier";
            strReceptionValeursCcc.vszCodeEntiteCcc = vszCodeEntiteArg;
            strReceptionValeursCcc.vszCodeApplicationCcc = vszCodeApplicationArg;
            ClassesDAO.ElementsFacturation01.RenseignerCompteClientWithCodeEntite(ref strArgArg,
                ref strReceptionValeursCcc);
        }

        /// <summary>
        /// Throttles the progress message to one per six rows. With lCpteurBis at 0, the counter
        /// reaches 6 before 6 &gt; 0 + 5 holds; the message then shows 6 and lCpteurBis becomes 6,
        /// so the next message shows 12.
        /// </summary>
        private void AffCpteurRemplirTdo(ref StruEditContact strEditContactArg)
        {
            strEditContactArg.lCpteur = strEditContactArg.lCpteur + 1;
            if (strEditContactArg.lCpteur > strEditContactArg.lCpteurBis + 5)
            {
                ArgumentsDAO.AffCompteurInFrmMain01("Transferer les données " +
                                                    Convert.ToString(strEditContactArg.lCpteur));
                strEditContactArg.lCpteurBis = strEditContactArg.lCpteur;
            }
        }

        /// <summary>
        /// Returns the condition body, without the word Where, for viewC_PE_Contact102, restricted
        /// to the current source contact and to the dossier, role, mission and archive filters. The
        /// cpcGuid condition is always added first, so the result is never empty.
        /// </summary>
        private string szRenvQryForContactDP(ref StruEditContact strEditContactArg)
        {
            var szRenvQryForContactDP = "";

            // The And helper is called before each condition so that the condition is joined to
            // any earlier ones; on the still-empty string here it only prepares the first
            // condition.
            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRenvQryForContactDP);
            // The contact key comes from the row currently under the cursor of rcdCmaOrig, so this
            // must be called while that recordset is positioned on a record.
            szRenvQryForContactDP += "cpcGuid = " +
                                     ClassesDAO.Library.szRenvChaineSQL(
                                         ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEditContactArg.rcdCmaOrig,
                                             "cpcGuid"), false);
            // Only the single-code and interval modes add a dossier-code filter; any other group
            // value leaves dossier codes unrestricted.
            switch (strEditContactArg.strFiltrePrcp01.strFiltreDossiers.viGrpDossier)
            {
                case (int)EnumGrpNomCodeDossiers.GrpCodeDossiers:
                    if (ClassesDAO.CopyLibrary.bTesteIsNull(strEditContactArg.strFiltrePrcp01.strFiltreDossiers
                            .vszCodeDossier) == false)
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRenvQryForContactDP);
                        szRenvQryForContactDP += "dosCodeDossier = " +
                                                 ClassesDAO.Library.szRenvChaineSQL(
                                                     strEditContactArg.strFiltrePrcp01.strFiltreDossiers
                                                         .vszCodeDossier, false);
                    }

                    break;
                // Each bound is optional: with only a start code "D100" the clause is
                // dosCodeDossier >= 'D100', with no upper limit.
                case (int)EnumGrpNomCodeDossiers.GrpCodesIntervalle:
                    if (ClassesDAO.CopyLibrary.bTesteIsNull(strEditContactArg.strFiltrePrcp01.strFiltreDossiers
                            .vszCodeDossierDeb) ==
                        false)
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRenvQryForContactDP);
                        szRenvQryForContactDP += "dosCodeDossier >=" + Strings.Space(1) +
                                                 ClassesDAO.Library.szRenvChaineSQL(
                                                     strEditContactArg.strFiltrePrcp01.strFiltreDossiers
                                                         .vszCodeDossierDeb, false);
                    }

                    if (ClassesDAO.CopyLibrary.bTesteIsNull(strEditContactArg.strFiltrePrcp01.strFiltreDossiers
                            .vszCodeDossierFin) ==
                        false)
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRenvQryForContactDP);
                        szRenvQryForContactDP += "dosCodeDossier <=" + Strings.Space(1) +
                                                 ClassesDAO.Library.szRenvChaineSQL(
                                                     strEditContactArg.strFiltrePrcp01.strFiltreDossiers
                                                         .vszCodeDossierFin, false);
                    }

                    break;
            }

            // The role filter applies only when the role group is set to code mode and a role code
            // is given; either condition failing skips it.
            if (strEditContactArg.strFiltrePrcp01.strWhEE.viGrpRoleContact ==
                (int)EnumGrpNomCodeRoleContact.GrpCodeRoleContact &&
                ClassesDAO.CopyLibrary.bTesteIsNull(strEditContactArg.strFiltrePrcp01.strWhEE.vszRoleContact) == false)
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRenvQryForContactDP);
                szRenvQryForContactDP += "prdCodeProduitRole001" + Strings.Space(1) + "=" + Strings.Space(1);
                szRenvQryForContactDP +=
                    ClassesDAO.Library.szRenvChaineSQL(strEditContactArg.strFiltrePrcp01.strWhEE.vszRoleContact,
                        false);
            }

            // The family filter is gated by the same EnumGrpNomCodeRoleContact value as the role
            // filter above, compared against its own group field.
            if (strEditContactArg.strFiltrePrcp01.strWhEE.viGrpFamilleRoleContact ==
                (int)EnumGrpNomCodeRoleContact.GrpCodeRoleContact &&
                ClassesDAO.CopyLibrary.bTesteIsNull(strEditContactArg.strFiltrePrcp01.strWhEE
                    .vszFamilleRoleContact) == false)
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRenvQryForContactDP);
                szRenvQryForContactDP += "famCodeFamilleRole001" + Strings.Space(1) + "=" + Strings.Space(1);
                szRenvQryForContactDP +=
                    ClassesDAO.Library.szRenvChaineSQL(
                        strEditContactArg.strFiltrePrcp01.strWhEE.vszFamilleRoleContact, false);
            }

            // Each of the following single-value filters is added only when its filter value is
            // not null, so unset criteria do not narrow the result.
            if (ClassesDAO.CopyLibrary.bTesteIsNull(strEditContactArg.strFiltrePrcp01.strFiltreDossiers
                    .vszCodeDosResponsableDossier01) == false)
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRenvQryForContactDP);
                szRenvQryForContactDP += "dosResponsableDossier = " +
                                         ClassesDAO.Library.szRenvChaineSQL(
                                             strEditContactArg.strFiltrePrcp01.strFiltreDossiers
                                                 .vszCodeDosResponsableDossier01, false);
            }

            if (ClassesDAO.CopyLibrary.bTesteIsNull(strEditContactArg.strFiltrePrcp01.strFiltreDossiers
                    .vszCodeDosExpertDossier) == false)
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRenvQryForContactDP);
                szRenvQryForContactDP += "codeExpertComptableSignataire = " +
                                         ClassesDAO.Library.szRenvChaineSQL(
                                             strEditContactArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDosExpertDossier, false);
            }

            if (ClassesDAO.CopyLibrary.bTesteIsNull(strEditContactArg.strFiltrePrcp01.strFiltreMissions
                    .vszCodeResponsableMission01) == false)
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRenvQryForContactDP);
                szRenvQryForContactDP += "misResponsableMission = " +
                                         ClassesDAO.Library.szRenvChaineSQL(
                                             strEditContactArg.strFiltrePrcp01.strFiltreMissions
                                                 .vszCodeResponsableMission01, false);
            }

            if (ClassesDAO.CopyLibrary.bTesteIsNull(strEditContactArg.strFiltrePrcp01.strFiltreMissions
                    .vszCodeCollaboMission01) == false)
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRenvQryForContactDP);
                szRenvQryForContactDP += "misCollaborateurMission = " +
                                         ClassesDAO.Library.szRenvChaineSQL(
                                             strEditContactArg.strFiltrePrcp01.strFiltreMissions
                                                 .vszCodeCollaboMission01, false);
            }

            if (ClassesDAO.CopyLibrary.bTesteIsNull(strEditContactArg.strFiltrePrcp01.strFiltreDossiers
                    .vszFormeJuridique) ==
                false)
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRenvQryForContactDP);
                szRenvQryForContactDP += "formeJuridiqueDossier001 = " +
                                         ClassesDAO.Library.szRenvChaineSQL(
                                             strEditContactArg.strFiltrePrcp01.strFiltreDossiers.vszFormeJuridique,
                                             false);
            }

            if (ClassesDAO.CopyLibrary.bTesteIsNull(strEditContactArg.strFiltrePrcp01.strFiltreDossiers.vszApe) == false)
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRenvQryForContactDP);
                szRenvQryForContactDP += "apeDossier001 = " +
                                         ClassesDAO.Library.szRenvChaineSQL(
                                             strEditContactArg.strFiltrePrcp01.strFiltreDossiers.vszApe, false);
            }

            // Matches the closing month and day while ignoring the year. A filter date of 31
            // December gives (Month(dteClotureDossier001) = 12 And Day(dteClotureDossier001) =
            // 31), wrapped in parentheses so both parts stay one condition.
            if (ClassesDAO.CopyLibrary.bTesteIsNull(strEditContactArg.strFiltrePrcp01.strFiltreDossiers.vDateCloture002) ==
                false)
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRenvQryForContactDP);
                szRenvQryForContactDP += "(";
                szRenvQryForContactDP += "Month(dteClotureDossier001) = " +
                                         ClassesDAO.Library.szRenvNbreSQLInteger(
                                             ClassesDAO.CopyLibrary.lMoisDate(
                                                 strEditContactArg.strFiltrePrcp01.strFiltreDossiers.vDateCloture002),
                                             false);
                // The string is not empty after the opening parenthesis, so this call places the
                // join between the month and day tests.
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRenvQryForContactDP);
                szRenvQryForContactDP += "Day(dteClotureDossier001) = " +
                                         ClassesDAO.Library.szRenvNbreSQLInteger(
                                             ClassesDAO.CopyLibrary.lJourDate(
                                                 strEditContactArg.strFiltrePrcp01.strFiltreDossiers.vDateCloture002),
                                             false);
                szRenvQryForContactDP += ")";
            }

            if (ClassesDAO.CopyLibrary.bTesteIsNull(strEditContactArg.strFiltrePrcp01.strFiltreDossiers
                    .vszGroupeDossier) == false)
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRenvQryForContactDP);
                szRenvQryForContactDP += "groupeDossier001 = " +
                                         ClassesDAO.Library.szRenvChaineSQL(
                                             strEditContactArg.strFiltrePrcp01.strFiltreDossiers.vszGroupeDossier,
                                             false);
            }

            // Archived dossiers are filtered only for the Oui/Non choices; IsNull maps a NULL flag
            // to 0, so dossiers with no flag count as not archived.
            switch (strEditContactArg.strFiltrePrcp01.strFiltreDossiers.viGrpDosArchive)
            {
                case (int)EnumGrpNomColArchives.GrpDosArchivesNon:
                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRenvQryForContactDP);
                    szRenvQryForContactDP += "IsNull(dosArchive, 0) = 0";
                    break;
                case (int)EnumGrpNomColArchives.GrpDosArchivesOui:
                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRenvQryForContactDP);
                    szRenvQryForContactDP += "IsNull(dosArchive, 0) = 1";
                    break;
            }

            return szRenvQryForContactDP;
        }

        /// <summary>
        /// Builds the full distinct select over viewC_PE_Contact101 that drives the main loop. Its
        /// columns are the ones RensEnteteTdoForContacts and bTesterContactDP read back by name, so
        /// renaming a column here requires the same change there.
        /// </summary>
        private string szRenvQryEditContacts(ref StruEditContact strEditContactArg)
        {
            string szRenvQryEditContacts;

            string szQryRoleContact_1;
            string szQryRoleContact_2;

            var szWhereSuppl = "";
            string szFor_1;

            // These two fragments wrap a column name into a correlated subquery that takes the
            // first linked contact-dossier row (lowest cpoNoEnreg) and aliases it with a 002
            // suffix, giving each contact a single role even when it has several.
            szQryRoleContact_1 = "(Select TOP 1 Cpo01.";
            szQryRoleContact_2 = " From viewC_PE_ContactDossiers01 As Cpo01 ";
            szQryRoleContact_2 += "Where Cpo01.cpoNoEnregCpc = Cpc01.cpcNoEnreg Order By cpoNoEnreg) As ";


            szRenvQryEditContacts = "Select Distinct Cpc01.cpcGuid, Cpc01.cpcNomComplet, ";
            szRenvQryEditContacts += "Cpc01.prdCodeProduitTypeCtc001, Cpc01.prdLibelleProduitTypeCtc001, ";
            szRenvQryEditContacts += "Cpc01.adrNumeroVoie, Cpc01.adrBisTerExtension, Cpc01.adrTypeVoie, ";
            szRenvQryEditContacts += "Cpc01.adrNomVoie, Cpc01.adrAdresse2, Cpc01.cpcRaisonSociale, ";
            szRenvQryEditContacts += "Cpc01.adrCodePostal, Cpc01.adrVille, Cpc01.cpcTelephoneFixe, ";
            szRenvQryEditContacts += "Cpc01.cpeAdresseMailPrincipale001, ";
            szRenvQryEditContacts += "Cpc01.cpcPrenom, Cpc01.cpcTelephoneMobile, Cpc01.cpcFax, Cpc01.cpcSiret, ";
            szRenvQryEditContacts += szQryRoleContact_1 + "prdCodeProduitRole001" + szQryRoleContact_2 +
                                     "prdCodeProduitRole002, ";
            szRenvQryEditContacts += szQryRoleContact_1 + "prdLibelleProduitRole001" + szQryRoleContact_2 +
                                     "prdLibelleProduitRole002, ";
            szRenvQryEditContacts += szQryRoleContact_1 + "famCodeFamilleRole001" + szQryRoleContact_2 +
                                     "famCodeFamilleRole002";
            szRenvQryEditContacts += " From viewC_PE_Contact101 As Cpc01 ";
            // Contacts without a full name are always excluded, so szWhereSuppl is never empty and
            // the final Where is always written.
            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szWhereSuppl);
            szWhereSuppl += "IsNull(Cpc01.cpcNomComplet, '') <> ''";
            if (ClassesDAO.CopyLibrary.bTesteIsNull(strEditContactArg.strFiltrePrcp01.strFiltreDossiers
                    .vszVilleDossier) == false)
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szWhereSuppl);
                szWhereSuppl += "Cpc01.adrVille = " +
                                ClassesDAO.Library.szRenvChaineSQL(
                                    strEditContactArg.strFiltrePrcp01.strFiltreDossiers.vszVilleDossier, false);
            }

            if (ClassesDAO.CopyLibrary.bTesteIsNull(strEditContactArg.strFiltrePrcp01.strFiltreDossiers
                    .vszCodePostalDossier) == false)
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szWhereSuppl);
                szWhereSuppl += "Cpc01.adrCodePostal = " +
                                ClassesDAO.Library.szRenvChaineSQL(
                                    strEditContactArg.strFiltrePrcp01.strFiltreDossiers.vszCodePostalDossier, false);
            }

            if (strEditContactArg.strFiltrePrcp01.strWhEE.viGrpCategorieContact ==
                (int)EnumGrpNomCodeCategorieContact.GrpCodeCategorieContact &&
                ClassesDAO.CopyLibrary.bTesteIsNull(strEditContactArg.strFiltrePrcp01.strWhEE
                    .vszCategorieContact) == false)
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szWhereSuppl);
                szWhereSuppl += "Cpc01.prdCodeProduitTypeCtc001 = " +
                                ClassesDAO.Library.szRenvChaineSQL(
                                    strEditContactArg.strFiltrePrcp01.strWhEE.vszCategorieContact, false);
            }

            // szFor_1 gathers the blocked-state and entity conditions; they are applied only
            // inside the COLLABOS branch below, not to the other contact types.
            szFor_1 = "";
            switch (strEditContactArg.strFiltrePrcp01.strFiltreCollabos.viGrpColArchive)
            {
                case (int)EnumGrpNomColArchives.GrpColArchivesNon:
                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szFor_1);
                    szFor_1 += "IsNull(Cpc01.colEstBloque, 0) = 0";
                    break;
                case (int)EnumGrpNomColArchives.GrpColArchivesOui:
                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szFor_1);
                    szFor_1 += "IsNull(Cpc01.colEstBloque, 0) = 1";
                    break;
            }

            if (ClassesDAO.CopyLibrary.bTesteIsNull(strEditContactArg.strFiltrePrcp01.strFiltreDatasEntete
                    .vszCodeEntite1Frm) == false)
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szFor_1);
                szFor_1 += "codeEntite001 = " +
                           ClassesDAO.Library.szRenvChaineSQL(
                               strEditContactArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite1Frm, false);
            }

            string szWhere1 = "";
            // Each selected contact type adds one alternative joined with Or. Selecting
            // collaborators and public contacts gives ((Cpc01.typeVue001 = 'COLLABOS' ...) Or
            // Cpc01.typeVue001 = 'PUBLIC').
            if (strEditContactArg.strFiltrePrcp01.strWhEE.bSelContAnnuaireInterne)
            {
                ClassesDAO.Library.AjoutOrSqlWhereFrm(ref szWhere1);
                szWhere1 += "(Cpc01.typeVue001 = 'COLLABOS'";
                if (Strings.Len(szFor_1) > 0)
                {
                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szWhere1);
                    szWhere1 += szFor_1;
                }

                szWhere1 += ")";
            }


            if (strEditContactArg.strFiltrePrcp01.strWhEE.bSelContContactsDP)
            {
                ClassesDAO.Library.AjoutOrSqlWhereFrm(ref szWhere1);
                szWhere1 += "(Cpc01.typeVue001 = 'CONTACTS_DP')";
            }

            if (strEditContactArg.strFiltrePrcp01.strWhEE.bSelContContactsPublics)
            {
                ClassesDAO.Library.AjoutOrSqlWhereFrm(ref szWhere1);
                szWhere1 += "Cpc01.typeVue001 = 'PUBLIC'";
            }

            if (strEditContactArg.strFiltrePrcp01.strWhEE.bSelContContactsPersonnels)
            {
                ClassesDAO.Library.AjoutOrSqlWhereFrm(ref szWhere1);
                szWhere1 += "(Cpc01.typeVue001 = 'PERSONNEL'";
                // The owner test checks vszCodeCollaborateur but compares against
                // vszColCodeCollaboOnwerConcerne; EditionContacts copies the former into the
                // latter before this query is built, so that copy must stay ahead of
                // RemplirTableTdo.
                if (strEditContactArg.strFiltrePrcp01.strFiltreCollabos.viGrpCollaborateurChoisi ==
                    (int)EnumGrpCollaborateurChoisi.GrpCollaborateurChoiAdminExpert &&
                    ClassesDAO.CopyLibrary.bTesteIsNull(
                        strEditContactArg.strFiltrePrcp01.strFiltreCollabos.vszCodeCollaborateur) == false)
                {
                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szWhere1);
                    szWhere1 += "Cpc01.colCodeCollaboOnwer001 = " +
                                ClassesDAO.Library.szRenvChaineSQL(
                                    strEditContactArg.strFiltrePrcp01.strWhEE.vszColCodeCollaboOnwerConcerne, false);
                }

                szWhere1 += ")";
            }

            // With no type selected, the clause becomes typeVue001 Is Null instead of being
            // dropped, so an empty selection does not return every contact.
            if (Strings.Len(szWhere1) == 0)
            {
                szWhere1 += "Cpc01.typeVue001 Is Null";
            }
            else
            {
                // The parentheses keep the Or alternatives together once they are joined with And
                // to the earlier conditions.
                szWhere1 = "(" + szWhere1 + ")";
            }

            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szWhereSuppl);
            szWhereSuppl += szWhere1;
            if (Strings.Len(szWhereSuppl) > 0)
            {
                szRenvQryEditContacts += Strings.Space(1) + "Where" + Strings.Space(1) + szWhereSuppl;
            }

            return szRenvQryEditContacts;
        }

        /// <summary>
        /// Opens a new destination row, numbers it and copies the contact fields from the current
        /// rcdCmaOrig record. It does not commit the row: the caller must add any extra fields and
        /// then call UpdateAfterAddNewRecordSetRcdDest.
        /// </summary>
        private void RensEnteteTdoForContacts(ref StruEditContact strEditContactArg, bool bRensFieldsRoleArg)
        {
            // Builds the street line piece by piece, trimming after each step so that missing
            // parts leave no double spaces. Number "12", empty extension, type "rue" and name
            // "Haute" give "12 rue Haute".
            var szAdresse = ClassesDAO.CopyLibrary.szNullVide(
                ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEditContactArg.rcdCmaOrig, "adrNumeroVoie"));
            szAdresse = Strings.Trim(szAdresse) + Strings.Space(1) +
                        ClassesDAO.CopyLibrary.szNullVide(
                            ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEditContactArg.rcdCmaOrig,
                                "adrBisTerExtension"));
            szAdresse = Strings.Trim(szAdresse) + Strings.Space(1) +
                        ClassesDAO.CopyLibrary.szNullVide(
                            ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEditContactArg.rcdCmaOrig,
                                "adrTypeVoie"));
            szAdresse = Strings.Trim(szAdresse) + Strings.Space(1) +
                        ClassesDAO.CopyLibrary.szNullVide(
                            ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEditContactArg.rcdCmaOrig,
                                "adrNomVoie"));
            szAdresse = Strings.Trim(szAdresse);
            var szCodePostal = ClassesDAO.CopyLibrary.szNullVide(
                ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEditContactArg.rcdCmaOrig,
                    "adrCodePostal"));
            // Only a five-character postal code is split: "75001" becomes "75 001". Any other
            // length is written unchanged.
            if (Strings.Len(szCodePostal) == 5)
            {
                szCodePostal = Strings.Mid(szCodePostal, 1, 2) + Strings.Space(1) + Strings.Mid(szCodePostal, 3, 3);
            }

            // lNoEnregTdo is reset to 0 by EditionContacts, so rows are numbered 1, 2, 3 across
            // both the per-contact and the per-dossier paths.
            strEditContactArg.lNoEnregTdo = strEditContactArg.lNoEnregTdo + 1;
            ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strEditContactArg.strRcdDestTdo, strEditContactArg.strArg);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEditContactArg.strRcdDestTdo.rcdDest,
                "tdoNoPoste",
                strEditContactArg.strArg.GetUserIdCoalaFrm());
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEditContactArg.strRcdDestTdo.rcdDest,
                "tdoCodeApplication",
                strEditContactArg.strFiltrePrcp01.strFiltreDossiers.szCodeApplicationForTdoFrm);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strEditContactArg.strRcdDestTdo.rcdDest,
                "tdoNoEnreg",
                strEditContactArg.lNoEnregTdo);
            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEditContactArg.strRcdDestTdo.rcdDest,
                "tdoRaisonSociale",
                strEditContactArg.rcdCmaOrig, "cpcRaisonSociale");
            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEditContactArg.strRcdDestTdo.rcdDest,
                "tdoSiret",
                strEditContactArg.rcdCmaOrig, "cpcSiret");
            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEditContactArg.strRcdDestTdo.rcdDest,
                "tdoCpcGuid",
                strEditContactArg.rcdCmaOrig, "cpcGuid");
            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEditContactArg.strRcdDestTdo.rcdDest,
                "tdoFullName",
                strEditContactArg.rcdCmaOrig, "cpcNomComplet");
            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEditContactArg.strRcdDestTdo.rcdDest,
                "tdoCodeTypeContact", strEditContactArg.rcdCmaOrig, "prdCodeProduitTypeCtc001");
            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEditContactArg.strRcdDestTdo.rcdDest,
                "tdoLibelleTypeContact", strEditContactArg.rcdCmaOrig, "prdLibelleProduitTypeCtc001");
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEditContactArg.strRcdDestTdo.rcdDest,
                "tdoAdresse1",
                szAdresse);
            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEditContactArg.strRcdDestTdo.rcdDest, "tdoAdresse2",
                strEditContactArg.rcdCmaOrig, "adrAdresse2");
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEditContactArg.strRcdDestTdo.rcdDest,
                "tdoCodePostal",
                szCodePostal);
            // Combines the postal code and the city: "75 001" and "Paris" give "75 001 - Paris".
            // An empty postal code still leaves the separator, giving " - Paris".
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEditContactArg.strRcdDestTdo.rcdDest,
                "tdoCodePostalVille",
                Strings.Trim(szCodePostal) + Strings.Space(1) + "-" + Strings.Space(1) + Strings.Trim(
                    ClassesDAO.CopyLibrary.szNullVide(
                        ClassesDAO.LibraryBdd.vszNullValueDbADODB(
                            strEditContactArg.rcdCmaOrig,
                            "adrVille"))));
            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEditContactArg.strRcdDestTdo.rcdDest, "tdoVille",
                strEditContactArg.rcdCmaOrig, "adrVille");
            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEditContactArg.strRcdDestTdo.rcdDest, "tdoEmail",
                strEditContactArg.rcdCmaOrig, "cpeAdresseMailPrincipale001");
            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEditContactArg.strRcdDestTdo.rcdDest, "tdoFirstName",
                strEditContactArg.rcdCmaOrig, "cpcPrenom");
            // The phone, mobile and fax numbers pass through szFormateTelephone after null values
            // are turned into empty strings.
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEditContactArg.strRcdDestTdo.rcdDest, "tdoPhone",
                ClassesDAO.Library.szFormateTelephone(
                    ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(
                        strEditContactArg.rcdCmaOrig,
                        "cpcTelephoneFixe"))));
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEditContactArg.strRcdDestTdo.rcdDest, "tdoMobile",
                ClassesDAO.Library.szFormateTelephone(
                    ClassesDAO.CopyLibrary.szNullVide(
                        ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEditContactArg.rcdCmaOrig,
                            "cpcTelephoneMobile"))));
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEditContactArg.strRcdDestTdo.rcdDest, "tdoFax",
                ClassesDAO.Library.szFormateTelephone(
                    ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(
                        strEditContactArg.rcdCmaOrig, "cpcFax"))));

            // Role fields come from the 002 subquery columns only on the per-contact path; the
            // per-dossier path passes false and writes the dossier's own 001 role columns instead.
            if (bRensFieldsRoleArg)
            {
                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEditContactArg.strRcdDestTdo.rcdDest,
                    "tdoCodeFamilleRoleDossier", strEditContactArg.rcdCmaOrig, "famCodeFamilleRole002");
                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEditContactArg.strRcdDestTdo.rcdDest,
                    "tdoCodeRoleDossier",
                    strEditContactArg.rcdCmaOrig, "prdCodeProduitRole002");
                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEditContactArg.strRcdDestTdo.rcdDest,
                    "tdoLibelleRoleDossier", strEditContactArg.rcdCmaOrig, "prdLibelleProduitRole002");
            }
        }


        /// <summary>
        /// Writes one TempDossiers row for each dossier linked to the current contact that passes
        /// the dossier filters. Before writing a row, it checks for an existing row with the same
        /// dossier code and contact key, so each pair appears at most once.
        /// </summary>
        private void AjouterInTdoContactsDP(ref StruEditContact strEditContactArg)
        {
            Recordset rcdTmpDos00 = new RecordsetClass();
            Recordset rcdTmpDos02 = new RecordsetClass();
            bool bSortirBoucle;
            string szRenvQrySelect;
            string szRenvQryWhere;
            var strQryForDtg = new StruQryForDtg(ArgumentsDAO, ClassesDAO);
            strQryForDtg.Initialize();
            strQryForDtg.SetCodeAppliEleFactAndStruArg(strEditContactArg.strArg);
            // Determiner les données du dossier reçu via la requête szRenvQryForContactDP

            szRenvQrySelect = "Select * From viewC_PE_Contact102 ";
            // The filter body always contains the contact key, so this query is restricted to the
            // current source contact.
            szRenvQryWhere = szRenvQryForContactDP(ref strEditContactArg);
            if (Strings.Len(szRenvQryWhere) > 0)
            {
                szRenvQrySelect += Strings.Space(1) + "Where" + Strings.Space(1) + szRenvQryWhere;
            }
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdTmpDos02, szRenvQrySelect, strEditContactArg.strArg);
            // Rows are walked with an explicit exit flag, leaving the loop only when EOF is
            // reached after MoveNext.
            if (rcdTmpDos02.RecordCount > 0)
            {
                rcdTmpDos02.MoveFirst();
                bSortirBoucle = false;
                while (!bSortirBoucle)
                {
                    if (!rcdTmpDos02.EOF)
                    {
                        // on détermine déjà les informations du dossier à ajouter dans la table tempo
                        var bEstIDossierChoisiARenseigner = true;
                        // The TempDossiers lookup query is rebuilt for every dossier row through
                        // strQryForDtg, and the dossier code and contact key conditions are then
                        // appended with And.
                        ClassesDAO.RenvQryTablesTempo01.RenvQryTempDossiers(strEditContactArg.strArg, strQryForDtg,
                            strEditContactArg.strFiltrePrcp01.strFiltreDossiers.szCodeApplicationForTdoFrm);
                        szRenvQrySelect = strQryForDtg.szRenvQrySelect();
                        szRenvQrySelect += Strings.Space(1) + "And" + Strings.Space(1);
                        szRenvQrySelect += "tdoCodeDossier = " + ClassesDAO.Library.szRenvChaineSQL(
                            ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdTmpDos02, "dosCodeDossier"), false);
                        szRenvQrySelect += Strings.Space(1) + "And" + Strings.Space(1);
                        szRenvQrySelect += "tdoCpcGuid = " + ClassesDAO.Library.szRenvChaineSQL(
                            ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdTmpDos02, "cpcGuid"), false);
                        ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdTmpDos00, szRenvQrySelect,
                            strEditContactArg.strArg);
                        // An existing row for this dossier and contact means the pair was already
                        // written, so it is skipped.
                        if (rcdTmpDos00.RecordCount > 0)
                        {
                            bEstIDossierChoisiARenseigner = false;
                        }

                        rcdTmpDos00.Close();
                        if (bEstIDossierChoisiARenseigner)
                        {
                            // false leaves the contact-level role fields unset; the dossier's own
                            // role values are written just below on the same pending row.
                            RensEnteteTdoForContacts(ref strEditContactArg, false);
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEditContactArg.strRcdDestTdo.rcdDest,
                                "tdoNoEnregDos",
                                rcdTmpDos02, "dosNoEnreg");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(
                                strEditContactArg.strRcdDestTdo.rcdDest, "tdoCodeDossier",
                                rcdTmpDos02,
                                "dosCodeDossier");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(
                                strEditContactArg.strRcdDestTdo.rcdDest, "tdoGroupeDossier",
                                rcdTmpDos02, "groupeDossier001");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(
                                strEditContactArg.strRcdDestTdo.rcdDest, "tdoLibelleDossier",
                                rcdTmpDos02,
                                "nomDossier001");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(
                                strEditContactArg.strRcdDestTdo.rcdDest, "tdoResponsableDossier",
                                rcdTmpDos02, "dosResponsableDossier");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(
                                strEditContactArg.strRcdDestTdo.rcdDest, "tdoCodeFamilleRoleDossier",
                                rcdTmpDos02, "famCodeFamilleRole001");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(
                                strEditContactArg.strRcdDestTdo.rcdDest, "tdoCodeRoleDossier",
                                rcdTmpDos02,
                                "prdCodeProduitRole001");
                            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(
                                strEditContactArg.strRcdDestTdo.rcdDest, "tdoLibelleRoleDossier",
                                rcdTmpDos02, "prdLibelleProduitRole001");
                            // Commits the row that RensEnteteTdoForContacts opened, after the
                            // dossier fields were added.
                            ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(
                                strEditContactArg.strRcdDestTdo, strEditContactArg.strArg);
                        }

                        // The progress counter advances for every dossier row read, whether it was
                        // written or skipped.
                        AffCpteurRemplirTdo(ref strEditContactArg);
                        rcdTmpDos02.MoveNext();
                    }
                    else
                    {
                        bSortirBoucle = true;
                    }
                }
            }

            rcdTmpDos02.Close();
        }

        /// <summary>
        /// Decides whether the current contact gets a single header row from RemplirTableTdo. A
        /// false result means the contact is filtered out or its rows have already been written per
        /// dossier.
        /// </summary>
        private bool bTesterContactDP(ref StruEditContact strEditContactArg)
        {
            bool bTesterContactDP;
            string szSqlMain;
            string szWhere_1;
            string szQryFinal;
            Recordset rcdTmpDos00 = new RecordsetClass();

            bTesterContactDP = false;
            // When linked dossier contacts are not part of the selection, no dossier check is made
            // and every contact is kept.
            if (strEditContactArg.strFiltrePrcp01.strWhEE.bSelContContactsDP == false)
            {
                bTesterContactDP = true;
            }
            else
            {
                var bFindReqForContDP = false;
                // The first count uses only the contact key, to learn whether the contact has any
                // dossier link at all.
                szSqlMain = "Select count(*) As Nbre0001 From viewC_PE_Contact102 ";
                szWhere_1 = "cpcGuid = " + ClassesDAO.Library.szRenvChaineSQL(
                    ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEditContactArg.rcdCmaOrig, "cpcGuid"), false);
                szQryFinal = szSqlMain + Strings.Space(1) + "Where" + Strings.Space(1) + szWhere_1;
                ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdTmpDos00, szQryFinal, strEditContactArg.strArg);
                if (rcdTmpDos00.RecordCount > 0)
                {
                    rcdTmpDos00.MoveFirst();
                    if (ClassesDAO.CopyLibrary.lNullZero(
                        ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdTmpDos00, "Nbre0001")) > 0)
                    {
                        bFindReqForContDP = true;
                    }
                }

                rcdTmpDos00.Close();
                // A contact with no dossier link is kept as a plain contact row, even though
                // dossier contacts were requested.
                if (bFindReqForContDP == false)
                {
                    bTesterContactDP = true;
                }
                else
                {
                    // Enregistrer la donnée du contact choisi permis par la requête
                    if (strEditContactArg.strFiltrePrcp01.strFiltreDatasEntete.viGrpEtatSortieFrm ==
                        (int)EnumGrpEtatSortie.EtatSortieFrm2007 ||
                        strEditContactArg.strFiltrePrcp01.strFiltreDatasEntete.viGrpEtatSortieFrm ==
                        (int)EnumGrpEtatSortie.EtatSortieFrm2016Plus)
                    {
                        // In these two output modes a linked contact is written once per dossier
                        // here, and the result stays false so the caller adds no extra header row.
                        AjouterInTdoContactsDP(ref strEditContactArg);
                    }
                    else
                    {
                        // In the other output modes the contact is kept only if at least one
                        // linked dossier passes the full dossier filter; its count replaces the
                        // key-only count above.
                        bTesterContactDP = false;
                        // The filter body always carries the contact key, so szQryFinal is always
                        // rebuilt with it before the recount.
                        szWhere_1 = szRenvQryForContactDP(ref strEditContactArg);
                        if (Strings.Len(szWhere_1) > 0)
                        {
                            szQryFinal = szSqlMain + Strings.Space(1) + "Where" + Strings.Space(1) + szWhere_1;
                        }

                        ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdTmpDos00, szQryFinal, strEditContactArg.strArg);
                        if (rcdTmpDos00.RecordCount > 0)
                        {
                            rcdTmpDos00.MoveFirst();
                            if (ClassesDAO.CopyLibrary.lNullZero(
                                ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdTmpDos00, "Nbre0001")) > 0)
                            {
                                bTesterContactDP = true;
                            }
                        }

                        rcdTmpDos00.Close();
                    }
                }
            }

            return bTesterContactDP;
        }

        /// <summary>
        /// Turns empty strings in one TempDossiers column into NULL for the rows selected by
        /// szRenvQryWhereTempDossiers for this application code.
        /// </summary>
        private void SetOneFieldNullOnTableTdo(ref StruEditContact strEditContactArg, string szFieldNameArg)
        {
            var szQry = "Update TempDossiers Set " + szFieldNameArg + " = NULL ";
            szQry += ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempDossiers(strEditContactArg.strArg,
                "",
                strEditContactArg.strFiltrePrcp01.strFiltreDossiers.szCodeApplicationForTdoFrm);
            // Only empty strings are changed: '' becomes NULL, while 'abc' and existing NULLs are
            // left as they are.
            szQry += " And " + szFieldNameArg + " Is Not NULL And IsNull(" + szFieldNameArg + ", '') = ''";
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQry, strEditContactArg.strArg.strTbaSql,
                EnumAffDialogException.Yes, EnumEndPrgException.No,
                EnumQUOTED_IDENTIFIER.No);
        }

        /// <summary>
        /// Runs the contact query, writes the destination rows and then normalises the empty
        /// columns. rcdCmaOrig is shared with the helpers, which read the current record through
        /// it, so they must not move its cursor.
        /// </summary>
        private void RemplirTableTdo(ref StruEditContact strEditContactArg)
        {
            bool bSortirBoucle;
            string szQryEditContacts;
            szQryEditContacts = szRenvQryEditContacts(ref strEditContactArg);

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strEditContactArg.rcdCmaOrig, szQryEditContacts,
                strEditContactArg.strArg);
            // The destination recordset is prepared before the loop because
            // RensEnteteTdoForContacts adds rows to it for every contact that is kept.
            ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strEditContactArg.strRcdDestTdo,
                strEditContactArg.strArg);
            if (strEditContactArg.rcdCmaOrig.RecordCount > 0)
            {
                strEditContactArg.rcdCmaOrig.MoveFirst();
                bSortirBoucle = false;
                while (!bSortirBoucle)
                {
                    if (!strEditContactArg.rcdCmaOrig.EOF)
                    {
                        // bTesterContactDP may itself write per-dossier rows before returning
                        // false, so the destination can grow in either branch.
                        if (bTesterContactDP(ref strEditContactArg))
                        {
                            RensEnteteTdoForContacts(ref strEditContactArg, true);
                            ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(
                                strEditContactArg.strRcdDestTdo,
                                strEditContactArg.strArg);
                        }

                        AffCpteurRemplirTdo(ref strEditContactArg);
                        strEditContactArg.rcdCmaOrig.MoveNext();
                    }
                    else
                    {
                        bSortirBoucle = true;
                    }
                }
            }

            // The destination and source recordsets are closed before the bulk updates below,
            // which run as separate SQL statements on the table.
            ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strEditContactArg.strRcdDestTdo, strEditContactArg.strArg);
            strEditContactArg.rcdCmaOrig.Close();
            var szTdoDescriptionBoiteTexte = "Compléter les données dans la table";
            // on supprimer toutes les valeurs '' afin de les faires aparaitres au niveau du report en vide
            ArgumentsDAO.AffCompteurInFrmMain01(szTdoDescriptionBoiteTexte);
            // Each call handles one column; a new optional text column that should show as empty
            // needs its own call here.
            SetOneFieldNullOnTableTdo(ref strEditContactArg, "tdoCodeFamilleRoleDossier");
            SetOneFieldNullOnTableTdo(ref strEditContactArg, "tdoCodeRoleDossier");
            SetOneFieldNullOnTableTdo(ref strEditContactArg, "tdoLibelleRoleDossier");
            SetOneFieldNullOnTableTdo(ref strEditContactArg, "tdoAdresse2");
            SetOneFieldNullOnTableTdo(ref strEditContactArg, "tdoPhone");
            SetOneFieldNullOnTableTdo(ref strEditContactArg, "tdoMobile");
            SetOneFieldNullOnTableTdo(ref strEditContactArg, "tdoFax");
            SetOneFieldNullOnTableTdo(ref strEditContactArg, "tdoEmail");
            SetOneFieldNullOnTableTdo(ref strEditContactArg, "tdoFirstName");
        }

        /// <summary>
        /// Runs one listing inside an opened database connection. The order matters: the owner code
        /// is prepared before the contact query is built, the application's old rows are removed
        /// before new ones are numbered from 1, and the account column is filled only once the rows
        /// exist.
        /// </summary>
        private void EditionContacts(ref StruEditContact strEditContactArg)
        {
            var clsTableCollaborateurs = new TableCollaborateurs();
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strEditContactArg.strArg, (int) EnumVersion.Version11,
                EnumBaseOpened.BaseGI,
                EnumAffDialogException.Yes, EnumEndPrgException.No);
            // preparation colcodecollabo pour code owner ou assistant (banque, ec.externe)
            strEditContactArg.strFiltrePrcp01.strWhEE.vszColCodeCollaboOnwerConcerne = strEditContactArg.strFiltrePrcp01
                .strFiltreCollabos.vszCodeCollaborateur;
            // Resetting these counters restarts the progress throttle and the tdoNoEnreg numbering
            // for this run.
            strEditContactArg.lCpteurBis = 0;
            strEditContactArg.lNoEnregTdo = 0;
            // Only rows for this run's application code are removed, which lets the later
            // null-clearing and account steps work on this run's rows.
            ClassesDAO.SupprTablesTemp01.SupprTempDossiers(strEditContactArg.strArg,
                strEditContactArg.strFiltrePrcp01.strFiltreDossiers.szCodeApplicationForTdoFrm);
            RemplirTableTdo(ref strEditContactArg);
            // The entity code from the header filter is passed on for the account lookup.
            RensFieldTdoNoCompte(ref strEditContactArg.strArg,
                strEditContactArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite1Frm,
                strEditContactArg.strFiltrePrcp01.strFiltreDossiers.szCodeApplicationForTdoFrm);
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strEditContactArg.strArg.strTbaSql);
        }

        /// <summary>
        /// Entry point that takes its filters from the shared ArgumentsDAO.strFiltrePrcp01 through
        /// AppliFiltrePrcp01, then runs the listing and hides the progress window.
        /// </summary>
        public void LancerEditionContactsWithStruArg(StruArg strArgArg)
        {
            var strEditContactArg = new StruEditContact(ArgumentsDAO, ClassesDAO);
            var appliFiltrePrcp01 = new AppliFiltrePrcp01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);
            strEditContactArg.Initialize();
            ArgumentsDAO.PreparerAffMsgLigneStatusCoala();
            ArgumentsDAO.AffCompteurInFrmMain01("Suppression contenu table temporaire");
            // The run works on Clone() of the supplied arguments, and these fields are set after
            // Initialize.
            strEditContactArg.strArg = strArgArg.Clone();
            strEditContactArg.strFiltrePrcp01 = appliFiltrePrcp01.GetStruFiltrePrcp01(ref ArgumentsDAO.strFiltrePrcp01);
            EditionContacts(ref strEditContactArg);
            ArgumentsDAO.CacherFenFrmMain01();
        }

        /// <summary>
        /// Entry point that takes both the arguments and the filters from the supplied StruTbaTbq
        /// instead of the shared ArgumentsDAO filters.
        /// </summary>
        public void LancerEditionContactsWithStruTbaTbq(ref StruTbaTbq strTbaTbqArg)
        {
            var strEditContactArg = new StruEditContact(ArgumentsDAO, ClassesDAO);
            strEditContactArg.Initialize();
            strEditContactArg.strArg = strTbaTbqArg.strArg.Clone();
            // Progress display is switched on for this run through bNoAffichageFormFrm on the
            // cloned arguments.
            strEditContactArg.strArg.strArgTrait.bNoAffichageFormFrm = false;
            ArgumentsDAO.PreparerAffMsgLigneStatusCoala();
            ArgumentsDAO.AffCompteurInFrmMain01("Suppression contenu table temporaire");
            // The filter structure is assigned straight from the caller's StruTbaTbq, with no
            // AppliFiltrePrcp01 step as in the other entry point.
            strEditContactArg.strFiltrePrcp01 = strTbaTbqArg.strFiltrePrcp01;
            EditionContacts(ref strEditContactArg);
            ArgumentsDAO.CacherFenFrmMain01();
        }
    }
}
