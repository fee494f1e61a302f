/*
 * Checks a client DAO database against a reference database for relations and saved queries.
 * LitRelationsBddVide and LitQueriesBddVide walk the reference side and look for each item's name
 * on the client, ignoring case. A missing item is created on the client when bModifBddFrm is set;
 * a found one is compared through MajRelationOnBddClient or MajQueryOnBddClient. All state travels
 * in the StruVerifBdd argument, so the current reference item, its name and, for relations, the
 * field name lists must be set on it before the lookup and compare calls. Comparisons never change
 * the client and only produce messages, and only when bCanWriteInFileVerifBddTxt is set.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using System.Resources;
using CalneLia.BillingCore.Database;
using BillingDAO.LibrariesBdd;
using Microsoft.VisualBasic;

namespace BillingDAO.Temps
{
    public class VerifBdd03
    {
        #region "Propriétés"
        BillingDAO.Libraries.ArgumentsDAO ArgumentsDAO { get; set; }
        /// <summary>
        /// Gives access to VerifBdd01, which every message passes through, to VerifBdd02 for the
        /// relation lookup, and to the copy libraries used by the error dialog.
        /// </summary>
        BillingDAO.Libraries.ClassesDAO ClassesDAO { get; set; }
        #endregion

        /// <summary>
        /// Stores the shared DAO helper objects, so later calls must be made on an instance built
        /// with a non-null ClassesDAO.
        /// </summary>
        public VerifBdd03(BillingDAO.Libraries.ArgumentsDAO myArgumentsDAO,
                                                         BillingDAO.Libraries.ClassesDAO myClassesDAO)
        {
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;

        }

        /// <summary>
        /// Returns true when szQueryVideName matches, case-insensitively, an entry of
        /// szTabQueriesClient; the list is walked to its own end, so queries created on the client
        /// since it was loaded are not indexed.
        /// </summary>
        public bool bRechQueryBddClient(BillingDAO.LibrariesBdd.StruVerifBdd strVerifBddArg)
        {
            // Index into szTabQueriesClient, starting at the first name.
            int iNumQuery = 0;
            bool bQuit = false;
            bool bRetValue = false;

            // With no client query names the search is skipped and the query counts as missing.
            if (strVerifBddArg.szTabQueriesClient.Count > 0)
            {
                while (bQuit == false)
                {
                    // Both sides go through UCase, so 'qryClients' on one side matches
                    // 'QRYCLIENTS' on the other.
                    if ((Strings.UCase(strVerifBddArg.szQueryVideName)) ==
                        (Strings.UCase(strVerifBddArg.szTabQueriesClient[iNumQuery])))
                    {
                        bQuit = true;
                        bRetValue = true;
                    }
                    iNumQuery += 1;
                    // Stops after the last name of the list, e.g. with 3 names the indexes tried
                    // are 0, 1 and 2.
                    if (iNumQuery > strVerifBddArg.szTabQueriesClient.Count - 1)
                    {
                        bQuit = true;
                    }
                }
            }
            return bRetValue;
        }
        /// <summary>
        /// Compares one reference relation, already held in dsRelationVide with its fields in
        /// szTabFKName and szTabFKForeignName, to every client relation of the same name. It writes
        /// one message per property that differs and never modifies the client.
        /// </summary>
        private void MajRelationOnBddClient(BillingDAO.LibrariesBdd.StruVerifBdd strVerifBddArg)
        {
            DAO.Relation dsRelationClient;
            int liNum; // var ordre fk dans table
            string szMessage; // message ecrit dans fichier

            // Every client relation is scanned and the loop does not stop at a match, so each
            // relation whose name matches is checked.
            for (int iNumRelation = 0; iNumRelation < strVerifBddArg.BddClient.Relations.Count; iNumRelation++)
            {
                dsRelationClient = (DAO.Relation)strVerifBddArg.BddClient.Relations[iNumRelation];

                // The current client name is kept in the shared struct and used in the messages;
                // after the loop it holds the last client relation's name.
                strVerifBddArg.szRelationClientName = dsRelationClient.Name;
                if ((Strings.UCase(strVerifBddArg.szRelationClientName)) ==
                           (Strings.UCase(strVerifBddArg.szRelationVideName)))
                {
                    // Attributes are compared as a whole value. Each check also requires
                    // bCanWriteInFileVerifBddTxt, so with writing disabled the comparisons have no
                    // effect.
                    if ((dsRelationClient.Attributes != strVerifBddArg.dsRelationVide.Attributes)&& strVerifBddArg.bCanWriteInFileVerifBddTxt)
                    {
                        // Gives, for example, "Relation 'R' entre la table 'A' et la table 'B'
                        // propriete 'Attributes' différente", naming the client relation's two
                        // tables.
                        szMessage = "Relation '" + strVerifBddArg.szRelationClientName;
                        szMessage += "' entre la table '" + dsRelationClient.Table;
                        szMessage += "' et la table '" + dsRelationClient.ForeignTable;
                        szMessage += "' propriete 'Attributes' différente";
                        ClassesDAO.VerifBdd01.EcrireDansFileResultTxtVerifBdd(strVerifBddArg, szMessage);
                    }

                    // Walks the client relation's fields by position and reads the reference names
                    // at the same position, up to the smaller of the two field counts.
                    for (liNum = 0; liNum < Math.Min(dsRelationClient.Fields.Count, strVerifBddArg.szTabFKName.Count); liNum++)
                    {
                        DAO.Field dsFieldClient = (DAO.Field)dsRelationClient.Fields[liNum];

                        // Field names are compared with plain string inequality, so unlike
                        // relation names a difference in case alone is reported. For example,
                        // reference field 'IdClient' against client field 'IDCLIENT' gives a
                        // Fields.Name message.
                        if ((strVerifBddArg.szTabFKName[liNum] != dsFieldClient.Name)&&strVerifBddArg.bCanWriteInFileVerifBddTxt)
                        {
                            szMessage = "Relation '" + strVerifBddArg.szRelationClientName;
                            szMessage += "' entre la table '" + dsRelationClient.Table;
                            szMessage += "' et la table '" + dsRelationClient.ForeignTable;
                            szMessage += "' propriete 'Fields.Name' différente";
                            ClassesDAO.VerifBdd01.EcrireDansFileResultTxtVerifBdd(strVerifBddArg, szMessage);
                        }
                        // Checks the matching foreign field name at the same position, using the
                        // list LitRelationsBddVide built in the same order as Fields.
                        if ((strVerifBddArg.szTabFKForeignName[liNum] != dsFieldClient.ForeignName)&& strVerifBddArg.bCanWriteInFileVerifBddTxt)
                        {
                            szMessage = "Relation '" + strVerifBddArg.szRelationClientName;
                            szMessage += "' entre la table '" + dsRelationClient.Table;
                            szMessage += "' et la table '" + dsRelationClient.ForeignTable;
                            szMessage += "' propriete 'Fields.ForeignName' différente";
                            ClassesDAO.VerifBdd01.EcrireDansFileResultTxtVerifBdd(strVerifBddArg, szMessage);
                        }

                    }
                    // A field count difference is reported after the per-field checks, which only
                    // cover positions present on both sides.
                    if ((dsRelationClient.Fields.Count != ((DAO.Relation)strVerifBddArg.dsRelationVide).Fields.Count)&& strVerifBddArg.bCanWriteInFileVerifBddTxt)
                    {
                        szMessage = "Relation '" + strVerifBddArg.szRelationClientName;
                        szMessage += "' entre la table '" + dsRelationClient.Table;
                        szMessage += "' et la table '" + dsRelationClient.ForeignTable;
                        szMessage += "' propriete 'Fields.Count' différente";
                        ClassesDAO.VerifBdd01.EcrireDansFileResultTxtVerifBdd(strVerifBddArg, szMessage);
                    }
                    // Table names are compared with case taken into account.
                    if ((dsRelationClient.ForeignTable != ((DAO.Relation)strVerifBddArg.dsRelationVide).ForeignTable)&& strVerifBddArg.bCanWriteInFileVerifBddTxt)
                    {
                        szMessage = "Relation '" + strVerifBddArg.szRelationClientName;
                        szMessage += "' entre la table '" + dsRelationClient.Table;
                        szMessage += "' et la table '" + dsRelationClient.ForeignTable;
                        szMessage += "' propriete 'ForeignTable' différente";
                        ClassesDAO.VerifBdd01.EcrireDansFileResultTxtVerifBdd(strVerifBddArg, szMessage);
                    }
                    if ((dsRelationClient.Table != ((DAO.Relation)strVerifBddArg.dsRelationVide).Table)&& strVerifBddArg.bCanWriteInFileVerifBddTxt)
                    {
                        szMessage = "Relation '" + strVerifBddArg.szRelationClientName;
                        szMessage += "' entre la table '" + dsRelationClient.Table;
                        szMessage += "' et la table '" + dsRelationClient.ForeignTable;
                        szMessage += "' propriete 'Table' différente";
                        ClassesDAO.VerifBdd01.EcrireDansFileResultTxtVerifBdd(strVerifBddArg, szMessage);
                    }
                }
            }
        }
        /// <summary>
        /// Public entry for the relation check. It sets the current reference relation and its name
        /// on the shared struct before the client lookup, and fills the field name lists before
        /// MajRelationOnBddClient, which depends on them.
        /// </summary>
        public void LitRelationsBddVide(BillingDAO.LibrariesBdd.StruVerifBdd strVerifBddArg)
        {
            int liNum; // var ordre fk dans table

            for (int iNumRelation = 0; iNumRelation < strVerifBddArg.BddVide.Relations.Count; iNumRelation++)
            {
                // The shared struct is loaded before VerifBdd02.bRechRelationBddClient receives
                // it, so the lookup and the later comparison work on this relation.
                strVerifBddArg.dsRelationVide = (DAO.Relation)strVerifBddArg.BddVide.Relations[iNumRelation];
                strVerifBddArg.szRelationVideName = strVerifBddArg.dsRelationVide.Name;
                // Skips names whose first four characters are 'MSys' in any case, such as
                // 'MSysNavPaneGroups' or 'msysRel'; a name shorter than four characters is
                // compared whole and never matches.
                if ((Strings.UCase(Strings.Mid(strVerifBddArg.szRelationVideName, 1, 4))) !=
                    (Strings.UCase("MSys")))
                {
                    if (ClassesDAO.VerifBdd02.bRechRelationBddClient(strVerifBddArg) == false)
                    {
                        if (strVerifBddArg.bModifBddFrm)
                        {
                            // Only the name is given here, with Type.Missing for the optional
                            // arguments; the tables, attributes and fields are set on the new
                            // relation before it is appended.
                            DAO.Relation dsRelationClient = strVerifBddArg.BddClient.CreateRelation(strVerifBddArg.dsRelationVide.Name,
                                 Type.Missing, Type.Missing, Type.Missing);
                            dsRelationClient.Attributes = strVerifBddArg.dsRelationVide.Attributes;
                            dsRelationClient.ForeignTable = strVerifBddArg.dsRelationVide.ForeignTable;
                            dsRelationClient.Table = strVerifBddArg.dsRelationVide.Table;

                            // Fields are copied in reference order, each keeping its ForeignName,
                            // so the new relation pairs the same columns as the reference.
                            foreach (DAO.Field dsField in strVerifBddArg.dsRelationVide.Fields)
                            {
                                DAO.Field fldorig = dsRelationClient.CreateField(dsField.Name, Type.Missing, Type.Missing);
                                fldorig.ForeignName = dsField.ForeignName;
                                dsRelationClient.Fields.Append(fldorig);
                            }

                            // The relation becomes part of the client database only once this
                            // append runs after all its fields are added.
                            strVerifBddArg.BddClient.Relations.Append(dsRelationClient);
                        }
                        // The message is written whether or not bModifBddFrm allowed the creation,
                        // so a run without changes still lists every relation that would be added.
                        if (strVerifBddArg.bCanWriteInFileVerifBddTxt)
                        {
                            String szMessage = "Ajout de la relation '" + strVerifBddArg.szRelationVideName;
                            szMessage += "' entre la table '" + strVerifBddArg.dsRelationVide.Table;
                            szMessage += "' et la table '" + strVerifBddArg.dsRelationVide.ForeignTable;
                            szMessage += "'";
                            ClassesDAO.VerifBdd01.EcrireDansFileResultTxtVerifBdd(strVerifBddArg, szMessage);
                        }

                    }
                    else
                    {
                        // Clearing first keeps the names of the previous relation out of the
                        // lists, so index i in both lists matches Fields[i] of the current
                        // reference relation.
                        strVerifBddArg.szTabFKName.Clear();
                        strVerifBddArg.szTabFKForeignName.Clear();
                        for (liNum = 0; liNum < strVerifBddArg.dsRelationVide.Fields.Count; liNum++)
                        {
                            DAO.Field dsFieldVide = (DAO.Field)strVerifBddArg.dsRelationVide.Fields[liNum];
                            // var liste
                            strVerifBddArg.szTabFKName.Add(dsFieldVide.Name);
                            strVerifBddArg.szTabFKForeignName.Add(dsFieldVide.ForeignName);
                        }
                        MajRelationOnBddClient(strVerifBddArg); // controle contenu relations de bases de données
                    }
                }
            }
        }
        /// <summary>
        /// Compares the current reference query to every client query of the same name, ignoring
        /// case, and only writes a message when the SQL text differs.
        /// </summary>
        private void MajQueryOnBddClient(BillingDAO.LibrariesBdd.StruVerifBdd strVerifBddArg)
        {
            string szMessage; // message ecrit dans fichier

            for (int iNumQuery = 0; iNumQuery < strVerifBddArg.BddClient.QueryDefs.Count; iNumQuery++)
            {
                DAO.QueryDef dsQueryDefClient = (DAO.QueryDef)strVerifBddArg.BddClient.QueryDefs[iNumQuery];
                strVerifBddArg.szQueryClientName = dsQueryDefClient.Name;
                if ((Strings.UCase(strVerifBddArg.szQueryClientName)) == 
                    (Strings.UCase(strVerifBddArg.szQueryVideName)))
                {
                    // The SQL text is compared exactly, so a change only in case, spacing or line
                    // breaks is still reported.
                    if ((dsQueryDefClient.SQL != strVerifBddArg.dsQueryVide.SQL)&& strVerifBddArg.bCanWriteInFileVerifBddTxt)
                    {
                        szMessage = "Query '" + strVerifBddArg.szQueryClientName;
                        szMessage += "' propriete 'SQL' différente";
                        ClassesDAO.VerifBdd01.EcrireDansFileResultTxtVerifBdd(strVerifBddArg, szMessage);
                    }
                }
            }
        }

        /// <summary>
        /// Public entry for the query check. It sets dsQueryVide and szQueryVideName on the shared
        /// struct before the lookup and comparison, which read them from there.
        /// </summary>
        public void LitQueriesBddVide(BillingDAO.LibrariesBdd.StruVerifBdd strVerifBddArg)
        {
            string szMessage; // message ecrit dans fichier

            // plusieurs objets : database / Tabledefs / QueryDefs
            // database.QueryDefs correspond aux requêtes
            // https://docs.microsoft.com/en-us/office/vba/api/access.querydef
            try
            {
                // Unlike the relation walk, no 'MSys' names are skipped here, so every reference
                // query is looked up.
                for (int iNumQuery = 0; iNumQuery < strVerifBddArg.BddVide.QueryDefs.Count; iNumQuery++)
                {
                    strVerifBddArg.dsQueryVide = (DAO.QueryDef)strVerifBddArg.BddVide.QueryDefs[iNumQuery];
                    strVerifBddArg.szQueryVideName = strVerifBddArg.dsQueryVide.Name;
                    if (bRechQueryBddClient(strVerifBddArg) == false)
                    {
                        // on cree le query avec les parametres
                        if (strVerifBddArg.bModifBddFrm)
                        {
                            // The query is created on the client under the reference name with the
                            // reference SQL text.
                            DAO.QueryDef dsQueryDefClient = strVerifBddArg.BddClient.CreateQueryDef(strVerifBddArg.dsQueryVide.Name, strVerifBddArg.dsQueryVide.SQL);
                            dsQueryDefClient.SQL = strVerifBddArg.dsQueryVide.SQL;
                        }
                        // As for relations, the addition is reported even when bModifBddFrm did
                        // not allow the creation.
                        if (strVerifBddArg.bCanWriteInFileVerifBddTxt)
                        {
                            szMessage = "Ajout du Query '" + strVerifBddArg.szQueryVideName + "'";
                            ClassesDAO.VerifBdd01.EcrireDansFileResultTxtVerifBdd(strVerifBddArg, szMessage);
                        }
                    }
                    else
                    {
                        MajQueryOnBddClient(strVerifBddArg); // controle contenu queries de bases de données
                    }
                }
            }
            catch (Exception h)
            {
                // The dialog text gives the client base name, passed through
                // CopyLibrary.szNullVide, and then the name of the query being processed when the
                // error occurred, each on its own line.
                String szMessageErreur = ClassesDAO.CopyLibrary.szNullVide(strVerifBddArg.vszNomBaseClientFrm) + "\r\n";
                szMessageErreur += strVerifBddArg.szQueryVideName + "\r\n";
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(h, "LitQueriesBddVide", szMessageErreur);
            }
        }
    }
}
