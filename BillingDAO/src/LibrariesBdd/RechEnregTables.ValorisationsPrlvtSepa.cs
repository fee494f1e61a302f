/*
 * Looks up one database row and copies it into a structure supplied by the caller. The tables
 * covered are EquipeCollabo/Collaborateurs, Valorisations, HistoQualification, ValeursProduits,
 * Regles, PrlvtSepaSupraEntete, PrlvtSepaEntete, PrlvtSepaLigne, DptRegion, Pays, MissionActPrev,
 * ModeleActPrev, Verrouillage and FactureMail. Every method builds a SELECT from key fields
 * already set on the structure or from other arguments, and opens it through
 * ClassesDAO.LibraryBdd.OpenRecordSetADODB with the shared StruArg. When rows come back, the
 * structure is filled through ClassesDAO.RensStructTables and the method returns true. Otherwise
 * the structure is reset through this.RazStructTables and the method returns false. The recordset
 * is closed on both branches, so callers only have to set the key fields first and check the
 * returned bool.
 */
using System;
using Microsoft.VisualBasic;

namespace BillingDAO.LibrariesBdd
{
    public partial class RechEnregTables
    {
        // Méthodes
        public bool bRechEnregResponsableEquipeWithEquNoEnreg(
            ConstantsTypes.StruArg strArgArg,
            Tables.TableEquipe strEquArg,
            Tables.TableCollaborateurs strColArg)

