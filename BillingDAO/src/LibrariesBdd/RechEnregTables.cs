using ADODB;
using BillingDAO.ConstantsTypes;
using BillingDAO.Tables;
using Microsoft.VisualBasic;
using System;

namespace BillingDAO.LibrariesBdd
{
    /// <summary>
    /// "Classe" pour la recherche de certains enregistrements dans les tables
    /// </summary>
    public partial class RechEnregTables
    {
        // Déclarations

        BillingDAO.Libraries.ArgumentsDAO ArgumentsDAO { get; set; }
        BillingDAO.Libraries.ClassesDAO ClassesDAO { get; set; }
        RazStructTables RazStructTables { get; set; }
        RazStructTables03 RazStructTables03 { get; set; }

        /// <summary>
        /// The two search helpers are created here, so each instance clears structures with its own
        /// objects; the DAO arguments and classes are only kept as references.
        /// </summary>
        public RechEnregTables(BillingDAO.Libraries.ArgumentsDAO myArgumentsDAO, BillingDAO.Libraries.ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RazStructTables = new RazStructTables();
            RazStructTables03 = new RazStructTables03();
        }

        /// <summary>
        /// Retour de compte d'un enregistrement pour une table
        /// </summary>
        /// <param name="strArgArg">C'est l'argument transmis par référence</param>
        /// <param name="szQryArg">Texte de la query pour sélection d'enregistrement(s) dans les tables relatives au poste</param>
        /// <param name="szAliasNbreArg">Alias pour le nombre d'enregistrement de la sélection transmise</param>
        /// <param name="lNbreEnregArg">Retour du nombre d'enregistrement(s) pour la sélection</param>
        /// <returns></returns>
        public bool bRechCountEnregInTable(StruArg strArgArg, string szQryArg, string szAliasNbreArg, ref int lNbreEnregArg)
        {
            // Déclaration des variables 

            ADODB.Recordset rstRecordSet = new ADODB.Recordset();   // Recordset
            // bRetour is set on every branch, and lNbreEnregArg is always written, so the caller
            // never sees the value it passed in.
            bool bRetour;

            // szQryArg must return a column named szAliasNbreArg, usually a Count(*) with an
            // alias; that column is read from the current row only.
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstRecordSet, szQryArg, strArgArg);

