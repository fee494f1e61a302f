/*
 * Brings a client Access database into line with the reference database GiTemps.mdb in the global
 * bases folder, or only reports the differences, depending on a flag read from the filter
 * settings. LanceVerifBdd opens both databases through DAO and runs the VerifBdd02 loading and
 * Suppr steps. It then walks every non-system, non-linked reference table: missing tables are
 * built, and existing ones are matched field by field, with each differing property reported and,
 * when bModifBddFrm is set, copied across. Relations, indexes and queries follow through
 * VerifBdd03 and VerifBdd04. The steps pass their state through the fields of one StruVerifBdd
 * argument, and each change or difference is appended as a line to an optional text report.
 */
namespace BillingDAO.Temps
{
    using System;
    using System.Linq;
    using DAO;
    using BillingDAO.Libraries;
    using BillingDAO.LibrariesBdd;
    using Microsoft.VisualBasic;
    using T = BillingDAO.LibrariesBdd.StruVerifBdd;

    /// <summary>
    /// Holds the table and field passes of the check. The ArgumentsDAO and ClassesDAO given to the
    /// constructor supply the settings, the folder paths, the helper libraries and the companion
    /// VerifBdd02, VerifBdd03 and VerifBdd04 objects that LanceVerifBdd calls.
    /// </summary>
    public class VerifBdd01
    {
        /// <summary>
        /// Source of the filter settings (strFiltrePrcp01) and of the connection data handed to
        /// AppliFiltrePrcp01.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }
        /// <summary>
        /// Gives access to the CopyLibrary and CopyLibraries helpers, the CoalaIni folder paths and
        /// the VerifBdd02, VerifBdd03 and VerifBdd04 objects.
        /// </summary>
        private ClassesDAO ClassesDAO { get; set; }
        /// <summary>
        /// Stores both arguments as given. Nothing is checked here, so a null argument only fails
        /// when a method first uses it.
        /// </summary>
        public VerifBdd01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
        }

        /// <summary>
        /// Returns true when the current reference field name (szFieldVideName) is in
        /// szTabFieldsClient. The match ignores case. The list is read to its own end, so fields
        /// created on the client table since it was loaded are not indexed. An empty list always
        /// gives false.
        /// </summary>
        public bool bRechFieldBddClient(T strVerifBddArg)
        {
            // Linear scan with a stop flag instead of a for loop: bFin ends the loop on the first
            // match or after the last entry.
            int iIndex = 0;
            bool bFin = false;
            bool bTrouve = false;

            // This guard is needed because the loop body reads entry 0 before it checks the bound.
            if (strVerifBddArg.szTabFieldsClient.Count > 0)
            {
                while (!bFin)
                {
                    // Both sides go through Strings.UCase. Example: with the list {"Id","Libelle"}
                    // and the name "LIBELLE", index 0 fails, iIndex becomes 1, index 1 matches,
                    // and bTrouve is true.
                    if (Strings.UCase(strVerifBddArg.szFieldVideName) == Strings.UCase(strVerifBddArg.szTabFieldsClient[iIndex]))
                    {
                        bFin = true;
                        bTrouve = true;
                    }
                    iIndex++;
                    // Stops once iIndex passes Count - 1, so with one entry the loop runs exactly
                    // once.
                    if (iIndex > strVerifBddArg.szTabFieldsClient.Count - 1)
                    {
                        bFin = true;
                    }
                }
            }

            return bTrouve;
        }

        /// <summary>
        /// Decides whether a reference table takes part in the check. It returns true only when
        /// none of the dbSystemObject, dbAttachedTable and dbAttachedODBC bits is set in
        /// Attributes, so LitTablesBddVide skips system tables and linked tables.
        /// </summary>
        public bool bTesteTableBdd(TableDef dsTableArg)
        {
            bool bTableValide = false;
            // Each test masks one flag. A table whose Attributes has any of the three bits keeps
            // the false result.
            if ((dsTableArg.Attributes & (int)TableDefAttributeEnum.dbSystemObject) == 0)
            {
                if ((dsTableArg.Attributes & (int)TableDefAttributeEnum.dbAttachedTable) == 0)
                {
                    if ((dsTableArg.Attributes & (int)TableDefAttributeEnum.dbAttachedODBC) == 0)
                    {
                        bTableValide = true;
                    }
                }
            }
            return bTableValide;
        }

        /// <summary>
        /// Same case-insensitive scan as bRechFieldBddClient, but over szTabTablesClient and
        /// matching szTableVideName. The bound is lNbreTotTablesClient, not the list's own length,
        /// so that counter must not exceed the number of entries loaded. A counter of 0 or less
        /// gives false without reading the list.
        /// </summary>
        public bool bRechTableBddClient(T strVerifBddArg)
        {
            int iIndex = 0;
            bool bFin = false;
            bool bTrouve = false;

            if (strVerifBddArg.lNbreTotTablesClient > 0)
            {
                while (!bFin)
                {
                    // Example: with the tables {"Clients","Factures"}, a counter of 2 and the name
                    // "factures", index 0 fails, index 1 matches, and the result is true.
                    if (Strings.UCase(strVerifBddArg.szTableVideName) == Strings.UCase(strVerifBddArg.szTabTablesClient[iIndex]))
                    {
                        bFin = true;
                        bTrouve = true;
                    }
                    iIndex++;
                    // Ends after the entry at lNbreTotTablesClient - 1, whether or not a match was
                    // found.
                    if (iIndex > strVerifBddArg.lNbreTotTablesClient - 1)
                    {
                        bFin = true;
                    }
                }
            }

            return bTrouve;
        }