        {
            // Finds the collaborator attached to team strEquArg.vlEquNoEnreg whose EquipeCollabo
            // role is the text Responsable. EquipeCollabo is joined to Collaborateurs on the
            // collaborator number, and only Collaborateurs columns are selected, so the recordset
            // matches what RensStruTableCollaborateurs reads. Only vlEquNoEnreg is read from the
            // team structure, and the result lands in strColArg.
            ADODB.Recordset rstRecordSet = new ADODB.Recordset();
            // The role filter is a fixed literal, and there is no Order By. If a team has several
            // Responsable rows, the one copied is whichever the database returns first, so callers
            // should not rely on a particular one.
            string szSql = "SELECT Col02.* FROM EquipeCollabo As Eqc02" +
                           " Inner JOIN Collaborateurs As Col02 ON (Col02.colNoEnreg = " +
                           "Eqc02.eqcNoEnregCol) " +
                           " WHERE Eqc02.eqcNoEnregEqu = "
                           + ClassesDAO.Library.szRenvNbreSQLInteger(strEquArg.vlEquNoEnreg, false)
                           + " AND Eqc02.eqcRole = " + ClassesDAO.Library.szRenvChaineSQL("Responsable", false);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstRecordSet, szSql, strArgArg);
            // On a hit the structure is filled while the recordset is still open, because the fill
            // method reads its fields from it. Closing before filling would leave nothing to read,
            // so these two calls must stay in this order.
            if (rstRecordSet.RecordCount > 0)
            {
                ClassesDAO.RensStructTables.RensStruTableCollaborateurs(rstRecordSet, strColArg);
                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstRecordSet);
                return true;
            }
            // On a miss strColArg is reset instead of being left as it was. A structure reused
            // from an earlier successful call therefore does not keep the previous collaborator's
            // values after a false result.
            this.RazStructTables.RazStruTableCollaborateurs(strColArg);
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstRecordSet);
            return false;
        }

        /// <summary>
        /// Finds the valorisation of mission strMisArg.vlMisNoEnreg for collaborator
        /// strColArg.vlColNoEnreg. A row is kept only when the product referenced by its
        /// vaoNoEnregPrdModeValorisation carries the collaborator flag in ProduitTer. The mission
        /// and collaborator structures only supply keys, and the result goes into strVaoArg.
        /// </summary>
        public bool bRechEnregTableValorisationsForCollabo(ConstantsTypes.StruArg strArgArg,
                                                           Tables.TableMissions strMisArg,
                                                           Tables.TableValorisations strVaoArg,
                                                           Tables.TableCollaborateurs strColArg)
        {
            ADODB.Recordset rstRecordSet = new ADODB.Recordset();
            // The Left Join keeps valorisations that have no ProduitTer row, and IsNull turns
            // their missing flag into 0. The flag is compared with iRenvIntegerWithBoolean(true)
            // rendered as SQL text. A row with no ProduitTer match, or with a null flag, is
            // therefore kept only if the integer used for true is 0.
            string szSql = "Select Vao01.* From Valorisations As Vao01 " +
                           "Left Join ProduitTer As Pte01 On (Pte01.pteNoEnregPrd = Vao01.vaoNoEnregPrdModeValorisation) " +
                           " Where Vao01.vaoNoEnregMis = " + ClassesDAO.Library.szRenvNbreSQLInteger(strMisArg.vlMisNoEnreg, false) +
                           " And Vao01.vaoNoEnregCol = " + ClassesDAO.Library.szRenvNbreSQLInteger(strColArg.vlColNoEnreg, false) +
                           " And IsNull(Pte01.pteModeValorisationCollaborateur, 0) = " +
                           ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true), false);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstRecordSet, szSql, strArgArg);
            // The hit test is RecordCount alone. Several matching valorisations still give true,
            // with the first returned row copied, since the query has no ordering.
            if (rstRecordSet.RecordCount > 0)
            {
                ClassesDAO.RensStructTables.RensStruTableValorisations(rstRecordSet, strVaoArg);
                rstRecordSet.Close();
                return true;
            }
            this.RazStructTables.RazStruTableValorisations(strVaoArg);
            rstRecordSet.Close();
            return false;
        }

        /// <summary>
        /// Looks up one Valorisations row by vaoGuid. The GUID is read from strVaoArg, the same
        /// structure the call then fills or resets, so a caller that needs the searched GUID after
        /// the call should keep its own copy.
        /// </summary>
        public bool bRechEnregTableValorisationsWithGuid(ConstantsTypes.StruArg strArgArg,
                                                         Tables.TableValorisations strVaoArg)
        {
            ADODB.Recordset rstRecordSet = new ADODB.Recordset();
            // Strings.Space(1) yields a single space. The base text already ends in one, so the
            // clause ends up with two spaces before Where, which SQL ignores.
            string strsqlSELECT = "Select * From Valorisations ";
            strsqlSELECT = strsqlSELECT + Strings.Space(1) + "Where" + Strings.Space(1);
            // The GUID goes through szRenvChaineSQL, the string formatter, rather than the integer
            // formatter used for the numeric keys.
            strsqlSELECT += "vaoGuid = "
                            + ClassesDAO.Library.szRenvChaineSQL(strVaoArg.vszVaoGuid, false);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstRecordSet, strsqlSELECT, strArgArg);
            if (rstRecordSet.RecordCount > 0)
            {
                ClassesDAO.RensStructTables.RensStruTableValorisations(rstRecordSet, strVaoArg);
                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstRecordSet);
                return true;
            }
            this.RazStructTables.RazStruTableValorisations(strVaoArg);
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstRecordSet);
            return false;
        }

        /// <summary>
        /// Same shape as the collaborator variant, but keyed on mission and product instead of
        /// collaborator, and filtered on ProduitTer.pteModeValorisationActivite. The product filter
        /// applies to the valorisation's own vaoNoEnregPrd. The flag comes from the product joined
        /// through vaoNoEnregPrdModeValorisation, so the two product columns can point at different
        /// products.
        /// </summary>
        public bool bRechEnregTableValorisationsForActivity(ConstantsTypes.StruArg strArgArg,
                                                            Tables.TableMissions strMisArg,
                                                            Tables.TableValorisations strVaoArg,
                                                            Tables.TableProduits strPrdArg)
        {
            ADODB.Recordset rstRecordSet = new ADODB.Recordset();
            // vaoNoEnregPrd is written without the Vao01 alias, so it must stay unambiguous across
            // Valorisations and ProduitTer. A column of the same name added to ProduitTer would
            // make this query fail. As in the collaborator variant, a missing ProduitTer row
            // counts as flag 0.
            string szSql = "Select Vao01.* From Valorisations As Vao01 " +
                           "Left Join ProduitTer As Pte01 On (Pte01.pteNoEnregPrd = Vao01.vaoNoEnregPrdModeValorisation) " +
                           " Where Vao01.vaoNoEnregMis = " + ClassesDAO.Library.szRenvNbreSQLInteger(strMisArg.vlMisNoEnreg, false) +
                           " And vaoNoEnregPrd = " + ClassesDAO.Library.szRenvNbreSQLInteger(strPrdArg.vlPrdNoEnreg, false) +
                           " And IsNull(Pte01.pteModeValorisationActivite, 0) = " +
                           ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true), false);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstRecordSet, szSql, strArgArg);
            if (rstRecordSet.RecordCount > 0)
            {
                ClassesDAO.RensStructTables.RensStruTableValorisations(rstRecordSet, strVaoArg);
                rstRecordSet.Close();
                return true;
            }
            this.RazStructTables.RazStruTableValorisations(strVaoArg);
            rstRecordSet.Close();
            return false;
        }

        /// <summary>
        /// For one mission and product, finds the Niveau-mode valorisation whose vaoMois is on or
        /// before vDateArg, preferring the latest such month. This gives the valorisation in force
        /// at the date rather than one for that exact month.
        /// </summary>
        public bool bRechEnregTableValorisationsForNiveau(ConstantsTypes.StruArg strArgArg,
                                                          Tables.TableMissions strMisArg,
                                                          Tables.TableValorisations strVaoArg,
                                                          Tables.TableProduits strPrdArg,
                                                          DateTime? vDateArg)
        {
            ADODB.Recordset rstRecordSet = new ADODB.Recordset();
            // The <= test drops later months, and the descending order puts the most recent
            // remaining month first. That first row is the one copied. For example, with rows for
            // months M-2, M-1 and M+1 and a date inside month M, M+1 is excluded and M-1 comes
            // first.
            string szSql = "Select Vao01.* From Valorisations As Vao01 " +
                           "Left Join ProduitTer As Pte01 On (Pte01.pteNoEnregPrd = Vao01.vaoNoEnregPrdModeValorisation) " +
                           " Where Vao01.vaoNoEnregMis = " + ClassesDAO.Library.szRenvNbreSQLInteger(strMisArg.vlMisNoEnreg, false) +
                           " And vaoNoEnregPrd = " + ClassesDAO.Library.szRenvNbreSQLInteger(strPrdArg.vlPrdNoEnreg, false) +
                           " And IsNull(Pte01.pteModeValorisationNiveau, 0) = " +
                           ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true), false) +
                           " And vaoMois <= " + ClassesDAO.Library.szRenvDateSQL(vDateArg, true, false) +
                           " Order By vaoMois DESC";
            // If no valorisation starts on or before the date, strVaoArg is reset and false is
            // returned even when later months exist.
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstRecordSet, szSql, strArgArg);
            if (rstRecordSet.RecordCount > 0)
            {
                ClassesDAO.RensStructTables.RensStruTableValorisations(rstRecordSet, strVaoArg);
                rstRecordSet.Close();
                return true;
            }
            this.RazStructTables.RazStruTableValorisations(strVaoArg);
            rstRecordSet.Close();
            return false;
        }

        /// <summary>
        /// Finds the HistoQualification row for dossier strDosArg.vlDosNoEnreg and product
        /// strPrdArg.vlPrdNoEnreg whose period covers vDateArg. A null bound means the period is
        /// open on that side.
        /// </summary>
        public bool bRechEnregTableHistoQualification(ConstantsTypes.StruArg strArgArg,
                                                      Tables.TableProduits strPrdArg,
                                                      Tables.TableHistoQualification strHqaArg,
                                                      Tables.TableDossiers strDosArg,
                                                      DateTime? vDateArg)
        {
            ADODB.Recordset rstRecordSet = new ADODB.Recordset();
            // The three Or branches cover: a closed period containing the date; a start on or
            // before the date with no end; and no start with an end on or after the date. Both
            // bounds are inclusive, so a row ending on the date itself still matches. A row with
            // both hqaDateDebut and hqaDateFin null fits none of the branches and is never
            // returned.
            string strSelectSQL = "Select * From HistoQualification Where hqaNoEnregDos = " +
                                  ClassesDAO.Library.szRenvNbreSQLInteger(strDosArg.vlDosNoEnreg, false) +
                                  " And hqaNoEnregPrd = " +
                                  ClassesDAO.Library.szRenvNbreSQLInteger(strPrdArg.vlPrdNoEnreg, false) +
                                  " And ((hqaDateDebut <= " + ClassesDAO.Library.szRenvDateSQL(vDateArg, true, false) +
                                  " And hqaDateFin >= " + ClassesDAO.Library.szRenvDateSQL(vDateArg, true, false) + ") Or (hqaDateDebut <= " +
                                  ClassesDAO.Library.szRenvDateSQL(vDateArg, true, false) +
                                  " And hqaDateFin Is Null) Or (" + ClassesDAO.Library.szRenvDateSQL(vDateArg, true, false) +
                                  " <= hqaDateFin And hqaDateDebut Is Null))";
            // Overlapping periods can give several matching rows. With no Order By, the one copied
            // into strHqaArg is the first the database returns.
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstRecordSet, strSelectSQL, strArgArg);
            if (rstRecordSet.RecordCount > 0)
            {
                ClassesDAO.RensStructTables.RensStruTableHistoQualification(rstRecordSet, strHqaArg);
                rstRecordSet.Close();
                return true;
            }
            this.RazStructTables.RazStruTableHistoQualification(strHqaArg);
            rstRecordSet.Close();
            return false;
        }

        /// <summary>
        /// Finds the ValeursProduits row for product strPrdArg.vlPrdNoEnreg whose vapDateDebut
        /// compares to vDateArg using the operator passed in szOperateurArg. When several rows
        /// match, the latest start date wins.
        /// </summary>
        public bool bRechEnregTableValeursProduits(ConstantsTypes.StruArg strArgArg,
                                                   Tables.TableValeursProduits strVapArg,
                                                   Tables.TableProduits strPrdArg,
                                                   DateTime? vDateArg,
                                                   string szOperateurArg)
        {
            // The operator is pasted straight into the SQL text, so it is first matched against
            // this fixed list of comparison operators. A null argument becomes an empty string,
            // which is not in the list.
            string[] tabOperateursValides = { "=", "<", "<=", ">", ">=", "<>" };
            // The test uses the trimmed value, but the untrimmed argument is what gets
            // concatenated, so " <= " passes and is inserted with its spaces, which SQL ignores.
            // Anything else falls back to "=". For example, "=>", "LIKE" or null each become "=",
            // and the query then needs an exact start date.
            if (Array.IndexOf(tabOperateursValides, (szOperateurArg ?? string.Empty).Trim()) < 0)
            {
                szOperateurArg = "=";
            }
            ADODB.Recordset rstRecordSet = new ADODB.Recordset();
            // Order By vapDateDebut DESC puts the latest start first among the matching rows. With
            // "<=" that gives the value in force at the date. With ">" or ">=" it gives the
            // furthest future start, not the next one after the date.
            string strSQL = "Select * From ValeursProduits Where vapNoEnregPrd = " +
                            ClassesDAO.Library.szRenvNbreSQLInteger(strPrdArg.vlPrdNoEnreg, false) +
                            " And vapDateDebut " + szOperateurArg + Strings.Space(1) +
                            ClassesDAO.Library.szRenvDateSQL(vDateArg, true, false) +
                            " Order By vapDateDebut DESC";
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstRecordSet, strSQL, strArgArg);
            if (rstRecordSet.RecordCount > 0)
            {
                ClassesDAO.RensStructTables.RensStruTableValeursProduits(rstRecordSet, strVapArg);
                rstRecordSet.Close();
                return true;
            }
            this.RazStructTables.RazStruTableValeursProduits(strVapArg);
            rstRecordSet.Close();
            return false;
        }

        /// <summary>
        /// Looks up one Regles row by the regNoEnreg already set on strRegArg, and fills or resets
        /// that same structure.
        /// </summary>
        public bool bRechEnregTableReglesWithNoEnreg(ConstantsTypes.StruArg strArgArg,
                                                     Tables.TableRegles strRegArg)
        {
            ADODB.Recordset rstRecordSet = new ADODB.Recordset();
            string strsqlSELECT = "Select * From Regles ";
            strsqlSELECT = strsqlSELECT + Strings.Space(1) + "Where" + Strings.Space(1);
            strsqlSELECT += "regNoEnreg = "
                            + ClassesDAO.Library.szRenvNbreSQLInteger(strRegArg.vlRegNoEnreg, false);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstRecordSet, strsqlSELECT, strArgArg);
            if (rstRecordSet.RecordCount > 0)
            {
                ClassesDAO.RensStructTables.RensStruTableRegles(rstRecordSet, strRegArg);
                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstRecordSet);
                return true;
            }
            this.RazStructTables.RazStruTableRegles(strRegArg);
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstRecordSet);
            return false;
        }

        /// <summary>
        /// Same Regles lookup keyed on regGuid. The GUID is formatted as a string through
        /// szRenvChaineSQL, whereas the record number uses the integer formatter.
        /// </summary>
        public bool bRechEnregTableReglesWithGuid(ConstantsTypes.StruArg strArgArg,
                                                  Tables.TableRegles strRegArg)
        {
            ADODB.Recordset rstRecordSet = new ADODB.Recordset();
            string strsqlSELECT = "Select * From Regles ";
            strsqlSELECT = strsqlSELECT + Strings.Space(1) + "Where" + Strings.Space(1);
            strsqlSELECT += "regGuid = "
                            + ClassesDAO.Library.szRenvChaineSQL(strRegArg.vszRegGuid, false);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstRecordSet, strsqlSELECT, strArgArg);
            if (rstRecordSet.RecordCount > 0)
            {
                ClassesDAO.RensStructTables.RensStruTableRegles(rstRecordSet, strRegArg);
                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstRecordSet);
                return true;
            }
            this.RazStructTables.RazStruTableRegles(strRegArg);
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstRecordSet);
            return false;
        }

        /// <summary>
        /// Finds the PrlvtSepaSupraEntete row that matches both psaNoEnregDos and psaNoVirement
        /// from strPsaArg, so both must be set before the call. The structure is passed by ref and
        /// handed on by ref to RensStruTablePrlvtSepaSupraEntete, so whatever that method assigns
        /// to the parameter reaches the caller's variable.
        /// </summary>
        public bool bRechEnregTablePrlvtSepaSupraEnteteWithNoEnregDosAndVirement(ConstantsTypes.StruArg strArgArg, ref Tables.TablePrlvtSepaSupraEntete strPsaArg)
        {
            ADODB.Recordset rstRecordSet = new ADODB.Recordset();
            string strsqlSELECT = "Select * From PrlvtSepaSupraEntete ";
            strsqlSELECT = strsqlSELECT + Strings.Space(1) + "Where" + Strings.Space(1);
            strsqlSELECT = strsqlSELECT + "psaNoEnregDos = " + ClassesDAO.Library.szRenvNbreSQLInteger(strPsaArg.vlPsaNoEnregDos, false);
            strsqlSELECT = strsqlSELECT + Strings.Space(1) + "And" + Strings.Space(1);
            // And-joins the second key. A row matching only the dossier number or only
            // psaNoVirement is not returned.
            strsqlSELECT = strsqlSELECT + "psaNoVirement = " + ClassesDAO.Library.szRenvNbreSQLInteger(strPsaArg.vlPsaNoVirement, false);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstRecordSet, strsqlSELECT, strArgArg);
            if (rstRecordSet.RecordCount > 0)
            {
                ClassesDAO.RensStructTables.RensStruTablePrlvtSepaSupraEntete(rstRecordSet, ref strPsaArg);
                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstRecordSet);
                return true;
            }
            this.RazStructTables.RazStruTablePrlvtSepaSupraEntete(strPsaArg);
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstRecordSet);
            return false;
        }

        /// <summary>
        /// Same table keyed on psaNoEnreg alone; the other fields of strPsaArg play no part in the
        /// search.
        /// </summary>
        public bool bRechEnregTablePrlvtSepaSupraEnteteWithNoEnreg(ConstantsTypes.StruArg strArgArg, ref Tables.TablePrlvtSepaSupraEntete strPsaArg)
        {
            ADODB.Recordset rstRecordSet = new ADODB.Recordset();
            string strsqlSELECT = "Select * From PrlvtSepaSupraEntete ";
            strsqlSELECT = strsqlSELECT + Strings.Space(1) + "Where" + Strings.Space(1);
            strsqlSELECT = strsqlSELECT + "psaNoEnreg = " + ClassesDAO.Library.szRenvNbreSQLInteger(strPsaArg.vlPsaNoEnreg, false);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstRecordSet, strsqlSELECT, strArgArg);
            if (rstRecordSet.RecordCount > 0)
            {
                ClassesDAO.RensStructTables.RensStruTablePrlvtSepaSupraEntete(rstRecordSet, ref strPsaArg);
                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstRecordSet);
                return true;
            }
            this.RazStructTables.RazStruTablePrlvtSepaSupraEntete(strPsaArg);
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstRecordSet);
            return false;
        }

        /// <summary>
        /// Finds the PrlvtSepaEntete row whose pseGuid equals strPseArg.vszPseGuid. As with the
        /// other PrlvtSepa lookups, the structure travels by ref into the fill call so the filled
        /// values reach the caller's variable.
        /// </summary>
        public bool bRechEnregTablePrlvtSepaEnteteWithGuid(ConstantsTypes.StruArg strArgArg, ref Tables.TablePrlvtSepaEntete strPseArg)
        {
            ADODB.Recordset rstRecordSet = new ADODB.Recordset();
            string strsqlSELECT = "Select * From PrlvtSepaEntete ";
            strsqlSELECT = strsqlSELECT + Strings.Space(1) + "Where" + Strings.Space(1);
            strsqlSELECT = strsqlSELECT + "pseGuid = " + ClassesDAO.Library.szRenvChaineSQL(strPseArg.vszPseGuid, false);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstRecordSet, strsqlSELECT, strArgArg);
            if (rstRecordSet.RecordCount > 0)
            {
                ClassesDAO.RensStructTables.RensStruTablePrlvtSepaEntete(rstRecordSet, ref strPseArg);
                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstRecordSet);
                return true;
            }
            this.RazStructTables.RazStruTablePrlvtSepaEntete(strPseArg);
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstRecordSet);
            return false;
        }

        /// <summary>
        /// Finds the PrlvtSepaEntete row whose pseNoEnregPsa and pseNoOrdreFile both equal the
        /// values set on strPseArg. pseNoEnregPsa holds a PrlvtSepaSupraEntete record number, which
        /// links this lookup to the psaNoEnreg lookup above.
        /// </summary>
        public bool bRechEnregTablePrlvtSepaEnteteWithNoEnregPsaNoOrdreFile(ConstantsTypes.StruArg strArgArg, ref Tables.TablePrlvtSepaEntete strPseArg)
        {
            ADODB.Recordset rstRecordSet = new ADODB.Recordset();
            string strsqlSELECT = "Select * From PrlvtSepaEntete ";
            strsqlSELECT = strsqlSELECT + Strings.Space(1) + "Where" + Strings.Space(1);
            strsqlSELECT = strsqlSELECT + "pseNoEnregPsa = " + ClassesDAO.Library.szRenvNbreSQLInteger(strPseArg.vlPseNoEnregPsa, false);
            strsqlSELECT = strsqlSELECT + " And pseNoOrdreFile = " + ClassesDAO.Library.szRenvNbreSQLInteger(strPseArg.vlPseNoOrdreFile, false);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstRecordSet, strsqlSELECT, strArgArg);
            if (rstRecordSet.RecordCount > 0)
            {
                ClassesDAO.RensStructTables.RensStruTablePrlvtSepaEntete(rstRecordSet, ref strPseArg);
                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstRecordSet);
                return true;
            }
            this.RazStructTables.RazStruTablePrlvtSepaEntete(strPseArg);
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstRecordSet);
            return false;
        }

        /// <summary>
        /// Same PrlvtSepaEntete lookup keyed on pseNoEnreg alone.
        /// </summary>
        public bool bRechEnregTablePrlvtSepaEnteteWithNoEnreg(ConstantsTypes.StruArg strArgArg, ref Tables.TablePrlvtSepaEntete strPseArg)
        {
            ADODB.Recordset rstRecordSet = new ADODB.Recordset();
            string strsqlSELECT = "Select * From PrlvtSepaEntete ";
            strsqlSELECT = strsqlSELECT + Strings.Space(1) + "Where" + Strings.Space(1);
            strsqlSELECT = strsqlSELECT + "pseNoEnreg = " + ClassesDAO.Library.szRenvNbreSQLInteger(strPseArg.vlPseNoEnreg, false);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstRecordSet, strsqlSELECT, strArgArg);
            if (rstRecordSet.RecordCount > 0)
            {
                ClassesDAO.RensStructTables.RensStruTablePrlvtSepaEntete(rstRecordSet, ref strPseArg);
                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstRecordSet);
                return true;
            }
            this.RazStructTables.RazStruTablePrlvtSepaEntete(strPseArg);
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstRecordSet);
            return false;
        }

        /// <summary>
        /// Finds the PrlvtSepaLigne row that belongs to header pslNoEnregPse and has the given
        /// pslNumeroLigneEcheance. The pair is the lookup key, so both fields must be set on
        /// strPslArg beforehand.
        /// </summary>
        public bool bRechEnregTablePrlvtSepaLigneWithNoEnregPseAndLigne(ConstantsTypes.StruArg strArgArg, ref Tables.TablePrlvtSepaLigne strPslArg)
        {
            ADODB.Recordset rstRecordSet = new ADODB.Recordset();
            string strsqlSELECT = "Select * From PrlvtSepaLigne ";
            strsqlSELECT = strsqlSELECT + Strings.Space(1) + "Where" + Strings.Space(1);
            strsqlSELECT = strsqlSELECT + "pslNoEnregPse = " + ClassesDAO.Library.szRenvNbreSQLInteger(strPslArg.vlPslNoEnregPse, false);
            strsqlSELECT = strsqlSELECT + Strings.Space(1) + "And" + Strings.Space(1);
            strsqlSELECT = strsqlSELECT + "pslNumeroLigneEcheance = " + ClassesDAO.Library.szRenvNbreSQLInteger(strPslArg.vlPslNumeroLigneEcheance, false);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstRecordSet, strsqlSELECT, strArgArg);
            if (rstRecordSet.RecordCount > 0)
            {
                ClassesDAO.RensStructTables.RensStruTablePrlvtSepaLigne(rstRecordSet, ref strPslArg);
                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstRecordSet);
                return true;
            }
            this.RazStructTables.RazStruTablePrlvtSepaLigne(strPslArg);
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstRecordSet);
            return false;
        }

        /// <summary>
        /// Finds the DptRegion row for country dprNoEnregPay with department code
        /// vszDprCodeDepartement. The code goes through the string formatter while the country
        /// number goes through the integer formatter, and a row matches only when both equal the
        /// searched values.
        /// </summary>
        public bool bRechEnregTableDptRegion(ConstantsTypes.StruArg strArgArg, Tables.TableDptRegion strDprArg)
        {
            ADODB.Recordset rstRecordSet = new ADODB.Recordset();
            string strsqlSELECT = "Select * From DptRegion ";
            strsqlSELECT = strsqlSELECT + Strings.Space(1) + "Where" + Strings.Space(1);
            strsqlSELECT = strsqlSELECT + "dprNoEnregPay = " + ClassesDAO.Library.szRenvNbreSQLInteger(strDprArg.vlDprNoEnregPay, false);
            strsqlSELECT = strsqlSELECT + " And dprCodeDepartement = " + ClassesDAO.Library.szRenvChaineSQL(strDprArg.vszDprCodeDepartement, false);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstRecordSet, strsqlSELECT, strArgArg);
            if (rstRecordSet.RecordCount > 0)
            {
                ClassesDAO.RensStructTables.RensStruTableDptRegion(rstRecordSet, strDprArg);
                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstRecordSet);
                return true;
            }
            this.RazStructTables.RazStruTableDptRegion(strDprArg);
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstRecordSet);
            return false;
        }

        /// <summary>
        /// Finds the Pays row whose payCodePaysISO_3166_1_Alpha_2 equals the code set on strPayArg,
        /// that is, the two-letter ISO 3166-1 country code. No other field of the structure is used
        /// in the search.
        /// </summary>
        public bool bRechEnregTablePaysWithCode(ConstantsTypes.StruArg strArgArg, Tables.TablePays strPayArg)
        {
            ADODB.Recordset rstRecordSet = new ADODB.Recordset();
            string strsqlSELECT = "Select * From Pays ";
            strsqlSELECT = strsqlSELECT + Strings.Space(1) + "Where" + Strings.Space(1);
            strsqlSELECT = strsqlSELECT + "payCodePaysISO_3166_1_Alpha_2 = " + ClassesDAO.Library.szRenvChaineSQL(strPayArg.vszPayCodePaysISO_3166_1_Alpha_2, false);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstRecordSet, strsqlSELECT, strArgArg);
            if (rstRecordSet.RecordCount > 0)
            {
                ClassesDAO.RensStructTables.RensStruTablePays(rstRecordSet, strPayArg);
                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstRecordSet);
                return true;
            }
            this.RazStructTables.RazStruTablePays(strPayArg);
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstRecordSet);
            return false;
        }

        /// <summary>
        /// Looks up a MissionActPrev row by mctGuid, filling or resetting the same structure that
        /// supplied the GUID.
        /// </summary>
        public bool bRechEnregTableMissionActPrevWithGuid(ConstantsTypes.StruArg strArgArg,
                                                          Tables.TableMissionActPrev strMctArg)
        {
            ADODB.Recordset rstRecordSet = new ADODB.Recordset();
            string strsqlSELECT = "Select * From MissionActPrev ";
            strsqlSELECT = strsqlSELECT + Strings.Space(1) + "Where" + Strings.Space(1);
            strsqlSELECT = strsqlSELECT + "mctGuid = " + ClassesDAO.Library.szRenvChaineSQL(strMctArg.vszMctGuid, false);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstRecordSet, strsqlSELECT, strArgArg);
            if (rstRecordSet.RecordCount > 0)
            {
                ClassesDAO.RensStructTables.RensStruTableMissionActPrev(rstRecordSet, strMctArg);
                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstRecordSet);
                return true;
            }
            this.RazStructTables.RazStruTableMissionActPrev(strMctArg);
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstRecordSet);
            return false;
        }

        /// <summary>
        /// Looks up a MissionActPrev row by its record number mctNoEnreg.
        /// </summary>
        public bool bRechEnregTableMissionActPrevWithNoEnreg(ConstantsTypes.StruArg strArgArg,
                                                             Tables.TableMissionActPrev strMctArg)
        {
            ADODB.Recordset rstRecordSet = new ADODB.Recordset();
            string strsqlSELECT = "Select * From MissionActPrev ";
            strsqlSELECT = strsqlSELECT + Strings.Space(1) + "Where" + Strings.Space(1);
            strsqlSELECT = strsqlSELECT + "mctNoEnreg = " + ClassesDAO.Library.szRenvNbreSQLInteger(strMctArg.vlMctNoEnreg, false);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstRecordSet, strsqlSELECT, strArgArg);
            if (rstRecordSet.RecordCount > 0)
            {
                ClassesDAO.RensStructTables.RensStruTableMissionActPrev(rstRecordSet, strMctArg);
                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstRecordSet);
                return true;
            }
            this.RazStructTables.RazStruTableMissionActPrev(strMctArg);
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstRecordSet);
            return false;
        }

        /// <summary>
        /// Finds the MissionActPrev row for mission mctNoEnregMis and product mctNoEnregPrd. If
        /// that pair occurs more than once, the row copied is the first the database returns, since
        /// there is no ordering.
        /// </summary>
        public bool bRechEnregTableMissionActPrevWithNoEnregMisAndPrd(ConstantsTypes.StruArg strArgArg,
                                                                      Tables.TableMissionActPrev strMctArg)
        {
            ADODB.Recordset rstRecordSet = new ADODB.Recordset();
            string strsqlSELECT = "Select * From MissionActPrev ";
            strsqlSELECT = strsqlSELECT + Strings.Space(1) + "Where" + Strings.Space(1);
            strsqlSELECT = strsqlSELECT + "mctNoEnregMis = " + ClassesDAO.Library.szRenvNbreSQLInteger(strMctArg.vlMctNoEnregMis, false);
            strsqlSELECT = strsqlSELECT + Strings.Space(1) + "And" + Strings.Space(1);
            strsqlSELECT = strsqlSELECT + "mctNoEnregPrd = " + ClassesDAO.Library.szRenvNbreSQLInteger(strMctArg.vlMctNoEnregPrd, false);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstRecordSet, strsqlSELECT, strArgArg);
            if (rstRecordSet.RecordCount > 0)
            {
                ClassesDAO.RensStructTables.RensStruTableMissionActPrev(rstRecordSet, strMctArg);
                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstRecordSet);
                return true;
            }
            this.RazStructTables.RazStruTableMissionActPrev(strMctArg);
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstRecordSet);
            return false;
        }

        /// <summary>
        /// Looks up a ModeleActPrev row by moaGuid, filling or resetting the same structure that
        /// supplied the GUID.
        /// </summary>
        public bool bRechEnregTableModeleActPrevWithGuid(ConstantsTypes.StruArg strArgArg,
                                                         Tables.TableModeleActPrev strMoaArg)
        {
            ADODB.Recordset rstRecordSet = new ADODB.Recordset();
            string strsqlSELECT = "Select * From ModeleActPrev ";
            strsqlSELECT = strsqlSELECT + Strings.Space(1) + "Where" + Strings.Space(1);
            strsqlSELECT = strsqlSELECT + "moaGuid = " + ClassesDAO.Library.szRenvChaineSQL(strMoaArg.vszMoaGuid, false);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstRecordSet, strsqlSELECT, strArgArg);
            if (rstRecordSet.RecordCount > 0)
            {
                ClassesDAO.RensStructTables.RensStruTableModeleActPrev(rstRecordSet, strMoaArg);
                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstRecordSet);
                return true;
            }
            this.RazStructTables.RazStruTableModeleActPrev(strMoaArg);
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstRecordSet);
            return false;
        }

        /// <summary>
        /// Looks up a ModeleActPrev row by its record number moaNoEnreg.
        /// </summary>
        public bool bRechEnregTableModeleActPrevWithNoEnreg(ConstantsTypes.StruArg strArgArg,
                                                            Tables.TableModeleActPrev strMoaArg)
        {
            ADODB.Recordset rstRecordSet = new ADODB.Recordset();
            string strsqlSELECT = "Select * From ModeleActPrev ";
            strsqlSELECT = strsqlSELECT + Strings.Space(1) + "Where" + Strings.Space(1);
            strsqlSELECT = strsqlSELECT + "moaNoEnreg = " + ClassesDAO.Library.szRenvNbreSQLInteger(strMoaArg.vlMoaNoEnreg, false);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstRecordSet, strsqlSELECT, strArgArg);
            if (rstRecordSet.RecordCount > 0)
            {
                ClassesDAO.RensStructTables.RensStruTableModeleActPrev(rstRecordSet, strMoaArg);
                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstRecordSet);
                return true;
            }
            this.RazStructTables.RazStruTableModeleActPrev(strMoaArg);
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstRecordSet);
            return false;
        }

        /// <summary>
        /// Finds the ModeleActPrev row for moaNoEnregMof and product moaNoEnregPrd. It mirrors the
        /// MissionActPrev lookup by mission and product, with moaNoEnregMof in the place of the
        /// mission number.
        /// </summary>
        public bool bRechEnregTableModeleActPrevWithNoEnregMofAndPrd(ConstantsTypes.StruArg strArgArg,
                                                                     Tables.TableModeleActPrev strMoaArg)
        {
            ADODB.Recordset rstRecordSet = new ADODB.Recordset();
            string strsqlSELECT = "Select * From ModeleActPrev ";
            strsqlSELECT = strsqlSELECT + Strings.Space(1) + "Where" + Strings.Space(1);
            strsqlSELECT = strsqlSELECT + "moaNoEnregMof = " + ClassesDAO.Library.szRenvNbreSQLInteger(strMoaArg.vlMoaNoEnregMof, false);
            strsqlSELECT = strsqlSELECT + Strings.Space(1) + "And" + Strings.Space(1);
            strsqlSELECT = strsqlSELECT + "moaNoEnregPrd = " + ClassesDAO.Library.szRenvNbreSQLInteger(strMoaArg.vlMoaNoEnregPrd, false);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstRecordSet, strsqlSELECT, strArgArg);
            if (rstRecordSet.RecordCount > 0)
            {
                ClassesDAO.RensStructTables.RensStruTableModeleActPrev(rstRecordSet, strMoaArg);
                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstRecordSet);
                return true;
            }
            this.RazStructTables.RazStruTableModeleActPrev(strMoaArg);
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstRecordSet);
            return false;
        }

        /// <summary>
        /// Finds the Verrouillage row whose verMoisTemps equals strVerArg.vVerMoisTemps. The date
        /// is rendered by szRenvDateSQLSqlSrvr rather than the szRenvDateSQL used by the other date
        /// filters here. The test is exact equality, so the stored value must match what that
        /// formatter produces.
        /// </summary>
        public bool bRechEnregTableVerrouillage(ConstantsTypes.StruArg strArgArg, Tables.TableVerrouillage strVerArg)
        {
            ADODB.Recordset rstRecordSet = new ADODB.Recordset();
            string strsqlSELECT = "Select * From Verrouillage ";
            strsqlSELECT = strsqlSELECT + Strings.Space(1) + "Where" + Strings.Space(1);
            strsqlSELECT = strsqlSELECT + "verMoisTemps = " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strVerArg.vVerMoisTemps, false);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstRecordSet, strsqlSELECT, strArgArg);
            if (rstRecordSet.RecordCount > 0)
            {
                ClassesDAO.RensStructTables.RensStruTableVerrouillage(rstRecordSet, strVerArg);
                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstRecordSet);
                return true;
            }
            this.RazStructTables.RazStruTableVerrouillage(strVerArg);
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstRecordSet);
            return false;
        }

        /// <summary>
        /// Returns the FactureMail row of invoice vlFmaNoEnregFac with the latest fmaDateEnvoiMail.
        /// If the invoice has no FactureMail row, strFamArg is reset and false is returned.
        /// </summary>
        public bool bRechEnregTableFactureParMailFirstEnregWithNoEnregFac(ConstantsTypes.StruArg strArgArg, Tables.TableFactureMail strFamArg)
        {
            // TOP 1 together with Order By fmaDateEnvoiMail DESC keeps the newest send. In SQL
            // Server, whose TOP syntax this query uses, nulls sort last in descending order. A row
            // without a send date is therefore returned only when no dated row exists.
            string szSql = "SELECT TOP 1 * FROM FactureMail ";
            szSql += " WHERE fmaNoEnregFac = ";
            szSql += ClassesDAO.Library.szRenvNbreSQLInteger(strFamArg.vlFmaNoEnregFac, false);
            szSql += " Order By fmaDateEnvoiMail DESC";
            // Unlike the other lookups, the recordset is created after the SQL text is built. The
            // order makes no difference, since nothing touches the recordset until it is opened.
            ADODB.Recordset rstRecordSet = new ADODB.Recordset();
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstRecordSet, szSql, strArgArg);
            if (rstRecordSet.RecordCount > 0)
            {
                ClassesDAO.RensStructTables.RensStruTableFactureMail(rstRecordSet, strFamArg);
                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstRecordSet);
                return true;
            }
            this.RazStructTables.RazStruTableFactureMail(strFamArg);
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstRecordSet);
            return false;
        }

    }
}