            // A Count query returns one row even when nothing matches, so this test alone does not
            // decide the result; the count value read below does.
            if (rstRecordSet.RecordCount > 0)
            {
                lNbreEnregArg = ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(rstRecordSet, szAliasNbreArg));
                // A row whose count is zero, or a null count turned into zero by lNullZero, still
                // gives false, so true always means at least one matching record.
                if (lNbreEnregArg > 0) { bRetour = true; } else { bRetour = false; }
            }
            else
            { lNbreEnregArg = 0; bRetour = false; }
            // This method closes with Close() while the others use CloseNothingRecordSetADO; keep
            // the close after the value is read, because the field can't be read once the
            // recordset is closed.
            rstRecordSet.Close();
            return bRetour;
        }

        /// <summary>
        /// Renvoi des variables contenues dans la table Dossiers avec un Code dossier
        /// </summary>
        /// <param name=" strArgArg></param> C'est l'argument transmis par référence
        /// <param name=" vszCodeDosArg"></param> Code du dossier
        /// <param name=" vszLibelleArg"></param> Retour du libellé du dossier
        /// <param name=" vszDosGuidArg"></param> Retour du Guid du dossier
        /// <param name=" vlNoEnregDosArg"></param> Retour du numéro d'enregistrement du dossier
        /// <returns></returns>
        public bool bRechDossierClientWithCode(StruArg strArgArg, ref string vszCodeDosArg, ref string vszLibelleArg, ref string vszDosGuidArg,
            ref int? vlNoEnregDosArg)
        {
            ADODB.Recordset rstRecordSet = new ADODB.Recordset();   // Recordset
            bool bRetour;

            // An empty client code returns false before any query is built, and all three outputs
            // are set to null, as in the not-found case, so callers can't tell the two apart from
            // the outputs.
            if (ClassesDAO.CopyLibrary.bTesteIsNull(vszCodeDosArg)) // Si un client n'est pas renseigné -> on n'ouvre pas le Rste
            {
                vszLibelleArg = null;
                vszDosGuidArg = null;
                vlNoEnregDosArg = null;
                return false;
            }

            // Only the three columns read below are selected; any new output parameter needs its
            // column added here as well.
            string szQuery = "Select dosNoEnreg, dosNomDossier, dosGuid From Dossiers Where dosCodeDossier = ";
            szQuery += ClassesDAO.Library.szRenvChaineSQL(vszCodeDosArg, false);

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstRecordSet, szQuery, strArgArg);

            // When several files share the code, the values come from the current row only.
            if (rstRecordSet.RecordCount > 0)
            {
                vszLibelleArg = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rstRecordSet, "dosNomDossier");
                vszDosGuidArg = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rstRecordSet, "dosGuid");
                vlNoEnregDosArg = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rstRecordSet, "dosNoEnreg");
                bRetour = true;
            }
            else
            {
                // Not found clears the outputs to null rather than leaving the caller's earlier
                // values, so a false return never leaves data from a previous file.
                vszLibelleArg = null;
                vszDosGuidArg = null;
                vlNoEnregDosArg = null;
                bRetour = false;
            }
            rstRecordSet.Close();
            return bRetour;
        }

        /// <summary>
        /// Recherche les données d'un enregistrement dans la table des catégories de famille
        /// </summary>
        /// <param name="strArgArg"></param> C'est l'argument transmis par référence
        /// <param name="strCafArg"></param> C'est la table CategorieFamille
        /// <returns></returns>
        public bool bRechEnregTableCategorieFamilleWithCode(StruArg strArgArg, TableCategorieFamille strCafArg)
        {
            ADODB.Recordset rstRecordSet = new ADODB.Recordset();   // Recordset
            bool bRetour;

            // The category is searched by its code only; strCafArg is filled in place and is also
            // the carrier of the search key.
            string szQuery = "Select * From CategorieFamille ";
            szQuery = szQuery + Strings.Space(1) + "Where" + Strings.Space(1);
            szQuery = szQuery + "cafCodeCategorie = " + ClassesDAO.Library.szRenvChaineSQL(strCafArg.vszCafCodeCategorie, false);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstRecordSet, szQuery, strArgArg);

            // Found fills the structure from the current row of the recordset; not found resets it
            // through RazStructTables, so after a false return callers should rely on the return
            // value, not the structure's fields.
            if (rstRecordSet.RecordCount > 0)
            {
                ClassesDAO.RensStructTables.RensStruTableCategorieFamille(rstRecordSet, strCafArg);
                bRetour = true;
            }
            else
            {
                RazStructTables.RazStruTableCategorieFamille(strCafArg);
                bRetour = false;
            }
            // The recordset is closed on both branches, after the structure has been filled,
            // because the fill reads the open recordset.
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstRecordSet);
            return bRetour;
        }

        /// <summary>
        /// Recherche les données d'un enregistrement dans la table des modèles de plan de facturation
        /// </summary>
        /// <param name="strArgArg"></param> C'est l'argument transmis par référence
        /// <param name="strMofArg"></param> C'est la table ModPlanFact
        /// <returns></returns>
        public bool bRechEnregTableModPlanFactWithNoEnreg(StruArg strArgArg, TableModPlanFact strMofArg)
        {
            ADODB.Recordset rstRecordSet = new ADODB.Recordset();   // Recordset
            bool bRetour;

            // Lookup by record number; strMofArg.vlMofNoEnreg is the key and the whole structure
            // is overwritten or reset afterwards.
            string szQuery = "Select * From ModPlanFact ";
            szQuery = szQuery + Strings.Space(1) + "Where" + Strings.Space(1);
            szQuery = szQuery + "mofNoEnreg = " + ClassesDAO.Library.szRenvNbreSQLInteger(strMofArg.vlMofNoEnreg, false);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstRecordSet, szQuery, strArgArg);

            if (rstRecordSet.RecordCount > 0)
            {
                ClassesDAO.RensStructTables.RensStruTableModPlanFact(rstRecordSet, strMofArg);
                bRetour = true;
            }
            else
            {
                RazStructTables.RazStruTableModPlanFact(strMofArg);
                bRetour = false;
            }
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstRecordSet);
            return bRetour;
        }

        /// <summary>
        /// Recherche les données d'un enregistrement dans la table des modèles de plan de facturation
        /// </summary>
        /// <param name="strArgArg"></param> C'est l'argument transmis par référence
        /// <param name="strMofArg"></param> C'est la table ModPlanFact
        /// <returns></returns>
        public bool bRechEnregTableModPlanFactWithCode(StruArg strArgArg, TableModPlanFact strMofArg)
        {
            ADODB.Recordset rstRecordSet = new ADODB.Recordset();   // Recordset
            bool bRetour;

            // Same fill and reset as the lookup by number, but keyed on the model code.
            string szQuery = "Select * From ModPlanFact ";
            szQuery = szQuery + Strings.Space(1) + "Where" + Strings.Space(1);
            szQuery = szQuery + "mofCodeModele = " + ClassesDAO.Library.szRenvChaineSQL(strMofArg.vszMofCodeModele, false);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstRecordSet, szQuery, strArgArg);

            if (rstRecordSet.RecordCount > 0)
            {
                ClassesDAO.RensStructTables.RensStruTableModPlanFact(rstRecordSet, strMofArg);
                bRetour = true;
            }
            else
            {
                RazStructTables.RazStruTableModPlanFact(strMofArg);
                bRetour = false;
            }
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstRecordSet);
            return bRetour;
        }

        /// <summary>
        /// Recherche les données d'un enregistrement dans la table des familles de compte
        /// </summary>
        /// <param name="strArgArg"></param> C'est l'argument transmis par référence
        /// <param name="strFamArg"></param> C'est la table Famille
        /// <returns></returns>
        public bool bRechEnregTableFamilleWithCode(StruArg strArgArg, TableFamille strFamArg)
        {
            ADODB.Recordset rstRecordSet = new ADODB.Recordset();   // Recordset
            bool bRetour;

            // A family code is searched within one category: both famCodeFamille and famNoEnregCaf
            // must be set before the call, or the query will not match the intended family.
            string szQuery = "Select * From Famille ";
            szQuery = szQuery + Strings.Space(1) + "Where" + Strings.Space(1);
            szQuery = szQuery + "famCodeFamille = " + ClassesDAO.Library.szRenvChaineSQL(strFamArg.vszFamCodeFamille, false);
            szQuery = szQuery + " And famNoEnregCaf = " + ClassesDAO.Library.szRenvNbreSQLInteger(strFamArg.vlFamNoEnregCaf, false);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstRecordSet, szQuery, strArgArg);

            if (rstRecordSet.RecordCount > 0)
            {
                ClassesDAO.RensStructTables.RensStruTableFamille(rstRecordSet, strFamArg);
                bRetour = true;
            }
            else
            {
                RazStructTables.RazStruTableFamille(strFamArg);
                bRetour = false;
            }
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstRecordSet);
            return bRetour;
        }

        /// <summary>
        /// Recherche les données d'un enregistrement dans la table des familles de compte
        /// </summary>
        /// <param name="strArgArg"></param> C'est l'argument transmis par référence
        /// <param name="strFamArg"></param> C'est la table Famille
        /// <returns></returns>
        public bool bRechEnregTableFamilleWithNoEnreg(StruArg strArgArg, TableFamille strFamArg)
        {
            ADODB.Recordset rstRecordSet = new ADODB.Recordset();   // Recordset
            bool bRetour;

            // Lookup by record number alone, with no category filter, unlike the lookup by code.
            string szQuery = "Select * From Famille ";
            szQuery = szQuery + Strings.Space(1) + "Where" + Strings.Space(1);
            szQuery = szQuery + "famNoEnreg = " + ClassesDAO.Library.szRenvNbreSQLInteger(strFamArg.vlFamNoEnreg, false);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstRecordSet, szQuery, strArgArg);

            if (rstRecordSet.RecordCount > 0)
            {
                ClassesDAO.RensStructTables.RensStruTableFamille(rstRecordSet, strFamArg);
                bRetour = true;
            }
            else
            {
                RazStructTables.RazStruTableFamille(strFamArg);
                bRetour = false;
            }
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstRecordSet);
            return bRetour;
        }

        /// <summary>
        /// Recherche les données d'un enregistrement dans la table des libellés de factures
        /// </summary>
        /// <param name="strArgArg"></param> C'est l'argument transmis par référence
        /// <param name="strFabArg"></param> C'est la table FactureLibelle
        /// <returns></returns>
        public bool bRechEnregTableFactureLibelleWithNoEnregFac(StruArg strArgArg, TableFactureLibelle strFabArg)
        {
            ADODB.Recordset rstRecordSet = new ADODB.Recordset();   // Recordset
            bool bRetour;

            // Labels are keyed on the invoice record number; if several label rows share it, only
            // the current row fills strFabArg.
            string szQuery = "Select * From FactureLibelle ";
            szQuery = szQuery + Strings.Space(1) + "Where" + Strings.Space(1);
            szQuery = szQuery + "fabNoEnregFac = " + ClassesDAO.Library.szRenvNbreSQLInteger(strFabArg.vlFabNoEnregFac, false);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstRecordSet, szQuery, strArgArg);

            if (rstRecordSet.RecordCount > 0)
            {
                ClassesDAO.RensStructTables.RensStruTableFactureLibelle(rstRecordSet, strFabArg);
                bRetour = true;
            }
            else
            {
                RazStructTables.RazStruTableFactureLibelle(strFabArg);
                bRetour = false;
            }
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstRecordSet);
            return bRetour;
        }

        /// <summary>
        /// Recherche les données d'un enregistrement dans la table des libellés d'impression de factures
        /// </summary>
        /// <param name="strArgArg"></param> C'est l'argument transmis par référence
        /// <param name="strFliArg"></param> C'est la table FactureLibelleImpr
        /// <returns></returns>
        public bool bRechEnregTableFactureLibelleImprWithNoEnregFac(StruArg strArgArg, TableFactureLibelleImpr strFliArg)
        {
            ADODB.Recordset rstRecordSet = new ADODB.Recordset();   // Recordset
            bool bRetour;

            // Same rule for print labels: keyed on the invoice number, and only the current row is
            // copied.
            string szQuery = "Select * From FactureLibelleImpr ";
            szQuery = szQuery + Strings.Space(1) + "Where" + Strings.Space(1);
            szQuery = szQuery + "fliNoEnregFac = " + ClassesDAO.Library.szRenvNbreSQLInteger(strFliArg.vlFliNoEnregFac, false);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstRecordSet, szQuery, strArgArg);

            if (rstRecordSet.RecordCount > 0)
            {
                ClassesDAO.RensStructTables.RensStruTableFactureLibelleImpr(rstRecordSet, strFliArg);
                bRetour = true;
            }
            else
            {
                RazStructTables.RazStruTableFactureLibelleImpr(strFliArg);
                bRetour = false;
            }
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstRecordSet);
            return bRetour;
        }

        /// <summary>
        /// Recherche les données d'un enregistrement dans la table des commentaires factures
        /// </summary>
        /// <param name="strArgArg"></param> C'est l'argument transmis par référence
        /// <param name="strCofArg"></param> C'est la table CommentaireFacture
        /// <returns></returns>
        public bool bRechEnregTableCommentaireFactureWithGuid(StruArg strArgArg, TableCommentaireFacture strCofArg)
        {
            ADODB.Recordset rstRecordSet = new ADODB.Recordset();   // Recordset
            bool bRetour;

            // Lookup by Guid; the Guid is passed as an SQL string, the same as a code.
            string szQuery = "Select * From CommentaireFacture ";
            szQuery = szQuery + Strings.Space(1) + "Where" + Strings.Space(1);
            szQuery = szQuery + "cofGuid = " + ClassesDAO.Library.szRenvChaineSQL(strCofArg.vszCofGuid, false);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstRecordSet, szQuery, strArgArg);

            if (rstRecordSet.RecordCount > 0)
            {
                ClassesDAO.RensStructTables.RensStruTableCommentaireFacture(rstRecordSet, strCofArg);
                bRetour = true;
            }
            else
            {
                RazStructTables.RazStruTableCommentaireFacture(strCofArg);
                bRetour = false;
            }
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstRecordSet);
            return bRetour;
        }

        /// <summary>
        /// Recherche les données d'un enregistrement dans la table des factures échancier
        /// </summary>
        /// <param name="strArgArg"></param> C'est l'argument transmis par référence
        /// <param name="strFaeArg"></param> C'est la table FactureEcheancier
        /// <returns></returns>
        public bool bRechEnregTableFactureEcheancierWithDateEcheance(StruArg strArgArg, TableFactureEcheancier strFaeArg)
        {
            ADODB.Recordset rstRecordSet = new ADODB.Recordset();   // Recordset
            bool bRetour;

            // A schedule line is identified by its due date together with its invoice; both
            // vFaeDateEcheance and vlFaeNoEnregFac must be set.
            string szQuery = "Select * From FactureEcheancier ";
            szQuery = szQuery + Strings.Space(1) + "Where" + Strings.Space(1);
            szQuery += "faeDateEcheance = ";
            // The date goes through the SQL Server date formatter, which is not the one the
            // ClotureGroupe lookup uses; keep the formatter that matches how the column is
            // compared.
            szQuery += ClassesDAO.Library.szRenvDateSQLSqlSrvr(strFaeArg.vFaeDateEcheance, false);
            szQuery = szQuery + " And faeNoEnregFac = " + ClassesDAO.Library.szRenvNbreSQLInteger(strFaeArg.vlFaeNoEnregFac, false);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstRecordSet, szQuery, strArgArg);

            if (rstRecordSet.RecordCount > 0)
            {
                ClassesDAO.RensStructTables.RensStruTableFactureEcheancier(rstRecordSet, strFaeArg);
                bRetour = true;
            }
            else
            {
                RazStructTables.RazStruTableFactureEcheancier(strFaeArg);
                bRetour = false;
            }
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstRecordSet);
            return bRetour;
        }

        /// <summary>
        /// Recherche les données d'un enregistrement dans la table des factures échancier
        /// </summary>
        /// <param name="strArgArg"></param> C'est l'argument transmis par référence
        /// <param name="strFaeArg"></param> C'est la table FactureEcheancier
        /// <returns></returns>
        public bool bRechEnregTableFactureEcheancierWithGuid(StruArg strArgArg, TableFactureEcheancier strFaeArg)
        {
            ADODB.Recordset rstRecordSet = new ADODB.Recordset();   // Recordset
            bool bRetour;

            // Lookup by Guid only, with no invoice filter.
            string szQuery = "Select * From FactureEcheancier ";
            szQuery = szQuery + Strings.Space(1) + "Where" + Strings.Space(1);
            szQuery = szQuery + "faeGuid = " + ClassesDAO.Library.szRenvChaineSQL(strFaeArg.vszFaeGuid, false);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstRecordSet, szQuery, strArgArg);

            if (rstRecordSet.RecordCount > 0)
            {
                ClassesDAO.RensStructTables.RensStruTableFactureEcheancier(rstRecordSet, strFaeArg);
                bRetour = true;
            }
            else
            {
                RazStructTables.RazStruTableFactureEcheancier(strFaeArg);
                bRetour = false;
            }
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstRecordSet);
            return bRetour;
        }

        /// <summary>
        /// Recherche les données d'un enregistrement dans la table des factures échancier
        /// </summary>
        /// <param name="strArgArg"></param> C'est l'argument transmis par référence
        /// <param name="strFaeArg"></param> C'est la table FactureEcheancier
        /// <returns></returns>
        public bool bRechEnregTableFactureEcheancierWithNoEnreg(StruArg strArgArg, TableFactureEcheancier strFaeArg)
        {
            ADODB.Recordset rstRecordSet = new ADODB.Recordset();   // Recordset
            bool bRetour;

            // Lookup by the schedule line's own record number.
            string szQuery = "Select * From FactureEcheancier ";
            szQuery = szQuery + Strings.Space(1) + "Where" + Strings.Space(1);
            szQuery = szQuery + "faeNoEnreg = " + ClassesDAO.Library.szRenvNbreSQLInteger(strFaeArg.vlFaeNoEnreg, false);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstRecordSet, szQuery, strArgArg);

            if (rstRecordSet.RecordCount > 0)
            {
                ClassesDAO.RensStructTables.RensStruTableFactureEcheancier(rstRecordSet, strFaeArg);
                bRetour = true;
            }
            else
            {
                RazStructTables.RazStruTableFactureEcheancier(strFaeArg);
                bRetour = false;
            }
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstRecordSet);
            return bRetour;
        }

        /// <summary>
        /// Recherche les données d'un enregistrement dans la table des commentaires factures
        /// </summary>
        /// <param name="strArgArg"></param> C'est l'argument transmis par référence
        /// <param name="strCofArg"></param> C'est la table CommentaireFacture
        /// <returns></returns>
        public bool bRechEnregTableCommentaireFactureWithNoEnreg(StruArg strArgArg, TableCommentaireFacture strCofArg)
        {
            ADODB.Recordset rstRecordSet = new ADODB.Recordset();   // Recordset
            bool bRetour;

            // Lookup by the comment's record number; the same structure is used for the Guid
            // lookup.
            string szQuery = "Select * From CommentaireFacture ";
            szQuery = szQuery + Strings.Space(1) + "Where" + Strings.Space(1);
            szQuery = szQuery + "cofNoEnreg = " + ClassesDAO.Library.szRenvNbreSQLInteger(strCofArg.vlCofNoEnreg, false);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstRecordSet, szQuery, strArgArg);

            if (rstRecordSet.RecordCount > 0)
            {
                ClassesDAO.RensStructTables.RensStruTableCommentaireFacture(rstRecordSet, strCofArg);
                bRetour = true;
            }
            else
            {
                RazStructTables.RazStruTableCommentaireFacture(strCofArg);
                bRetour = false;
            }
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstRecordSet);
            return bRetour;
        }

        /// <summary>
        /// Recherche les données d'un enregistrement dans la table des familles de compte
        /// </summary>
        /// <param name="strArgArg"></param> C'est l'argument transmis par référence
        /// <param name="strFamArg"></param> C'est la table Famille
        /// <returns></returns>
        public bool bRechEnregTableFamilleWithGuid(StruArg strArgArg, TableFamille strFamArg)
        {
            ADODB.Recordset rstRecordSet = new ADODB.Recordset();   // Recordset
            bool bRetour;

            // Lookup by Guid, with no category filter.
            string szQuery = "Select * From Famille ";
            szQuery = szQuery + Strings.Space(1) + "Where" + Strings.Space(1);
            szQuery = szQuery + "famGuid = " + ClassesDAO.Library.szRenvChaineSQL(strFamArg.vszFamGuid, false);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstRecordSet, szQuery, strArgArg);

            if (rstRecordSet.RecordCount > 0)
            {
                ClassesDAO.RensStructTables.RensStruTableFamille(rstRecordSet, strFamArg);
                bRetour = true;
            }
            else
            {
                RazStructTables.RazStruTableFamille(strFamArg);
                bRetour = false;
            }
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstRecordSet);
            return bRetour;
        }

        /// <summary>
        /// Recherche les données d'un enregistrement dans la table des catégories de famille
        /// </summary>
        /// <param name="strArgArg"></param> C'est l'argument transmis par référence
        /// <param name="strCafArg"></param> C'est la table CategorieFamille
        /// <returns></returns>
        public bool bRechEnregTableCategorieFamilleWithNoEnreg(StruArg strArgArg, TableCategorieFamille strCafArg)
        {
            ADODB.Recordset rstRecordSet = new ADODB.Recordset();   // Recordset
            bool bRetour;

            // Lookup by the category's record number.
            string szQuery = "Select * From CategorieFamille ";
            szQuery = szQuery + Strings.Space(1) + "Where" + Strings.Space(1);
            szQuery = szQuery + "cafNoEnreg = " + ClassesDAO.Library.szRenvNbreSQLInteger(strCafArg.vlCafNoEnreg, false);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstRecordSet, szQuery, strArgArg);

            if (rstRecordSet.RecordCount > 0)
            {
                ClassesDAO.RensStructTables.RensStruTableCategorieFamille(rstRecordSet, strCafArg);
                bRetour = true;
            }
            else
            {
                RazStructTables.RazStruTableCategorieFamille(strCafArg);
                bRetour = false;
            }
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstRecordSet);
            return bRetour;
        }

        /// <summary>
        /// Recherche d'un enregistrement de la table DicoVal
        /// </summary>
        /// <param name="strArgArg"></param> C'est l'argument transmis par référence
        /// <param name="strDcvArg"></param> C'est la table DicoVal
        /// <returns></returns>
        public bool bRechEnregTableDicoVal(StruArg strArgArg, TableDicoVal strDcvArg)
        {
            // Déclaration des variables

            ADODB.Recordset rstRecordSet = new ADODB.Recordset();   // Recordset
            bool bRetour;

            // DicoVal entries use a two-part key, dcvClef plus dcvVariable; both fields of
            // strDcvArg must be set before the call.
            string szQuery = "Select * From DicoVal Where dcvClef = ";
            szQuery += ClassesDAO.Library.szRenvChaineSQL(strDcvArg.vszDcvClef, false);
            szQuery += " And dcvVariable = ";
            szQuery += ClassesDAO.Library.szRenvChaineSQL(strDcvArg.vszDcvVariable, false);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstRecordSet, szQuery, strArgArg);

            if (rstRecordSet.RecordCount > 0)
            {
                ClassesDAO.RensStructTables.RensStruTableDicoVal(rstRecordSet, strDcvArg);
                bRetour = true;
            }
            else
            {
                RazStructTables.RazStruTableDicoVal(strDcvArg);
                bRetour = false;
            }
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstRecordSet);
            return bRetour;
        }

        /// <summary>
        /// Renvoi du dernier mois clotûrò de la table ClotureGroupe
        /// </summary>
        /// <param name="strArgArg"></param> C'est l'argument transmis par référence
        /// <param name="strCloArg></param> C'est la table ClotureGroupe
        /// <returns>Retourne une Date</returns>
        public DateTime? vRechEnregTableClotureGroupeDateClotureMax(StruArg strArgArg, TableClotureGroupe strCloArg)
        {
            // Déclaration des variables

            ADODB.Recordset rstRecordSet = new ADODB.Recordset();   // Recordset
            // This method returns a date and does not fill strCloArg; only vlCloNoEnregGrp is read
            // from it.
            DateTime? vRetour;

            // Lecture

            string szQuery = "Select Max(Clo01.cloMois) As MaxCloMois001 From ClotureGroupe As Clo01 ";
            // An aggregate with no Group By returns one row even when no month matches, so an
            // empty result shows up as a null column value, not as the else branch.
            szQuery = szQuery + Strings.Space(1) + "Where" + Strings.Space(1);
            szQuery = szQuery + "Clo01.cloNoEnregGrp = " + ClassesDAO.Library.szRenvNbreSQLInteger(strCloArg.vlCloNoEnregGrp, false);
            // IsNull (SQL Server) counts a null cloCloture as 0, so only months flagged closed,
            // the integer form of true, enter the Max.
            szQuery += " And IsNull(Clo01.cloCloture, 0) = ";
            szQuery += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true), false);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstRecordSet, szQuery, strArgArg);

            if (rstRecordSet.RecordCount > 0)
            {
                // With no closed month for the group, the value read here is the database null of
                // MaxCloMois001, and how it converts decides what the caller gets.
                vRetour = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rstRecordSet, "MaxCloMois001");
            }
            else
                vRetour = null;
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstRecordSet);
            return vRetour;
        }

        /// <summary>
        /// Recherche les données d'un enregistrement dans la table des clôtures de groupe
        /// </summary>
        /// <param name="strArgArg"></param> C'est l'argument transmis par référence
        /// <param name="strCloArg"></param> C'est la table ClotureGroupe
        /// <returns></returns>
        public bool bRechEnregTableClotureGroupe(StruArg strArgArg, TableClotureGroupe strCloArg)
        {
            ADODB.Recordset rstRecordSet = new ADODB.Recordset();   // Recordset
            bool bRetour;

            // A closure row is keyed on group and month; both vlCloNoEnregGrp and vCloMois must be
            // set.
            string szQuery = "Select * From ClotureGroupe As Clo01 ";
            szQuery = szQuery + Strings.Space(1) + "Where" + Strings.Space(1);
            szQuery = szQuery + "Clo01.cloNoEnregGrp = " + ClassesDAO.Library.szRenvNbreSQLInteger(strCloArg.vlCloNoEnregGrp, false);
            // The month goes through szRenvDateSQL with its first flag set, not through the SQL
            // Server formatter used for due dates.
            szQuery = szQuery + " And Clo01.cloMois = " + ClassesDAO.Library.szRenvDateSQL(strCloArg.vCloMois, true, false);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstRecordSet, szQuery, strArgArg);

            if (rstRecordSet.RecordCount > 0)
            {
                ClassesDAO.RensStructTables.RensStruTableClotureGroupe(rstRecordSet, strCloArg);
                bRetour = true;
            }
            else
            {
                RazStructTables.RazStruTableClotureGroupe(strCloArg);
                bRetour = false;
            }
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstRecordSet);
            return bRetour;
        }

        /// <summary>
        /// Recherche les données d'un enregistrement dans la table des sections analytiques
        /// </summary>
        /// <param name="strArgArg"></param> C'est l'argument transmis par référence
        /// <param name="strSeaArg"></param> C'est la table SectionsAnalytiques
        /// <param name="strDosArg"></param> C'est la table Dossiers
        /// <returns></returns>
        public bool bRechEnregTableSectionsAnalytiques(StruArg strArgArg, TableSectionsAnalytiques strSeaArg, TableDossiers strDosArg)
        {
            ADODB.Recordset rstRecordSet = new ADODB.Recordset();   // Recordset
            bool bRetour;

            // On remonte les infos 

            string szQuery = "Select * From SectionsAnalytiques As Sea01 ";
            szQuery += " Inner Join Dossiers As Dos01 On (Dos01.dosNoEnreg = Sea01.seaNoEnregDos)";
            szQuery = szQuery + Strings.Space(1) + "Where" + Strings.Space(1);
            szQuery = szQuery + "Dos01.dosCodeDossier = " + ClassesDAO.Library.szRenvChaineSQL(strDosArg.vszDosCodeDossier, false);
            szQuery = szQuery + " And Sea01.seaCodeSection = " + ClassesDAO.Library.szRenvChaineSQL(strSeaArg.vszSeaCodeSection, false);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstRecordSet, szQuery, strArgArg);

            if (rstRecordSet.RecordCount > 0)
            {
                // Récupération des informations du Recordset

                ClassesDAO.RensStructTables.RensStruTableSectionsAnalytiques(rstRecordSet, strSeaArg);
                bRetour = true;
            }
            else
            {
                // On a miss only strSeaArg is reset; strDosArg keeps its values.
                RazStructTables.RazStruTableSectionsAnalytiques(strSeaArg);
                bRetour = false;
            }
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstRecordSet);
            return bRetour;
        }

        /// <summary>
        /// Recherche les données d'un enregistrement dans la table des comptes
        /// </summary>
        /// <param name="strArgArg"></param> C'est l'argument transmis par référence
        /// <param name="strCptArg"></param> C'est la table Comptes
        /// <param name="strDosArg"></param> C'est la table Dossiers
        /// <returns></returns>
        public bool bRechEnregTableComptes(StruArg strArgArg, TableComptes strCptArg, TableDossiers strDosArg)
        {
            ADODB.Recordset rstRecordSet = new ADODB.Recordset();   // Recordset
            bool bRetour;

            // On remonte les infos 

            string szQuery = "Select * From Comptes As Cpt01 ";
            szQuery += " Inner Join Dossiers As Dos01 On (Dos01.dosNoEnreg = Cpt01.cptNoEnregDos)";
            szQuery = szQuery + Strings.Space(1) + "Where" + Strings.Space(1);
            szQuery = szQuery + "Dos01.dosCodeDossier = " + ClassesDAO.Library.szRenvChaineSQL(strDosArg.vszDosCodeDossier, false);
            szQuery = szQuery + " And Cpt01.cptCompte = " + ClassesDAO.Library.szRenvChaineSQL(strCptArg.vszCptCompte, false);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstRecordSet, szQuery, strArgArg);

            if (rstRecordSet.RecordCount > 0)
            {
                // Récupération des informations du Recordset

                ClassesDAO.RensStructTables.RensStruTableComptes(rstRecordSet, strCptArg);
                bRetour = true;
            }
            else
            {
                RazStructTables.RazStruTableComptes(strCptArg);
                bRetour = false;
            }
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstRecordSet);
            return bRetour;
        }

        /// <summary>
        /// Recherche les données d'un enregistrement dans la table des comptes exercices
        /// </summary>
        /// <param name="strArgArg"></param> C'est l'argument transmis par référence
        /// <param name="strCpxArg"></param> C'est la table CompteExercice
        /// <param name="strExeArg"></param> C'est la table Exercices
        /// <returns></returns>
        public bool bRechEnregTableCompteExercice(StruArg strArgArg, TableCompteExercice strCpxArg, TableExercices strExeArg)
        {
            ADODB.Recordset rstRecordSet = new ADODB.Recordset();   // Recordset
            bool bRetour;

            // On remonte les infos 

            string szQuery = "Select * From CompteExercice As Cpx01 ";
            szQuery += " Inner Join Exercices As Exe01 On (Exe01.exeNoEnreg = Cpx01.cpxNoEnregExe)";
            szQuery = szQuery + Strings.Space(1) + "Where" + Strings.Space(1) + "Exe01.exeNoEnreg = ";
            szQuery += ClassesDAO.Library.szRenvNbreSQLInteger(strExeArg.vlExeNoEnreg, false);
            szQuery = szQuery + " And Cpx01.cpxCompte = " + ClassesDAO.Library.szRenvChaineSQL(strCpxArg.vszCpxCompte, false);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstRecordSet, szQuery, strArgArg);

            if (rstRecordSet.RecordCount > 0)
            {
                // Récupération des informations du Recordset

                ClassesDAO.RensStructTables.RensStruTableCompteExercice(rstRecordSet, strCpxArg);
                bRetour = true;
            }
            else
            {
                RazStructTables.RazStruTableCompteExercice(strCpxArg);
                bRetour = false;
            }
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstRecordSet);
            return bRetour;
        }

        /// <summary>
        /// Recherche les données d'un enregistrement dans la table des radicaux
        /// </summary>
        /// <param name="strArgArg"></param> C'est l'argument transmis par référence
        /// <param name="strRadArg"></param> C'est la table Radical
        /// <returns></returns>
        public bool bRechEnregTableRadicalWithNomTable(StruArg strArgArg, TableRadical strRadArg)
        {
            ADODB.Recordset rstRecordSet = new ADODB.Recordset();   // Recordset
            bool bRetour;

            // Radical rows are keyed on a table name, passed as a string.
            string szQuery = "Select * From Radical ";
            szQuery = szQuery + Strings.Space(1) + "Where" + Strings.Space(1);
            szQuery = szQuery + "radNomTable = " + ClassesDAO.Library.szRenvChaineSQL(strRadArg.vszRadNomTable, false);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstRecordSet, szQuery, strArgArg);

            if (rstRecordSet.RecordCount > 0)
            {
                ClassesDAO.RensStructTables.RensStruTableRadical(rstRecordSet, strRadArg);
                bRetour = true;
            }
            else
            {
                RazStructTables.RazStruTableRadical(strRadArg);
                bRetour = false;
            }
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstRecordSet);
            return bRetour;
        }

        /// <summary>
        /// Recherche les données d'un enregistrement dans la table des références entre bases de données
        /// </summary>
        /// <param name="strArgArg"></param> C'est l'argument transmis par référence
        /// <param name="strRefArg"></param> C'est la table Reference
        /// <returns></returns>
        public bool bRechEnregTableReference(StruArg strArgArg, TableReference strRefArg)
        {
            ADODB.Recordset rstRecordSet = new ADODB.Recordset();   // Recordset
            bool bRetour;

            // A reference is matched on both table names and only among rows whose
            // refSynchronisation holds the integer form of true; other rows with the same names
            // give false.
            string szQuery = "Select * From Reference ";
            szQuery = szQuery + Strings.Space(1) + "Where" + Strings.Space(1);
            szQuery = szQuery + "refTableReference = " + ClassesDAO.Library.szRenvChaineSQL(strRefArg.vszRefTableReference, false);
            szQuery = szQuery + Strings.Space(1) + "And" + Strings.Space(1);
            szQuery = szQuery + "refTableReferencee = " + ClassesDAO.Library.szRenvChaineSQL(strRefArg.vszRefTableReferencee, false);
            szQuery = szQuery + Strings.Space(1) + "And" + Strings.Space(1);
            szQuery = szQuery + "refSynchronisation = " + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true), false);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstRecordSet, szQuery, strArgArg);

            if (rstRecordSet.RecordCount > 0)
            {
                ClassesDAO.RensStructTables.RensStruTableReference(rstRecordSet, strRefArg);
                bRetour = true;
            }
            else
            {
                RazStructTables.RazStruTableReference(strRefArg);
                bRetour = false;
            }
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstRecordSet);
            return bRetour;
        }

        /// <summary>
        /// Recherche les données d'un enregistrement dans la table des factures
        /// </summary>
        /// <param name="strArgArg"></param> C'est l'argument transmis par référence
        /// <param name="strFacArg"></param> C'est la table Factures
        /// <returns></returns>
        public bool bRechEnregTableFacturesWithNoEnregVente(StruArg strArgArg, TableFactures strFacArg)
        {
            ADODB.Recordset rstRecordSet = new ADODB.Recordset();   // Recordset
            bool bRetour;

            // This searches on facNoEnregFacVente and takes its value from the structure's
            // vlFacNoEnreg field, so that field must hold the sale invoice number before the call.
            string szQuery = "Select * From Factures ";
            szQuery = szQuery + Strings.Space(1) + "Where" + Strings.Space(1);
            szQuery = szQuery + "facNoEnregFacVente = " + ClassesDAO.Library.szRenvNbreSQLInteger(strFacArg.vlFacNoEnreg, false);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstRecordSet, szQuery, strArgArg);

            if (rstRecordSet.RecordCount > 0)
            {
                ClassesDAO.RensStructTables.RensStruTableFactures(rstRecordSet, strFacArg);
                bRetour = true;
            }
            else
            {
                RazStructTables.RazStruTableFactures(strFacArg);
                bRetour = false;
            }
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstRecordSet);
            return bRetour;
        }

        /// <summary>
        /// Recherche les données d'un enregistrement dans la table des factures
        /// </summary>
        /// <param name="strArgArg"></param> C'est l'argument transmis par référence
        /// <param name="strFacArg"></param> C'est la table Factures
        /// <returns></returns>
        public bool bRechEnregTableFacturesWithNoEnreg(StruArg strArgArg, TableFactures strFacArg)
        {
            ADODB.Recordset rstRecordSet = new ADODB.Recordset();   // Recordset
            bool bRetour;

            // Lookup by the invoice's own record number; a hit overwrites every field of
            // strFacArg, including the key.
            string szQuery = "Select * From Factures ";
            szQuery = szQuery + Strings.Space(1) + "Where" + Strings.Space(1);
            szQuery = szQuery + "facNoEnreg = " + ClassesDAO.Library.szRenvNbreSQLInteger(strFacArg.vlFacNoEnreg, false);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstRecordSet, szQuery, strArgArg);

            if (rstRecordSet.RecordCount > 0)
            {
                ClassesDAO.RensStructTables.RensStruTableFactures(rstRecordSet, strFacArg);
                bRetour = true;
            }
            else
            {
                RazStructTables.RazStruTableFactures(strFacArg);
                bRetour = false;
            }
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstRecordSet);
            return bRetour;
        }
    }
}
