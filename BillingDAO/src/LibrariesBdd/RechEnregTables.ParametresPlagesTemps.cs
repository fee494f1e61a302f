/*
 * Looks up one record per call in a range of tables and copies it into the object passed in. Each
 * method reads the key fields from its argument and joins them into a SELECT text through the
 * ClassesDAO.Library formatting helpers. It then opens a new ADODB Recordset with
 * OpenRecordSetADODB and the StruArg argument, and branches on RecordCount. On a hit, the open
 * recordset goes to a fill routine (a RensStructTables method, or the argument's own method for
 * ClassesAppli) and the method returns true. Otherwise a reset routine gets the argument and it
 * returns false. CloseNothingRecordSetADO runs after the fill or reset on both paths, and no state
 * is shared between calls.
 */
using System;
using ADODB;
using Microsoft.VisualBasic;
using BillingDAO.ConstantsTypes;
using BillingDAO.Tables;
using BillingDAO.Others;


namespace BillingDAO.LibrariesBdd
{
    public partial class RechEnregTables
    {
        #region Table(s)
        /// <summary>
        /// Finds the ParametreGI row whose jalterioCodeParametre equals vszJalterioCodeParametre of
        /// strJalterioArg. That code is the only key, so the argument's other fields play no part
        /// in the query. Returns true after RensStruTableParametreGI has read the row, or false
        /// after RazStruTableParametreGI has been given the argument.
        /// </summary>
        public bool bRechEnregTableParametreGI(StruArg strArgArg, TableParametreGI strJalterioArg)
        {
            // A new Recordset is made on every call and handed to OpenRecordSetADODB together with
            // the query and strArgArg, so no recordset is carried from one lookup to the next.
            Recordset rstSql = new Recordset();
            string szRequete = "Select * From ParametreGI ";
            // Strings.Space(1) yields a single space, and the table text above already ends with
            // one. The query therefore reads "Select * From ParametreGI  Where
            // jalterioCodeParametre = ..." with two spaces before Where, which SQL ignores.
            szRequete += Strings.Space(1) + "Where" + Strings.Space(1);
            // No quotes are added here. The string returned by szRenvChaineSQL is appended exactly
            // as it comes back, so the literal form it produces is what the database compares with
            // the column.
            szRequete += "jalterioCodeParametre = " + ClassesDAO.Library.szRenvChaineSQL(strJalterioArg.vszJalterioCodeParametre);

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstSql, szRequete, strArgArg);

            // ADO reports -1 for RecordCount when the cursor cannot count its rows, and -1 takes
            // the not-found branch just as zero does. Whether a match is seen therefore depends on
            // the cursor OpenRecordSetADODB opens. The query has no ORDER BY, so when several rows
            // match, which one the fill routine meets first is not fixed.
            if (rstSql.RecordCount > 0)
            {
                // The recordset must still be open while the fill routine reads its columns, which
                // is why the close comes only after this call.
                ClassesDAO.RensStructTables.RensStruTableParametreGI(rstSql, strJalterioArg);

                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstSql);

                return true;
            }
            else
            {
                // On a miss the argument goes to the reset routine before false is returned.
                // Callers should act on the return value instead of inspecting the argument's
                // fields to tell a hit from a miss.
                RazStructTables.RazStruTableParametreGI(strJalterioArg);

                // The recordset is closed on the not-found path as well, so neither outcome leaves
                // it open.
                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstSql);