        /// <summary>
        /// Decides once per run whether the report can be written: bCanWriteInFileVerifBddTxt is
        /// true only for a non-null, non-empty report path. Later calls do nothing while
        /// bPrepareFileVerifBddTxt stays set, which is why LanceVerifBdd clears that flag before
        /// its first call.
        /// </summary>
        private void PrepareFileResultTxtVerifBdd(T strVerifBddArg)
        {
            if (!strVerifBddArg.bPrepareFileVerifBddTxt)
            {
                // szNullVide is applied before Strings.Len, so a null path counts as empty; both
                // checks lead to the same false result.
                if (ClassesDAO.CopyLibrary.bTesteIsNull(strVerifBddArg.vszPathNameFileResultTxtVerifBddFrm) || Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strVerifBddArg.vszPathNameFileResultTxtVerifBddFrm)) == 0)
                {
                    strVerifBddArg.bCanWriteInFileVerifBddTxt = false;
                }
                else
                {
                    strVerifBddArg.bCanWriteInFileVerifBddTxt = true;
                }
                strVerifBddArg.bPrepareFileVerifBddTxt = true;
            }
        }

        /// <summary>
        /// Appends one line to the report. The first call with writing allowed passes the temporary
        /// files folder to CreerRepertoire, opens the file in append mode under a fresh VB file
        /// number and writes a header, so an existing report keeps the text of earlier runs. Later
        /// calls reuse iNumFileVerifBddTxt while bOpenFileVerifBddTxt is set. LanceVerifBdd closes
        /// the file at the end of the run.
        /// </summary>
        public void EcrireDansFileResultTxtVerifBdd(T strVerifBddArg, string szMessArg)
        {
            string szMess;
            string szNomFonction;

            try
            {
                // Calling it here lets this method work before LanceVerifBdd's own prepare step;
                // after that step it returns at once.
                PrepareFileResultTxtVerifBdd(strVerifBddArg: strVerifBddArg);
                if (strVerifBddArg.bCanWriteInFileVerifBddTxt)
                {
                    if (!strVerifBddArg.bOpenFileVerifBddTxt)
                    {
                        // This is the same folder that LanceVerifBdd puts in front of the report
                        // file name, and it is handled before the open.
                        ClassesDAO.CopyLibraries.CreerRepertoire(ClassesDAO.CoalaIni.szPathLocalBasesTemporaryFiles());
                        // FreeFile gives an unused file number. It is kept in the argument so that
                        // every later PrintLine and the final FileClose use the same one.
                        strVerifBddArg.iNumFileVerifBddTxt = FileSystem.FreeFile();
                        FileSystem.FileOpen(strVerifBddArg.iNumFileVerifBddTxt, strVerifBddArg.vszPathNameFileResultTxtVerifBddFrm, OpenMode.Append, OpenAccess.Default, OpenShare.Default, -1);
                        strVerifBddArg.bOpenFileVerifBddTxt = true;
                        // The header states, from bModifBddFrm, whether the listed changes will be
                        // applied, so a report-only run can be told apart from an updating run.
                        if (strVerifBddArg.bModifBddFrm)
                        {
                            szMess = "\r\nLes modifications listées ci-dessous seront appliquées sur la base de données";
                        }
                        else
                        {
                            szMess = "\r\nLes modifications listées ci-dessous ne seront pas appliquées sur la base de données";
                        }
                        // The second header line names the client database; a null name becomes an
                        // empty string through szNullVide.
                        szMess = szMess + "\r\n" + ClassesDAO.CopyLibrary.szNullVide(strVerifBddArg.vszNomBaseClientFrm);
                        FileSystem.PrintLine(strVerifBddArg.iNumFileVerifBddTxt, szMess);
                        // Writes a line holding one space as a separator between the header and
                        // the entries.
                        FileSystem.PrintLine(strVerifBddArg.iNumFileVerifBddTxt, Strings.Space(1));
                    }
                    FileSystem.PrintLine(strVerifBddArg.iNumFileVerifBddTxt, szMessArg);
                }
            }
            catch (Exception ex)
            {
                // Errors are shown in a dialog with the client database name as context and are
                // not rethrown, so the caller goes on with its next step.
                szNomFonction = ClassesDAO.CopyLibrary.szNullVide(strVerifBddArg.vszNomBaseClientFrm);
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "EcrireDansFileResultTxtVerifBdd", szNomFonction);
            }
        }

        /// <summary>
        /// Opens the reference database (vszNomBaseVideFrm) and then the client database
        /// (vszNomBaseClientFrm) in the DAO workspace held by the argument, both read-write and
        /// non-exclusive. bBddOpen is set only when both opens succeed. On failure the error is
        /// shown and the method returns normally, leaving bBddOpen false so that CloseBddVerifBdd
        /// closes nothing.
        /// </summary>
        private void OpenBddVerifBdd(T strVerifBddArg)
        {
            string szComplMessErr = string.Empty;
            string szNomFonction;

            try
            {
                szComplMessErr = "";
                // szComplMessErr tracks which database is being opened, so a failure dialog names
                // the file that could not be opened rather than always the client one.
                szComplMessErr = ClassesDAO.CopyLibrary.szNullVide(strVerifBddArg.vszNomBaseVideFrm);
                strVerifBddArg.BddVide = strVerifBddArg.DAOWorkSpace.OpenDatabase(Name: strVerifBddArg.vszNomBaseVideFrm, Options: false, ReadOnly: false, Connect: System.Type.Missing);
                szComplMessErr = ClassesDAO.CopyLibrary.szNullVide(strVerifBddArg.vszNomBaseClientFrm);
                strVerifBddArg.BddClient = strVerifBddArg.DAOWorkSpace.OpenDatabase(Name: strVerifBddArg.vszNomBaseClientFrm, Options: false, ReadOnly: false, Connect: System.Type.Missing);
                // Cleared once both databases are open.
                szComplMessErr = "";
                strVerifBddArg.bBddOpen = true;
            }
            catch (Exception ex)
            {
                szNomFonction = szComplMessErr;
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "OpenBddVerifBdd", szNomFonction);
            }
        }

        /// <summary>
        /// Closes the client database, then the reference database, then the workspace itself, only
        /// when bBddOpen shows that OpenBddVerifBdd succeeded. The flag is reset afterwards, so a
        /// second call does nothing.
        /// </summary>
        private void CloseBddVerifBdd(T strVerifBddArg)
        {
            string szNomFonction;

            try
            {
                if (strVerifBddArg.bBddOpen)
                {
                    strVerifBddArg.BddClient.Close();
                    strVerifBddArg.BddVide.Close();
                    strVerifBddArg.DAOWorkSpace.Close();
                    strVerifBddArg.bBddOpen = false;
                }
            }
            catch (Exception ex)
            {
                szNomFonction = ClassesDAO.CopyLibrary.szNullVide(strVerifBddArg.vszNomBaseClientFrm);
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "CloseBddVerifBdd", szNomFonction);
            }
        }

        /// <summary>
        /// Changes the size of a text column in the client table to the reference size through an
        /// ALTER COLUMN statement. It acts only in update mode and only when both the reference and
        /// client fields are dbText; other type pairs are left alone. MajFieldOnBaseClient calls it
        /// whenever the sizes differ.
        /// </summary>
        public void ModifierTailleChampTexte(T strVerifBddArg)
        {
            string szNomFonction;
            string szComplMessErr = string.Empty;
            string szMessVerif;

            try
            {
                if (strVerifBddArg.bModifBddFrm)
                {
                    if (strVerifBddArg.dfFieldVide.Type == (short)DataTypeEnum.dbText && strVerifBddArg.dfFieldClient.Type == (short)DataTypeEnum.dbText)
                    {
                        // The statement is built in szComplMessErr so that, on failure, the dialog
                        // shows the exact SQL. Example: table Factures, field Libelle and size 50
                        // give Alter Table [Factures] ALTER COLUMN [Libelle] Text(50).
                        szComplMessErr = "Alter Table [" + strVerifBddArg.szTableVideName;
                        szComplMessErr = szComplMessErr + "] ALTER COLUMN [" + strVerifBddArg.dfFieldVide.Name;
                        szComplMessErr = szComplMessErr + "] Text(" + Convert.ToString(strVerifBddArg.dfFieldVide.Size) + ")";
                        strVerifBddArg.BddClient.Execute(Query: szComplMessErr, Options: System.Type.Missing);
                        // The report line is written only after Execute returns, so a failed
                        // change appears in the error dialog and not in the report.
                        if (strVerifBddArg.bCanWriteInFileVerifBddTxt)
                        {
                            szMessVerif = "Table " + strVerifBddArg.szTableVideName;
                            szMessVerif = szMessVerif + " champ " + strVerifBddArg.dfFieldVide.Name + " ; ";
                            szMessVerif = szMessVerif + "propriete 'taille' mise à " + Convert.ToString(strVerifBddArg.dfFieldVide.Size);
                            EcrireDansFileResultTxtVerifBdd(strVerifBddArg: strVerifBddArg, szMessArg: szMessVerif);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                szNomFonction = ClassesDAO.CopyLibrary.szNullVide(strVerifBddArg.vszNomBaseClientFrm) + "\t";
                szNomFonction += szComplMessErr;
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "ModifierTailleChampTexte", szNomFonction);
            }
        }

        /// <summary>
        /// Changes the type of the client column with ALTER COLUMN to the reference field's type
        /// when that type is Long, Integer, Double or Boolean. MajFieldOnBaseClient calls it
        /// whenever the two types differ.
        /// </summary>
        private void ModifierTailleChampNumerique(T strVerifBddArg)
        {
            string szNomFonction;
            string szComplMessErr = string.Empty;
            string szMessVerif;

            try
            {
                // Declared inside the try and left at false and empty when bModifBddFrm is off,
                // which skips the ALTER entirely.
                bool bTesteType = false;
                string szType = "";
                if (strVerifBddArg.bModifBddFrm)
                {
                    // on agit en fonction du type de champ
                    if (strVerifBddArg.dfFieldClient.Type == (short)DataTypeEnum.dbLong)
                    {
                        bTesteType = true;
                    }
                    else if (strVerifBddArg.dfFieldClient.Type == (short)DataTypeEnum.dbInteger)
                    {
                        bTesteType = true;
                    }
                    else if (strVerifBddArg.dfFieldClient.Type == (short)DataTypeEnum.dbDouble)
                    {
                        bTesteType = true;
                    }
                    else if (strVerifBddArg.dfFieldClient.Type == (short)DataTypeEnum.dbBoolean)
                    {
                        bTesteType = true;
                    }
                    else
                    {
                        bTesteType = false;
                    }
                    // on agit en fonction du type de champ
                    if (strVerifBddArg.dfFieldVide.Type == (short)DataTypeEnum.dbLong)
                    {
                        bTesteType = true;
                        szType = "Long";
                    }
                    else if (strVerifBddArg.dfFieldVide.Type == (short)DataTypeEnum.dbInteger)
                    {
                        bTesteType = true;
                        szType = "Integer";
                    }
                    else if (strVerifBddArg.dfFieldVide.Type == (short)DataTypeEnum.dbDouble)
                    {
                        bTesteType = true;
                        szType = "Double";
                    }
                    else if (strVerifBddArg.dfFieldVide.Type == (short)DataTypeEnum.dbBoolean)
                    {
                        bTesteType = true;
                        // The Boolean column type is written as YESNO in the statement.
                        szType = "YESNO";
                    }
                    else
                    {
                        // Any other reference type, such as dbText or dbDate, ends here, so no
                        // statement runs; text sizes are left to ModifierTailleChampTexte.
                        bTesteType = false;
                        szType = "";
                    }
                }
                if (bTesteType)
                {
                    // Example: table Factures, field Quantite and reference type Long give Alter
                    // Table [Factures] ALTER COLUMN [Quantite] Long. The text is kept in
                    // szComplMessErr for the error dialog.
                    szComplMessErr = "Alter Table [" + strVerifBddArg.szTableVideName;
                    szComplMessErr = szComplMessErr + "] ALTER COLUMN [" + strVerifBddArg.dfFieldVide.Name;
                    szComplMessErr = szComplMessErr + "] " + szType;
                    strVerifBddArg.BddClient.Execute(Query: szComplMessErr, Options: System.Type.Missing);
                    if (strVerifBddArg.bCanWriteInFileVerifBddTxt)
                    {
                        szMessVerif = "Table " + strVerifBddArg.szTableVideName;
                        szMessVerif = szMessVerif + " champ " + strVerifBddArg.dfFieldVide.Name + " ; ";
                        szMessVerif = szMessVerif + "propriete 'Type' modifiée (" + szType + ")";
                        EcrireDansFileResultTxtVerifBdd(strVerifBddArg: strVerifBddArg, szMessArg: szMessVerif);
                    }
                }
            }
            catch (Exception ex)
            {
                szNomFonction = ClassesDAO.CopyLibrary.szNullVide(strVerifBddArg.vszNomBaseClientFrm) + "\t";
                szNomFonction += szComplMessErr;
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "ModifierTailleChampNumerique", szNomFonction);
            }
        }

        /// <summary>
        /// Copies AllowZeroLength from the reference field to the client field, in update mode and
        /// only for a text/text pair. It acts only when the reference value is true, so a reference
        /// field that forbids empty strings leaves the client setting as it is.
        /// </summary>
        private void ModifierAllowZeroLengthFieldText(T strVerifBddArg)
        {
            string szNomFonction;
            string szMessVerif;

            try
            {
                if (strVerifBddArg.bModifBddFrm)
                {
                    // zero length de type texte
                    if (strVerifBddArg.dfFieldVide.Type == (short)DataTypeEnum.dbText && strVerifBddArg.dfFieldClient.Type == (short)DataTypeEnum.dbText)
                    {
                        if (strVerifBddArg.dfFieldVide.AllowZeroLength)
                        {
                            // The client field is reached through BddClient.TableDefs by the
                            // reference table and field names, so the client objects must answer
                            // to those names.
                            strVerifBddArg.BddClient.TableDefs[strVerifBddArg.szTableVideName].Fields[strVerifBddArg.dfFieldVide.Name].AllowZeroLength = strVerifBddArg.dfFieldVide.AllowZeroLength;
                            if (strVerifBddArg.bCanWriteInFileVerifBddTxt)
                            {
                                szMessVerif = "Table " + strVerifBddArg.szTableVideName;
                                szMessVerif = szMessVerif + " champ " + strVerifBddArg.dfFieldVide.Name + " ; ";
                                szMessVerif += "propriete 'AllowZeroLength' modifiée";
                                EcrireDansFileResultTxtVerifBdd(strVerifBddArg: strVerifBddArg, szMessArg: szMessVerif);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                szNomFonction = ClassesDAO.CopyLibrary.szNullVide(strVerifBddArg.vszNomBaseClientFrm);
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "ModifierAllowZeroLengthFieldText", szNomFonction);
            }
        }

        /// <summary>
        /// Copies Required from the reference field in update mode, but only when the reference
        /// field is not required. This step can therefore make a client field optional, but it
        /// never makes one required.
        /// </summary>
        private void ModifierRequiredField(T strVerifBddArg)
        {
            string szNomFonction;
            string szMessVerif;

            try
            {
                if (strVerifBddArg.bModifBddFrm)
                {
                    if (!strVerifBddArg.dfFieldVide.Required)
                    {
                        strVerifBddArg.BddClient.TableDefs[strVerifBddArg.szTableVideName].Fields[strVerifBddArg.dfFieldVide.Name].Required = strVerifBddArg.dfFieldVide.Required;
                        if (strVerifBddArg.bCanWriteInFileVerifBddTxt)
                        {
                            szMessVerif = "Table " + strVerifBddArg.szTableVideName;
                            szMessVerif = szMessVerif + " champ " + strVerifBddArg.dfFieldVide.Name + " ; ";
                            szMessVerif += "propriete 'Required' modifiée";
                            EcrireDansFileResultTxtVerifBdd(strVerifBddArg: strVerifBddArg, szMessArg: szMessVerif);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                szNomFonction = ClassesDAO.CopyLibrary.szNullVide(strVerifBddArg.vszNomBaseClientFrm);
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "ModifierRequiredField", szNomFonction);
            }
        }

        /// <summary>
        /// In update mode, copies DefaultValue from the reference field to the client field of the
        /// same name, whatever its type. In report mode it does nothing, as the caller has already
        /// reported the difference.
        /// </summary>
        private void ModifierDefaultValueField(T strVerifBddArg)
        {
            string szNomFonction;
            string szMessVerif;

            try
            {
                if (strVerifBddArg.bModifBddFrm)
                {
                    strVerifBddArg.BddClient.TableDefs[strVerifBddArg.szTableVideName].Fields[strVerifBddArg.dfFieldVide.Name].DefaultValue = strVerifBddArg.dfFieldVide.DefaultValue;
                    if (strVerifBddArg.bCanWriteInFileVerifBddTxt)
                    {
                        szMessVerif = "Table " + strVerifBddArg.szTableVideName;
                        szMessVerif = szMessVerif + " champ " + strVerifBddArg.dfFieldVide.Name + " ; ";
                        szMessVerif += "propriete 'DefaultValue' modifiée";
                        EcrireDansFileResultTxtVerifBdd(strVerifBddArg: strVerifBddArg, szMessArg: szMessVerif);
                    }
                }
            }
            catch (Exception ex)
            {
                szNomFonction = ClassesDAO.CopyLibrary.szNullVide(strVerifBddArg.vszNomBaseClientFrm);
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "ModifierDefaultValueField", szNomFonction);
            }
        }

        /// <summary>
        /// Compares one reference field (dfFieldVide) with the client field of the same name in
        /// dsTableClient and handles each differing property in turn: AllowZeroLength, Attributes,
        /// DefaultValue, Required, Size, then Type. Each difference is reported first and then
        /// handed to its Modifier step, except Attributes, which is only reported. All checks
        /// compare the values read before any change, so one field can trigger several steps.
        /// </summary>
        private void MajFieldOnBaseClient(T strVerifBddArg)
        {
            int iField;
            string szNomFonction;
            string szMessVerif;

            try
            {
                // Scans every client field instead of indexing by name. dfFieldClient is left on
                // the last field once the loop ends.
                for (iField = 0; iField < strVerifBddArg.dsTableClient.Fields.Count; iField++)
                {
                    strVerifBddArg.dfFieldClient = strVerifBddArg.dsTableClient.Fields[iField];
                    // Case-insensitive match, the same rule bRechFieldBddClient used to decide
                    // that the field exists.
                    if (Strings.UCase(strVerifBddArg.szFieldVideName) == Strings.UCase(strVerifBddArg.dfFieldClient.Name))
                    {
                        if (strVerifBddArg.dfFieldVide.AllowZeroLength != strVerifBddArg.dfFieldClient.AllowZeroLength)
                        {
                            if (strVerifBddArg.bCanWriteInFileVerifBddTxt)
                            {
                                szMessVerif = "Table " + strVerifBddArg.szTableVideName;
                                szMessVerif = szMessVerif + " champ " + strVerifBddArg.dfFieldVide.Name + " a la ";
                                szMessVerif += "propriete 'chaine vide autorisée' différente";
                                EcrireDansFileResultTxtVerifBdd(strVerifBddArg: strVerifBddArg, szMessArg: szMessVerif);
                            }
                            ModifierAllowZeroLengthFieldText(strVerifBddArg: strVerifBddArg);
                        }
                        if (strVerifBddArg.dfFieldVide.Attributes != strVerifBddArg.dfFieldClient.Attributes)
                        {
                            if (strVerifBddArg.bCanWriteInFileVerifBddTxt)
                            {
                                szMessVerif = "Table " + strVerifBddArg.szTableVideName;
                                szMessVerif = szMessVerif + " champ " + strVerifBddArg.dfFieldVide.Name + " a la ";
                                szMessVerif += "propriete 'attributes' différente";
                                EcrireDansFileResultTxtVerifBdd(strVerifBddArg: strVerifBddArg, szMessArg: szMessVerif);
                            }
                        }
                        // Default values are compared as their string forms through
                        // Convert.ToString.
                        if (Convert.ToString(strVerifBddArg.dfFieldVide.DefaultValue) != Convert.ToString(strVerifBddArg.dfFieldClient.DefaultValue))
                        {
                            if (strVerifBddArg.bCanWriteInFileVerifBddTxt)
                            {
                                szMessVerif = "Table " + strVerifBddArg.szTableVideName;
                                szMessVerif = szMessVerif + " champ " + strVerifBddArg.dfFieldVide.Name + " a la ";
                                szMessVerif += "propriete 'valeur par défaut' différente";
                                EcrireDansFileResultTxtVerifBdd(strVerifBddArg: strVerifBddArg, szMessArg: szMessVerif);
                            }
                            ModifierDefaultValueField(strVerifBddArg: strVerifBddArg);
                        }
                        if (strVerifBddArg.dfFieldVide.Required != strVerifBddArg.dfFieldClient.Required)
                        {
                            if (strVerifBddArg.bCanWriteInFileVerifBddTxt)
                            {
                                szMessVerif = "Table " + strVerifBddArg.szTableVideName;
                                szMessVerif = szMessVerif + " champ " + strVerifBddArg.dfFieldVide.Name + " a la ";
                                szMessVerif += "propriete 'Required' différente";
                                EcrireDansFileResultTxtVerifBdd(strVerifBddArg: strVerifBddArg, szMessArg: szMessVerif);
                            }
                            ModifierRequiredField(strVerifBddArg: strVerifBddArg);
                        }
                        // A size difference goes to ModifierTailleChampTexte, which acts only on
                        // text/text pairs; for other types the difference is only reported.
                        if (strVerifBddArg.dfFieldVide.Size != strVerifBddArg.dfFieldClient.Size)
                        {
                            if (strVerifBddArg.bCanWriteInFileVerifBddTxt)
                            {
                                szMessVerif = "Table " + strVerifBddArg.szTableVideName;
                                szMessVerif = szMessVerif + " champ " + strVerifBddArg.dfFieldVide.Name + " a la ";
                                szMessVerif += "propriete 'taille' différente";
                                EcrireDansFileResultTxtVerifBdd(strVerifBddArg: strVerifBddArg, szMessArg: szMessVerif);
                            }
                            ModifierTailleChampTexte(strVerifBddArg: strVerifBddArg);
                        }
                        // Type differences are checked last, after the size step, and go to
                        // ModifierTailleChampNumerique.
                        if (strVerifBddArg.dfFieldVide.Type != strVerifBddArg.dfFieldClient.Type)
                        {
                            if (strVerifBddArg.bCanWriteInFileVerifBddTxt)
                            {
                                szMessVerif = "Table " + strVerifBddArg.szTableVideName;
                                szMessVerif = szMessVerif + " champ " + strVerifBddArg.dfFieldVide.Name + " a la ";
                                szMessVerif += "propriete 'type' différente";
                                EcrireDansFileResultTxtVerifBdd(strVerifBddArg: strVerifBddArg, szMessArg: szMessVerif);
                            }
                            ModifierTailleChampNumerique(strVerifBddArg: strVerifBddArg);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                szNomFonction = ClassesDAO.CopyLibrary.szNullVide(strVerifBddArg.vszNomBaseClientFrm);
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "MajFieldOnBaseClient", szNomFonction);
            }
        }

        /// <summary>
        /// Builds a field on dtTableArg with the name and type of dfFieldAjoutArg, copies
        /// Attributes, DefaultValue, Required and Size, then appends it. It is used both for an
        /// existing client table and for a new TableDef not yet appended to the database. On any
        /// failure the error is shown and the field is left out, and the caller goes on with the
        /// next field.
        /// </summary>
        private void AddFieldOnTable(TableDef dtTableArg, Field dfFieldAjoutArg, T strVerifBddArg)
        {
            Field dfFieldNew;
            string szNomFonction;

            try
            {
                // Size is left out of CreateField and set afterwards, with the other copied
                // properties.
                dfFieldNew = dtTableArg.CreateField(Name: dfFieldAjoutArg.Name, Type: dfFieldAjoutArg.Type, Size: System.Type.Missing);
                // pour 4.0, il faut se limiter à certains types : avec le type entier, il rajoute
                // le dbFixedField, qui provoque une erreur en exécution
                if (dfFieldAjoutArg.Type == (short)DataTypeEnum.dbText || dfFieldAjoutArg.Type == (short)DataTypeEnum.dbChar || dfFieldAjoutArg.Type == (short)DataTypeEnum.dbMemo)
                {
                    dfFieldNew.AllowZeroLength = dfFieldAjoutArg.AllowZeroLength;
                }
                // Attributes, DefaultValue, Required and Size are copied for every type; only
                // AllowZeroLength is limited by the type test above.
                dfFieldNew.Attributes = dfFieldAjoutArg.Attributes;
                dfFieldNew.DefaultValue = dfFieldAjoutArg.DefaultValue;
                dfFieldNew.Required = dfFieldAjoutArg.Required;
                dfFieldNew.Size = dfFieldAjoutArg.Size;
                dtTableArg.Fields.Append(dfFieldNew);
            }
            catch (Exception ex)
            {
                szNomFonction = ClassesDAO.CopyLibrary.szNullVide(strVerifBddArg.vszNomBaseClientFrm);
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "AddFieldOnTable", szNomFonction);
            }
        }

        /// <summary>
        /// Finds the client table whose name matches szTableVideName, ignoring case, and loads its
        /// field names through VerifBdd02.ChargeFieldsBddClient. It then walks the reference
        /// table's fields: a field missing on the client is added in update mode and reported as
        /// created, and a field that is found goes to MajFieldOnBaseClient. dsTableClient,
        /// dfFieldVide and szFieldVideName are set here for the called steps to read.
        /// </summary>
        private void MajTableFieldOnBddClient(T strVerifBddArg)
        {
            int iField;
            int iTable;
            string szNomFonction;
            string szMessVerif;

            try
            {
                // Visits every client table rather than stopping at the first match.
                for (iTable = 0; iTable < strVerifBddArg.BddClient.TableDefs.Count; iTable++)
                {
                    strVerifBddArg.dsTableClient = strVerifBddArg.BddClient.TableDefs[iTable];
                    if (Strings.UCase(ClassesDAO.CopyLibrary.szNullVide(strVerifBddArg.szTableVideName)) == Strings.UCase(strVerifBddArg.dsTableClient.Name))
                    {
                        // Loaded for each matched table, before bRechFieldBddClient reads
                        // szTabFieldsClient for this table's fields.
                        ClassesDAO.VerifBdd02.ChargeFieldsBddClient(strVerifBddArg: strVerifBddArg);
                        for (iField = 0; iField < strVerifBddArg.dsTableVide.Fields.Count; iField++)
                        {
                            strVerifBddArg.dfFieldVide = strVerifBddArg.dsTableVide.Fields[iField];
                            strVerifBddArg.szFieldVideName = strVerifBddArg.dfFieldVide.Name;
                            if (!bRechFieldBddClient(strVerifBddArg: strVerifBddArg))
                            {
                                if (strVerifBddArg.bModifBddFrm)
                                {
                                    AddFieldOnTable(dtTableArg: strVerifBddArg.dsTableClient, dfFieldAjoutArg: strVerifBddArg.dfFieldVide, strVerifBddArg: strVerifBddArg);
                                }
                                // The created line is written in report mode too, so the report
                                // lists the fields that an update run would add.
                                if (strVerifBddArg.bCanWriteInFileVerifBddTxt)
                                {
                                    szMessVerif = "Table " + strVerifBddArg.szTableVideName;
                                    szMessVerif = szMessVerif + " champ " + strVerifBddArg.dfFieldVide.Name + " créé";
                                    EcrireDansFileResultTxtVerifBdd(strVerifBddArg: strVerifBddArg, szMessArg: szMessVerif);
                                }
                            }
                            else
                            {
                                MajFieldOnBaseClient(strVerifBddArg: strVerifBddArg);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                szNomFonction = ClassesDAO.CopyLibrary.szNullVide(strVerifBddArg.vszNomBaseClientFrm);
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "MajTableFieldOnBddClient", szNomFonction);
            }
        }

        /// <summary>
        /// Creates a TableDef named after the reference table and puts each reference field on it
        /// with AddFieldOnTable. In report mode the TableDef is built but left empty and never
        /// appended, so the database is unchanged while the report still lists every field as
        /// created. In update mode the table is appended once all its fields are on it.
        /// </summary>
        private void CreeTableOnBddClient(T strVerifBddArg)
        {
            int iField;
            Field dfChampCree;
            TableDef dsTableCree;
            string szNomFonction;
            string szMessVerif;

            try
            {
                // The other CreateTableDef arguments are left at their defaults.
                dsTableCree = strVerifBddArg.BddClient.CreateTableDef(strVerifBddArg.szTableVideName, System.Type.Missing, System.Type.Missing, System.Type.Missing);
                for (iField = 0; iField < strVerifBddArg.dsTableVide.Fields.Count; iField++)
                {
                    dfChampCree = strVerifBddArg.dsTableVide.Fields[iField];
                    if (strVerifBddArg.bModifBddFrm)
                    {
                        AddFieldOnTable(dtTableArg: dsTableCree, dfFieldAjoutArg: dfChampCree, strVerifBddArg: strVerifBddArg);
                    }
                    if (strVerifBddArg.bCanWriteInFileVerifBddTxt)
                    {
                        szMessVerif = "Table " + strVerifBddArg.szTableVideName;
                        szMessVerif = szMessVerif + " Champ " + dfChampCree.Name + " créé";
                        EcrireDansFileResultTxtVerifBdd(strVerifBddArg: strVerifBddArg, szMessArg: szMessVerif);
                    }
                }
                if (strVerifBddArg.bModifBddFrm)
                {
                    // Appended only after the loop, because DAO needs the fields defined before a
                    // TableDef is appended.
                    strVerifBddArg.BddClient.TableDefs.Append(dsTableCree);
                }
            }
            catch (Exception ex)
            {
                szNomFonction = ClassesDAO.CopyLibrary.szNullVide(strVerifBddArg.vszNomBaseClientFrm);
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "CreeTableOnBddClient", szNomFonction);
            }
        }

        /// <summary>
        /// Walks every table of the reference database and skips the ones that bTesteTableBdd
        /// rejects. Each remaining table is created on the client when bRechTableBddClient does not
        /// find it, or has its fields reconciled when it is found. dsTableVide and szTableVideName
        /// are set here for the called steps.
        /// </summary>
        private void LitTablesBddVide(T strVerifBddArg)
        {
            int iTable;
            string szNomFonction;

            try
            {
                for (iTable = 0; iTable < strVerifBddArg.BddVide.TableDefs.Count; iTable++)
                {
                    strVerifBddArg.dsTableVide = strVerifBddArg.BddVide.TableDefs[iTable];
                    if (bTesteTableBdd(dsTableArg: strVerifBddArg.dsTableVide))
                    {
                        strVerifBddArg.szTableVideName = strVerifBddArg.dsTableVide.Name;
                        // The lookup uses the client table list loaded before this pass; tables
                        // created during the pass are not added to it here, so LanceVerifBdd
                        // reloads it afterwards.
                        if (!bRechTableBddClient(strVerifBddArg: strVerifBddArg))
                        {
                            CreeTableOnBddClient(strVerifBddArg: strVerifBddArg);
                        }
                        else
                        {
                            MajTableFieldOnBddClient(strVerifBddArg: strVerifBddArg);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                szNomFonction = ClassesDAO.CopyLibrary.szNullVide(strVerifBddArg.vszNomBaseClientFrm);
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "LitTablesBddVide", szNomFonction);
            }
        }

        /// <summary>
        /// Runs LanceVerifBdd on the client database path taken from the filter settings
        /// (strGiTempsMdbXml.szPathNameBddMdbServerFrm), which are read through AppliFiltrePrcp01.
        /// </summary>
        public void LanceVerifBddWithReadXmlArg(BillingDAO.ConstantsTypes.StruArg strArgArg)
        {
            CalneLia.BillingCore.Database.AppliFiltrePrcp01 objArg = new CalneLia.BillingCore.Database.AppliFiltrePrcp01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);

            LanceVerifBdd(strArgArg: strArgArg, vszPathNameBddMdbSvrArg: objArg.GetStruFiltrePrcp01(ref ArgumentsDAO.strFiltrePrcp01).strGiTempsMdbXml.szPathNameBddMdbServerFrm);
        }

        /// <summary>
        /// Drives one whole check of the client database named by vszPathNameBddMdbSvrArg against
        /// GiTemps.mdb in the global bases folder. It fills a fresh StruVerifBdd, opens both
        /// databases and the report, runs the passes in a fixed order, then closes the report and
        /// the databases. Each pass shows its own errors, so a failing pass does not stop the later
        /// ones. An error thrown in this method's own code ends the run and is shown with the
        /// client database name.
        /// </summary>
        public void LanceVerifBdd(BillingDAO.ConstantsTypes.StruArg strArgArg, string vszPathNameBddMdbSvrArg)
        {
            string szNomFonction;
            StruVerifBdd strVerifBddArg = default;

            // The argument object receives both context objects, and Initialize runs before any of
            // its fields is set.
            strVerifBddArg = new T(ArgumentsDAO, ClassesDAO);
            try
            {
                strVerifBddArg.Initialize();
                strVerifBddArg.strArg = strArgArg;
                string szNomBase;

                CalneLia.BillingCore.Database.AppliFiltrePrcp01 objArg = new CalneLia.BillingCore.Database.AppliFiltrePrcp01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);

                // The filter settings supply the report file name and the update flag.
                strVerifBddArg.strFiltrePrcp01 = objArg.GetStruFiltrePrcp01(ref ArgumentsDAO.strFiltrePrcp01);
                // With no report file name configured, the path stays empty, and
                // PrepareFileResultTxtVerifBdd then turns off all report writing.
                if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strVerifBddArg.strFiltrePrcp01.strGiTempsMdbXml.szFileNameResultVerifBddMdbFrm)) > 0)
                {
                    // The report goes in the local temporary files folder, the same folder that
                    // EcrireDansFileResultTxtVerifBdd passes to CreerRepertoire before opening the
                    // file.
                    szNomBase = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathLocalBasesTemporaryFiles());
                    szNomBase += ClassesDAO.CopyLibrary.szNullVide(strVerifBddArg.strFiltrePrcp01.strGiTempsMdbXml.szFileNameResultVerifBddMdbFrm);
                }
                else
                {
                    szNomBase = "";
                }
                strVerifBddArg.vszPathNameFileResultTxtVerifBddFrm = szNomBase;
                strVerifBddArg.vszNomBaseVideFrm = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathGlobalBases2000()) + "GiTemps.mdb";
                strVerifBddArg.vszNomBaseClientFrm = vszPathNameBddMdbSvrArg;
                // bModifBddFrm decides in every step whether differences are applied or only
                // reported.
                strVerifBddArg.bModifBddFrm = strVerifBddArg.strFiltrePrcp01.strGiTempsMdbXml.bMajBaseVerifBddFrm;
                // All four flags start false, so the report is prepared and opened afresh, and
                // CloseBddVerifBdd acts only if this run's open succeeds.
                strVerifBddArg.bCanWriteInFileVerifBddTxt = false;
                strVerifBddArg.bPrepareFileVerifBddTxt = false;
                strVerifBddArg.bOpenFileVerifBddTxt = false;
                strVerifBddArg.bBddOpen = false;
                OpenBddVerifBdd(strVerifBddArg: strVerifBddArg);
                // Runs after the open so that the write flag is fixed before any pass writes.
                PrepareFileResultTxtVerifBdd(strVerifBddArg: strVerifBddArg);
                // 1. charger la liste des tables et des champs de la base client
                ClassesDAO.VerifBdd02.ChargeNomTableBddClient(strVerifBddArg: strVerifBddArg);
                // Relation, table and query names are loaded before the Suppr calls and loaded
                // again after them, so each later step reads lists taken after the earlier steps.
                // Keep this call order when changing the sequence.
                ClassesDAO.VerifBdd02.ChargeNomRelationBddClient(strVerifBddArg: strVerifBddArg);
                ClassesDAO.VerifBdd02.ChargeNomQueryBddClient(strVerifBddArg: strVerifBddArg);
                ClassesDAO.VerifBdd02.SupprRelationClient(strVerifBddArg: strVerifBddArg);
                ClassesDAO.VerifBdd02.ChargeNomRelationBddClient(strVerifBddArg: strVerifBddArg);
                ClassesDAO.VerifBdd02.SupprIndexClient(strVerifBddArg: strVerifBddArg);
                ClassesDAO.VerifBdd02.SupprTableClient(strVerifBddArg: strVerifBddArg);
                ClassesDAO.VerifBdd02.ChargeNomTableBddClient(strVerifBddArg: strVerifBddArg);
                ClassesDAO.VerifBdd02.SupprFieldClient(strVerifBddArg: strVerifBddArg);
                ClassesDAO.VerifBdd02.SupprQueryClient(strVerifBddArg: strVerifBddArg);
                ClassesDAO.VerifBdd02.ChargeNomQueryBddClient(strVerifBddArg: strVerifBddArg);
                // 3. lire les tables de la base gi
                LitTablesBddVide(strVerifBddArg: strVerifBddArg);
                // Loaded again after the table pass, which may have appended tables that are not
                // in the earlier list.
                ClassesDAO.VerifBdd02.ChargeNomTableBddClient(strVerifBddArg: strVerifBddArg);
                // 4. lire les relations de la base gi
                ClassesDAO.VerifBdd03.LitRelationsBddVide(strVerifBddArg: strVerifBddArg);
                // Indexes are handled after relations and before queries, on the tables as the
                // table pass left them.
                ClassesDAO.VerifBdd04.LitTablesIndexBddVide(strVerifBddArg: strVerifBddArg);
                ClassesDAO.VerifBdd03.LitQueriesBddVide(strVerifBddArg: strVerifBddArg);
                // The report is closed only if some step opened it.
                if (strVerifBddArg.bOpenFileVerifBddTxt)
                {
                    FileSystem.FileClose(strVerifBddArg.iNumFileVerifBddTxt);
                    strVerifBddArg.bOpenFileVerifBddTxt = false;
                    // Short pause after closing the report, before the databases are closed.
                    System.Threading.Thread.Sleep(millisecondsTimeout: 200);
                }
                // CloseBddVerifBdd itself skips the close when the open failed.
                CloseBddVerifBdd(strVerifBddArg: strVerifBddArg);
            }
            catch (Exception ex)
            {
                // The dialog names the client database.
                szNomFonction = ClassesDAO.CopyLibrary.szNullVide(strVerifBddArg.vszNomBaseClientFrm);
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "LanceVerifBdd", szNomFonction);
            }
        }
    }
}
