/*
 * Compares the indexes of each reference table with those of the client table of the same name,
 * writing each difference to the check log and creating missing indexes when allowed.
 * LitTablesIndexBddVide walks the reference tables and passes each one found on the client to
 * MajTableIndexOnBddClient. That method finds the client table, loads its indexes, and for each
 * reference index either creates it or fills the reference field lists and calls
 * MajIndexOnBaseClient to compare. All state passes through the shared StruVerifBdd argument, so
 * each method depends on the values its caller set there just before. Exceptions are shown in an
 * error dialog and are not rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CalneLia.BillingCore.Database;
using BillingDAO.LibrariesBdd;
using Microsoft.VisualBasic;
namespace BillingDAO.Temps
{
    /// <summary>
    /// Checks the indexes of every reference table against the same table of the client database,
    /// reporting differences and creating missing indexes when allowed.
    /// </summary>
    public class VerifBdd04
    {
        #region "Propriétés"
        BillingDAO.Libraries.ArgumentsDAO ArgumentsDAO { get; set; }
        /// <summary>
        /// Gives access to the VerifBdd01 and VerifBdd02 helpers and to the libraries used for
        /// error dialogs; each method here reaches its helpers through it.
        /// </summary>
        BillingDAO.Libraries.ClassesDAO ClassesDAO { get; set; }
        #endregion

        /// <summary>
        /// Keeps both objects as given; ClassesDAO must be set before any method of this class
        /// runs, since every log write and search goes through it.
        /// </summary>
        public VerifBdd04(BillingDAO.Libraries.ArgumentsDAO myArgumentsDAO,
                                                         BillingDAO.Libraries.ClassesDAO myClassesDAO)
        {
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;

        }
        /// <summary>
        /// Compares the client index named like the current reference index: flags, then fields by
        /// position against szTabFieldIdx and viTabAttribute; a different field count is reported.
        /// </summary>
        private void MajIndexOnBaseClient(BillingDAO.LibrariesBdd.StruVerifBdd strVerifBddArg)
        {
            DAO.Index dtIndexClient;
            int iNumIdx;
            int iNumFieldVideIdx;
            String szMessage;
            String szMessageErreur;

            // An exception ends the comparison of the remaining client indexes of this table and
            // is shown in a dialog; the calling loop then goes on with the next reference index.
            try
            {
                // boucle sur les index de la base de donnée client
                for (iNumIdx = 0; iNumIdx < strVerifBddArg.dsTableClient.Indexes.Count; iNumIdx++)
                {
                    // Every client index is tested against the reference name; the loop does not
                    // stop after a match.
                    dtIndexClient = (DAO.Index)strVerifBddArg.dsTableClient.Indexes[iNumIdx];
                    // Names are compared in upper case, so a reference index "PrimaryKey" matches
                    // a client index "PRIMARYKEY".
                    if ((Strings.UCase(strVerifBddArg.szIndexVideName)) ==
                        (Strings.UCase(dtIndexClient.Name)))
                    {
                        // IgnoreNulls 
                        if ((strVerifBddArg.dtIndexVide.IgnoreNulls != dtIndexClient.IgnoreNulls)&& strVerifBddArg.bCanWriteInFileVerifBddTxt)
                        {
                            // For table Clients and index PrimaryKey this logs "Table Clients
                            // index PrimaryKey a la propriete 'IgnoreNulls' différente"; the other
                            // flag checks follow the same pattern.
                            szMessage = "Table " + strVerifBddArg.szTableVideName;
                            szMessage += " index " + strVerifBddArg.dtIndexVide.Name + " a la ";
                            szMessage += "propriete 'IgnoreNulls' différente";
                            ClassesDAO.VerifBdd01.EcrireDansFileResultTxtVerifBdd(strVerifBddArg, szMessage);
                        }
                        // Primary
                        if ((strVerifBddArg.dtIndexVide.Primary != dtIndexClient.Primary)&& strVerifBddArg.bCanWriteInFileVerifBddTxt)
                        {
                            szMessage = "Table " + strVerifBddArg.szTableVideName;
                            szMessage += " index " + strVerifBddArg.dtIndexVide.Name + " a la ";
                            szMessage += "propriete 'Primary' différente";
                            ClassesDAO.VerifBdd01.EcrireDansFileResultTxtVerifBdd(strVerifBddArg, szMessage);
                        }
                        // Required
                        if ((strVerifBddArg.dtIndexVide.Required != dtIndexClient.Required)&& strVerifBddArg.bCanWriteInFileVerifBddTxt)
                        {
                            szMessage = "Table " + strVerifBddArg.szTableVideName;
                            szMessage += " index " + strVerifBddArg.dtIndexVide.Name + " a la ";
                            szMessage += "propriete 'Required' différente";
                            ClassesDAO.VerifBdd01.EcrireDansFileResultTxtVerifBdd(strVerifBddArg, szMessage);
                        }
                        // Unique
                        if ((strVerifBddArg.dtIndexVide.Unique != dtIndexClient.Unique)&& strVerifBddArg.bCanWriteInFileVerifBddTxt)
                        {
                            szMessage = "Table " + strVerifBddArg.szTableVideName;
                            szMessage += " index " + strVerifBddArg.dtIndexVide.Name + " a la ";
                            szMessage += "propriete 'Unique' différente";
                            ClassesDAO.VerifBdd01.EcrireDansFileResultTxtVerifBdd(strVerifBddArg, szMessage);
                        }
                        // Fields
                        var listFieldsOfOneIndex = LoadFieldsOfOneIndex(dtIndexClient);

                        // Fields are compared by position, so a reordered index is reported as
                        // different.
                        if ((listFieldsOfOneIndex.Count != strVerifBddArg.szTabFieldIdx.Count) && strVerifBddArg.bCanWriteInFileVerifBddTxt)
                        {
                            // The count difference is logged before the per-field loop, which
                            // still compares the positions both indexes share.
                            szMessage = "Table " + strVerifBddArg.szTableVideName;
                            szMessage += " index " + strVerifBddArg.dtIndexVide.Name + " a la ";
                            szMessage += "' propriete 'Fields.Count' différente";
                            ClassesDAO.VerifBdd01.EcrireDansFileResultTxtVerifBdd(strVerifBddArg, szMessage);
                        }
                        // Stops at the shorter list: with 3 client fields and 2 reference names
                        // only positions 0 and 1 are compared, and the extra field shows up only
                        // in the count message above.
                        for (iNumFieldVideIdx = 0; iNumFieldVideIdx < listFieldsOfOneIndex.Count && iNumFieldVideIdx < strVerifBddArg.szTabFieldIdx.Count; iNumFieldVideIdx++)
                        {
                            DAO.Field  dsFieldIdx = (DAO.Field)listFieldsOfOneIndex[iNumFieldVideIdx];
                            // Field names use exact, case-sensitive comparison, unlike index
                            // names, so "Code" and "CODE" are reported as different.
                            if ((strVerifBddArg.szTabFieldIdx[iNumFieldVideIdx] != dsFieldIdx.Name)&&strVerifBddArg.bCanWriteInFileVerifBddTxt)
                            {
                                szMessage = "Table " + strVerifBddArg.szTableVideName;
                                szMessage += " index " + strVerifBddArg.dtIndexVide.Name + " a la ";
                                szMessage += "' propriete 'Field.Name' différente";
                                ClassesDAO.VerifBdd01.EcrireDansFileResultTxtVerifBdd(strVerifBddArg, szMessage);
                            }
                            // viTabAttribute was filled in step with szTabFieldIdx, so the bound
                            // checked on szTabFieldIdx also keeps this access in range.
                            if ((strVerifBddArg.viTabAttribute[iNumFieldVideIdx] != dsFieldIdx.Attributes)&& strVerifBddArg.bCanWriteInFileVerifBddTxt)
                            {
                                szMessage = "Table " + strVerifBddArg.szTableVideName;
                                szMessage += " index " + strVerifBddArg.dtIndexVide.Name + " a la ";
                                szMessage += "' propriete 'Field.Attributes' différente";
                                ClassesDAO.VerifBdd01.EcrireDansFileResultTxtVerifBdd(strVerifBddArg, szMessage);
                            }
                        }
                    }
                }
            }
            catch (Exception h)
            {
                // The dialog text gives the client database name and the table, each on its own
                // line; the index being compared is not named.
                szMessageErreur = ClassesDAO.CopyLibrary.szNullVide(strVerifBddArg.vszNomBaseClientFrm) + "\r\n";
                szMessageErreur += "Table : " + strVerifBddArg.szTableVideName + "\r\n";
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(h, "MajIndexOnBaseClient", szMessageErreur);
            }
        }

        /// <summary>
        /// Copies the fields of an index into a list so they can be read by position.
        /// </summary>
        private List<DAO.Field> LoadFieldsOfOneIndex(DAO.Index dtIndexVide)
        {
            List<DAO.Field> listFields = new List<DAO.Field>();

            // Used for client and reference indexes alike; an index with no fields gives an empty
            // list.
            for (var iNumFieldVideIdx = 0; iNumFieldVideIdx < dtIndexVide.Fields.Count; iNumFieldVideIdx++)
            {
                listFields.Add(dtIndexVide.Fields[iNumFieldVideIdx]); 
            }
            return listFields;
        }

        /// <summary>
        /// Finds the client table named like the current reference table, then creates or compares
        /// each of its reference indexes.
        /// </summary>
        private void MajTableIndexOnBddClient(BillingDAO.LibrariesBdd.StruVerifBdd strVerifBddArg)
        {
            int iNumIdx;
            int iNumField;
            int iNumFieldVideIdx;
            String szMessage;
            String szMessageErreur;

            // An exception abandons the rest of this table, both the remaining client tables and
            // the remaining reference indexes; LitTablesIndexBddVide then moves on to the next
            // reference table.
            try
            {
                // boucle sur les tables de la base de donnée client
                for (iNumField = 0; iNumField < strVerifBddArg.BddClient.TableDefs.Count; iNumField++)
                {
                    // dsTableClient is overwritten for every client table walked, not only the
                    // matching one, so the code below reads it only inside the name-match branch.
                    strVerifBddArg.dsTableClient = (DAO.TableDef)strVerifBddArg.BddClient.TableDefs[iNumField];
                    if ((Strings.UCase(strVerifBddArg.szTableVideName)) ==
                        (Strings.UCase(strVerifBddArg.dsTableClient.Name)))
                    {
                        // on charge la liste des indexes de la table client concernée
                        ClassesDAO.VerifBdd02.ChargeIndexesBddClient(strVerifBddArg);

                        // les indexes
                        for (iNumIdx = 0; iNumIdx < strVerifBddArg.dsTableVide.Indexes.Count; iNumIdx++)
                        {
                            // The current reference index and its name go into the shared argument
                            // because bRechIndexBddClient, MajIndexOnBaseClient and the log
                            // messages read them from there.
                            strVerifBddArg.dtIndexVide = (DAO.Index)strVerifBddArg.dsTableVide.Indexes[iNumIdx];
                            strVerifBddArg.szIndexVideName = strVerifBddArg.dtIndexVide.Name;
                            // A false result means the client table has no index of that name, so
                            // the creation branch runs; otherwise the index is compared.
                            if (ClassesDAO.VerifBdd02.bRechIndexBddClient(strVerifBddArg) == false)
                            {
                                // on cree l'index avec les parametres
                                if (strVerifBddArg.bModifBddFrm)
                                {
                                    // A failed index creation is reported in a dialog and the loop
                                    // moves on to the next index; the "créé" log line is written
                                    // even then.
                                    try
                                    {
                                        // The reference fields are read into a list first so they
                                        // can be copied in order onto the new index.
                                        List<DAO.Field> listFieldsOfOneIndex = LoadFieldsOfOneIndex(strVerifBddArg.dtIndexVide);

                                        // Flags and fields must be set before Indexes.Append,
                                        // since an appended index can no longer be changed.
                                        DAO.Index dtIndexClient = strVerifBddArg.dsTableClient.CreateIndex(strVerifBddArg.dtIndexVide.Name);
                                        // The four flags are copied one by one from the reference
                                        // index so the new index behaves the same for nulls,
                                        // primary key, required values and uniqueness.
                                        dtIndexClient.IgnoreNulls = strVerifBddArg.dtIndexVide.IgnoreNulls;
                                        dtIndexClient.Primary = strVerifBddArg.dtIndexVide.Primary;
                                        dtIndexClient.Required = strVerifBddArg.dtIndexVide.Required;
                                        dtIndexClient.Unique = strVerifBddArg.dtIndexVide.Unique;
                                        foreach (DAO.Field FieldVide in listFieldsOfOneIndex)
                                        {
                                            // Only the name is given for each field, since an
                                            // index field refers to an existing column of the
                                            // table by name.
                                            DAO.Field fldorigIdx = dtIndexClient.CreateField(FieldVide.Name, Type.Missing, Type.Missing);
                                            // Attributes is copied per field so each column keeps
                                            // its reference sort order within the index.
                                            fldorigIdx.Attributes = FieldVide.Attributes;
                                            dtIndexClient.Fields.Append(fldorigIdx);
                                        }
                                        // If appending fails, for example because the table's data
                                        // breaks a Unique or Primary flag, control goes to the
                                        // catch below.
                                        strVerifBddArg.dsTableClient.Indexes.Append(dtIndexClient);
                                    }
                                    catch (Exception h)
                                    {
                                        // Unlike the outer handlers, this dialog also names the
                                        // index, since the loop continues after it.
                                        szMessageErreur = ClassesDAO.CopyLibrary.szNullVide(strVerifBddArg.vszNomBaseClientFrm) + "\r\n";
                                        szMessageErreur += "Table : " + strVerifBddArg.szTableVideName + "\r\n";
                                        szMessageErreur += "Index : " + strVerifBddArg.szIndexVideName + "\r\n";
                                                                               
                                        ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(h, "MajTableIndexOnBddClient", szMessageErreur);
                                    }
                                }
                                // Written whenever the index was missing, whether or not creation
                                // was allowed; e.g. "Table Clients index PrimaryKey créé".
                                if (strVerifBddArg.bCanWriteInFileVerifBddTxt)
                                {
                                    szMessage = "Table " + strVerifBddArg.szTableVideName;
                                    szMessage += " index " + strVerifBddArg.dtIndexVide.Name + " créé";
                                    ClassesDAO.VerifBdd01.EcrireDansFileResultTxtVerifBdd(strVerifBddArg, szMessage);
                                }
                            }
                            else
                            {
                                // Here the list holds the reference index's fields, which
                                // MajIndexOnBaseClient compares by position with the client ones.
                                var listFieldsOfOneIndex = LoadFieldsOfOneIndex(strVerifBddArg.dtIndexVide);

                                // Cleared and refilled from the current reference index so values
                                // of a previous index are not compared.
                                strVerifBddArg.szTabFieldIdx.Clear();
                                strVerifBddArg.viTabAttribute.Clear();
                                // Both lists are filled together, so position i of szTabFieldIdx
                                // and viTabAttribute always describes the same reference field.
                                for (iNumFieldVideIdx = 0; iNumFieldVideIdx < listFieldsOfOneIndex.Count; iNumFieldVideIdx++)
                                {
                                    DAO.Field dsFieldVideIdx = (DAO.Field)listFieldsOfOneIndex[iNumFieldVideIdx];
                                    strVerifBddArg.szTabFieldIdx.Add(dsFieldVideIdx.Name);
                                    strVerifBddArg.viTabAttribute.Add(dsFieldVideIdx.Attributes);
                                }

                                // on controle les parametres
                                MajIndexOnBaseClient(strVerifBddArg);
                            }
                        }
                    }
                }
            }
            catch (Exception h)
            {
                szMessageErreur = ClassesDAO.CopyLibrary.szNullVide(strVerifBddArg.vszNomBaseClientFrm) + "\r\n";
                szMessageErreur += "Table : " + strVerifBddArg.szTableVideName + "\r\n";
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(h, "MajTableIndexOnBddClient", szMessageErreur);
            }

        }
        /// <summary>
        /// Walks the reference tables that bTesteTableBdd accepts; a table missing on the client is
        /// only logged, because tables are expected to exist before this check.
        /// </summary>
        public void LitTablesIndexBddVide(BillingDAO.LibrariesBdd.StruVerifBdd strVerifBddArg)
        {
            // boucle sur les tables de la base de donnée VIDE
            for (int iNumField = 0; iNumField < strVerifBddArg.BddVide.TableDefs.Count; iNumField++)
            {
                // dsTableVide is kept in the shared argument because MajTableIndexOnBddClient
                // reads the reference indexes from it.
                strVerifBddArg.dsTableVide = (DAO.TableDef)strVerifBddArg.BddVide.TableDefs[iNumField];
                // Tables that bTesteTableBdd rejects are skipped entirely, with no log line.
                if (ClassesDAO.VerifBdd01.bTesteTableBdd(strVerifBddArg.dsTableVide) == true)
                {
                    // The name is set before the client search, since the search messages and
                    // every log line here use it.
                    strVerifBddArg.szTableVideName = strVerifBddArg.dsTableVide.Name;
                    if (ClassesDAO.VerifBdd01.bRechTableBddClient(strVerifBddArg) == false)
                    {
                        if (strVerifBddArg.bCanWriteInFileVerifBddTxt)
                        {
                            // For a reference table Clients this logs "Probleme : la table Clients
                            // aurait due être créée".
                            String szMessage = "Probleme : la table " + strVerifBddArg.szTableVideName;
                            szMessage += " aurait due être créée";
                            ClassesDAO.VerifBdd01.EcrireDansFileResultTxtVerifBdd(strVerifBddArg, szMessage);
                        }
                    }
                    else
                    {
                        // Runs only for tables present on both sides, so the index comparison
                        // always has a client table to look at.
                        MajTableIndexOnBddClient(strVerifBddArg);
                    }
                }
            }
        }
    }
}