                return false;
            }
        }

        /// <summary>
        /// DossierCompteClient is matched on two numbers taken from strDccArg, dccNoEnregDosDossier
        /// and dccNoEnregDosEntite. Both conditions are joined with And, so a row agreeing on only
        /// one of them is not returned.
        /// </summary>
        public bool bRechEnregTableDossierCompteClient(StruArg strArgArg, TableDossierCompteClient strDccArg)
        {
            Recordset rstSql = new Recordset();
            string szRequete = "Select * From DossierCompteClient ";
            szRequete += Strings.Space(1) + "Where" + Strings.Space(1);
            // szRenvNbreSQLInteger turns each numeric key into query text. The second condition
            // starts with " And " including its leading space, so it follows the first value
            // without running into it.
            szRequete += "dccNoEnregDosDossier = " + ClassesDAO.Library.szRenvNbreSQLInteger(strDccArg.vlDccNoEnregDosDossier);
            szRequete += " And dccNoEnregDosEntite = " + ClassesDAO.Library.szRenvNbreSQLInteger(strDccArg.vlDccNoEnregDosEntite);

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstSql, szRequete, strArgArg);

            if (rstSql.RecordCount > 0)
            {
                // Only the DossierCompteClient fill and reset routines are used here, so changing
                // this method's key list or routines does not affect the other lookups.
                ClassesDAO.RensStructTables.RensStruTableDossierCompteClient(rstSql, strDccArg);

                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstSql);

                return true;
            }
            else
            {
                RazStructTables.RazStruTableDossierCompteClient(strDccArg);

                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstSql);

                return false;
            }
        }

        /// <summary>
        /// GroupeCompte is found by the pair grcNoEnregGrp and grcNoEnregCaf. With the And between
        /// them, one value alone never selects a row.
        /// </summary>
        public bool bRechEnregTableGroupeCompte(StruArg strArgArg, TableGroupeCompte strGrcArg)
        {
            Recordset rstSql = new Recordset();
            string szRequete = "Select * From GroupeCompte ";
            szRequete += Strings.Space(1) + "Where" + Strings.Space(1);
            // The first key is vlGrcNoEnregGrp and the second vlGrcNoEnregCaf. Both are formatted
            // by szRenvNbreSQLInteger, like the other numeric keys in this class.
            szRequete += "grcNoEnregGrp = " + ClassesDAO.Library.szRenvNbreSQLInteger(strGrcArg.vlGrcNoEnregGrp);
            szRequete += " And grcNoEnregCaf = " + ClassesDAO.Library.szRenvNbreSQLInteger(strGrcArg.vlGrcNoEnregCaf);

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstSql, szRequete, strArgArg);

            if (rstSql.RecordCount > 0)
            {
                ClassesDAO.RensStructTables.RensStruTableGroupeCompte(rstSql, strGrcArg);

                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstSql);

                return true;
            }
            else
            {
                RazStructTables.RazStruTableGroupeCompte(strGrcArg);

                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstSql);

                return false;
            }
        }

        /// <summary>
        /// DossierOrdreRegle uses a two-part key of doeNoEnregDos and doeNoEnregCaf, read from
        /// vlDoeNoEnregDos and vlDoeNoEnregCaf of strDoeArg. The result goes through the
        /// DossierOrdreRegle fill or reset routine.
        /// </summary>
        public bool bRechEnregTableDossierOrdreRegle(StruArg strArgArg, TableDossierOrdreRegle strDoeArg)
        {
            Recordset rstSql = new Recordset();
            string szRequete = "Select * From DossierOrdreRegle ";
            szRequete += Strings.Space(1) + "Where" + Strings.Space(1);
            szRequete += "doeNoEnregDos = " + ClassesDAO.Library.szRenvNbreSQLInteger(strDoeArg.vlDoeNoEnregDos);
            szRequete += " And doeNoEnregCaf = " + ClassesDAO.Library.szRenvNbreSQLInteger(strDoeArg.vlDoeNoEnregCaf);

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstSql, szRequete, strArgArg);

            if (rstSql.RecordCount > 0)
            {
                // RensStruTableDossierOrdreRegle receives the whole open recordset rather than a
                // single row.
                ClassesDAO.RensStructTables.RensStruTableDossierOrdreRegle(rstSql, strDoeArg);

                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstSql);

                return true;
            }
            else
            {
                RazStructTables.RazStruTableDossierOrdreRegle(strDoeArg);

                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstSql);

                return false;
            }
        }

        /// <summary>
        /// DossierCompte follows the same two-key shape as DossierOrdreRegle, using dceNoEnregDos
        /// and dceNoEnregCaf. It has its own fill and reset routines, so the two lookups can change
        /// independently.
        /// </summary>
        public bool bRechEnregTableDossierCompte(StruArg strArgArg, TableDossierCompte strDceArg)
        {
            Recordset rstSql = new Recordset();
            string szRequete = "Select * From DossierCompte ";
            szRequete += Strings.Space(1) + "Where" + Strings.Space(1);
            szRequete += "dceNoEnregDos = " + ClassesDAO.Library.szRenvNbreSQLInteger(strDceArg.vlDceNoEnregDos);
            szRequete += " And dceNoEnregCaf = " + ClassesDAO.Library.szRenvNbreSQLInteger(strDceArg.vlDceNoEnregCaf);

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstSql, szRequete, strArgArg);

            if (rstSql.RecordCount > 0)
            {
                ClassesDAO.RensStructTables.RensStruTableDossierCompte(rstSql, strDceArg);

                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstSql);

                return true;
            }
            else
            {
                // The reset here is RazStruTableDossierCompte, the counterpart of the fill used on
                // the found path.
                RazStructTables.RazStruTableDossierCompte(strDceArg);

                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstSql);

                return false;
            }
        }

        /// <summary>
        /// RAZ(Recherche) Enreg de la Table DroitUtilisateur en passant par le No Enreg Collaborateur
        /// </summary>
        public bool bRechEnregTableDroitUtilisateur(StruArg strArgArg, TableDroitUtilisateur strBvcArg)
        {
            // A row matches only when all three values agree: the collaborator number
            // bvcNoEnregCol and the two text codes bvcCodeApplication and bvcCodeSousApplication.
            // A row for the same collaborator under another application or sub-application code is
            // not returned.
            Recordset rstSql = new Recordset();
            string szRequete = "Select * From DroitUtilisateur ";
            szRequete += Strings.Space(1) + "Where" + Strings.Space(1);
            szRequete += "bvcNoEnregCol = " + ClassesDAO.Library.szRenvNbreSQLInteger(strBvcArg.vlBvcNoEnregCol);
            // Both codes go through szRenvChaineSQL while the collaborator number goes through
            // szRenvNbreSQLInteger. Text and numeric keys are formatted differently before being
            // appended.
            szRequete += " And bvcCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(strBvcArg.vszBvcCodeApplication);
            szRequete += " And bvcCodeSousApplication = " + ClassesDAO.Library.szRenvChaineSQL(strBvcArg.vszBvcCodeSousApplication);

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstSql, szRequete, strArgArg);

            if (rstSql.RecordCount > 0)
            {
                // The filled argument is the same strBvcArg whose three key fields built the
                // query.
                ClassesDAO.RensStructTables.RensStruTableDroitUtilisateur(rstSql, strBvcArg);

                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstSql);

                return true;
            }
            else
            {
                RazStructTables.RazStruTableDroitUtilisateur(strBvcArg);

                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstSql);

                return false;
            }
        }

        /// <summary>
        /// DossierMail is filtered on dmaNoEnregDos alone. If several rows share that dossier
        /// number, all of them count toward RecordCount and the fill routine is handed the
        /// recordset holding them all.
        /// </summary>
        public bool bRechEnregTableDossierMail(StruArg strArgArg, TableDossierMail strDmaArg)
        {
            Recordset rstSql = new Recordset();
            string szRequete = "Select * From DossierMail ";
            szRequete += Strings.Space(1) + "Where" + Strings.Space(1);
            // vlDmaNoEnregDos is the only field of strDmaArg read before the query runs.
            szRequete += "dmaNoEnregDos = " + ClassesDAO.Library.szRenvNbreSQLInteger(strDmaArg.vlDmaNoEnregDos);

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstSql, szRequete, strArgArg);

            if (rstSql.RecordCount > 0)
            {
                ClassesDAO.RensStructTables.RensStruTableDossierMail(rstSql, strDmaArg);

                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstSql);

                return true;
            }
            else
            {
                RazStructTables.RazStruTableDossierMail(strDmaArg);

                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstSql);

                return false;
            }
        }

        /// <summary>
        /// RAZ(Recherche) Enreg de la Table FactureImpr en passant par le No Enreg Facture
        /// </summary>
        public bool bRechEnregTableFactureImprWithNoEnregFac(StruArg strArgArg, TableFactureImpr strFaiArg)
        {
            // The match is on faiNoEnregFac, read from vlFaiNoEnregFac, so strFaiArg needs only
            // that field set before the call.
            Recordset rstSql = new Recordset();
            string szRequete = "Select * From FactureImpr ";
            szRequete += Strings.Space(1) + "Where" + Strings.Space(1);
            szRequete += "faiNoEnregFac = " + ClassesDAO.Library.szRenvNbreSQLInteger(strFaiArg.vlFaiNoEnregFac);

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstSql, szRequete, strArgArg);

            if (rstSql.RecordCount > 0)
            {
                // RensStruTableFactureImpr is given the open recordset and the same strFaiArg that
                // supplied the key.
                ClassesDAO.RensStructTables.RensStruTableFactureImpr(rstSql, strFaiArg);

                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstSql);

                return true;
            }
            else
            {
                RazStructTables.RazStruTableFactureImpr(strFaiArg);

                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstSql);

                return false;
            }
        }

        /// <summary>
        /// RAZ(Recherche) Enreg de la Table FactureImprDevise en passant par le No Enreg Facture
        /// </summary>
        public bool bRechEnregTableFactureImprDeviseWithNoEnregFac(StruArg strArgArg, TableFactureImprDevise strFidArg)
        {
            // Same pattern as the FactureImpr lookup, applied to FactureImprDevise through
            // fidNoEnregFac and vlFidNoEnregFac.
            Recordset rstSql = new Recordset();
            string szRequete = "Select * From FactureImprDevise ";
            szRequete += Strings.Space(1) + "Where" + Strings.Space(1);
            szRequete += "fidNoEnregFac = " + ClassesDAO.Library.szRenvNbreSQLInteger(strFidArg.vlFidNoEnregFac);

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstSql, szRequete, strArgArg);

            if (rstSql.RecordCount > 0)
            {
                // The fill and reset routines are the FactureImprDevise ones, not those of
                // FactureImpr.
                ClassesDAO.RensStructTables.RensStruTableFactureImprDevise(rstSql, strFidArg);

                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstSql);

                return true;
            }
            else
            {
                RazStructTables.RazStruTableFactureImprDevise(strFidArg);

                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstSql);

                return false;
            }
        }

        /// <summary>
        /// RAZ(Recherche) Enreg de la Table ClassesAppli en passant par le Code Class File
        /// </summary>
        public bool bRechEnregTableClassesAppliWithCode(StruArg strArgArg, ClsTableClassesAppli clsClaArg)
        {
            // The argument here is a ClsTableClassesAppli object, and the key is the text code
            // vszClaCodeClassFile matched against claCodeClassFile.
            Recordset rstSql = new Recordset();
            string szRequete = "Select * From ClassesAppli ";
            szRequete += Strings.Space(1) + "Where" + Strings.Space(1);
            szRequete += "claCodeClassFile = " + ClassesDAO.Library.szRenvChaineSQL(clsClaArg.vszClaCodeClassFile);

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstSql, szRequete, strArgArg);

            if (rstSql.RecordCount > 0)
            {
                // Unlike the other lookups, filling and resetting are methods of clsClaArg itself
                // rather than static routines of RensStructTables and RazStructTables. The
                // ADODB-named fill method takes the open recordset.
                clsClaArg.RensStruTableClassesAppliADODB(rstSql);

                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstSql);

                return true;
            }
            else
            {
                // RazStruTableClassesAppli takes no argument, since it acts on clsClaArg directly.
                clsClaArg.RazStruTableClassesAppli();

                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstSql);

                return false;
            }
        }

        /// <summary>
        /// RAZ(Recherche) Enreg de la Table Periodicite en passant par le No Enreg
        /// </summary>
        public bool bRechEnregTablePeriodiciteWithNoEnreg(StruArg strArgArg, TablePeriodicite strMbuArg)
        {
            // This lookup and the one by code share RensStruTablePeriodicite and
            // RazStruTablePeriodicite, so the argument ends up handled the same way whichever key
            // is used. Only the field read before the query differs: vlMbuNoEnreg here.
            Recordset rstSql = new Recordset();
            string szRequete = "Select * From Periodicite ";
            szRequete += Strings.Space(1) + "Where" + Strings.Space(1);
            szRequete += "mbuNoEnreg = " + ClassesDAO.Library.szRenvNbreSQLInteger(strMbuArg.vlMbuNoEnreg);

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstSql, szRequete, strArgArg);

            if (rstSql.RecordCount > 0)
            {
                ClassesDAO.RensStructTables.RensStruTablePeriodicite(rstSql, strMbuArg);

                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstSql);

                return true;
            }
            else
            {
                RazStructTables.RazStruTablePeriodicite(strMbuArg);

                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstSql);

                return false;
            }
        }

        /// <summary>
        /// RAZ(Recherche) Enreg de la Table Periodicite en passant par le Code
        /// </summary>
        public bool bRechEnregTablePeriodiciteWithCode(StruArg strArgArg, TablePeriodicite strMbuArg)
        {
            // Here the key is the text vszMbuCodePeriodicite, formatted with szRenvChaineSQL,
            // instead of the record number used in the lookup above.
            Recordset rstSql = new Recordset();
            string szRequete = "Select * From Periodicite ";
            szRequete += Strings.Space(1) + "Where" + Strings.Space(1);
            szRequete += "mbuCodePeriodicite = " + ClassesDAO.Library.szRenvChaineSQL(strMbuArg.vszMbuCodePeriodicite);

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstSql, szRequete, strArgArg);

            if (rstSql.RecordCount > 0)
            {
                ClassesDAO.RensStructTables.RensStruTablePeriodicite(rstSql, strMbuArg);

                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstSql);

                return true;
            }
            else
            {
                RazStructTables.RazStruTablePeriodicite(strMbuArg);

                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstSql);

                return false;
            }
        }

        /// <summary>
        /// RAZ(Recherche) Enreg de la Table CollaborateurVerrou en passant par le Code Collabo et 1 Date
        /// </summary>
        public bool bRechEnregTableCollaborateurVerrouWithOneDate(StruArg strArgArg, TableCollaborateurVerrou strCvrArg, TableCollaborateurs strColArg, DateTime? vDateArg)
        {
            // strCvrArg only receives the result. Its fields are not read, and the row is chosen
            // from strColArg and vDateArg alone.
            Recordset rstSql = new Recordset();
            string szRequete = "Select * From CollaborateurVerrou ";
            // The join brings in Collaborateurs so the lock can be found by collaborator code
            // instead of cvrNoEnregCol. Because the select list is *, the recordset carries the
            // columns of both tables, and the fill routine receives them as they are.
            szRequete += " Inner Join Collaborateurs On (Collaborateurs.colNoEnreg = CollaborateurVerrou.cvrNoEnregCol)";
            szRequete += Strings.Space(1) + "Where" + Strings.Space(1);
            // The collaborator code from strColArg is prefixed with the table name Collaborateurs,
            // because the same query also reads CollaborateurVerrou.
            szRequete += "Collaborateurs.colCodeCollabo = " + ClassesDAO.Library.szRenvChaineSQL(strColArg.vszColCodeCollabo);
            // The same date is used as both bounds, so the test is inclusive at both ends. A lock
            // running from day 1 to day 10 matches day 1 and day 10 but not day 11. Both bounds
            // are formatted by szRenvDateSQL with true as its second argument.
            szRequete += " And cvrDateDebut <= " + ClassesDAO.Library.szRenvDateSQL(vDateArg, true);
            szRequete += " And cvrDateFin >= " + ClassesDAO.Library.szRenvDateSQL(vDateArg, true);

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstSql, szRequete, strArgArg);

            if (rstSql.RecordCount > 0)
            {
                // Only strCvrArg is filled. strColArg supplies the code and is passed to neither
                // the fill nor the reset routine.
                ClassesDAO.RensStructTables.RensStruTableCollaborateurVerrou(rstSql, strCvrArg);

                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstSql);

                return true;
            }
            else
            {
                RazStructTables.RazStruTableCollaborateurVerrou(strCvrArg);

                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstSql);

                return false;
            }
        }

        /// <summary>
        /// RAZ(Recherche) Enreg de la Table Production en passant par le No Enreg
        /// </summary>
        public bool bRechEnregTableProductionWithNoEnreg(StruArg strArgArg, TableProduction strProArg)
        {
            // Production is found by its record number proNoEnreg, read from vlProNoEnreg.
            Recordset rstSql = new Recordset();
            string szRequete = "Select * From Production ";
            szRequete += Strings.Space(1) + "Where" + Strings.Space(1);
            szRequete += "proNoEnreg = " + ClassesDAO.Library.szRenvNbreSQLInteger(strProArg.vlProNoEnreg);

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstSql, szRequete, strArgArg);

            if (rstSql.RecordCount > 0)
            {
                ClassesDAO.RensStructTables.RensStruTableProduction(rstSql, strProArg);

                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstSql);

                return true;
            }
            else
            {
                RazStructTables.RazStruTableProduction(strProArg);

                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstSql);

                return false;
            }
        }

        /// <summary>
        /// RAZ(Recherche) Enreg de la Table Production en passant par le Guid
        /// </summary>
        public bool bRechEnregTableProductionWithGuid(StruArg strArgArg, TableProduction strProArg)
        {
            // Same table and routines as the lookup by record number, but keyed on proGuid. The
            // value vszProGuid is treated as text through szRenvChaineSQL.
            Recordset rstSql = new Recordset();
            string szRequete = "Select * From Production ";
            szRequete += Strings.Space(1) + "Where" + Strings.Space(1);
            szRequete += "proGuid = " + ClassesDAO.Library.szRenvChaineSQL(strProArg.vszProGuid);

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstSql, szRequete, strArgArg);

            if (rstSql.RecordCount > 0)
            {
                // Both Production lookups end in RensStruTableProduction or
                // RazStruTableProduction, so callers get the same handling of the argument
                // whichever key they use.
                ClassesDAO.RensStructTables.RensStruTableProduction(rstSql, strProArg);

                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstSql);

                return true;
            }
            else
            {
                RazStructTables.RazStruTableProduction(strProArg);

                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstSql);

                return false;
            }
        }

        /// <summary>
        /// RAZ(Recherche) Enreg de la Table CommentaireTache en passant par le No Enreg
        /// </summary>
        public bool bRechEnregTableCommentaireTache(StruArg strArgArg, TableCommentaireTache strCoaArg)
        {
            // CommentaireTache is matched on coaNoEnreg from vlCoaNoEnreg alone.
            Recordset rstSql = new Recordset();
            string szRequete = "Select * From CommentaireTache ";
            szRequete += Strings.Space(1) + "Where" + Strings.Space(1);
            szRequete += "coaNoEnreg = " + ClassesDAO.Library.szRenvNbreSQLInteger(strCoaArg.vlCoaNoEnreg);

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstSql, szRequete, strArgArg);

            if (rstSql.RecordCount > 0)
            {
                ClassesDAO.RensStructTables.RensStruTableCommentaireTache(rstSql, strCoaArg);

                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstSql);

                return true;
            }
            else
            {
                RazStructTables.RazStruTableCommentaireTache(strCoaArg);

                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstSql);

                return false;
            }
        }

        /// <summary>
        /// RAZ(Recherche) Enreg de la Table ParametresAlertes en passant par le NoEnreg Col et le Nom de l'application
        /// </summary>
        public bool bRechEnregTableParametresAlertesWithNoEnregCol(StruArg strArgArg, TableParametresAlertes strParArg)
        {
            // Matches on two values from strParArg: the collaborator number vlParNoEnregCol and
            // the application name vszParNomApplication.
            Recordset rstSql = new Recordset();
            // Par01 is the table alias. szNomAliasTableCol adds the dot so it can prefix each
            // column name.
            string szNomAliasTable = "Par01";
            string szNomAliasTableCol = szNomAliasTable + ".";

            // The built text reads "Select Par01.* From ParametresAlertes  As Par01  WHERE
            // Par01.parNoEnregCol = n AND Par01.parNomApplication = ...". The doubled spaces come
            // from the pieces each ending or starting with one.
            string szRequete = "Select " + szNomAliasTable + ".* From ParametresAlertes " + " As " + szNomAliasTable + " ";
            szRequete += " WHERE " + szNomAliasTableCol + "parNoEnregCol = ";
            szRequete += ClassesDAO.Library.szRenvNbreSQLInteger(strParArg.vlParNoEnregCol) + " AND " + szNomAliasTableCol + "parNomApplication = ";
            szRequete += ClassesDAO.Library.szRenvChaineSQL(strParArg.vszParNomApplication);

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstSql, szRequete, strArgArg);

            if (rstSql.RecordCount > 0)
            {
                // The fill routine here is the same one used by the lookup by collaborator code,
                // so both must return the same column set.
                ClassesDAO.RensStructTables.RensStruTableParametresAlertes(rstSql, strParArg);

                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstSql);

                return true;
            }
            else
            {
                RazStructTables.RazStruTableParametresAlertes(strParArg);

                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstSql);

                return false;
            }
        }

        /// <summary>
        /// RAZ(Recherche) Enreg de la Table ParametresAlertes en passant par le Code Collabo plutot que le No Enreg Col et le Nom de l'application
        /// </summary>
        public bool bRechEnregTableParametresAlertesWithCodeCollabo(StruArg strArgArg, TableParametresAlertes strParArg, TableCollaborateurs strColArg)
        {
            // strParArg supplies only the application name here. The collaborator is identified by
            // vszColCodeCollabo of strColArg rather than by vlParNoEnregCol.
            Recordset rstSql = new Recordset();
            string szNomAliasTable = "Par01";
            string szNomAliasTableCol = szNomAliasTable + ".";
            // Col01 is the alias given to Collaborateurs, and szNomAliasTablecolPlusPoint is that
            // alias with its dot, used to prefix colCodeCollabo.
            const string szNomAliasTabCol = "Col01";
            var szNomAliasTablecolPlusPoint = szNomAliasTabCol + ".";

            // Selecting only Par01.* keeps the recordset to ParametresAlertes columns even though
            // Collaborateurs is joined. RensStruTableParametresAlertes thus sees the same columns
            // as in the lookup by collaborator number.
            string szRequete = "Select " + szNomAliasTable + ".* From ParametresAlertes " + " As " + szNomAliasTable + " ";
            // The join links each alert parameter row to its collaborator through parNoEnregCol =
            // colNoEnreg. This is what lets the filter below use the collaborator code.
            szRequete += " Inner Join Collaborateurs As " + szNomAliasTabCol + " On (" + szNomAliasTabCol + ".colNoEnreg = " + szNomAliasTable + ".parNoEnregCol) ";
            szRequete += " WHERE " + szNomAliasTablecolPlusPoint + "colCodeCollabo = ";
            szRequete += ClassesDAO.Library.szRenvChaineSQL(strColArg.vszColCodeCollabo) + " AND " + szNomAliasTableCol + "parNomApplication = ";
            szRequete += ClassesDAO.Library.szRenvChaineSQL(strParArg.vszParNomApplication);

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstSql, szRequete, strArgArg);

            if (rstSql.RecordCount > 0)
            {
                // Only strParArg is filled. strColArg is used for the code and is not handed to
                // either routine.
                ClassesDAO.RensStructTables.RensStruTableParametresAlertes(rstSql, strParArg);

                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstSql);

                return true;
            }
            else
            {
                RazStructTables.RazStruTableParametresAlertes(strParArg);

                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstSql);

                return false;
            }
        }

        /// <summary>
        /// RAZ(Recherche) Enreg de la Table AlertesNonPlanifiees en passant par le No Enreg
        /// </summary>
        public bool bRechEnregTableAlertesNonPlanifieesWithNoEnreg(StruArg strArgArg, TableAlertesNonPlanifiees strAnpArg)
        {
            // AlertesNonPlanifiees is matched on anpNoEnreg from vlAnpNoEnreg.
            Recordset rstSql = new Recordset();
            string szRequete = "Select * From AlertesNonPlanifiees ";
            szRequete += Strings.Space(1) + "Where" + Strings.Space(1);
            szRequete += "anpNoEnreg = " + ClassesDAO.Library.szRenvNbreSQLInteger(strAnpArg.vlAnpNoEnreg);

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstSql, szRequete, strArgArg);

            if (rstSql.RecordCount > 0)
            {
                ClassesDAO.RensStructTables.RensStruTableAlertesNonPlanifiees(rstSql, strAnpArg);

                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstSql);

                return true;
            }
            else
            {
                RazStructTables.RazStruTableAlertesNonPlanifiees(strAnpArg);

                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstSql);

                return false;
            }
        }

        /// <summary>
        /// RAZ(Recherche) Enreg de la Table PlageTpsCalendColl en passant par le No Enreg
        /// </summary>
        public bool bRechEnregTablePlageTpsCalendCollWithNoEnreg(StruArg strArgArg, TablePlageTpsCalendColl strPtcArg)
        {
            // PlageTpsCalendColl is matched on ptcNoEnreg from vlPtcNoEnreg. The lookup by code
            // and date below fills the same argument type through the same routines.
            Recordset rstSql = new Recordset();
            string szRequete = "Select * From PlageTpsCalendColl ";
            szRequete += Strings.Space(1) + "Where" + Strings.Space(1);
            szRequete += "ptcNoEnreg = " + ClassesDAO.Library.szRenvNbreSQLInteger(strPtcArg.vlPtcNoEnreg);

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstSql, szRequete, strArgArg);

            if (rstSql.RecordCount > 0)
            {
                ClassesDAO.RensStructTables.RensStruTablePlageTpsCalendColl(rstSql, strPtcArg);

                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstSql);

                return true;
            }
            else
            {
                RazStructTables.RazStruTablePlageTpsCalendColl(strPtcArg);

                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstSql);

                return false;
            }
        }

        /// <summary>
        /// RAZ(Recherche) Enreg de la Table PlageTpsCalendColl avec le Code Collabo et la Date plutot que le NoEnreg
        /// </summary>
        public bool bRechEnregTablePlageTpsCalendCollWithCodeCollaboAndDate(StruArg strArgArg, TablePlageTpsCalendColl strPtcArg, TableCollaborateurs strColArg)
        {
            // The row is chosen from the calendar date in strPtcArg and the collaborator code in
            // strColArg, through two joins instead of the record number.
            Recordset rstSql = new Recordset();
            string szNomAliasTable = "Ptc01";
            // szNomTable holds the alias with its dot ("Ptc01.") and serves as the column prefix
            // for PlageTpsCalendColl. szNomAliasTable, without the dot, names the alias itself.
            string szNomTable = szNomAliasTable + ".";
            const string szNomTableCao = "Cao01";
            var szNomTablecaoPlusPoint = szNomTableCao + ".";
            const string szNomTableCol = "Col01";
            var szNomTablecolPlusPoint = szNomTableCol + ".";

            // Only Ptc01.* is selected, so the two joined tables add no columns and the fill
            // routine sees the same columns as in the lookup by record number.
            string szRequete = "Select " + szNomAliasTable + ".* From PlageTpsCalendColl" + " As " + szNomAliasTable + " ";
            // Join chain: a PlageTpsCalendColl row points to a CalendrierCollaborateur row through
            // ptcNoEnregCao, which points to its collaborator through caoNoEnregCol. Following
            // both links reaches colCodeCollabo.
            szRequete += " Inner Join CalendrierCollaborateur As " + szNomTableCao + " On (" + szNomTablecaoPlusPoint + "caoNoEnreg = " + szNomTable + "ptcNoEnregCao) ";
            szRequete += " Inner Join Collaborateurs As " + szNomTableCol + " On (" + szNomTablecolPlusPoint + "colNoEnreg = " + szNomTablecaoPlusPoint + "caoNoEnregCol) ";
            szRequete += " Where " + szNomTable + "ptcDateCalendrier = ";
            // The date is formatted with szRenvDateSQLSqlSrvr, not the szRenvDateSQL helper used
            // in the CollaborateurVerrou lookup. It is compared with =, so only rows for that
            // exact calendar date match. The date is read from strPtcArg, the same argument then
            // handed to the fill or reset routine.
            szRequete += ClassesDAO.Library.szRenvDateSQLSqlSrvr(strPtcArg.vPtcDateCalendrier) + " And " + szNomTablecolPlusPoint + "colCodeCollabo = ";
            szRequete += ClassesDAO.Library.szRenvChaineSQL(strColArg.vszColCodeCollabo);

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstSql, szRequete, strArgArg);

            if (rstSql.RecordCount > 0)
            {
                // When the collaborator has several ranges on that date, all of them are in the
                // recordset given to RensStruTablePlageTpsCalendColl.
                ClassesDAO.RensStructTables.RensStruTablePlageTpsCalendColl(rstSql, strPtcArg);

                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstSql);

                return true;
            }
            else
            {
                RazStructTables.RazStruTablePlageTpsCalendColl(strPtcArg);

                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstSql);

                return false;
            }
        }

        /// <summary>
        /// RAZ(Recherche) Enreg de la Table PlageTempsSemType en passant par le Code
        /// </summary>
        public bool bRechEnregTablePlageTempsSemTypeWithCode(StruArg strArgArg, TablePlageTempsSemType strPttArg)
        {
            // PlageTempsSemType is found here by its text code pttCode. The lookup by record
            // number that follows shares the fill and reset routines.
            Recordset rstSql = new Recordset();
            string szRequete = "Select * From PlageTempsSemType ";
            szRequete += Strings.Space(1) + "Where" + Strings.Space(1);
            // vszPttCode is formatted with szRenvChaineSQL, as all text keys in this class are.
            szRequete += "pttCode = " + ClassesDAO.Library.szRenvChaineSQL(strPttArg.vszPttCode);

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstSql, szRequete, strArgArg);

            if (rstSql.RecordCount > 0)
            {
                ClassesDAO.RensStructTables.RensStruTablePlageTempsSemType(rstSql, strPttArg);

                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstSql);

                return true;
            }
            else
            {
                RazStructTables.RazStruTablePlageTempsSemType(strPttArg);

                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstSql);

                return false;
            }
        }

        /// <summary>
        /// RAZ(Recherche) Enreg de la Table PlageTempsSemType en passant par le NoEnreg
        /// </summary>
        public bool bRechEnregTablePlageTempsSemTypeWithNoEnreg(StruArg strArgArg, TablePlageTempsSemType strPttArg)
        {
            // Same table as the lookup by code, keyed on the numeric pttNoEnreg from vlPttNoEnreg.
            Recordset rstSql = new Recordset();
            string szRequete = "Select * From PlageTempsSemType ";
            szRequete += Strings.Space(1) + "Where" + Strings.Space(1);
            szRequete += "pttNoEnreg = " + ClassesDAO.Library.szRenvNbreSQLInteger(strPttArg.vlPttNoEnreg);

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstSql, szRequete, strArgArg);

            if (rstSql.RecordCount > 0)
            {
                // The handling of strPttArg is the same whichever of the two PlageTempsSemType
                // lookups found the row.
                ClassesDAO.RensStructTables.RensStruTablePlageTempsSemType(rstSql, strPttArg);

                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstSql);

                return true;
            }
            else
            {
                RazStructTables.RazStruTablePlageTempsSemType(strPttArg);

                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstSql);

                return false;
            }
        }

        /// <summary>
        /// RAZ(Recherche) Enreg de la Table PlageTpsSemLig en passant par le No Enreg
        /// </summary>
        public bool bRechEnregTablePlageTpsSemLigWithNoEnreg(StruArg strArgArg, TablePlageTpsSemLig strPscArg)
        {
            // The table is PlageTpsSemLig but its columns carry the psc prefix. The key is
            // pscNoEnreg, read from vlPscNoEnreg.
            Recordset rstSql = new Recordset();
            string szRequete = "Select * From PlageTpsSemLig ";
            szRequete += Strings.Space(1) + "Where" + Strings.Space(1);
            szRequete += "pscNoEnreg = " + ClassesDAO.Library.szRenvNbreSQLInteger(strPscArg.vlPscNoEnreg);

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstSql, szRequete, strArgArg);

            if (rstSql.RecordCount > 0)
            {
                // RensStruTablePlageTpsSemLig receives the open recordset and strPscArg.
                ClassesDAO.RensStructTables.RensStruTablePlageTpsSemLig(rstSql, strPscArg);

                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstSql);

                return true;
            }
            else
            {
                RazStructTables.RazStruTablePlageTpsSemLig(strPscArg);

                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstSql);

                return false;
            }
        }

        /// <summary>
        /// RAZ(Recherche) Enreg de la Table PlageTpsCalendrier en passant par le No Enreg
        /// </summary>
        public bool bRechEnregTablePlageTpsCalendrierWithNoEnreg(StruArg strArgArg, TablePlageTpsCalendrier strPtaArg)
        {
            // PlageTpsCalendrier is matched on ptaNoEnreg from vlPtaNoEnreg, with its own fill and
            // reset routines.
            Recordset rstSql = new Recordset();
            string szRequete = "Select * From PlageTpsCalendrier ";
            szRequete += Strings.Space(1) + "Where" + Strings.Space(1);
            szRequete += "ptaNoEnreg = " + ClassesDAO.Library.szRenvNbreSQLInteger(strPtaArg.vlPtaNoEnreg);

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstSql, szRequete, strArgArg);

            if (rstSql.RecordCount > 0)
            {
                // As in the other lookups, the fill runs before the close because it reads from
                // the open recordset.
                ClassesDAO.RensStructTables.RensStruTablePlageTpsCalendrier(rstSql, strPtaArg);

                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstSql);

                return true;
            }
            else
            {
                RazStructTables.RazStruTablePlageTpsCalendrier(strPtaArg);

                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstSql);

                return false;
            }
        }

        /// <summary>
        /// RAZ(Recherche) Enreg de la Table Calendrier en passant par le No Enreg
        /// </summary>
        public bool bRechEnregTableCalendrierWithNoEnreg(StruArg strArgArg, TableCalendrier strCalArg)
        {
            // Calendrier is matched on calNoEnreg from vlCalNoEnreg alone.
            Recordset rstSql = new Recordset();
            string szRequete = "Select * From Calendrier ";
            szRequete += Strings.Space(1) + "Where" + Strings.Space(1);
            szRequete += "calNoEnreg = " + ClassesDAO.Library.szRenvNbreSQLInteger(strCalArg.vlCalNoEnreg);

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstSql, szRequete, strArgArg);

            if (rstSql.RecordCount > 0)
            {
                // The filled strCalArg is the same object that supplied the key value.
                ClassesDAO.RensStructTables.RensStruTableCalendrier(rstSql, strCalArg);

                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstSql);

                return true;
            }
            else
            {
                RazStructTables.RazStruTableCalendrier(strCalArg);

                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstSql);

                return false;
            }
        }

        /// <summary>
        /// RAZ(Recherche) Enreg de la Table HistoPuissFiscaleVehic en passant par le No Enreg
        /// </summary>
        public bool bRechEnregTableHistoPuissFiscaleVehicWithNoEnreg(StruArg strArgArg, TableHistoPuissFiscaleVehic strHpfArg)
        {
            // HistoPuissFiscaleVehic is matched on hpfNoEnreg from vlHpfNoEnreg.
            Recordset rstSql = new Recordset();
            string szRequete = "Select * From HistoPuissFiscaleVehic ";
            szRequete += Strings.Space(1) + "Where" + Strings.Space(1);
            szRequete += "hpfNoEnreg = " + ClassesDAO.Library.szRenvNbreSQLInteger(strHpfArg.vlHpfNoEnreg);

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstSql, szRequete, strArgArg);

            if (rstSql.RecordCount > 0)
            {
                // On a hit, RensStruTableHistoPuissFiscaleVehic reads the open recordset into
                // strHpfArg before it is closed.
                ClassesDAO.RensStructTables.RensStruTableHistoPuissFiscaleVehic(rstSql, strHpfArg);

                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstSql);

                return true;
            }
            else
            {
                // On a miss, RazStruTableHistoPuissFiscaleVehic is given strHpfArg and false is
                // returned after the close.
                RazStructTables.RazStruTableHistoPuissFiscaleVehic(strHpfArg);

                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstSql);

                return false;
            }
        }
        #endregion
    }
}
