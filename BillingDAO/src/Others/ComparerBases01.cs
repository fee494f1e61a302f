/*
 * Compares a fixed set of reference tables between the current SQL Server base and a second base,
 * reached through the "Bis" connection, and writes the matching records to text files.
 * LancerComparerBasesForFusion opens both connections and runs twelve per-table methods in a set
 * order. Each of them fills one StruFusionBases value with key fields, extra fields, an optional
 * filter and related-table lookups, then calls ComparerUneTable. That method copies the second
 * base's rows into a shared work table, tagged with the user and application code, and inner-joins
 * them back to the current table on the key fields. For each joined row it writes a tab-separated
 * line with both sides' values and related-record counts. The same StruFusionBases value is passed
 * by ref through every step, so each per-table method must reset every setting it relies on.
 */
using System;
using BillingDAO.Libraries;
using BillingDAO.ConstantsTypes;
using static Microsoft.VisualBasic.Interaction;
using Microsoft.VisualBasic;
using CalneLia.BillingCore.Database;
using ADODB;

namespace BillingDAO.Others
{
    /// <summary>
    /// Holds no state of its own beyond the two injected dependency holders; all per-run state
    /// lives in the StruFusionBases value created by LancerComparerBasesForFusion.
    /// </summary>
    public class ComparerBases01
    {
        /// <summary>
        /// Separator pieces used to assemble SQL text and output lines; the tab is the column
        /// separator of the comparison text file.
        /// </summary>
        private const string CST_SPACE01 = " ";
        private const string CST_TAB = "\t";
        private const string CST_PT = ".";
        private const string CST_COMMA = ",";
        private const string CST_LPAREN = "(";
        private const string CST_RPAREN = ")";
        // Field type and label codes: only compared with each other here, so the values are
        // chosen (distinct); the label codes carry the length they cut to, NEXT copies as is.
        private const string CST_TYPE_FIELD_CHAINE = "Chaine";
        private const string CST_TYPE_FIELD_NOMBRE = "Nombre";
        private const string CST_TYPE_FIELD_DATE = "Date";
        private const string CST_TYPE_FIELD_BOOLEEN = "Booleen";
        private const int CST_CODE_LIBELLE_NEXT = 0;
        private const int CST_CODE_LIBELLE_8 = 8;
        private const int CST_CODE_LIBELLE_10 = 10;
        private const int CST_CODE_LIBELLE_30 = 30;
        private const int CST_CODE_LIBELLE_100 = 100;
        private const int CST_CODE_LIBELLE_200 = 200;

        /// <summary>
        /// Only passed on to the StruFusionBases constructor; all other work goes through
        /// ClassesDAO.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }
        /// <summary>
        /// Gives access to the helper libraries (SQL formatting, ADO access, file and dialog
        /// helpers) that every method here relies on.
        /// </summary>
        private ClassesDAO ClassesDAO { get; set; }

        /// <summary>
        /// Stores the two dependency holders; no connection is opened until
        /// LancerComparerBasesForFusion runs.
        /// </summary>
        public ComparerBases01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
        }

        /// <summary>
        /// Returns only the file name, without a folder; PreparerFileTxtCompare puts the
        /// temporary-files folder in front of it.
        /// </summary>
        private string szRenvPathFileNameTxtCompare(ref StruFusionBases strFusionBasesArg)
        {
            string szRenvPathFileNameTxtCompareRet = default;
            // szNullVide is applied to the user id, so a null id gives a name that starts directly
            // with ".CompareBases".
            szRenvPathFileNameTxtCompareRet = ClassesDAO.CopyLibrary.szNullVide(strFusionBasesArg.strArg.GetUserIdCoalaFrm()) + ".CompareBases";
            // For example, user id "U01" with szFileNameTest "Dossiers" gives
            // "U01.CompareBases.Dossiers.Txt" after the next line, so each table gets its own file
            // per user.
            szRenvPathFileNameTxtCompareRet = szRenvPathFileNameTxtCompareRet + CST_PT + strFusionBasesArg.szFileNameTest;
            szRenvPathFileNameTxtCompareRet = szRenvPathFileNameTxtCompareRet + ".Txt";
            return szRenvPathFileNameTxtCompareRet;
        }

        /// <summary>
        /// Writes the header line, which mirrors the order in which EcrireOneEnregInFileTxt writes
        /// each data line: current-base key fields, extra fields and related-table headers, then
        /// "--&gt;", then the same groups for the copied side.
        /// </summary>
        private void WriteFirstLineInFileTxtCompare(ref StruFusionBases strFusionBasesArg)
        {
            // The loops index the field lists up to the counts stored in the struct, so the counts
            // must not exceed the number of entries the per-table method added.
            var NumberLoop = default(long);
            var szChLineToWriteInFileTxt = string.Empty;

            szChLineToWriteInFileTxt = "";
            // Every column name is preceded by a tab, so the line starts with a tab; data lines
            // start the same way, which keeps header and values aligned.
            for (NumberLoop = 0L; NumberLoop < strFusionBasesArg.lNbreFieldsFusionKey; NumberLoop++)
                szChLineToWriteInFileTxt = szChLineToWriteInFileTxt + CST_TAB + strFusionBasesArg.strOneFieldFusionKey[(int)NumberLoop].szFieldNameOrig;

            // Extra fields follow the key fields in the same order as in the select list, so each
            // column heading lines up with its value.
            for (NumberLoop = 0L; NumberLoop < strFusionBasesArg.lNbreFieldsFusionSuppl; NumberLoop++)
                szChLineToWriteInFileTxt = szChLineToWriteInFileTxt + CST_TAB + strFusionBasesArg.strOneFieldFusionSuppl[(int)NumberLoop].szFieldNameOrig;

            // Related-table headers are written only when lookups are set; the guard adds nothing
            // over the loop bound, which is also zero then.
            if (strFusionBasesArg.lNbreRechEnregFusion > 0L)
            {
                for (NumberLoop = 0L; NumberLoop < strFusionBasesArg.lNbreRechEnregFusion; NumberLoop++)
                    szChLineToWriteInFileTxt = szChLineToWriteInFileTxt + CST_TAB + strFusionBasesArg.strRechEnregFusion[(int)NumberLoop].szTableNameEntete;
            }

            // The "-->" column separates the current-base side from the side read from the copied
            // rows.
            szChLineToWriteInFileTxt += CST_TAB + "-->";
            // The right half uses the destination column names in the same order as the left half,
            // so a column and its counterpart sit at the same offset after the arrow.
            for (NumberLoop = 0L; NumberLoop < strFusionBasesArg.lNbreFieldsFusionKey; NumberLoop++)
                szChLineToWriteInFileTxt = szChLineToWriteInFileTxt + CST_TAB + strFusionBasesArg.strOneFieldFusionKey[(int)NumberLoop].szFieldNameDest;

            for (NumberLoop = 0L; NumberLoop < strFusionBasesArg.lNbreFieldsFusionSuppl; NumberLoop++)
                szChLineToWriteInFileTxt = szChLineToWriteInFileTxt + CST_TAB + strFusionBasesArg.strOneFieldFusionSuppl[(int)NumberLoop].szFieldNameDest;

            // The same related-table headers are repeated because data lines write a second set of
            // counts, taken from the second base.
            if (strFusionBasesArg.lNbreRechEnregFusion > 0L)
            {
                for (NumberLoop = 0L; NumberLoop < strFusionBasesArg.lNbreRechEnregFusion; NumberLoop++)
                    szChLineToWriteInFileTxt = szChLineToWriteInFileTxt + CST_TAB + strFusionBasesArg.strRechEnregFusion[(int)NumberLoop].szTableNameEntete;
            }

            // Writes through the Visual Basic file number that PreparerFileTxtCompare stored in
            // iNumFileTxt, so that method must have opened the file first.
            FileSystem.PrintLine(((int)strFusionBasesArg.iNumFileTxt), szChLineToWriteInFileTxt);
        }

        /// <summary>
        /// Builds the full path, makes sure the folder exists, deletes any earlier file of the same
        /// name, opens a new one for output and writes the header line. ComparerUneTable calls it
        /// only once the join returns a first row, so a table with no matching rows leaves any
        /// earlier file for that table untouched.
        /// </summary>
        private void PreparerFileTxtCompare(ref StruFusionBases strFusionBasesArg)
        {
            try
            {
                // szRajouteAntiBarre is applied to the folder before the file name is appended, so
                // the name is not glued to the last folder name.
                strFusionBasesArg.szPathFileNameTest = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathLocalBasesTemporaryFiles());
                strFusionBasesArg.szPathFileNameTest = strFusionBasesArg.szPathFileNameTest + szRenvPathFileNameTxtCompare(ref strFusionBasesArg);
                // Creates the temporary-files folder before the existence test and FileOpen, both
                // of which need the folder to be there.
                ClassesDAO.CopyLibraries.CreerRepertoire(ClassesDAO.CoalaIni.szPathLocalBasesTemporaryFiles());

                // Output mode would overwrite the file anyway; the explicit delete runs only when
                // the existence test reports a file.
                if (ClassesDAO.CopyLibraries.bTesteExisteFichierWithFSO(strFusionBasesArg.szPathFileNameTest, EnumAffDialogException.Yes))
                {
                    FileSystem.Kill(strFusionBasesArg.szPathFileNameTest);
                }

                // FreeFile returns an unused Visual Basic file number; it is kept in the struct so
                // that EcrireOneEnregInFileTxt and the close in ComparerUneTable use the same
                // handle.
                strFusionBasesArg.iNumFileTxt = FileSystem.FreeFile();
                FileSystem.FileOpen(((int)strFusionBasesArg.iNumFileTxt), strFusionBasesArg.szPathFileNameTest, OpenMode.Output, OpenAccess.Default, OpenShare.Default, -1);
                // The header is written as soon as the file is opened, before any data line.
                WriteFirstLineInFileTxtCompare(ref strFusionBasesArg);
            }

            catch (Exception e)
            {
                // Unlike the other handlers in this class, this one passes Yes for
                // EnumEndPrgException and No for the command-line option.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(e, nameof(PreparerFileTxtCompare), "", EnumWithArgLineCmde.No, EnumEndPrgException.Yes);
            }
        }

        /// <summary>
        /// Builds the On condition of the comparison query by pairing each key field of the current
        /// table (alias O) with its column in the work table (alias D).
        /// </summary>
        private string szRenvClauseInnerJoin(ref StruFusionBases strFusionBasesArg)
        {
            string szRenvClauseInnerJoinRet = default;
            var NumberLoop = default(long);

            szRenvClauseInnerJoinRet = "";
            // For example, keys famCodeFamille/tseCodeFamille and cafCodeCategorie/tseCategorie
            // give the terms "O.famCodeFamille=D.tseCodeFamille" and
            // "O.cafCodeCategorie=D.tseCategorie".
            for (NumberLoop = 0L; NumberLoop < strFusionBasesArg.lNbreFieldsFusionKey; NumberLoop++)
            {
                // Called before each term, with the string built so far, so that this helper can
                // place the And between successive equalities.
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRenvClauseInnerJoinRet);
                szRenvClauseInnerJoinRet = szRenvClauseInnerJoinRet + "O" + CST_PT + strFusionBasesArg.strOneFieldFusionKey[(int)NumberLoop].szFieldNameOrig;
                szRenvClauseInnerJoinRet = szRenvClauseInnerJoinRet + "=";
                szRenvClauseInnerJoinRet = szRenvClauseInnerJoinRet + "D" + CST_PT + strFusionBasesArg.strOneFieldFusionKey[(int)NumberLoop].szFieldNameDest;
            }
            return szRenvClauseInnerJoinRet;
        }

        /// <summary>
        /// Returns a SQL Left(...) expression that cuts a text column to the length carried by the
        /// label code and names the result after the bare field name. With code 30 and
        /// "e.equNomEquipe" it gives "Left(e.equNomEquipe, 30) As equNomEquipe".
        /// </summary>
        private string szRenvNameFieldLeft(string szFieldNameWithOrWithoutAliasArg, string szFieldNameWithOutAliasArg, int lTypeLibelleArg)
        {
            string szRenvNameFieldLeftRet = default;
            szRenvNameFieldLeftRet = "Left(" + szFieldNameWithOrWithoutAliasArg;
            szRenvNameFieldLeftRet = szRenvNameFieldLeftRet + CST_COMMA + CST_SPACE01;
            // The cases cover only the codes 100, 30, 10 and 8; szRenvRequeteInsertionInTse sends
            // code 200 to szRenvNameFieldSubString200 and code 0 to a plain copy, so neither
            // reaches this switch.
            switch (lTypeLibelleArg)
            {
                case CST_CODE_LIBELLE_100:
                    {
                        szRenvNameFieldLeftRet = szRenvNameFieldLeftRet + Convert.ToString(100);
                        break;
                    }

                case CST_CODE_LIBELLE_30:
                    {
                        szRenvNameFieldLeftRet = szRenvNameFieldLeftRet + Convert.ToString(30);
                        break;
                    }

                case CST_CODE_LIBELLE_10:
                    {
                        szRenvNameFieldLeftRet = szRenvNameFieldLeftRet + Convert.ToString(10);
                        break;
                    }

                case CST_CODE_LIBELLE_8:
                    {
                        szRenvNameFieldLeftRet = szRenvNameFieldLeftRet + Convert.ToString(8);
                        break;
                    }
            }

            // The As alias is always the field name without a table alias, so the column keeps its
            // plain name in the result and can be read back by that name.
            szRenvNameFieldLeftRet += CST_RPAREN;
            szRenvNameFieldLeftRet = szRenvNameFieldLeftRet + CST_SPACE01 + "As";
            szRenvNameFieldLeftRet = szRenvNameFieldLeftRet + CST_SPACE01 + szFieldNameWithOutAliasArg;
            return szRenvNameFieldLeftRet;
        }

        /// <summary>
        /// Same role as szRenvNameFieldLeft for the 200 code, but with SubString starting at
        /// position 1. For "dosNomDossier" without an alias it gives "SubString(dosNomDossier, 1,
        /// 200) As dosNomDossier".
        /// </summary>
        private string szRenvNameFieldSubString200(string szFieldNameWithOrWithoutAliasArg, string szFieldNameWithOutAliasArg)
        {
            string szRenvNameFieldSubString200Ret = default;
            szRenvNameFieldSubString200Ret = "SubString(" + szFieldNameWithOrWithoutAliasArg;
            szRenvNameFieldSubString200Ret = szRenvNameFieldSubString200Ret + CST_COMMA + CST_SPACE01 + "1";
            szRenvNameFieldSubString200Ret = szRenvNameFieldSubString200Ret + CST_COMMA + CST_SPACE01 + Convert.ToString(200);
            szRenvNameFieldSubString200Ret = szRenvNameFieldSubString200Ret + CST_RPAREN + CST_SPACE01 + "As";
            szRenvNameFieldSubString200Ret = szRenvNameFieldSubString200Ret + CST_SPACE01 + szFieldNameWithOutAliasArg;
            return szRenvNameFieldSubString200Ret;
        }

        /// <summary>
        /// Builds the Insert ... Select statement that copies the second base's rows into the work
        /// table. As a side effect it stores the field lists that ComparerUneTable needs
        /// afterwards, so it must run before the comparison query is built.
        /// </summary>
        private string szRenvRequeteInsertionInTse(ref StruFusionBases strFusionBasesArg)
        {
            string szRenvRequeteInsertionInTseRet = default;
            var NumberLoop = default(long);

            // The lists are cleared first because the struct is reused table after table; leftover
            // text would otherwise carry the previous table's columns into this one.
            strFusionBasesArg.szFieldsWithAliasOrig = "";
            strFusionBasesArg.szFieldsWithoutAliasOrig = "";
            strFusionBasesArg.szFieldsWithoutAliasDest = "";
            // Key fields and then extra fields feed the three lists in a single pass, so the nth
            // source expression and the nth destination column always refer to the same field.
            for (NumberLoop = 0L; NumberLoop < strFusionBasesArg.lNbreFieldsFusionKey; NumberLoop++)
            {
                // With true, this helper is called before every item on each list; the first item
                // starts a list that is still empty.
                ClassesDAO.Library.AjoutVirguleChaineLstSql(ref strFusionBasesArg.szFieldsWithAliasOrig, true);
                ClassesDAO.Library.AjoutVirguleChaineLstSql(ref strFusionBasesArg.szFieldsWithoutAliasOrig, true);
                ClassesDAO.Library.AjoutVirguleChaineLstSql(ref strFusionBasesArg.szFieldsWithoutAliasDest, true);
                strFusionBasesArg.szFieldWithAliasOrig = strFusionBasesArg.szAliasTableOrig + CST_PT + strFusionBasesArg.strOneFieldFusionKey[(int)NumberLoop].szFieldNameOrig;
                strFusionBasesArg.szFieldWithoutAliasOrig = strFusionBasesArg.strOneFieldFusionKey[(int)NumberLoop].szFieldNameOrig;
                // The label code picks how the source value is shaped: 200 uses SubString,
                // 100/30/10/8 use Left, and 0 copies the column as it is. Any other code adds the
                // separator but no expression.
                switch (strFusionBasesArg.strOneFieldFusionKey[(int)NumberLoop].lTypeLibelle)
                {
                    case CST_CODE_LIBELLE_200:
                        {
                            strFusionBasesArg.szFieldsWithAliasOrig += szRenvNameFieldSubString200(strFusionBasesArg.szFieldWithAliasOrig, strFusionBasesArg.strOneFieldFusionKey[(int)NumberLoop].szFieldNameOrig);
                            strFusionBasesArg.szFieldsWithoutAliasOrig += szRenvNameFieldSubString200(strFusionBasesArg.szFieldWithoutAliasOrig, strFusionBasesArg.strOneFieldFusionKey[(int)NumberLoop].szFieldNameOrig);
                            break;
                        }

                    case CST_CODE_LIBELLE_100:
                    case CST_CODE_LIBELLE_30:
                    case CST_CODE_LIBELLE_10:
                    case CST_CODE_LIBELLE_8:
                        {
                            strFusionBasesArg.szFieldsWithAliasOrig += szRenvNameFieldLeft(strFusionBasesArg.szFieldWithAliasOrig, strFusionBasesArg.strOneFieldFusionKey[(int)NumberLoop].szFieldNameOrig, strFusionBasesArg.strOneFieldFusionKey[(int)NumberLoop].lTypeLibelle);
                            strFusionBasesArg.szFieldsWithoutAliasOrig += szRenvNameFieldLeft(strFusionBasesArg.szFieldWithoutAliasOrig, strFusionBasesArg.strOneFieldFusionKey[(int)NumberLoop].szFieldNameOrig, strFusionBasesArg.strOneFieldFusionKey[(int)NumberLoop].lTypeLibelle);
                            break;
                        }

                    // Uncut columns (numbers, dates, booleans, some short codes) are copied
                    // without a wrapper or As alias, so they keep their own column name.
                    case CST_CODE_LIBELLE_NEXT:
                        {
                            strFusionBasesArg.szFieldsWithAliasOrig = strFusionBasesArg.szFieldsWithAliasOrig + strFusionBasesArg.szFieldWithAliasOrig;
                            strFusionBasesArg.szFieldsWithoutAliasOrig = strFusionBasesArg.szFieldsWithoutAliasOrig + strFusionBasesArg.szFieldWithoutAliasOrig;
                            break;
                        }
                }

                // Destination names are always added plain, whatever the label code, since they
                // are the target columns of the Insert.
                strFusionBasesArg.szFieldsWithoutAliasDest = strFusionBasesArg.szFieldsWithoutAliasDest + strFusionBasesArg.strOneFieldFusionKey[(int)NumberLoop].szFieldNameDest;
            }

            // Same treatment for the extra fields, appended after the keys in all three lists.
            for (NumberLoop = 0L; NumberLoop < strFusionBasesArg.lNbreFieldsFusionSuppl; NumberLoop++)
            {
                ClassesDAO.Library.AjoutVirguleChaineLstSql(ref strFusionBasesArg.szFieldsWithAliasOrig, true);
                ClassesDAO.Library.AjoutVirguleChaineLstSql(ref strFusionBasesArg.szFieldsWithoutAliasOrig, true);
                ClassesDAO.Library.AjoutVirguleChaineLstSql(ref strFusionBasesArg.szFieldsWithoutAliasDest, true);
                strFusionBasesArg.szFieldWithAliasOrig = strFusionBasesArg.szAliasTableOrig + CST_PT + strFusionBasesArg.strOneFieldFusionSuppl[(int)NumberLoop].szFieldNameOrig;
                strFusionBasesArg.szFieldWithoutAliasOrig = strFusionBasesArg.strOneFieldFusionSuppl[(int)NumberLoop].szFieldNameOrig;
                switch (strFusionBasesArg.strOneFieldFusionSuppl[(int)NumberLoop].lTypeLibelle)
                {
                    case CST_CODE_LIBELLE_200:
                        {
                            strFusionBasesArg.szFieldsWithAliasOrig += szRenvNameFieldSubString200(strFusionBasesArg.szFieldWithAliasOrig, strFusionBasesArg.strOneFieldFusionSuppl[(int)NumberLoop].szFieldNameOrig);
                            strFusionBasesArg.szFieldsWithoutAliasOrig += szRenvNameFieldSubString200(strFusionBasesArg.szFieldWithoutAliasOrig, strFusionBasesArg.strOneFieldFusionSuppl[(int)NumberLoop].szFieldNameOrig);
                            break;
                        }

                    case CST_CODE_LIBELLE_100:
                    case CST_CODE_LIBELLE_30:
                    case CST_CODE_LIBELLE_10:
                    case CST_CODE_LIBELLE_8:
                        {
                            strFusionBasesArg.szFieldsWithAliasOrig += szRenvNameFieldLeft(strFusionBasesArg.szFieldWithAliasOrig, strFusionBasesArg.strOneFieldFusionSuppl[(int)NumberLoop].szFieldNameOrig, strFusionBasesArg.strOneFieldFusionSuppl[(int)NumberLoop].lTypeLibelle);
                            strFusionBasesArg.szFieldsWithoutAliasOrig += szRenvNameFieldLeft(strFusionBasesArg.szFieldWithoutAliasOrig, strFusionBasesArg.strOneFieldFusionSuppl[(int)NumberLoop].szFieldNameOrig, strFusionBasesArg.strOneFieldFusionSuppl[(int)NumberLoop].lTypeLibelle);
                            break;
                        }

                    case CST_CODE_LIBELLE_NEXT:
                        {
                            strFusionBasesArg.szFieldsWithAliasOrig = strFusionBasesArg.szFieldsWithAliasOrig + strFusionBasesArg.szFieldWithAliasOrig;
                            strFusionBasesArg.szFieldsWithoutAliasOrig = strFusionBasesArg.szFieldsWithoutAliasOrig + strFusionBasesArg.szFieldWithoutAliasOrig;
                            break;
                        }
                }

                strFusionBasesArg.szFieldsWithoutAliasDest = strFusionBasesArg.szFieldsWithoutAliasDest + strFusionBasesArg.strOneFieldFusionSuppl[(int)NumberLoop].szFieldNameDest;
            }
            // Saved for ComparerUneTable: the destination list and the alias-free source
            // expressions become the select list of the comparison query.
            strFusionBasesArg.szListeFieldsDest = strFusionBasesArg.szFieldsWithoutAliasDest;
            strFusionBasesArg.szListeFieldsOrig = strFusionBasesArg.szFieldsWithoutAliasOrig;

            // The result has the form "Insert Into <work table> (tseNoPoste, tseCodeApplication,
            // <dest columns>) (Select '<user>', '<app code>', <source expressions> From <remote
            // source> As <alias> [Where ...])".
            szRenvRequeteInsertionInTseRet = "Insert Into" + CST_SPACE01 + strFusionBasesArg.szTableNameDest;
            szRenvRequeteInsertionInTseRet = szRenvRequeteInsertionInTseRet + Strings.Space(1) + CST_LPAREN + "tseNoPoste";
            szRenvRequeteInsertionInTseRet = szRenvRequeteInsertionInTseRet + CST_COMMA + CST_SPACE01 + "tseCodeApplication";
            szRenvRequeteInsertionInTseRet = szRenvRequeteInsertionInTseRet + CST_COMMA + CST_SPACE01 + strFusionBasesArg.szFieldsWithoutAliasDest;
            szRenvRequeteInsertionInTseRet = szRenvRequeteInsertionInTseRet + CST_RPAREN + Strings.Space(1);
            szRenvRequeteInsertionInTseRet += "(Select ";
            // The user id and application code become constant values in every inserted row; the
            // true flag makes each one followed by a comma, since more select items come after
            // them.
            szRenvRequeteInsertionInTseRet += ClassesDAO.Library.szRenvChaineSQL(strFusionBasesArg.strArg.GetUserIdCoalaFrm(), true);
            szRenvRequeteInsertionInTseRet += ClassesDAO.Library.szRenvChaineSQL(strFusionBasesArg.strArg.strArgConst.vszCodeApplicationSynchroSqlFrm, true);
            szRenvRequeteInsertionInTseRet = szRenvRequeteInsertionInTseRet + strFusionBasesArg.szFieldsWithAliasOrig + " From ";
            // The From source is built from the second base's server, user, base and password
            // settings together with the source table name, so the Select reads the second base
            // while the statement runs on the current one.
            szRenvRequeteInsertionInTseRet += ClassesDAO.LibraryBdd.szGIRenvOpenDataSourceOleDb(ClassesDAO.CopyLibrary.szNullVide(strFusionBasesArg.strArg.strTbaSql.strSqlSvrBis.vszServeurSvrFrm), ClassesDAO.CopyLibrary.szNullVide(strFusionBasesArg.strArg.strTbaSql.strSqlSvrBis.vszUserIdSvrFrm), ClassesDAO.CopyLibrary.szNullVide(strFusionBasesArg.strArg.strTbaSql.strSqlSvrBis.vszBaseSvrFrm), ClassesDAO.CopyLibrary.szNullVide(strFusionBasesArg.strArg.strTbaSql.strSqlSvrBis.StruPwd.GetPassWordDecrypte()), ClassesDAO.CopyLibrary.szNullVide(strFusionBasesArg.szTableNameOrig));
            szRenvRequeteInsertionInTseRet = szRenvRequeteInsertionInTseRet + CST_SPACE01 + "As" + CST_SPACE01 + strFusionBasesArg.szAliasTableOrig;
            // The filter is optional; only tables that set szClauseWhere (Famille and Produits)
            // restrict the copied rows, and their filter uses the same table alias as this From
            // clause.
            if (Strings.Len(strFusionBasesArg.szClauseWhere) > 0)
            {
                szRenvRequeteInsertionInTseRet = szRenvRequeteInsertionInTseRet + Strings.Space(1) + "Where" + Strings.Space(1) + strFusionBasesArg.szClauseWhere;
            }

            // Closes the parenthesis opened before "Select".
            szRenvRequeteInsertionInTseRet += CST_RPAREN;
            return szRenvRequeteInsertionInTseRet;
        }

        /// <summary>
        /// Appends a tab and then the value of the named column of the current row of rcdADO,
        /// formatted by its declared type. An unknown type appends only the tab, so the columns
        /// stay aligned.
        /// </summary>
        private void EcrireOneFieldInString(ref string szChArg, ref string szFieldNameArg, ref string szTypeFieldArg, ref StruFusionBases strFusionBasesArg)
        {
            szChArg = szChArg + CST_TAB;
            string switchExpr = szTypeFieldArg;
            switch (switchExpr)
            {
                // Numbers go through lfNullZero, which is applied to the database value before it
                // is turned into text.
                case CST_TYPE_FIELD_NOMBRE:
                    {
                        szChArg = szChArg + Convert.ToString(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strFusionBasesArg.rcdADO, szFieldNameArg)));
                        break;
                    }

                // Null dates are written as the literal word Null so that they stand apart from an
                // empty string; other dates use the XML export date format.
                case CST_TYPE_FIELD_DATE:
                    {
                        if (ClassesDAO.LibraryBdd.bTesteIsNullDbADODB(strFusionBasesArg.rcdADO, szFieldNameArg))
                        {
                            szChArg = szChArg + "Null";
                        }
                        else
                        {
                            szChArg = szChArg + ClassesDAO.Library.szRenvoieDatePourExportXML(ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strFusionBasesArg.rcdADO, szFieldNameArg));
                        }

                        break;
                    }

                // Text values go through szNullVide, which is applied to the value read from the
                // column.
                case CST_TYPE_FIELD_CHAINE:
                    {
                        szChArg = szChArg + ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strFusionBasesArg.rcdADO, szFieldNameArg));
                        break;
                    }

                // The column is read as an integer and turned into a boolean, then into the word
                // returned by szRenvUpperTrueFalseWithBoolean.
                case CST_TYPE_FIELD_BOOLEEN:
                    {
                        szChArg = szChArg + ClassesDAO.Library.szRenvUpperTrueFalseWithBoolean(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strFusionBasesArg.rcdADO, szFieldNameArg)));
                        break;
                    }
            }
        }

        /// <summary>
        /// Counts the rows of one related table or view in the current base that point to the
        /// record on the current row of rcdADO. The value is read from the current-base column
        /// named in szFieldNameOrigRechEnreg. For example, with the view viewTachesCollaborateurs01
        /// it runs "Select Count(*) As Nbre001 From viewTachesCollaborateurs01 Where colCodeCollabo
        /// = '&lt;code&gt;'".
        /// </summary>
        private int lRechNbreEnregInTableLieeBaseCourante(ref int lIndiceArg, ref StruFusionBases strFusionBasesArg)
        {
            int lRechNbreEnregInTableLieeBaseCouranteRet = default;
            var rcdSql = new Recordset();
            string szRequete, szInfoTypeField;

            lRechNbreEnregInTableLieeBaseCouranteRet = 0;
            // The count is aliased Nbre001 so it can be read back by name below.
            szRequete = "Select Count(*) As Nbre001 From";
            szRequete = szRequete + CST_SPACE01 + strFusionBasesArg.strRechEnregFusion[lIndiceArg].szTableViewName;
            szRequete = szRequete + CST_SPACE01 + "Where" + CST_SPACE01 + strFusionBasesArg.strRechEnregFusion[lIndiceArg].szFieldName + CST_SPACE01 + "=" + CST_SPACE01;
            // The type is shared by all lookups of the current table; only the per-table methods
            // that set lookups set it, and it is read only when lNbreRechEnregFusion is above
            // zero.
            switch (strFusionBasesArg.szTypeFieldRechEnreg)
            {
                case CST_TYPE_FIELD_NOMBRE:
                    {
                        szInfoTypeField = ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strFusionBasesArg.rcdADO, strFusionBasesArg.szFieldNameOrigRechEnreg), false);
                        break;
                    }

                case CST_TYPE_FIELD_DATE:
                    {
                        szInfoTypeField = ClassesDAO.Library.szRenvDateSQL(ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strFusionBasesArg.rcdADO, strFusionBasesArg.szFieldNameOrigRechEnreg), true, false);
                        break;
                    }

                case CST_TYPE_FIELD_CHAINE:
                    {
                        szInfoTypeField = ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strFusionBasesArg.rcdADO, strFusionBasesArg.szFieldNameOrigRechEnreg), false);
                        break;
                    }

                // Only number, date and text values are handled here, and the per-table methods
                // set only text or number; any other type adds no value to the condition.
                default:
                    {
                        szInfoTypeField = "";
                        break;
                    }
            }

            szRequete += szInfoTypeField;

            // Runs on the current-base connection, which is the difference from
            // lRechNbreEnregInTableLieeBaseDistante.
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdSql, szRequete, strFusionBasesArg.strArg);
            // A count query gives a single row; when none comes back the result stays 0.
            if (rcdSql.RecordCount > 0L)
            {
                rcdSql.MoveFirst();
                lRechNbreEnregInTableLieeBaseCouranteRet = ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdSql, "Nbre001")));
            }

            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rcdSql);
            return lRechNbreEnregInTableLieeBaseCouranteRet;
        }

        /// <summary>
        /// Mirror of lRechNbreEnregInTableLieeBaseCourante for the second base: the compared value
        /// comes from the work-table column in szFieldNameDestRechEnreg, which holds the second
        /// base's copy of the record, and the count query runs on the Bis connection.
        /// </summary>
        private int lRechNbreEnregInTableLieeBaseDistante(ref int lIndiceArg, ref StruFusionBases strFusionBasesArg)
        {
            int lRechNbreEnregInTableLieeBaseDistanteRet = default;
            var rcdSql = new Recordset();
            string szRequete, szInfoTypeField;

            lRechNbreEnregInTableLieeBaseDistanteRet = 0;
            szRequete = "Select Count(*) As Nbre001 From";
            szRequete = szRequete + CST_SPACE01 + strFusionBasesArg.strRechEnregFusion[lIndiceArg].szTableViewName;
            szRequete = szRequete + CST_SPACE01 + "Where" + CST_SPACE01 + strFusionBasesArg.strRechEnregFusion[lIndiceArg].szFieldName + CST_SPACE01 + "=" + CST_SPACE01;
            // The same type switch as in the current-base count, reading the destination column
            // instead.
            switch (strFusionBasesArg.szTypeFieldRechEnreg)
            {
                case CST_TYPE_FIELD_NOMBRE:
                    {
                        szInfoTypeField = ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strFusionBasesArg.rcdADO, strFusionBasesArg.szFieldNameDestRechEnreg), false);
                        break;
                    }

                case CST_TYPE_FIELD_DATE:
                    {
                        szInfoTypeField = ClassesDAO.Library.szRenvDateSQL(ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strFusionBasesArg.rcdADO, strFusionBasesArg.szFieldNameDestRechEnreg), true, false);
                        break;
                    }

                case CST_TYPE_FIELD_CHAINE:
                    {
                        szInfoTypeField = ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strFusionBasesArg.rcdADO, strFusionBasesArg.szFieldNameDestRechEnreg), false);
                        break;
                    }

                default:
                    {
                        szInfoTypeField = "";
                        break;
                    }
            }

            szRequete += szInfoTypeField;

            // OpenRecordSetADODBBis uses the second connection opened by
            // LancerComparerBasesForFusion, so the related tables are counted in the second base.
            ClassesDAO.LibraryBdd.OpenRecordSetADODBBis(rcdSql, szRequete, strFusionBasesArg.strArg);
            if (rcdSql.RecordCount > 0L)
            {
                rcdSql.MoveFirst();
                lRechNbreEnregInTableLieeBaseDistanteRet = ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdSql, "Nbre001")));
            }

            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rcdSql);
            return lRechNbreEnregInTableLieeBaseDistanteRet;
        }

        /// <summary>
        /// Writes one data line for the current row of rcdADO: current-base values and counts,
        /// "--&gt;", then the copied values and the second base's counts. The order matches
        /// WriteFirstLineInFileTxtCompare column by column.
        /// </summary>
        private void EcrireOneEnregInFileTxt(ref StruFusionBases strFusionBasesArg)
        {
            string szChLineToWriteInFileTxt = string.Empty;
            try
            {
                szChLineToWriteInFileTxt = "";
                // Values are read by their source field names, which match the As aliases that
                // szRenvRequeteInsertionInTse put on the source expressions.
                for (var NumberLoop = 0L; NumberLoop < strFusionBasesArg.lNbreFieldsFusionKey; NumberLoop++)
                {
                    EcrireOneFieldInString(ref szChLineToWriteInFileTxt, ref strFusionBasesArg.strOneFieldFusionKey[(int)NumberLoop].szFieldNameOrig, ref strFusionBasesArg.strOneFieldFusionKey[(int)NumberLoop].szTypeField, ref strFusionBasesArg);
                }

                for (long NumberLoop = 0L; NumberLoop < strFusionBasesArg.lNbreFieldsFusionSuppl; NumberLoop++)
                {
                    EcrireOneFieldInString(ref szChLineToWriteInFileTxt, ref strFusionBasesArg.strOneFieldFusionSuppl[(int)NumberLoop].szFieldNameOrig, ref strFusionBasesArg.strOneFieldFusionSuppl[(int)NumberLoop].szTypeField, ref strFusionBasesArg);
                }

                // Each lookup adds one more query per written line, so a table with five lookups
                // runs ten count queries per matched record.
                if (strFusionBasesArg.lNbreRechEnregFusion > 0L)
                {
                    for (var NumberLoop = 0; NumberLoop < strFusionBasesArg.lNbreRechEnregFusion; NumberLoop++)
                    {
                        szChLineToWriteInFileTxt = szChLineToWriteInFileTxt + CST_TAB + Convert.ToString(lRechNbreEnregInTableLieeBaseCourante(ref NumberLoop, ref strFusionBasesArg));
                    }
                }

                // The copied side starts after the arrow, as in the header line.
                szChLineToWriteInFileTxt += CST_TAB + "-->";
                for (var NumberLoop = 0L; NumberLoop < strFusionBasesArg.lNbreFieldsFusionKey; NumberLoop++)
                {
                    EcrireOneFieldInString(ref szChLineToWriteInFileTxt, ref strFusionBasesArg.strOneFieldFusionKey[(int)NumberLoop].szFieldNameDest, ref strFusionBasesArg.strOneFieldFusionKey[(int)NumberLoop].szTypeField, ref strFusionBasesArg);
                }

                for (var NumberLoop = 0L; NumberLoop < strFusionBasesArg.lNbreFieldsFusionSuppl; NumberLoop++)
                {
                    EcrireOneFieldInString(ref szChLineToWriteInFileTxt, ref strFusionBasesArg.strOneFieldFusionSuppl[(int)NumberLoop].szFieldNameDest, ref strFusionBasesArg.strOneFieldFusionSuppl[(int)NumberLoop].szTypeField, ref strFusionBasesArg);
                }

                if (strFusionBasesArg.lNbreRechEnregFusion > 0L)
                {
                    for (var NumberLoop = 0; NumberLoop < strFusionBasesArg.lNbreRechEnregFusion; NumberLoop++)
                    {
                        szChLineToWriteInFileTxt = szChLineToWriteInFileTxt + CST_TAB + Convert.ToString(lRechNbreEnregInTableLieeBaseDistante(ref NumberLoop, ref strFusionBasesArg));
                    }
                }

                // The line is written only when every part has been built; on an exception nothing
                // is written for this row.
                FileSystem.PrintLine(((int)strFusionBasesArg.iNumFileTxt), szChLineToWriteInFileTxt);
            }

            catch (Exception e)
            {
                // The partial line built so far is shown in the error dialog, and the caller then
                // goes on to the next row.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(e, nameof(EcrireOneEnregInFileTxt), szChLineToWriteInFileTxt);
            }
        }

        /// <summary>
        /// Runs the full comparison for the table described in the struct. It deletes this user and
        /// application's rows from the work table, inserts the second base's rows, and joins the
        /// work table (D) to the current table (O) on the key fields. Each joined row then becomes
        /// one line of the text file.
        /// </summary>
        private void ComparerUneTable(ref StruFusionBases strFusionBasesArg)
        {
            string szReq = string.Empty;
            var bPreparerFichierTxt = default(bool);
            var bFin = default(bool);
            try
            {
                // Delete first, so rows left by an earlier table or run under the same user and
                // application code do not join again and produce extra lines.
                szReq = "Delete From" + CST_SPACE01 + strFusionBasesArg.szTableNameDest;
                szReq = szReq + Strings.Space(1) + "Where" + Strings.Space(1) + "tseNoPoste" + CST_SPACE01 + "=" + CST_SPACE01;
                szReq += ClassesDAO.Library.szRenvChaineSQL(strFusionBasesArg.strArg.GetUserIdCoalaFrm(), false);
                szReq += CST_SPACE01 + "And" + CST_SPACE01;
                szReq += "tseCodeApplication";
                szReq += CST_SPACE01 + "=" + CST_SPACE01;
                szReq += ClassesDAO.Library.szRenvChaineSQL(strFusionBasesArg.strArg.strArgConst.vszCodeApplicationSynchroSqlFrm, false);
                // Both the delete and the insert run on the current-base connection held in
                // strTbaSql.
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szReq, strFusionBasesArg.strArg.strTbaSql);
                // The insert text is built inline and not kept in szReq, so if the insert fails
                // the error dialog shows the delete statement that is still in szReq.
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRenvRequeteInsertionInTse(ref strFusionBasesArg), strFusionBasesArg.strArg.strTbaSql);
                // szListeFieldsDest and szListeFieldsOrig were filled by
                // szRenvRequeteInsertionInTse on the line above, which is why that call must come
                // before this query is built.
                szReq = "Select" + CST_SPACE01 + strFusionBasesArg.szListeFieldsDest + CST_COMMA + CST_SPACE01;
                szReq += strFusionBasesArg.szListeFieldsOrig;
                szReq += CST_SPACE01 + "From" + CST_SPACE01 + strFusionBasesArg.szTableNameDest;
                // Only records whose keys exist in both bases survive the inner join; records
                // present on one side only do not appear in the file.
                szReq += CST_SPACE01 + "As" + CST_SPACE01 + "D" + CST_SPACE01 + "Inner Join" + CST_SPACE01 + strFusionBasesArg.szTableNameOrig;
                szReq += CST_SPACE01 + "As" + CST_SPACE01 + "O" + CST_SPACE01 + "On" + CST_SPACE01 + CST_LPAREN + szRenvClauseInnerJoin(ref strFusionBasesArg);
                szReq += CST_RPAREN;

                // The recordset kept in the struct stays on the current row while
                // EcrireOneEnregInFileTxt and the count methods read it.
                ClassesDAO.LibraryBdd.OpenRecordSetADODB(strFusionBasesArg.rcdADO, szReq, strFusionBasesArg.strArg);
                // When no row joins, neither the file preparation nor the file close runs.
                if (strFusionBasesArg.rcdADO.RecordCount > 0L)
                {
                    strFusionBasesArg.rcdADO.MoveFirst();
                    bFin = false;
                    bPreparerFichierTxt = false;
                    // The loop ends on EOF; the file is prepared on the first row only, tracked by
                    // bPreparerFichierTxt.
                    while (!bFin)
                    {
                        if (strFusionBasesArg.rcdADO.EOF == false)
                        {
                            // Preparing the file here means that no file is created for a table
                            // without matching rows.
                            if (bPreparerFichierTxt == false)
                            {
                                PreparerFileTxtCompare(ref strFusionBasesArg);
                                bPreparerFichierTxt = true;
                            }

                            EcrireOneEnregInFileTxt(ref strFusionBasesArg);
                            strFusionBasesArg.rcdADO.MoveNext();
                        }
                        else
                        {
                            bFin = true;
                        }
                    }

                    // The file is closed only if it was opened, since iNumFileTxt holds no file
                    // number of this table otherwise.
                    if (bPreparerFichierTxt)
                        FileSystem.FileClose((int)strFusionBasesArg.iNumFileTxt);
                }

                // The recordset is closed after every table because the same struct recordset is
                // opened again by the next table.
                strFusionBasesArg.rcdADO.Close();
            }

            catch (Exception e)
            {
                // The error is shown with the last statement kept in szReq, and then control goes
                // back to LancerComparerBasesForFusion, which continues with the next table.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(e, nameof(ComparerUneTable), szReq);
            }
        }

        /// <summary>
        /// Compares Dossiers on the folder code alone. Archive flag, company name and folder name
        /// are carried as extra columns, and there are no related-table counts.
        /// </summary>
        private void ComparerTableDossiers(ref StruFusionBases strFusionBasesArg)
        {
            // The filter is reset because the struct may still hold the filter of an earlier
            // table.
            strFusionBasesArg.szClauseWhere = "";
            // Each count must equal the number of entries added to its list, because every loop in
            // this class indexes the lists up to that count.
            strFusionBasesArg.lNbreFieldsFusionKey = 1;
            // Cleared before adding, since the lists still hold the previous table's fields.
            strFusionBasesArg.strOneFieldFusionKey.Clear();
            var SOF = new StruOneFieldFusion();
            SOF.Initialize();
            SOF.szFieldNameOrig = "dosCodeDossier";
            SOF.szFieldNameDest = "tseCodeDossier";
            SOF.szTypeField = CST_TYPE_FIELD_CHAINE;
            SOF.lTypeLibelle = CST_CODE_LIBELLE_100;
            strFusionBasesArg.strOneFieldFusionKey.Add(SOF);
            // The three extra fields come after the key in both the select and the file columns,
            // in the order added here.
            strFusionBasesArg.lNbreFieldsFusionSuppl = 3;
            strFusionBasesArg.strOneFieldFusionSuppl.Clear();
            SOF = new StruOneFieldFusion();
            SOF.Initialize();
            SOF.szFieldNameOrig = "dosArchive";
            SOF.szFieldNameDest = "tseDosArchive";
            SOF.szTypeField = CST_TYPE_FIELD_BOOLEEN;
            SOF.lTypeLibelle = CST_CODE_LIBELLE_NEXT;
            strFusionBasesArg.strOneFieldFusionSuppl.Add(SOF);
            SOF = new StruOneFieldFusion();
            SOF.Initialize();
            SOF.szFieldNameOrig = "dosRaisonSociale";
            SOF.szFieldNameDest = "tseDosRaisonSociale";
            SOF.szTypeField = CST_TYPE_FIELD_CHAINE;
            SOF.lTypeLibelle = CST_CODE_LIBELLE_100;
            strFusionBasesArg.strOneFieldFusionSuppl.Add(SOF);
            SOF = new StruOneFieldFusion();
            SOF.Initialize();
            SOF.szFieldNameOrig = "dosNomDossier";
            SOF.szFieldNameDest = "tseLibelle";
            SOF.szTypeField = CST_TYPE_FIELD_CHAINE;
            SOF.lTypeLibelle = CST_CODE_LIBELLE_200;
            strFusionBasesArg.strOneFieldFusionSuppl.Add(SOF);
            // No lookups, so szTypeFieldRechEnreg and the lookup field names are left as they are
            // and never read for this table.
            strFusionBasesArg.lNbreRechEnregFusion = 0;
            strFusionBasesArg.strRechEnregFusion.Clear();
            // Dossiers is the current-base table for the O side of the join and also the source
            // table read through the second base.
            strFusionBasesArg.szTableNameOrig = "Dossiers";
            strFusionBasesArg.szFileNameTest = strFusionBasesArg.szTableNameOrig;
            ComparerUneTable(ref strFusionBasesArg);
        }

        /// <summary>
        /// Compares collaborators read from viewCollaborateurs01 on the collaborator code. It also
        /// counts, in both bases, the rows of five related views that refer to each collaborator by
        /// that code.
        /// </summary>
        private void ComparerTableCollaborateurs(ref StruFusionBases strFusionBasesArg)
        {
            strFusionBasesArg.szClauseWhere = "";
            strFusionBasesArg.lNbreFieldsFusionKey = 1;
            strFusionBasesArg.strOneFieldFusionKey.Clear();
            var SOF = new StruOneFieldFusion();
            SOF.Initialize();
            SOF.szFieldNameOrig = "colCodeCollabo";
            SOF.szFieldNameDest = "tseCodeCollabo";
            SOF.szTypeField = CST_TYPE_FIELD_CHAINE;
            SOF.lTypeLibelle = CST_CODE_LIBELLE_100;
            strFusionBasesArg.strOneFieldFusionKey.Add(SOF);
            strFusionBasesArg.lNbreFieldsFusionSuppl = 3;
            strFusionBasesArg.strOneFieldFusionSuppl.Clear();
            SOF = new StruOneFieldFusion();
            SOF.Initialize();
            SOF.szFieldNameOrig = "colEstBloque";
            SOF.szFieldNameDest = "tseColArchive";
            SOF.szTypeField = CST_TYPE_FIELD_BOOLEEN;
            SOF.lTypeLibelle = CST_CODE_LIBELLE_NEXT;
            strFusionBasesArg.strOneFieldFusionSuppl.Add(SOF);
            SOF = new StruOneFieldFusion();
            SOF.Initialize();
            SOF.szFieldNameOrig = "colCodeEntite";
            SOF.szFieldNameDest = "tseCodeEntite";
            SOF.szTypeField = CST_TYPE_FIELD_CHAINE;
            SOF.lTypeLibelle = CST_CODE_LIBELLE_100;
            strFusionBasesArg.strOneFieldFusionSuppl.Add(SOF);
            SOF = new StruOneFieldFusion();
            SOF.Initialize();
            SOF.szFieldNameOrig = "colNomCollabo";
            SOF.szFieldNameDest = "tseLibelle";
            SOF.szTypeField = CST_TYPE_FIELD_CHAINE;
            SOF.lTypeLibelle = CST_CODE_LIBELLE_200;
            strFusionBasesArg.strOneFieldFusionSuppl.Add(SOF);
            // The lookup value is the collaborator code: colCodeCollabo from the current base and
            // tseCodeCollabo from the copied row, so each side is counted in its own base.
            strFusionBasesArg.szTypeFieldRechEnreg = CST_TYPE_FIELD_CHAINE;
            strFusionBasesArg.szFieldNameOrigRechEnreg = "colCodeCollabo";
            strFusionBasesArg.szFieldNameDestRechEnreg = "tseCodeCollabo";
            // Five lookups mean five header columns and five counts on each side of every line.
            strFusionBasesArg.lNbreRechEnregFusion = 5;
            strFusionBasesArg.strRechEnregFusion.Clear();
            var SRF = new StruRechEnregFusion();
            SRF.Initialize();
            SRF.szTableNameEntete = "TachesCollaborateurs";
            SRF.szTableViewName = "viewTachesCollaborateurs01";
            SRF.szFieldName = "colCodeCollabo";
            strFusionBasesArg.strRechEnregFusion.Add(SRF);
            SRF = new StruRechEnregFusion();
            SRF.Initialize();
            SRF.szTableNameEntete = "CalendrierCollaborateur";
            SRF.szTableViewName = "viewCalendrierCollaborateur01";
            SRF.szFieldName = "colCodeCollabo";
            strFusionBasesArg.strRechEnregFusion.Add(SRF);
            SRF = new StruRechEnregFusion();
            SRF.Initialize();
            SRF.szTableNameEntete = "TachesCollaborateursGlobal";
            SRF.szTableViewName = "viewTachesCollaborateursGlobal01";
            SRF.szFieldName = "colCodeCollabo";
            strFusionBasesArg.strRechEnregFusion.Add(SRF);
            SRF = new StruRechEnregFusion();
            SRF.Initialize();
            SRF.szTableNameEntete = "PlageTpsCalendColl";
            SRF.szTableViewName = "viewCalendrierCollaborateur02";
            SRF.szFieldName = "colCodeCollabo";
            strFusionBasesArg.strRechEnregFusion.Add(SRF);
            SRF = new StruRechEnregFusion();
            SRF.Initialize();
            SRF.szTableNameEntete = "Production";
            SRF.szTableViewName = "viewProduction501";
            SRF.szFieldName = "colCodeCollabo";
            strFusionBasesArg.strRechEnregFusion.Add(SRF);
            // The source is a view, while szFileNameTest is set apart, so the output file is named
            // Collaborateurs and not after the view.
            strFusionBasesArg.szTableNameOrig = "viewCollaborateurs01";
            strFusionBasesArg.szFileNameTest = "Collaborateurs";
            ComparerUneTable(ref strFusionBasesArg);
        }

        /// <summary>
        /// Compares families restricted to two category codes, keyed on family code and category
        /// together.
        /// </summary>
        private void ComparerTableFamille(ref StruFusionBases strFusionBasesArg)
        {
            string szChampCategorie = "cafCodeCategorie";
            // The filter is built with the source table alias because it ends up in the Where
            // clause of the insert's select, whose source carries that alias.
            strFusionBasesArg.szClauseWhere = strFusionBasesArg.szAliasTableOrig + CST_PT + szChampCategorie;
            strFusionBasesArg.szClauseWhere = strFusionBasesArg.szClauseWhere + CST_SPACE01 + "In" + CST_SPACE01 + CST_LPAREN;
            strFusionBasesArg.szClauseWhere += ClassesDAO.Library.szRenvChaineSQL("TP", true);
            strFusionBasesArg.szClauseWhere += ClassesDAO.Library.szRenvChaineSQL("FD", false);
            strFusionBasesArg.szClauseWhere += CST_RPAREN;
            // Two keys, so the join matches a family only when both its code and its category
            // agree in the two bases.
            strFusionBasesArg.lNbreFieldsFusionKey = 2;
            strFusionBasesArg.strOneFieldFusionKey.Clear();
            var SOF = new StruOneFieldFusion();
            SOF.Initialize();
            SOF.szFieldNameOrig = "famCodeFamille";
            SOF.szFieldNameDest = "tseCodeFamille";
            SOF.szTypeField = CST_TYPE_FIELD_CHAINE;
            SOF.lTypeLibelle = CST_CODE_LIBELLE_100;
            strFusionBasesArg.strOneFieldFusionKey.Add(SOF);
            SOF = new StruOneFieldFusion();
            SOF.Initialize();
            SOF.szFieldNameOrig = szChampCategorie;
            SOF.szFieldNameDest = "tseCategorie";
            SOF.szTypeField = CST_TYPE_FIELD_CHAINE;
            SOF.lTypeLibelle = CST_CODE_LIBELLE_NEXT;
            strFusionBasesArg.strOneFieldFusionKey.Add(SOF);
            strFusionBasesArg.lNbreFieldsFusionSuppl = 0;
            strFusionBasesArg.strOneFieldFusionSuppl.Clear();
            strFusionBasesArg.lNbreRechEnregFusion = 0;
            strFusionBasesArg.strRechEnregFusion.Clear();
            // Source view viewFamille01, output file named Famille.
            strFusionBasesArg.szTableNameOrig = "viewFamille01";
            strFusionBasesArg.szFileNameTest = "Famille";
            ComparerUneTable(ref strFusionBasesArg);
        }

        /// <summary>
        /// Compares ModPlanFact on the model code, with counts from two related views keyed on that
        /// code, and no extra fields.
        /// </summary>
        private void ComparerTableModPlanFact(ref StruFusionBases strFusionBasesArg)
        {
            strFusionBasesArg.szClauseWhere = "";
            strFusionBasesArg.lNbreFieldsFusionKey = 1;
            strFusionBasesArg.strOneFieldFusionKey.Clear();
            var SOF = new StruOneFieldFusion();
            SOF.Initialize();
            SOF.szFieldNameOrig = "mofCodeModele";
            SOF.szFieldNameDest = "tseCodeModele";
            SOF.szTypeField = CST_TYPE_FIELD_CHAINE;
            SOF.lTypeLibelle = CST_CODE_LIBELLE_100;
            strFusionBasesArg.strOneFieldFusionKey.Add(SOF);
            strFusionBasesArg.lNbreFieldsFusionSuppl = 0;
            strFusionBasesArg.strOneFieldFusionSuppl.Clear();
            // Text lookup: the model code from mofCodeModele on the current side and from
            // tseCodeModele on the copied side.
            strFusionBasesArg.szTypeFieldRechEnreg = CST_TYPE_FIELD_CHAINE;
            strFusionBasesArg.szFieldNameOrigRechEnreg = "mofCodeModele";
            strFusionBasesArg.szFieldNameDestRechEnreg = "tseCodeModele";
            // The two lookup entries search different column names (mapCodeModele and
            // modCodeModele) for the same model code.
            strFusionBasesArg.lNbreRechEnregFusion = 2;
            strFusionBasesArg.strRechEnregFusion.Clear();
            var SRF = new StruRechEnregFusion();
            SRF.Initialize();
            SRF.szTableNameEntete = "ModelesActivitesPrevues";
            SRF.szTableViewName = "viewModelesActivitesPrevues01";
            SRF.szFieldName = "mapCodeModele";
            strFusionBasesArg.strRechEnregFusion.Add(SRF);
            SRF.Initialize();
            SRF.szTableNameEntete = "ModelesRegles";
            SRF.szTableViewName = "viewModelesRegles01";
            SRF.szFieldName = "modCodeModele";
            strFusionBasesArg.strRechEnregFusion.Add(SRF);
            // The table name is used both as the source and as the output file name.
            strFusionBasesArg.szTableNameOrig = "ModPlanFact";
            strFusionBasesArg.szFileNameTest = strFusionBasesArg.szTableNameOrig;
            ComparerUneTable(ref strFusionBasesArg);
        }

        /// <summary>
        /// Compares products restricted to two product types, keyed on code and type, with four
        /// extra fields and six related-table counts.
        /// </summary>
        private void ComparerTableProduits(ref StruFusionBases strFusionBasesArg)
        {
            string szChampCategorie = "prdTypeProduit";
            // Same shape of filter as in ComparerTableFamille, applied to the product type column.
            strFusionBasesArg.szClauseWhere = strFusionBasesArg.szAliasTableOrig + CST_PT + szChampCategorie;
            strFusionBasesArg.szClauseWhere = strFusionBasesArg.szClauseWhere + CST_SPACE01 + "In" + CST_SPACE01 + CST_LPAREN;
            strFusionBasesArg.szClauseWhere += ClassesDAO.Library.szRenvChaineSQL("TP", true);
            strFusionBasesArg.szClauseWhere += ClassesDAO.Library.szRenvChaineSQL("FD", false);
            strFusionBasesArg.szClauseWhere += CST_RPAREN;
            strFusionBasesArg.lNbreFieldsFusionKey = 2;
            strFusionBasesArg.strOneFieldFusionKey.Clear();
            var SOF = new StruOneFieldFusion();
            SOF.Initialize();
            SOF.szFieldNameOrig = "prdCodeProduit";
            SOF.szFieldNameDest = "tseCodeProduit";
            SOF.szTypeField = CST_TYPE_FIELD_CHAINE;
            SOF.lTypeLibelle = CST_CODE_LIBELLE_100;
            strFusionBasesArg.strOneFieldFusionKey.Add(SOF);
            SOF = new StruOneFieldFusion();
            SOF.Initialize();
            SOF.szFieldNameOrig = szChampCategorie;
            SOF.szFieldNameDest = "tseCategorie";
            SOF.szTypeField = CST_TYPE_FIELD_CHAINE;
            SOF.lTypeLibelle = CST_CODE_LIBELLE_NEXT;
            strFusionBasesArg.strOneFieldFusionKey.Add(SOF);
            // prdNoEnreg is carried uncut as a number so that it can drive the related-record
            // counts below.
            strFusionBasesArg.lNbreFieldsFusionSuppl = 4;
            strFusionBasesArg.strOneFieldFusionSuppl.Clear();
            SOF = new StruOneFieldFusion();
            SOF.Initialize();
            SOF.szFieldNameOrig = "famCodeFamille";
            SOF.szFieldNameDest = "tseCodeFamille";
            SOF.szTypeField = CST_TYPE_FIELD_CHAINE;
            SOF.lTypeLibelle = CST_CODE_LIBELLE_100;
            strFusionBasesArg.strOneFieldFusionSuppl.Add(SOF);
            SOF = new StruOneFieldFusion();
            SOF.Initialize();
            SOF.szFieldNameOrig = "prdVerrou";
            SOF.szFieldNameDest = "tsePrdVerrou";
            SOF.szTypeField = CST_TYPE_FIELD_BOOLEEN;
            SOF.lTypeLibelle = CST_CODE_LIBELLE_NEXT;
            strFusionBasesArg.strOneFieldFusionSuppl.Add(SOF);
            SOF = new StruOneFieldFusion();
            SOF.Initialize();
            SOF.szFieldNameOrig = "prdLibelleProduit";
            SOF.szFieldNameDest = "tseLibelle";
            SOF.szTypeField = CST_TYPE_FIELD_CHAINE;
            SOF.lTypeLibelle = CST_CODE_LIBELLE_200;
            strFusionBasesArg.strOneFieldFusionSuppl.Add(SOF);
            SOF = new StruOneFieldFusion();
            SOF.Initialize();
            SOF.szFieldNameOrig = "prdNoEnreg";
            SOF.szFieldNameDest = "tsePrdNoEnreg";
            SOF.szTypeField = CST_TYPE_FIELD_NOMBRE;
            SOF.lTypeLibelle = CST_CODE_LIBELLE_NEXT;
            strFusionBasesArg.strOneFieldFusionSuppl.Add(SOF);
            // Number lookup: the counts search each related table by record number, formatted
            // through szRenvNbreSQLInteger, not by product code.
            strFusionBasesArg.szTypeFieldRechEnreg = CST_TYPE_FIELD_NOMBRE;
            strFusionBasesArg.szFieldNameOrigRechEnreg = "prdNoEnreg";
            strFusionBasesArg.szFieldNameDestRechEnreg = "tsePrdNoEnreg";
            strFusionBasesArg.lNbreRechEnregFusion = 6;
            strFusionBasesArg.strRechEnregFusion.Clear();
            var SRF = new StruRechEnregFusion();
            SRF.Initialize();
            SRF.szTableNameEntete = "TachesCollaborateurs";
            SRF.szTableViewName = "TachesCollaborateurs";
            SRF.szFieldName = "tacNoEnregPrd";
            strFusionBasesArg.strRechEnregFusion.Add(SRF);
            SRF = new StruRechEnregFusion();
            SRF.Initialize();
            SRF.szTableNameEntete = "Production";
            SRF.szTableViewName = "Production";
            SRF.szFieldName = "proNoEnregPrd";
            strFusionBasesArg.strRechEnregFusion.Add(SRF);
            SRF = new StruRechEnregFusion();
            SRF.Initialize();
            SRF.szTableNameEntete = "BudgetsActivites";
            SRF.szTableViewName = "BudgetsActivites";
            SRF.szFieldName = "buaNoEnregPrd";
            strFusionBasesArg.strRechEnregFusion.Add(SRF);
            SRF = new StruRechEnregFusion();
            SRF.Initialize();
            SRF.szTableNameEntete = "MissionsActivitesPrevues";
            SRF.szTableViewName = "MissionsActivitesPrevues";
            SRF.szFieldName = "mpiNoEnregPrd";
            strFusionBasesArg.strRechEnregFusion.Add(SRF);
            SRF = new StruRechEnregFusion();
            SRF.Initialize();
            SRF.szTableNameEntete = "ModelesActivitesPrevues";
            SRF.szTableViewName = "ModelesActivitesPrevues";
            SRF.szFieldName = "mapNoEnregPrd";
            strFusionBasesArg.strRechEnregFusion.Add(SRF);
            SRF = new StruRechEnregFusion();
            SRF.Initialize();
            SRF.szTableNameEntete = "C_PE_Activity";
            SRF.szTableViewName = "C_PE_Activity";
            SRF.szFieldName = "cpaNoEnregPrd";
            strFusionBasesArg.strRechEnregFusion.Add(SRF);
            // The source view name also becomes the output file name here.
            strFusionBasesArg.szTableNameOrig = "viewProduits01";
            strFusionBasesArg.szFileNameTest = strFusionBasesArg.szTableNameOrig;
            ComparerUneTable(ref strFusionBasesArg);
        }

        /// <summary>
        /// Compares comments on entity, comment code and comment type, with lock flag and text as
        /// extra fields.
        /// </summary>
        private void ComparerTableCommentaire(ref StruFusionBases strFusionBasesArg)
        {
            strFusionBasesArg.szClauseWhere = "";
            // Three keys; the comment code is cut to 10 characters in the copy while the type is
            // copied as is.
            strFusionBasesArg.lNbreFieldsFusionKey = 3;
            strFusionBasesArg.strOneFieldFusionKey.Clear();
            var SOF = new StruOneFieldFusion();
            SOF.Initialize();
            SOF.szFieldNameOrig = "comCodeEntite";
            SOF.szFieldNameDest = "tseCodeEntite";
            SOF.szTypeField = CST_TYPE_FIELD_CHAINE;
            SOF.lTypeLibelle = CST_CODE_LIBELLE_100;
            strFusionBasesArg.strOneFieldFusionKey.Add(SOF);
            SOF = new StruOneFieldFusion();
            SOF.Initialize();
            SOF.szFieldNameOrig = "comCodeCommentaire";
            SOF.szFieldNameDest = "tseComCodeCommentaire";
            SOF.szTypeField = CST_TYPE_FIELD_CHAINE;
            SOF.lTypeLibelle = CST_CODE_LIBELLE_10;
            strFusionBasesArg.strOneFieldFusionKey.Add(SOF);
            SOF = new StruOneFieldFusion();
            SOF.Initialize();
            SOF.szFieldNameOrig = "comTypeCommentaire";
            SOF.szFieldNameDest = "tseComTypeCommentaire";
            SOF.szTypeField = CST_TYPE_FIELD_CHAINE;
            SOF.lTypeLibelle = CST_CODE_LIBELLE_NEXT;
            strFusionBasesArg.strOneFieldFusionKey.Add(SOF);
            strFusionBasesArg.lNbreFieldsFusionSuppl = 2;
            strFusionBasesArg.strOneFieldFusionSuppl.Clear();
            SOF = new StruOneFieldFusion();
            SOF.Initialize();
            SOF.szFieldNameOrig = "comVerrou";
            SOF.szFieldNameDest = "tseComVerrou";
            SOF.szTypeField = CST_TYPE_FIELD_BOOLEEN;
            SOF.lTypeLibelle = CST_CODE_LIBELLE_NEXT;
            strFusionBasesArg.strOneFieldFusionSuppl.Add(SOF);
            SOF = new StruOneFieldFusion();
            SOF.Initialize();
            SOF.szFieldNameOrig = "comLibelleCommentaire";
            SOF.szFieldNameDest = "tseLibelle";
            SOF.szTypeField = CST_TYPE_FIELD_CHAINE;
            SOF.lTypeLibelle = CST_CODE_LIBELLE_200;
            strFusionBasesArg.strOneFieldFusionSuppl.Add(SOF);
            strFusionBasesArg.lNbreRechEnregFusion = 0;
            strFusionBasesArg.strRechEnregFusion.Clear();
            strFusionBasesArg.szTableNameOrig = "viewCommentaire01";
            strFusionBasesArg.szFileNameTest = "Commentaire";
            ComparerUneTable(ref strFusionBasesArg);
        }

        /// <summary>
        /// Compares calendar entries keyed on the calendar code and its start and end dates, with
        /// the label as the only extra field.
        /// </summary>
        private void ComparerTableCalendrier(ref StruFusionBases strFusionBasesArg)
        {
            strFusionBasesArg.szClauseWhere = "";
            strFusionBasesArg.lNbreFieldsFusionKey = 3;
            strFusionBasesArg.strOneFieldFusionKey.Clear();
            var SOF = new StruOneFieldFusion();
            SOF.Initialize();
            SOF.szFieldNameOrig = "calCode";
            SOF.szFieldNameDest = "tseCalCode";
            SOF.szTypeField = CST_TYPE_FIELD_CHAINE;
            SOF.lTypeLibelle = CST_CODE_LIBELLE_100;
            strFusionBasesArg.strOneFieldFusionKey.Add(SOF);
            SOF = new StruOneFieldFusion();
            SOF.Initialize();
            // Date keys are copied without a wrapper; in the file, null dates appear as the word
            // Null.
            SOF.szFieldNameOrig = "calDateDebut";
            SOF.szFieldNameDest = "tseCalDateDebut";
            SOF.szTypeField = CST_TYPE_FIELD_DATE;
            SOF.lTypeLibelle = CST_CODE_LIBELLE_NEXT;
            strFusionBasesArg.strOneFieldFusionKey.Add(SOF);
            SOF = new StruOneFieldFusion();
            SOF.Initialize();
            SOF.szFieldNameOrig = "calDateFin";
            SOF.szFieldNameDest = "tseCalDateFin";
            SOF.szTypeField = CST_TYPE_FIELD_DATE;
            SOF.lTypeLibelle = CST_CODE_LIBELLE_NEXT;
            strFusionBasesArg.strOneFieldFusionKey.Add(SOF);
            strFusionBasesArg.lNbreFieldsFusionSuppl = 1;
            strFusionBasesArg.strOneFieldFusionSuppl.Clear();
            SOF = new StruOneFieldFusion();
            SOF.Initialize();
            SOF.szFieldNameOrig = "calLibelle";
            SOF.szFieldNameDest = "tseLibelle";
            SOF.szTypeField = CST_TYPE_FIELD_CHAINE;
            SOF.lTypeLibelle = CST_CODE_LIBELLE_200;
            strFusionBasesArg.strOneFieldFusionSuppl.Add(SOF);
            strFusionBasesArg.lNbreRechEnregFusion = 0;
            strFusionBasesArg.strRechEnregFusion.Clear();
            strFusionBasesArg.szTableNameOrig = "Calendrier";
            strFusionBasesArg.szFileNameTest = strFusionBasesArg.szTableNameOrig;
            ComparerUneTable(ref strFusionBasesArg);
        }

        /// <summary>
        /// Compares weekly time ranges on a code cut to 8 characters, with three extra fields: two
        /// flags and a minute count.
        /// </summary>
        private void ComparerTablePlageTempsSemType(ref StruFusionBases strFusionBasesArg)
        {
            strFusionBasesArg.szClauseWhere = "";
            strFusionBasesArg.lNbreFieldsFusionKey = 1;
            strFusionBasesArg.strOneFieldFusionKey.Clear();
            var SOF = new StruOneFieldFusion();
            SOF.Initialize();
            SOF.szFieldNameOrig = "pttCode";
            SOF.szFieldNameDest = "tsePttCode";
            SOF.szTypeField = CST_TYPE_FIELD_CHAINE;
            // Code 8 sends this key through szRenvNameFieldLeft with length 8.
            SOF.lTypeLibelle = CST_CODE_LIBELLE_8;
            strFusionBasesArg.strOneFieldFusionKey.Add(SOF);
            strFusionBasesArg.lNbreFieldsFusionSuppl = 4;
            strFusionBasesArg.strOneFieldFusionSuppl.Clear();
            SOF = new StruOneFieldFusion();
            SOF.Initialize();
            SOF.szFieldNameOrig = "pttCongesPayes";
            SOF.szFieldNameDest = "tsePttCongesPayes";
            SOF.szTypeField = CST_TYPE_FIELD_BOOLEEN;
            SOF.lTypeLibelle = CST_CODE_LIBELLE_NEXT;
            strFusionBasesArg.strOneFieldFusionSuppl.Add(SOF);
            SOF = new StruOneFieldFusion();
            SOF.Initialize();
            SOF.szFieldNameOrig = "pttDefinieAutomatiquement";
            SOF.szFieldNameDest = "tsePttDefinieAutomatiquement";
            SOF.szTypeField = CST_TYPE_FIELD_BOOLEEN;
            SOF.lTypeLibelle = CST_CODE_LIBELLE_NEXT;
            strFusionBasesArg.strOneFieldFusionSuppl.Add(SOF);
            SOF = new StruOneFieldFusion();
            SOF.Initialize();
            SOF.szFieldNameOrig = "pttNombreMinutesTempsAdministratif";
            SOF.szFieldNameDest = "tsePttNombreMinutesTempsAdministratif";
            SOF.szTypeField = CST_TYPE_FIELD_NOMBRE;
            SOF.lTypeLibelle = CST_CODE_LIBELLE_NEXT;
            strFusionBasesArg.strOneFieldFusionSuppl.Add(SOF);
            SOF = new StruOneFieldFusion();
            SOF.Initialize();
            SOF.szFieldNameOrig = "pttLibelle";
            SOF.szFieldNameDest = "tseLibelle";
            SOF.szTypeField = CST_TYPE_FIELD_CHAINE;
            SOF.lTypeLibelle = CST_CODE_LIBELLE_200;
            strFusionBasesArg.strOneFieldFusionSuppl.Add(SOF);
            strFusionBasesArg.lNbreRechEnregFusion = 0;
            strFusionBasesArg.strRechEnregFusion.Clear();
            strFusionBasesArg.szTableNameOrig = "PlageTempsSemType";
            strFusionBasesArg.szFileNameTest = strFusionBasesArg.szTableNameOrig;
            ComparerUneTable(ref strFusionBasesArg);
        }

        /// <summary>
        /// Compares groups from viewGroupes01 on entity and group code, with the label as the only
        /// extra field.
        /// </summary>
        private void ComparerTableGroupes(ref StruFusionBases strFusionBasesArg)
        {
            strFusionBasesArg.szClauseWhere = "";
            strFusionBasesArg.lNbreFieldsFusionKey = 2;
            strFusionBasesArg.strOneFieldFusionKey.Clear();
            var SOF = new StruOneFieldFusion();
            SOF.Initialize();
            SOF.szFieldNameOrig = "grpCodeEntite";
            SOF.szFieldNameDest = "tseCodeEntite";
            SOF.szTypeField = CST_TYPE_FIELD_CHAINE;
            SOF.lTypeLibelle = CST_CODE_LIBELLE_100;
            strFusionBasesArg.strOneFieldFusionKey.Add(SOF);
            SOF = new StruOneFieldFusion();
            SOF.Initialize();
            SOF.szFieldNameOrig = "grpCodeGroupe";
            SOF.szFieldNameDest = "tseCodeGroupe";
            SOF.szTypeField = CST_TYPE_FIELD_CHAINE;
            SOF.lTypeLibelle = CST_CODE_LIBELLE_100;
            strFusionBasesArg.strOneFieldFusionKey.Add(SOF);
            strFusionBasesArg.lNbreFieldsFusionSuppl = 1;
            strFusionBasesArg.strOneFieldFusionSuppl.Clear();
            SOF = new StruOneFieldFusion();
            SOF.Initialize();
            SOF.szFieldNameOrig = "grpLibelle";
            SOF.szFieldNameDest = "tseLibelle";
            SOF.szTypeField = CST_TYPE_FIELD_CHAINE;
            SOF.lTypeLibelle = CST_CODE_LIBELLE_200;
            strFusionBasesArg.strOneFieldFusionSuppl.Add(SOF);
            strFusionBasesArg.lNbreRechEnregFusion = 0;
            strFusionBasesArg.strRechEnregFusion.Clear();
            strFusionBasesArg.szTableNameOrig = "viewGroupes01";
            strFusionBasesArg.szFileNameTest = "Groupes";
            ComparerUneTable(ref strFusionBasesArg);
        }

        /// <summary>
        /// Compares missions from viewMissions03 on five keys (entity, group, folder, mission code,
        /// year code). It carries six extra fields and counts four related tables through the
        /// mission record number.
        /// </summary>
        private void ComparerTableMissions(ref StruFusionBases strFusionBasesArg)
        {
            strFusionBasesArg.szClauseWhere = "";
            strFusionBasesArg.lNbreFieldsFusionKey = 5;
            strFusionBasesArg.strOneFieldFusionKey.Clear();
            var SOF = new StruOneFieldFusion();
            SOF.Initialize();
            SOF.szFieldNameOrig = "grpCodeEntite";
            SOF.szFieldNameDest = "tseCodeEntite";
            SOF.szTypeField = CST_TYPE_FIELD_CHAINE;
            SOF.lTypeLibelle = CST_CODE_LIBELLE_100;
            strFusionBasesArg.strOneFieldFusionKey.Add(SOF);
            SOF = new StruOneFieldFusion();
            SOF.Initialize();
            SOF.szFieldNameOrig = "grpCodeGroupe";
            SOF.szFieldNameDest = "tseCodeGroupe";
            SOF.szTypeField = CST_TYPE_FIELD_CHAINE;
            SOF.lTypeLibelle = CST_CODE_LIBELLE_100;
            strFusionBasesArg.strOneFieldFusionKey.Add(SOF);
            SOF = new StruOneFieldFusion();
            SOF.Initialize();
            SOF.szFieldNameOrig = "misCodeDossier";
            SOF.szFieldNameDest = "tseCodeDossier";
            SOF.szTypeField = CST_TYPE_FIELD_CHAINE;
            SOF.lTypeLibelle = CST_CODE_LIBELLE_100;
            strFusionBasesArg.strOneFieldFusionKey.Add(SOF);
            SOF = new StruOneFieldFusion();
            SOF.Initialize();
            SOF.szFieldNameOrig = "micCodeMission";
            SOF.szFieldNameDest = "tseCodeMission";
            SOF.szTypeField = CST_TYPE_FIELD_CHAINE;
            SOF.lTypeLibelle = CST_CODE_LIBELLE_100;
            strFusionBasesArg.strOneFieldFusionKey.Add(SOF);
            SOF = new StruOneFieldFusion();
            SOF.Initialize();
            SOF.szFieldNameOrig = "misCodeMillesime";
            SOF.szFieldNameDest = "tseCodeMillesime";
            SOF.szTypeField = CST_TYPE_FIELD_CHAINE;
            SOF.lTypeLibelle = CST_CODE_LIBELLE_100;
            strFusionBasesArg.strOneFieldFusionKey.Add(SOF);
            // misNoEnreg is among the extra fields, so its value is present on both sides of the
            // row for the number lookups.
            strFusionBasesArg.lNbreFieldsFusionSuppl = 6;
            strFusionBasesArg.strOneFieldFusionSuppl.Clear();
            SOF = new StruOneFieldFusion();
            SOF.Initialize();
            SOF.szFieldNameOrig = "misVerrouillee";
            SOF.szFieldNameDest = "tseMisVerrouillee";
            SOF.szTypeField = CST_TYPE_FIELD_BOOLEEN;
            SOF.lTypeLibelle = CST_CODE_LIBELLE_NEXT;
            strFusionBasesArg.strOneFieldFusionSuppl.Add(SOF);
            SOF = new StruOneFieldFusion();
            SOF.Initialize();
            SOF.szFieldNameOrig = "misCloture";
            SOF.szFieldNameDest = "tseMisCloture";
            SOF.szTypeField = CST_TYPE_FIELD_BOOLEEN;
            SOF.lTypeLibelle = CST_CODE_LIBELLE_NEXT;
            strFusionBasesArg.strOneFieldFusionSuppl.Add(SOF);
            SOF = new StruOneFieldFusion();
            SOF.Initialize();
            SOF.szFieldNameOrig = "misNoEnreg";
            SOF.szFieldNameDest = "tseMisNoEnreg";
            SOF.szTypeField = CST_TYPE_FIELD_NOMBRE;
            SOF.lTypeLibelle = CST_CODE_LIBELLE_NEXT;
            strFusionBasesArg.strOneFieldFusionSuppl.Add(SOF);
            SOF = new StruOneFieldFusion();
            SOF.Initialize();
            SOF.szFieldNameOrig = "misDateDebut";
            SOF.szFieldNameDest = "tseMisDateDebut";
            SOF.szTypeField = CST_TYPE_FIELD_DATE;
            SOF.lTypeLibelle = CST_CODE_LIBELLE_NEXT;
            strFusionBasesArg.strOneFieldFusionSuppl.Add(SOF);
            SOF = new StruOneFieldFusion();
            SOF.Initialize();
            SOF.szFieldNameOrig = "misDateFin";
            SOF.szFieldNameDest = "tseMisDateFin";
            SOF.szTypeField = CST_TYPE_FIELD_DATE;
            SOF.lTypeLibelle = CST_CODE_LIBELLE_NEXT;
            strFusionBasesArg.strOneFieldFusionSuppl.Add(SOF);
            SOF = new StruOneFieldFusion();
            SOF.Initialize();
            SOF.szFieldNameOrig = "micLibelleMission";
            SOF.szFieldNameDest = "tseLibelle";
            SOF.szTypeField = CST_TYPE_FIELD_CHAINE;
            SOF.lTypeLibelle = CST_CODE_LIBELLE_200;
            strFusionBasesArg.strOneFieldFusionSuppl.Add(SOF);
            // The counts search BudgetsActivites, Regles, MissionsActivitesPrevues and
            // Valorisations by their mission record number columns.
            strFusionBasesArg.szTypeFieldRechEnreg = CST_TYPE_FIELD_NOMBRE;
            strFusionBasesArg.szFieldNameOrigRechEnreg = "misNoEnreg";
            strFusionBasesArg.szFieldNameDestRechEnreg = "tseMisNoEnreg";
            strFusionBasesArg.lNbreRechEnregFusion = 4;
            strFusionBasesArg.strRechEnregFusion.Clear();
            var SRF = new StruRechEnregFusion();
            SRF.Initialize();
            SRF.szTableNameEntete = "BudgetsActivites";
            SRF.szTableViewName = "BudgetsActivites";
            SRF.szFieldName = "buaNoEnregMis";
            strFusionBasesArg.strRechEnregFusion.Add(SRF);
            SRF = new StruRechEnregFusion();
            SRF.Initialize();
            SRF.szTableNameEntete = "Regles";
            SRF.szTableViewName = "Regles";
            SRF.szFieldName = "regNoEnregMis";
            strFusionBasesArg.strRechEnregFusion.Add(SRF);
            SRF = new StruRechEnregFusion();
            SRF.Initialize();
            SRF.szTableNameEntete = "MissionsActivitesPrevues";
            SRF.szTableViewName = "MissionsActivitesPrevues";
            SRF.szFieldName = "mpiNoEnregMis";
            strFusionBasesArg.strRechEnregFusion.Add(SRF);
            SRF = new StruRechEnregFusion();
            SRF.Initialize();
            SRF.szTableNameEntete = "Valorisations";
            SRF.szTableViewName = "Valorisations";
            SRF.szFieldName = "vaoNoEnregMis";
            strFusionBasesArg.strRechEnregFusion.Add(SRF);
            // Source view viewMissions03, output file named Missions.
            strFusionBasesArg.szTableNameOrig = "viewMissions03";
            strFusionBasesArg.szFileNameTest = "Missions";
            ComparerUneTable(ref strFusionBasesArg);
        }

        /// <summary>
        /// Compares teams on the team name alone, cut to 30 characters, with no extra fields and no
        /// lookups.
        /// </summary>
        private void ComparerTableEquipe(ref StruFusionBases strFusionBasesArg)
        {
            strFusionBasesArg.szClauseWhere = "";
            strFusionBasesArg.lNbreFieldsFusionKey = 1;
            strFusionBasesArg.strOneFieldFusionKey.Clear();
            var SOF = new StruOneFieldFusion();
            SOF.Initialize();
            SOF.szFieldNameOrig = "equNomEquipe";
            SOF.szFieldNameDest = "tseEquNomEquipe";
            SOF.szTypeField = CST_TYPE_FIELD_CHAINE;
            // Code 30 selects the Left length of 30 in szRenvNameFieldLeft.
            SOF.lTypeLibelle = CST_CODE_LIBELLE_30;
            strFusionBasesArg.strOneFieldFusionKey.Add(SOF);
            strFusionBasesArg.lNbreFieldsFusionSuppl = 0;
            strFusionBasesArg.strOneFieldFusionSuppl.Clear();
            strFusionBasesArg.lNbreRechEnregFusion = 0;
            strFusionBasesArg.strRechEnregFusion.Clear();
            strFusionBasesArg.szTableNameOrig = "Equipe";
            strFusionBasesArg.szFileNameTest = strFusionBasesArg.szTableNameOrig;
            ComparerUneTable(ref strFusionBasesArg);
        }

        /// <summary>
        /// Compares periodicities on their code, copied as is, with the label as the only extra
        /// field.
        /// </summary>
        private void ComparerTablePeriodicite(ref StruFusionBases strFusionBasesArg)
        {
            strFusionBasesArg.szClauseWhere = "";
            strFusionBasesArg.lNbreFieldsFusionKey = 1;
            strFusionBasesArg.strOneFieldFusionKey.Clear();
            var SOF = new StruOneFieldFusion();
            SOF.Initialize();
            SOF.szFieldNameOrig = "mbuCodePeriodicite";
            SOF.szFieldNameDest = "tseMbuCodePeriodicite";
            SOF.szTypeField = CST_TYPE_FIELD_CHAINE;
            // Code 0 keeps the key without a Left or SubString wrapper, so it is joined on its
            // full value.
            SOF.lTypeLibelle = CST_CODE_LIBELLE_NEXT;
            strFusionBasesArg.strOneFieldFusionKey.Add(SOF);
            strFusionBasesArg.lNbreFieldsFusionSuppl = 1;
            strFusionBasesArg.strOneFieldFusionSuppl.Clear();
            SOF = new StruOneFieldFusion();
            SOF.Initialize();
            SOF.szFieldNameOrig = "mbuLibellePeriodicite";
            SOF.szFieldNameDest = "tseLibelle";
            SOF.szTypeField = CST_TYPE_FIELD_CHAINE;
            SOF.lTypeLibelle = CST_CODE_LIBELLE_200;
            strFusionBasesArg.strOneFieldFusionSuppl.Add(SOF);
            strFusionBasesArg.lNbreRechEnregFusion = 0;
            strFusionBasesArg.strRechEnregFusion.Clear();
            strFusionBasesArg.szTableNameOrig = "Periodicite";
            strFusionBasesArg.szFileNameTest = strFusionBasesArg.szTableNameOrig;
            ComparerUneTable(ref strFusionBasesArg);
        }

        /// <summary>
        /// Entry point: opens the current and second SQL Server connections on the object returned
        /// by Clone, runs the twelve table comparisons in order, then closes both connections in
        /// reverse order. Each comparison handles its own errors, so one failing table does not
        /// stop the next.
        /// </summary>
        public void LancerComparerBasesForFusion(ref StruMouli strMouliArg)
        {
            // A single struct serves all twelve tables; every per-table method overwrites the
            // settings it uses before calling ComparerUneTable.
            var strFusionBases = new StruFusionBases(ArgumentsDAO, ClassesDAO);
            try
            {
                strFusionBases.Initialize();
                // The connections below are opened on this object and closed through it, so the
                // caller's own strArg is never used for them.
                strFusionBases.strArg = strMouliArg.strArg.Clone();
                // The second call opens the Bis connection used by the second-base counts. The
                // insert's remote source is built from the strSqlSvrBis settings of this same
                // object.
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strFusionBases.strArg, 3, EnumBaseOpened.BaseGI);
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADOBis(strFusionBases.strArg, 3, EnumBaseOpened.BaseGI);
                // All tables share this work table; rows are kept apart by user id and application
                // code and cleared again before each table.
                strFusionBases.szTableNameDest = "TempSynchroBases02";
                // Each call leaves its own text file in the temporary-files folder when at least
                // one record matched.
                ComparerTableDossiers(ref strFusionBases);
                ComparerTableProduits(ref strFusionBases);
                ComparerTableFamille(ref strFusionBases);
                ComparerTableCollaborateurs(ref strFusionBases);
                ComparerTableModPlanFact(ref strFusionBases);
                ComparerTableCommentaire(ref strFusionBases);
                ComparerTableCalendrier(ref strFusionBases);
                ComparerTablePlageTempsSemType(ref strFusionBases);
                ComparerTableGroupes(ref strFusionBases);
                ComparerTableMissions(ref strFusionBases);
                ComparerTableEquipe(ref strFusionBases);
                ComparerTablePeriodicite(ref strFusionBases);
                // Reached only when no exception escaped the calls above; on an exception the
                // catch does not close either connection.
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADOBis(strFusionBases.strArg.strTbaSql);
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strFusionBases.strArg.strTbaSql);
            }

            catch (Exception e)
            {
                // Catches failures that escape the per-table handlers, such as opening or closing
                // the connections, and shows them with this method's name.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(e, nameof(LancerComparerBasesForFusion));
            }
        }
    }
}
