/*
 * Looks up one record at a time in billing tables, either by a single key (record number, code,
 * guid, ISO currency code, zone number) or through joins on Dossiers. Each method builds a SQL
 * string by joining literal text to the key, which is formatted by ClassesDAO.Library helpers. It
 * opens an ADODB recordset with the caller's StruArg. If the record count is positive, it passes
 * the recordset to a ClassesDAO.RensStructTables filler that writes into the caller's table
 * structure, and returns true. If no row comes back, it passes that same structure to a
 * RazStructTables or RazStructTables03 reset and returns false; the recordset goes through
 * CloseNothingRecordSetADO on both paths. In many methods the key is read from the same structure
 * that then receives the row or the reset.
 */
namespace BillingDAO.LibrariesBdd;

using System;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.Tables;
using static Microsoft.VisualBasic.Strings;

public partial class RechEnregTables
{

    #region Recherche d'enregistrement table Factures with Guid
    /// <summary>
    /// -------------------------------------------------------- BILLING --------------
    /// bRechEnregTableFacturesWithGuid: fonction recherche enregistrement
    /// dans la table Factures par le champ facGuid
    /// </summary>
    /// <returns>true si succès, false sinon</returns>
    public bool bRechEnregTableFacturesWithGuid(StruArg strArgArg, TableFactures strFacArg)
    {
        // Each call gets its own recordset. OpenRecordSetADODB opens it and
        // CloseNothingRecordSetADO closes it on both return paths, so any new early return must
        // also close it first.
        ADODB.Recordset RstTemp = new ADODB.RecordsetClass();
        var strRequetteSql = string.Empty;

        // The query is built by plain concatenation. The trailing space here and the Space(1)
        // padding keep the table name and keywords apart; without them "Factures" and "Where"
        // would run together into one token.
        strRequetteSql = "Select * From Factures ";
        strRequetteSql += Space(1) + "Where" + Space(1);
        // The guid is a text key, so it goes through szRenvChaineSQL, the formatter used for every
        // text key in this class. Numeric keys elsewhere use szRenvNbreSQLInteger instead.
        strRequetteSql += "facGuid = " + ClassesDAO.Library.szRenvChaineSQL(strFacArg.vszFacGuid);

        // strArgArg is passed through unchanged. Which connection and cursor the recordset uses is
        // decided by OpenRecordSetADODB, not here.
        ClassesDAO.LibraryBdd.OpenRecordSetADODB(RstTemp, strRequetteSql, strArgArg);

        // Any positive count means found. If several rows share the guid, the method still returns
        // true, and only what RensStruTableFactures takes from the recordset reaches strFacArg.
        if (RstTemp.RecordCount > 0)
        {
            // Rencontré
            ClassesDAO.RensStructTables.RensStruTableFactures(RstTemp, strFacArg);

            // The close comes after the filler call because the filler reads from the open
            // recordset; moving the close above it would leave nothing to read.
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(RstTemp);

            return true;
        }

        // Non rencontré
        this.RazStructTables.RazStruTableFactures(strFacArg);


        // On the miss path strFacArg was reset just before this close. A caller that ignores the
        // false result therefore sees reset values, not the invoice found by an earlier call.
        ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(RstTemp);

        // Clearing the local on the miss path has no effect for the caller. On the found path the
        // reference simply goes out of scope at the return.
        RstTemp = null;


        return false;
    }
    #endregion

    #region Recherche d'enregistrement table LigneFacture dans LigneFactureImpr
    /// <summary>
    /// -------------------------------------------------------- BILLING --------------
    /// bRechEnregTableLigneFactureImprWithNoEnreg: fonction recherche enregistrement
    /// dans la table LigneFacture dans la table LigneFactureImpr par le champ lfiNoEnreg
    /// </summary>
    /// <returns>true si succès, false sinon</returns>
    public bool bRechEnregTableLigneFactureImprWithNoEnreg(StruArg strArgArg, TableLigneFactureImpr strLfiArg)
    {
        // Same open, fill or reset, close sequence as the guid lookup, here on LigneFactureImpr
        // keyed by the integer lfiNoEnreg.
        ADODB.Recordset RstTemp = new ADODB.RecordsetClass();
        var strRequetteSql = string.Empty;

        strRequetteSql = "Select * From LigneFactureImpr ";
        strRequetteSql += Space(1) + "Where" + Space(1);
        // vlLfiNoEnreg is read from strLfiArg, the same structure that receives the result. The
        // caller sets it before the call, and after either a hit or a miss that structure is
        // written over by the filler or the reset.
        strRequetteSql += "lfiNoEnreg = " + ClassesDAO.Library.szRenvNbreSQLInteger(strLfiArg.vlLfiNoEnreg);

        ClassesDAO.LibraryBdd.OpenRecordSetADODB(RstTemp, strRequetteSql, strArgArg);

        // If the row exists, RensStruTableLigneFactureImpr copies it into strLfiArg before the
        // recordset is closed.
        if (RstTemp.RecordCount > 0)
        {
            // Rencontré
            ClassesDAO.RensStructTables.RensStruTableLigneFactureImpr(RstTemp, strLfiArg);

            // Closed after filling and before returning true, so the found path doesn't leave the
            // recordset open.
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(RstTemp);

            return true;
        }

        // Non rencontré
        this.RazStructTables.RazStruTableLigneFactureImpr(strLfiArg);

        // Miss path: strLfiArg has already been reset by RazStruTableLigneFactureImpr, and the
        // recordset is released before returning false.
        ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(RstTemp);

        RstTemp = null;

        return false;
    }
    #endregion

    #region Recherche d'enregistrement table LigneFacture dans LigFactAcompte
    /// <summary>
    /// -------------------------------------------------------- BILLING --------------
    /// bRechEnregTableLigFactAcompteWithNoEnreg: fonction recherche enregistrement
    /// dans la table LigneFacture dans la table LigFactAcompte par le champ lfcNoEnreg
    /// </summary>
    /// <returns>true si succès, false sinon</returns>
    public bool bRechEnregTableLigFactAcompteWithNoEnreg(StruArg strArgArg, TableLigFactAcompte strLfcArg)
    {
        // Looks up one LigFactAcompte row by its integer key lfcNoEnreg. The pattern is the same
        // as the LigneFactureImpr lookup, with its own filler and reset.
        ADODB.Recordset RstTemp = new ADODB.RecordsetClass();
        var strRequetteSql = string.Empty;

        strRequetteSql = "Select * From LigFactAcompte ";
        strRequetteSql += Space(1) + "Where" + Space(1);
        // The key comes from strLfcArg.vlLfcNoEnreg and is formatted as an integer, so it is not
        // quoted the way the text keys are.
        strRequetteSql += "lfcNoEnreg = " + ClassesDAO.Library.szRenvNbreSQLInteger(strLfcArg.vlLfcNoEnreg);

        ClassesDAO.LibraryBdd.OpenRecordSetADODB(RstTemp, strRequetteSql, strArgArg);

        // A positive count fills strLfcArg through RensStruTableLigFactAcompte; a count of zero
        // takes the reset path below.
        if (RstTemp.RecordCount > 0)
        {
            // Rencontré
            ClassesDAO.RensStructTables.RensStruTableLigFactAcompte(RstTemp, strLfcArg);

            // The recordset is closed only after the filler has read from it.
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(RstTemp);

            return true;
        }

        // Non rencontré
        this.RazStructTables.RazStruTableLigFactAcompte(strLfcArg);

        // The reset has already run on strLfcArg, so a false result always comes with a reset
        // structure. The close then releases the recordset.
        ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(RstTemp);

        RstTemp = null;

        return false;
    }
    #endregion

    #region Recherche d'enregistrement table LignesFactures
    /// <summary>
    /// -------------------------------------------------------- BILLING --------------
    /// bRechEnregTableLignesFacturesWithNoEnreg: fonction recherche enregistrement
    /// dans la table LignesFactures par le champ lfaNoEnreg
    /// </summary>
    /// <returns>true si succès, false sinon</returns>
    public bool bRechEnregTableLignesFacturesWithNoEnreg(StruArg strArgArg, TableLignesFactures strLfaArg)
    {
        // Looks up one LignesFactures row by the integer lfaNoEnreg, using the shared open, fill
        // or reset, close sequence.
        ADODB.Recordset RstTemp = new ADODB.RecordsetClass();
        var strRequetteSql = string.Empty;

        strRequetteSql = "Select * From LignesFactures ";
        strRequetteSql += Space(1) + "Where" + Space(1);
        // vlLfaNoEnreg must be set on strLfaArg before the call. That structure is then
        // overwritten, by the row on a hit or by RazStruTableLignesFactures on a miss.
        strRequetteSql += "lfaNoEnreg = " + ClassesDAO.Library.szRenvNbreSQLInteger(strLfaArg.vlLfaNoEnreg);

        ClassesDAO.LibraryBdd.OpenRecordSetADODB(RstTemp, strRequetteSql, strArgArg);

        // Found: RensStruTableLignesFactures fills strLfaArg from the recordset, which is then
        // closed.
        if (RstTemp.RecordCount > 0)
        {
            // Rencontré
            ClassesDAO.RensStructTables.RensStruTableLignesFactures(RstTemp, strLfaArg);

            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(RstTemp);

            return true;
        }

        // Non rencontré
        this.RazStructTables.RazStruTableLignesFactures(strLfaArg);

        // Not found: strLfaArg has been reset, and the recordset is closed before returning false.
        ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(RstTemp);

        RstTemp = null;

        return false;
    }
    #endregion

    #region Recherche d'enregistrement table Histo by Date
    /// <summary>
    /// -------------------------------------------------------- BILLING --------------
    /// bRechEnregHistoDossierWithOneDate: fonction recherche enregistrement
    /// dans la table HistoDossier par le champ hdoNoEnregDos
    /// et avec un vDateArg date
    /// </summary>
    /// <returns>true si succès, false sinon</returns>
    public bool bRechEnregHistoDossierWithOneDate(StruArg strArgArg, TableHistoDossier strHdoArg,
        TableDossiers strDosArg, DateTime? vDateArg)
    {
        // Finds the HistoDossier row of one dossier whose validity period covers vDateArg. Either
        // end of the period may be left open.
        ADODB.Recordset RstTemp = new ADODB.RecordsetClass();
        var strRequetteSql = string.Empty;

        strRequetteSql = "Select * From HistoDossier ";
        // The dossier key comes from strDosArg.vlDosNoEnreg, not from strHdoArg. strHdoArg only
        // receives the result, so the caller fills strDosArg first.
        strRequetteSql += Space(1) + "Where" + Space(1) + "hdoNoEnregDos = " +
                          ClassesDAO.Library.szRenvNbreSQLInteger(strDosArg.vlDosNoEnreg);

        // The double parenthesis opened here closes only after the third case, at the end of the
        // query. Because And binds tighter than Or, dropping it would let the second and third
        // cases match rows of other dossiers.
        strRequetteSql = strRequetteSql + " And ((hdoDateDebut <= " + ClassesDAO.Library.szRenvDateSQL(vDateArg);
        // First case: both bounds are set and the date lies between them, bounds included. With a
        // start on day 1, an end on day 31 and vDateArg on day 31, the row matches.
        strRequetteSql = strRequetteSql + " And hdoDateFin >= " + ClassesDAO.Library.szRenvDateSQL(vDateArg);
        strRequetteSql += " ) Or ";
        strRequetteSql = strRequetteSql + " (hdoDateDebut <= " + ClassesDAO.Library.szRenvDateSQL(vDateArg);
        // Second case: no end date. A row starting on day 1 with hdoDateFin null matches any
        // vDateArg from day 1 onward.
        strRequetteSql += " And hdoDateFin Is Null";
        strRequetteSql += " ) Or ";
        strRequetteSql = strRequetteSql + " (hdoDateFin >= " + ClassesDAO.Library.szRenvDateSQL(vDateArg);
        // Third case: no start date and an end on or after the date. A row with both bounds null
        // matches none of the three cases and is never returned.
        strRequetteSql += " And hdoDateDebut Is Null))";

        // The same formatted date is inserted in all three cases, so every comparison uses the
        // single value built by szRenvDateSQL from vDateArg.
        ClassesDAO.LibraryBdd.OpenRecordSetADODB(RstTemp, strRequetteSql, strArgArg);

        // Overlapping periods can match several rows. No Order By is set, so the query doesn't fix
        // which row the filler sees.
        if (RstTemp.RecordCount > 0)
        {
            // Rencontré
            ClassesDAO.RensStructTables.RensStruTableHistoDossier(RstTemp, strHdoArg);

            // Found: strHdoArg now holds the matched period, and the recordset is released before
            // returning true.
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(RstTemp);

            return true;
        }

        // Non rencontré
        this.RazStructTables.RazStruTableHistoDossier(strHdoArg);


        // Not found: RazStruTableHistoDossier has cleared strHdoArg, so a caller can't mistake an
        // older period for the one covering vDateArg.
        ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(RstTemp);

        RstTemp = null;


        return false;
    }
    #endregion

    #region Recherche d'enregistrement table FactuesNo Piece by Entite & Date
    /// <summary>
    /// -------------------------------------------------------- BILLING --------------
    /// bRechEnregTableFacturesWithEntiteDatePiece: fonction recherche enregistrement
    /// dans la table Factures par le champ NoPiece+ la date + entite
    /// </summary>
    /// <returns>true si succès, false sinon</returns>
    public bool bRechEnregTableFacturesWithEntiteDatePiece(StruArg strArgArg, TableFactures strFacArg, TableDossiers strDosArg)
    {
        // Finds an invoice by piece number and date within one dossier, reached through its group.
        ADODB.Recordset RstTemp = new ADODB.RecordsetClass();
        var strRequetteSql = string.Empty;

        // Only Fac01.* is selected, so the joined Groupes and Dossiers columns stay out of the
        // recordset passed to RensStruTableFactures, the same filler the guid lookup uses.
        strRequetteSql = "Select Fac01.* From Factures As Fac01 ";
        strRequetteSql += " Inner Join Groupes As Grp01 On (Fac01.facNoEnregGrp = Grp01.grpNoEnreg) ";
        // The joins run from the invoice to its group via facNoEnregGrp, then from the group to
        // its dossier via grpNoEnregDos. An invoice whose group or dossier row is missing drops
        // out of these inner joins.
        strRequetteSql += " Inner Join Dossiers As Dos01 On (Grp01.grpNoEnregDos = Dos01.dosNoEnreg) ";
        strRequetteSql += Space(1) + "Where" + Space(1);
        // All three conditions must hold: the piece number and the date come from strFacArg, and
        // the dossier code comes from strDosArg.
        strRequetteSql += "Fac01.facNumeroPiece = " + ClassesDAO.Library.szRenvChaineSQL(strFacArg.vszFacNumeroPiece);
        // facDate is compared with equality, so the same piece number on another date in the same
        // dossier is not found.
        strRequetteSql += " And Fac01.facDate = " + ClassesDAO.Library.szRenvDateSQL(strFacArg.vFacDate);
        strRequetteSql += " And Dos01.dosCodeDossier = " + ClassesDAO.Library.szRenvChaineSQL(strDosArg.vszDosCodeDossier);

        ClassesDAO.LibraryBdd.OpenRecordSetADODB(RstTemp, strRequetteSql, strArgArg);

        // If several invoices match all three conditions, the result is still true, and the filler
        // decides which row reaches strFacArg.
        if (RstTemp.RecordCount > 0)
        {
            // Rencontré
            ClassesDAO.RensStructTables.RensStruTableFactures(RstTemp, strFacArg);

            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(RstTemp);

            return true;
        }

        // Non rencontré
        this.RazStructTables.RazStruTableFactures(strFacArg);


        // Not found: strFacArg has been reset, including the piece number and date it was searched
        // by, so a retry needs them set again.
        ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(RstTemp);

        RstTemp = null;


        return false;
    }
    #endregion

    #region Recherche d'enregistrement table Collaborateurs with Num
    /// <summary>
    /// -------------------------------------------------------- BILLING --------------
    /// bRechEnregTableCollaborateursWithNoEnreg: fonction recherche enregistrement
    /// dans la table Collaborateurs par le champ colNoEnreg
    /// </summary>
    /// <returns>true si succès, false sinon</returns>
    public bool bRechEnregTableCollaborateursWithNoEnreg(StruArg strArgArg, TableCollaborateurs strColArg)
    {
        // Looks up one collaborator by the integer colNoEnreg.
        ADODB.Recordset RstTemp = new ADODB.RecordsetClass();
        var strRequetteSql = string.Empty;

        strRequetteSql = "Select * From Collaborateurs ";
        strRequetteSql += Space(1) + "Where" + Space(1);
        // The key is read from strColArg.vlColNoEnreg, which the filler or the reset then writes
        // over.
        strRequetteSql += "colNoEnreg = " + ClassesDAO.Library.szRenvNbreSQLInteger(strColArg.vlColNoEnreg);

        ClassesDAO.LibraryBdd.OpenRecordSetADODB(RstTemp, strRequetteSql, strArgArg);

        // Found: RensStruTableCollaborateurs fills strColArg. The lookup by code further down uses
        // the same filler and reset, so both leave strColArg in the same shape.
        if (RstTemp.RecordCount > 0)
        {
            // Rencontré
            ClassesDAO.RensStructTables.RensStruTableCollaborateurs(RstTemp, strColArg);

            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(RstTemp);

            return true;
        }

        // Non rencontré
        this.RazStructTables.RazStruTableCollaborateurs(strColArg);


        // Not found: strColArg is already reset, and the recordset is released before returning
        // false.
        ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(RstTemp);

        RstTemp = null;


        return false;
    }
    #endregion

    #region Recherche d'enregistrement table LibelleZoneLibre
    /// <summary>
    /// -------------------------------------------------------- BILLING --------------
    /// bRechEnregTableLibelleZoneLibreWithNoZone: fonction recherche enregistrement
    /// dans la table LibelleZoneLibre par le champ lzlNumeroZoneLibre
    /// </summary>
    /// <returns>true si succès, false sinon</returns>
    public bool bRechEnregTableLibelleZoneLibreWithNoZone(StruArg strArgArg, TableLibelleZoneLibre strLzlArg)
    {
        // Looks up a LibelleZoneLibre row by its zone number, lzlNumeroZoneLibre.
        ADODB.Recordset RstTemp = new ADODB.RecordsetClass();
        var strRequetteSql = string.Empty;

        strRequetteSql = "Select * From LibelleZoneLibre ";
        strRequetteSql += Space(1) + "Where" + Space(1);
        // The zone number is formatted as an integer and read from strLzlArg, the structure that
        // then receives the row or the reset.
        strRequetteSql += "lzlNumeroZoneLibre = " + ClassesDAO.Library.szRenvNbreSQLInteger(strLzlArg.vlLzlNumeroZoneLibre);

        ClassesDAO.LibraryBdd.OpenRecordSetADODB(RstTemp, strRequetteSql, strArgArg);

        // Found: RensStruTableLibelleZoneLibre fills strLzlArg, and the recordset is then closed.
        if (RstTemp.RecordCount > 0)
        {
            // Rencontré
            ClassesDAO.RensStructTables.RensStruTableLibelleZoneLibre(RstTemp, strLzlArg);

            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(RstTemp);

            return true;
        }

        // Non rencontré
        this.RazStructTables.RazStruTableLibelleZoneLibre(strLzlArg);


        // Not found: strLzlArg was reset by RazStruTableLibelleZoneLibre before this close.
        ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(RstTemp);

        RstTemp = null;


        return false;
    }
    #endregion

    #region Recherche d'enregistrement table Collaborateurs with Code
    /// <summary>
    /// -------------------------------------------------------- BILLING --------------
    /// bRechEnregTableCollaborateursWithCode: fonction recherche enregistrement
    /// dans la table Collaborateurs par le champ colCodeCollabo
    /// </summary>
    /// <returns>true si succès, false sinon</returns>
    public bool bRechEnregTableCollaborateursWithCode(StruArg strArgArg, TableCollaborateurs strColArg)
    {
        // Looks up a collaborator by the text code colCodeCollabo instead of by record number.
        ADODB.Recordset RstTemp = new ADODB.RecordsetClass();
        var strRequetteSql = string.Empty;

        strRequetteSql = "Select * From Collaborateurs ";
        strRequetteSql += Space(1) + "Where" + Space(1);
        // The code goes through szRenvChaineSQL like the other text keys. Whether the match is
        // exact or case-insensitive depends on the database collation, not on this code.
        strRequetteSql += "colCodeCollabo = " + ClassesDAO.Library.szRenvChaineSQL(strColArg.vszColCodeCollabo);

        ClassesDAO.LibraryBdd.OpenRecordSetADODB(RstTemp, strRequetteSql, strArgArg);

        // Several collaborators sharing one code would still give true. The filler decides which
        // row reaches strColArg.
        if (RstTemp.RecordCount > 0)
        {
            // Rencontré
            ClassesDAO.RensStructTables.RensStruTableCollaborateurs(RstTemp, strColArg);

            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(RstTemp);

            return true;
        }

        // Non rencontré
        this.RazStructTables.RazStruTableCollaborateurs(strColArg);


        // Not found: strColArg was reset by RazStruTableCollaborateurs, the same reset the
        // record-number lookup uses.
        ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(RstTemp);

        RstTemp = null;


        return false;
    }
    #endregion

    #region Recherche d'enregistrement table DeviseMonnaie with Code
    /// <summary>
    /// -------------------------------------------------------- BILLING --------------
    /// bRechEnregTableDeviseMonnaieWithCode: fonction recherche enregistrement
    /// dans la table DeviseMonnaie par le champ dmoCodeDeviseISO
    /// </summary>
    /// <returns>true si succès, false sinon</returns>
    public bool bRechEnregTableDeviseMonnaieWithCode(StruArg strArgArg, TableDeviseMonnaie strDmoArg)
    {
        // Looks up a currency by its ISO code dmoCodeDeviseISO, a text key.
        ADODB.Recordset RstTemp = new ADODB.RecordsetClass();
        var strRequetteSql = string.Empty;

        strRequetteSql = "Select * From DeviseMonnaie ";
        strRequetteSql += Space(1) + "Where" + Space(1);
        // vszDmoCodeDeviseISO is read from strDmoArg. The caller sets only that field, and the
        // whole structure is refilled or reset afterwards.
        strRequetteSql += "dmoCodeDeviseISO = " + ClassesDAO.Library.szRenvChaineSQL(strDmoArg.vszDmoCodeDeviseISO);

        ClassesDAO.LibraryBdd.OpenRecordSetADODB(RstTemp, strRequetteSql, strArgArg);

        // Found: RensStruTableDeviseMonnaie fills strDmoArg, the same filler used by the
        // record-number lookup that follows.
        if (RstTemp.RecordCount > 0)
        {
            // Rencontré
            ClassesDAO.RensStructTables.RensStruTableDeviseMonnaie(RstTemp, strDmoArg);

            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(RstTemp);

            return true;
        }

        // Non rencontré
        this.RazStructTables.RazStruTableDeviseMonnaie(strDmoArg);


        // Not found: strDmoArg has been reset, so its ISO code field no longer holds the searched
        // value.
        ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(RstTemp);

        RstTemp = null;


        return false;
    }
    #endregion

    #region Recherche d'enregistrement table DeviseMonnaie with No Enreg
    /// <summary>
    /// -------------------------------------------------------- BILLING --------------
    /// bRechEnregTableDeviseMonnaieWithNoEnreg: fonction recherche enregistrement
    /// dans la table DeviseMonnaie par le champ dmoNoEnreg
    /// </summary>
    /// <returns>true si succès, false sinon</returns>
    public bool bRechEnregTableDeviseMonnaieWithNoEnreg(StruArg strArgArg, TableDeviseMonnaie strDmoArg)
    {
        // Looks up the same DeviseMonnaie table, here by the integer record number dmoNoEnreg.
        ADODB.Recordset RstTemp = new ADODB.RecordsetClass();
        var strRequetteSql = string.Empty;

        strRequetteSql = "Select * From DeviseMonnaie ";
        strRequetteSql += Space(1) + "Where" + Space(1);
        // Only the numeric key is used; any ISO code already set on strDmoArg is ignored and
        // overwritten.
        strRequetteSql += "dmoNoEnreg = " + ClassesDAO.Library.szRenvNbreSQLInteger(strDmoArg.vlDmoNoEnreg);

        ClassesDAO.LibraryBdd.OpenRecordSetADODB(RstTemp, strRequetteSql, strArgArg);

        // Found: strDmoArg is filled just as in the ISO-code lookup, so both entry points return
        // the same structure for the same row.
        if (RstTemp.RecordCount > 0)
        {
            // Rencontré
            ClassesDAO.RensStructTables.RensStruTableDeviseMonnaie(RstTemp, strDmoArg);

            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(RstTemp);

            return true;
        }

        // Non rencontré
        this.RazStructTables.RazStruTableDeviseMonnaie(strDmoArg);


        // Not found: the same RazStruTableDeviseMonnaie reset as the ISO-code lookup has run
        // before this close.
        ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(RstTemp);

        RstTemp = null;


        return false;
    }
    #endregion

    #region Recherche d'enregistrement table Adresses
    /// <summary>
    /// -------------------------------------------------------- BILLING --------------
    /// bRechEnregTableAdresses: fonction recherche enregistrement
    /// dans la table Adresses par le champ adrNoEnreg
    /// </summary>
    /// <returns>true si succès, false sinon</returns>
    public bool bRechEnregTableAdresses(StruArg strArgArg, TableAdresses strAdrArg)
    {
        // Looks up one address by the integer adrNoEnreg.
        ADODB.Recordset RstTemp = new ADODB.RecordsetClass();
        var strRequetteSql = string.Empty;

        strRequetteSql = "Select * From Adresses ";
        strRequetteSql += Space(1) + "Where" + Space(1);
        // vlAdrNoEnreg is formatted as an integer and read from strAdrArg, which then receives the
        // row or the reset.
        strRequetteSql += "adrNoEnreg = " + ClassesDAO.Library.szRenvNbreSQLInteger(strAdrArg.vlAdrNoEnreg);

        ClassesDAO.LibraryBdd.OpenRecordSetADODB(RstTemp, strRequetteSql, strArgArg);

        // Found: RensStruTableAdresses fills strAdrArg from the recordset before it is closed.
        if (RstTemp.RecordCount > 0)
        {
            // Rencontré
            ClassesDAO.RensStructTables.RensStruTableAdresses(RstTemp, strAdrArg);

            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(RstTemp);

            return true;
        }

        // Non rencontré
        this.RazStructTables.RazStruTableAdresses(strAdrArg);


        // Not found: strAdrArg was reset first, then the recordset is released.
        ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(RstTemp);

        RstTemp = null;


        return false;
    }
    #endregion

    #region Recherche d'enregistrement table ImageGI
    /// <summary>
    /// -------------------------------------------------------- BILLING --------------
    /// bRechEnregTableImageGI: fonction recherche enregistrement
    /// dans la table ImageGI par le champ imgNoEnreg
    /// </summary>
    /// <returns>true si succès, false sinon</returns>
    public bool bRechEnregTableImageGI(StruArg strArgArg, TableImageGI strImgArg)
    {
        // Looks up one ImageGI row by the integer imgNoEnreg.
        ADODB.Recordset RstTemp = new ADODB.RecordsetClass();
        var strRequetteSql = string.Empty;

        strRequetteSql = "Select * From ImageGI ";
        strRequetteSql += Space(1) + "Where" + Space(1);
        // The key comes from strImgArg.vlImgNoEnreg, which is overwritten by the result.
        strRequetteSql += "imgNoEnreg = " + ClassesDAO.Library.szRenvNbreSQLInteger(strImgArg.vlImgNoEnreg);

        ClassesDAO.LibraryBdd.OpenRecordSetADODB(RstTemp, strRequetteSql, strArgArg);

        // Found: RensStruTableImageGI fills strImgArg.
        if (RstTemp.RecordCount > 0)
        {
            // Rencontré
            ClassesDAO.RensStructTables.RensStruTableImageGI(RstTemp, strImgArg);

            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(RstTemp);

            return true;
        }

        // Non rencontré
        this.RazStructTables.RazStruTableImageGI(strImgArg);


        // Not found: RazStruTableImageGI has run on strImgArg; this close then releases the
        // recordset.
        ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(RstTemp);

        RstTemp = null;

        return false;
    }
    #endregion

    #region Recherche d'enregistrement table DossierTer with NoEnregDos
    /// <summary>
    /// --------------------------------------------------------- BILLING --------------
    /// bRechEnregTableDossierTerWithNoEnregDos: fonction recherche enregistrement
    /// dans la table DossierTer par le champ dotNoEnregDos
    /// </summary>
    /// <returns>true si succès, false sinon</returns>
    public bool bRechEnregTableDossierTerWithNoEnregDos(StruArg strArgArg, TableDossierTer strDotArg)
    {
        // Looks up the DossierTer row attached to a dossier, using its dossier record number
        // dotNoEnregDos.
        ADODB.Recordset RstTemp = new ADODB.RecordsetClass();
        var strRequetteSql = string.Empty;

        strRequetteSql = "Select * From DossierTer ";
        strRequetteSql += Space(1) + "Where" + Space(1);
        // The dossier number is read from strDotArg.vlDotNoEnregDos, not from a TableDossiers
        // argument as in the lookup by code.
        strRequetteSql += "dotNoEnregDos = " + ClassesDAO.Library.szRenvNbreSQLInteger(strDotArg.vlDotNoEnregDos);

        ClassesDAO.LibraryBdd.OpenRecordSetADODB(RstTemp, strRequetteSql, strArgArg);

        // This table uses the ADODB-suffixed filler RensStruTableDossierTerADODB, and its reset
        // goes through RazStructTables03 rather than RazStructTables. When editing, keep these two
        // together.
        if (RstTemp.RecordCount > 0)
        {
            // Rencontré
            ClassesDAO.RensStructTables.RensStruTableDossierTerADODB(RstTemp, strDotArg);

            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(RstTemp);

            return true;
        }

        // Non rencontré
        this.RazStructTables03.RazStruTableDossierTer(strDotArg);


        // Not found: strDotArg was reset through RazStructTables03 before this close.
        ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(RstTemp);

        RstTemp = null;


        return false;
    }
    #endregion

    #region Recherche d'enregistrement table DossierZonesLibres with NoEnregDos
    /// <summary>
    /// -------------------------------------------------------- BILLING --------------
    /// bRechEnregTableDossierZonesLibresWithNoEnregDos: fonction recherche enregistrement
    /// dans la table DossierZonesLibres par le champ dozNoEnregDos
    /// </summary>
    /// <returns>true si succès, false sinon</returns>
    public bool bRechEnregTableDossierZonesLibresWithNoEnregDos(StruArg strArgArg, TableDossierZonesLibres strDozArg)
    {
        // Looks up the DossierZonesLibres row of a dossier by dozNoEnregDos.
        ADODB.Recordset RstTemp = new ADODB.RecordsetClass();
        var strRequetteSql = string.Empty;

        strRequetteSql = "Select * From DossierZonesLibres ";
        strRequetteSql += Space(1) + "Where" + Space(1);
        // vlDozNoEnregDos is read from strDozArg, the structure that then receives the row or the
        // reset.
        strRequetteSql += "dozNoEnregDos = " + ClassesDAO.Library.szRenvNbreSQLInteger(strDozArg.vlDozNoEnregDos);

        ClassesDAO.LibraryBdd.OpenRecordSetADODB(RstTemp, strRequetteSql, strArgArg);

        // Found: RensStruTableDossierZonesLibres fills strDozArg; unlike DossierTer and
        // DossierQuatre, the reset for this table stays on RazStructTables.
        if (RstTemp.RecordCount > 0)
        {
            // Rencontré
            ClassesDAO.RensStructTables.RensStruTableDossierZonesLibres(RstTemp, strDozArg);

            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(RstTemp);

            return true;
        }

        // Non rencontré
        this.RazStructTables.RazStruTableDossierZonesLibres(strDozArg);


        // Not found: strDozArg has been reset, and the recordset is closed before returning false.
        ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(RstTemp);

        RstTemp = null;


        return false;
    }
    #endregion

    #region Recherche d'enregistrement table DossierQuatre with NoEnregDos
    /// <summary>
    /// --------------------------------------------------------- BILLING --------------
    /// bRechEnregTableDossierQuatreWithNoEnregDos: fonction recherche enregistrement
    /// dans la table DossierQuatre par le champ doqNoEnregDos
    /// </summary>
    /// <returns>true si succès, false sinon</returns>
    public bool bRechEnregTableDossierQuatreWithNoEnregDos(StruArg strArgArg, TableDossierQuatre strDoqArg)
    {
        // Looks up the DossierQuatre row of a dossier by doqNoEnregDos.
        ADODB.Recordset RstTemp = new ADODB.RecordsetClass();
        var strRequetteSql = string.Empty;

        strRequetteSql = "Select * From DossierQuatre ";
        strRequetteSql += Space(1) + "Where" + Space(1);
        // The key comes from strDoqArg.vlDoqNoEnregDos and is formatted as an integer.
        strRequetteSql += "doqNoEnregDos = " + ClassesDAO.Library.szRenvNbreSQLInteger(strDoqArg.vlDoqNoEnregDos);

        ClassesDAO.LibraryBdd.OpenRecordSetADODB(RstTemp, strRequetteSql, strArgArg);

        // Found: the ADODB-suffixed filler is used, paired with the RazStructTables03 reset on the
        // miss path.
        if (RstTemp.RecordCount > 0)
        {
            // Rencontré
            ClassesDAO.RensStructTables.RensStruTableDossierQuatreADODB(RstTemp, strDoqArg);

            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(RstTemp);

            return true;
        }

        // Non rencontré
        this.RazStructTables03.RazStruTableDossierQuatre(strDoqArg);


        // Not found: strDoqArg was reset through RazStructTables03 before the recordset is
        // released.
        ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(RstTemp);

        RstTemp = null;


        return false;
    }
    #endregion

    #region Recherche d'enregistrement table DossierTer with Code
    /// <summary>
    /// --------------------------------------------------------- BILLING --------------
    /// bRechEnregTableDossierTerWithCode: fonction recherche enregistrement
    /// dans la table DossierTer par le champ dosCodeDossier
    /// </summary>
    /// <returns>true si succès, false sinon</returns>
    public bool bRechEnregTableDossierTerWithCode(StruArg strArgArg, TableDossierTer strDotArg, TableDossiers strDosArg)
    {
        // Finds a DossierTer row through the dossier code instead of the dossier number, by
        // joining to Dossiers.
        ADODB.Recordset RstTemp = new ADODB.RecordsetClass();
        var strRequetteSql = string.Empty;

        strRequetteSql = "Select * From DossierTer ";
        // Select * with this unaliased join returns the DossierTer and Dossiers columns together.
        // The same filler as the number lookup receives this wider recordset.
        strRequetteSql += " Inner Join Dossiers ON (DossierTer.dotNoEnregDos = Dossiers.dosNoEnreg)";
        strRequetteSql += Space(1) + "Where" + Space(1);
        // The code is read from strDosArg. strDotArg only receives the result, so its own dossier
        // number field is not used for the search.
        strRequetteSql += "Dossiers.dosCodeDossier = " + ClassesDAO.Library.szRenvChaineSQL(strDosArg.vszDosCodeDossier);

        ClassesDAO.LibraryBdd.OpenRecordSetADODB(RstTemp, strRequetteSql, strArgArg);

        // Found: strDotArg is filled; strDosArg is not written by this method, so it keeps the
        // code it was searched with.
        if (RstTemp.RecordCount > 0)
        {
            // Rencontré
            ClassesDAO.RensStructTables.RensStruTableDossierTerADODB(RstTemp, strDotArg);

            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(RstTemp);

            return true;
        }

        // Non rencontré
        this.RazStructTables03.RazStruTableDossierTer(strDotArg);


        // Not found: strDotArg was reset through RazStructTables03, and strDosArg is left as
        // passed in.
        ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(RstTemp);

        RstTemp = null;


        return false;
    }
    #endregion

    #region Recherche d'enregistrement table DossierQuatre with Code
    /// <summary>
    /// --------------------------------------------------------- BILLING --------------
    /// bRechEnregTableDossierQuatreWithCode: fonction recherche enregistrement
    /// dans la table DossierQuatre par le champ dosCodeDossier
    /// </summary>
    /// <returns>true si succès, false sinon</returns>
    public bool bRechEnregTableDossierQuatreWithCode(StruArg strArgArg, TableDossierQuatre strDoqArg, TableDossiers strDosArg)
    {
        // Finds a DossierQuatre row through the dossier code, by joining to Dossiers on
        // doqNoEnregDos.
        ADODB.Recordset RstTemp = new ADODB.RecordsetClass();
        var strRequetteSql = string.Empty;

        strRequetteSql = "Select * From DossierQuatre ";
        // As in the DossierTer code lookup, Select * returns columns from both joined tables to
        // RensStruTableDossierQuatreADODB.
        strRequetteSql += " Inner Join Dossiers ON (DossierQuatre.doqNoEnregDos = Dossiers.dosNoEnreg)";
        strRequetteSql += Space(1) + "Where" + Space(1);
        // Only strDosArg.vszDosCodeDossier drives the search; strDoqArg is output only.
        strRequetteSql += "Dossiers.dosCodeDossier = " + ClassesDAO.Library.szRenvChaineSQL(strDosArg.vszDosCodeDossier);

        ClassesDAO.LibraryBdd.OpenRecordSetADODB(RstTemp, strRequetteSql, strArgArg);

        // Found: strDoqArg is filled, and the recordset is then closed.
        if (RstTemp.RecordCount > 0)
        {
            // Rencontré
            ClassesDAO.RensStructTables.RensStruTableDossierQuatreADODB(RstTemp, strDoqArg);

            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(RstTemp);

            return true;
        }

        // Non rencontré
        this.RazStructTables03.RazStruTableDossierQuatre(strDoqArg);


        // Not found: the RazStructTables03 reset has run on strDoqArg.
        ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(RstTemp);

        RstTemp = null;


        return false;
    }
    #endregion

    #region Recherche d'enregistrement Dos avec Cod Dos dans table Dossiers
    /// <summary>
    /// --------------------------------------------------------- BILLING --------------
    /// bRechEnregTableDossiersWithCode: fonction recherche enregistrement
    /// dans la table Dossiers par le champ dosCodeDossier
    /// </summary>
    /// <returns>true si succès, false sinon</returns>
    public bool bRechEnregTableDossiersWithCode(StruArg strArgArg, TableDossiers strDosArg)
    {
        // Looks up a dossier by its text code dosCodeDossier. Here strDosArg both supplies the key
        // and receives the result.
        ADODB.Recordset RstTemp = new ADODB.RecordsetClass();
        var strRequetteSql = string.Empty;

        strRequetteSql = "Select * From Dossiers ";
        strRequetteSql += Space(1) + "Where" + Space(1);
        // The code is quoted through szRenvChaineSQL like the other text keys.
        strRequetteSql += "dosCodeDossier = " + ClassesDAO.Library.szRenvChaineSQL(strDosArg.vszDosCodeDossier);

        ClassesDAO.LibraryBdd.OpenRecordSetADODB(RstTemp, strRequetteSql, strArgArg);

        // Found: RensStruTableDossiers refills strDosArg, so every field of it now comes from the
        // row.
        if (RstTemp.RecordCount > 0)
        {
            // Rencontré
            ClassesDAO.RensStructTables.RensStruTableDossiers(RstTemp, strDosArg);

            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(RstTemp);

            return true;
        }

        // Non rencontré
        this.RazStructTables.RazStruTableDossiers(strDosArg);


        // Not found: strDosArg was reset by RazStruTableDossiers, which also replaces the code the
        // caller searched with.
        ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(RstTemp);

        RstTemp = null;


        return false;
    }
    #endregion

    #region Recherche d'enregistrement dans table Dossiers by NoEnreg
    /// <summary>
    /// --------------------------------------------------------- BILLING --------------
    /// bRechEnregTableDossiersWithNoEnreg: fonction recherche enregistrement
    /// dans la table Dossiers par le champ dosNoEnreg
    /// </summary>
    /// <returns>true si succès, false sinon</returns>
    public bool bRechEnregTableDossiersWithNoEnreg(StruArg strArgArg, TableDossiers strDosArg)
    {
        // Looks up a dossier by its integer record number, dosNoEnreg; it uses the same filler and
        // reset as the lookup by code.
        ADODB.Recordset RstTemp = new ADODB.RecordsetClass();
        var strRequetteSql = string.Empty;

        strRequetteSql = "Select * From Dossiers ";
        // vlDosNoEnreg is read from strDosArg and formatted as an integer.
        strRequetteSql += Space(1) + "Where" + Space(1) + "dosNoEnreg = " +
                          ClassesDAO.Library.szRenvNbreSQLInteger(strDosArg.vlDosNoEnreg);

        ClassesDAO.LibraryBdd.OpenRecordSetADODB(RstTemp, strRequetteSql, strArgArg);

        // Found: strDosArg is refilled from the row, so both dossier lookups yield the same
        // structure for the same dossier.
        if (RstTemp.RecordCount > 0)
        {
            // Rencontré
            ClassesDAO.RensStructTables.RensStruTableDossiers(RstTemp, strDosArg);

            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(RstTemp);

            return true;
        }

        // Non rencontré
        this.RazStructTables.RazStruTableDossiers(strDosArg);


        // Not found: strDosArg has been reset, including the record number used as the key.
        ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(RstTemp);

        RstTemp = null;


        return false;
    }
    #endregion

    #region Recherche d'enregistrement dans table Dossiers by Compte
    /// <summary>
    /// --------------------------------------------------------- BILLING --------------
    /// bRechEnregDosCodeDossierWithDccCompte: fonction recherche enregistrement
    /// dans la table Dossiers par le champ dosCodeDossier dans Dossiers en jointure
    /// par Dcc01 en fonction du compte client
    /// </summary>
    /// <returns>true si succès, false sinon</returns>
    public bool bRechEnregDosCodeDossierWithDccCompte(StruArg strArgArg, TableDossiers strDosArg, string vszCodeEntiteArg, string vszCompteArg)
    {
        // Finds the dossier linked to a customer account under a given entity. The account and
        // entity code arrive as plain strings, and strDosArg only receives the result.
        ADODB.Recordset RstTemp = new ADODB.RecordsetClass();
        var strRequetteSql = string.Empty;

        // Only Dos01.* is selected, so the entity's columns from the second Dossiers alias, which
        // have the same names, don't reach RensStruTableDossiers.
        strRequetteSql = "Select Dos01.* From Dossiers As Dos01 ";
        // Each DossierCompteClient row ties a dossier, through dccNoEnregDosDossier, to an entity
        // dossier, through dccNoEnregDosEntite. Dossiers is joined twice: Dos01 is the result and
        // Dos02 is the entity.
        strRequetteSql += " Inner Join DossierCompteClient As Dcc01 On (Dos01.dosNoEnreg = Dcc01.dccNoEnregDosDossier)";
        strRequetteSql += " Inner Join Dossiers As Dos02 On (Dos02.dosNoEnreg = Dcc01.dccNoEnregDosEntite)";
        strRequetteSql += Space(1) + "Where" + Space(1) + "Dcc01.dccCompte = " + ClassesDAO.Library.szRenvChaineSQL(vszCompteArg);
        // The entity is matched by its code on Dos02, so the same account number under another
        // entity does not match.
        strRequetteSql += " And Dos02.dosCodeDossier = " + ClassesDAO.Library.szRenvChaineSQL(vszCodeEntiteArg);
        // The sort fixes the row order when one account is linked to several dossiers. For
        // example, codes B and A come back as A first.
        strRequetteSql += " Order By Dos01.dosCodeDossier";

        ClassesDAO.LibraryBdd.OpenRecordSetADODB(RstTemp, strRequetteSql, strArgArg);

        // A positive count gives true even when several dossiers match; the filler decides which
        // of the sorted rows reaches strDosArg.
        if (RstTemp.RecordCount > 0)
        {
            // Rencontré
            ClassesDAO.RensStructTables.RensStruTableDossiers(RstTemp, strDosArg);

            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(RstTemp);

            return true;
        }

        // Non rencontré
        this.RazStructTables.RazStruTableDossiers(strDosArg);


        // Not found: strDosArg has been reset, and the recordset is released before returning
        // false.
        ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(RstTemp);

        RstTemp = null;


        return false;
    }
    #endregion

    #region Recherche d'enregistrement table DossierLibelle with Code
    /// <summary>
    /// --------------------------------------------------------- BILLING --------------
    /// bRechEnregTableDossierLibelleWithCode: fonction recherche enregistrement
    /// dans la table DossierLibelle par le champ dosCodeDossier
    /// </summary>
    /// <returns>true si succès, false sinon</returns>
    public bool bRechEnregTableDossierLibelleWithCode(StruArg strArgArg, TableDossierLibelle strDolArg, TableDossiers strDosArg)
    {
        // Finds the DossierLibelle row of a dossier through its code, by joining to Dossiers on
        // dolNoEnregDos.
        ADODB.Recordset RstTemp = new ADODB.RecordsetClass();
        var strRequetteSql = string.Empty;

        strRequetteSql = "Select * From DossierLibelle ";
        strRequetteSql += " Inner Join Dossiers ON (DossierLibelle.dolNoEnregDos = Dossiers.dosNoEnreg)";
        // The code comes from strDosArg. The condition names dosCodeDossier without a table
        // prefix, while the join has both tables' columns in scope.
        strRequetteSql += Space(1) + "Where" + Space(1) + "dosCodeDossier = " + ClassesDAO.Library.szRenvChaineSQL(strDosArg.vszDosCodeDossier);

        ClassesDAO.LibraryBdd.OpenRecordSetADODB(RstTemp, strRequetteSql, strArgArg);

        // Found: RensStruTableDossierLibelle receives the joined recordset and fills strDolArg.
        if (RstTemp.RecordCount > 0)
        {
            // Rencontré
            ClassesDAO.RensStructTables.RensStruTableDossierLibelle(RstTemp, strDolArg);

            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(RstTemp);

            return true;
        }

        // Non rencontré
        this.RazStructTables.RazStruTableDossierLibelle(strDolArg);


        // Not found: strDolArg was reset by RazStruTableDossierLibelle before this close.
        ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(RstTemp);

        RstTemp = null;


        return false;
    }
    #endregion

    #region Recherche d'enregistrement table DossierRelance with Code
    /// <summary>
    /// --------------------------------------------------------- BILLING --------------
    /// bRechEnregTableDossierRelanceWithCode: fonction recherche enregistrement
    /// dans la table DossierRelance par le champ dosCodeDossier
    /// </summary>
    /// <returns>true si succès, false sinon</returns>
    public bool bRechEnregTableDossierRelanceWithCode(StruArg strArgArg, TableDossierRelance strDorArg, TableDossiers strDosArg)
    {
        // Finds the DossierRelance row of a dossier through its code, by joining to Dossiers on
        // dorNoEnregDos.
        ADODB.Recordset RstTemp = new ADODB.RecordsetClass();
        var strRequetteSql = string.Empty;

        strRequetteSql = "Select * From DossierRelance ";
        strRequetteSql += " Inner Join Dossiers ON (DossierRelance.dorNoEnregDos = Dossiers.dosNoEnreg)";
        // The only input is strDosArg.vszDosCodeDossier; strDorArg is output only.
        strRequetteSql += Space(1) + "Where" + Space(1) + "dosCodeDossier = " + ClassesDAO.Library.szRenvChaineSQL(strDosArg.vszDosCodeDossier);

        ClassesDAO.LibraryBdd.OpenRecordSetADODB(RstTemp, strRequetteSql, strArgArg);

        // Found: RensStruTableDossierRelance fills strDorArg, the same filler the number lookup
        // below uses.
        if (RstTemp.RecordCount > 0)
        {
            // Rencontré
            ClassesDAO.RensStructTables.RensStruTableDossierRelance(RstTemp, strDorArg);

            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(RstTemp);

            return true;
        }

        // Non rencontré
        this.RazStructTables.RazStruTableDossierRelance(strDorArg);


        // Not found: strDorArg is reset, and strDosArg is not touched.
        ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(RstTemp);

        RstTemp = null;


        return false;
    }
    #endregion

    #region Recherche d'enregistrement table DossierRelance with NoEnregDos
    /// <summary>
    /// --------------------------------------------------------- BILLING --------------
    /// bRechEnregTableDossierRelanceWithNoEnregDos: fonction recherche enregistrement
    /// dans la table DossierRelance par le champ dorNoEnregDos
    /// </summary>
    /// <returns>true si succès, false sinon</returns>
    public bool bRechEnregTableDossierRelanceWithNoEnregDos(StruArg strArgArg, TableDossierRelance strDorArg, TableDossiers strDosArg)
    {
        // Finds the DossierRelance row of a dossier by the dossier record number, without a join.
        ADODB.Recordset RstTemp = new ADODB.RecordsetClass();
        var strRequetteSql = string.Empty;

        strRequetteSql = "Select * From DossierRelance ";
        // The number comes from strDosArg.vlDosNoEnreg, not from a field of strDorArg, so the
        // caller fills the dossier structure even though only strDorArg is written.
        strRequetteSql += Space(1) + "Where" + Space(1) + "dorNoEnregDos = " +
                          ClassesDAO.Library.szRenvNbreSQLInteger(strDosArg.vlDosNoEnreg);

        ClassesDAO.LibraryBdd.OpenRecordSetADODB(RstTemp, strRequetteSql, strArgArg);

        // Found: strDorArg is filled with the same filler as the lookup by code, so both return
        // the same shape.
        if (RstTemp.RecordCount > 0)
        {
            // Rencontré
            ClassesDAO.RensStructTables.RensStruTableDossierRelance(RstTemp, strDorArg);

            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(RstTemp);

            return true;
        }

        // Non rencontré
        this.RazStructTables.RazStruTableDossierRelance(strDorArg);


        // Not found: strDorArg was reset by RazStruTableDossierRelance before the recordset is
        // released.
        ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(RstTemp);

        RstTemp = null;


        return false;
    }
    #endregion

    #region Recherche d'enregistrement table DossierAutre with Code
    /// <summary>
    /// --------------------------------------------------------- BILLING --------------
    /// bRechEnregTableDossierAutreWithCode: fonction recherche enregistrement
    /// dans la table DossierAutre par le champ dosCodeDossier
    /// </summary>
    /// <returns>true si succès, false sinon</returns>
    public bool bRechEnregTableDossierAutreWithCode(StruArg strArgArg, TableDossierAutre strDodArg, TableDossiers strDosArg)
    {
        // Finds the DossierAutre row of a dossier through its code, by joining to Dossiers on
        // dodNoEnregDos.
        ADODB.Recordset RstTemp = new ADODB.RecordsetClass();
        var strRequetteSql = string.Empty;

        strRequetteSql = "Select * From DossierAutre ";
        // Select * returns the DossierAutre and Dossiers columns together to the ADODB-suffixed
        // filler.
        strRequetteSql += " Inner Join Dossiers ON (DossierAutre.dodNoEnregDos = Dossiers.dosNoEnreg)";
        strRequetteSql += Space(1) + "Where" + Space(1);
        // The code is read from strDosArg; strDodArg only receives the row or the reset.
        strRequetteSql += "dosCodeDossier = " + ClassesDAO.Library.szRenvChaineSQL(strDosArg.vszDosCodeDossier);

        ClassesDAO.LibraryBdd.OpenRecordSetADODB(RstTemp, strRequetteSql, strArgArg);

        // Found: RensStruTableDossierAutreADODB fills strDodArg, paired on the miss path with the
        // RazStructTables03 reset.
        if (RstTemp.RecordCount > 0)
        {
            // Rencontré
            ClassesDAO.RensStructTables.RensStruTableDossierAutreADODB(RstTemp, strDodArg);

            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(RstTemp);

            return true;
        }

        // Non rencontré
        this.RazStructTables03.RazStruTableDossierAutre(strDodArg);


        // Not found: strDodArg was reset through RazStructTables03.
        ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(RstTemp);

        RstTemp = null;


        return false;
    }
    #endregion

    #region Recherche d'enregistrement table DossierAutre with NoEnregDos
    /// <summary>
    /// --------------------------------------------------------- BILLING --------------
    /// bRechEnregTableDossierAutreWithNoEnregDos: fonction recherche enregistrement
    /// dans la table DossierAutre par le champ dodNoEnregDos
    /// </summary>
    /// <returns>true si succès, false sinon</returns>
    public bool bRechEnregTableDossierAutreWithNoEnregDos(StruArg strArgArg, TableDossierAutre strDodArg)
    {
        // Finds the DossierAutre row by dodNoEnregDos. Unlike the DossierRelance number lookup,
        // the key here is read from the receiving structure itself.
        ADODB.Recordset RstTemp = new ADODB.RecordsetClass();
        var strRequetteSql = string.Empty;

        strRequetteSql = "Select * From DossierAutre ";
        // vlDodNoEnregDos must be set on strDodArg before the call, and is overwritten afterwards.
        strRequetteSql += Space(1) + "Where" + Space(1) + "dodNoEnregDos = " +
                          ClassesDAO.Library.szRenvNbreSQLInteger(strDodArg.vlDodNoEnregDos);

        ClassesDAO.LibraryBdd.OpenRecordSetADODB(RstTemp, strRequetteSql, strArgArg);

        // Found: the same filler as the lookup by code fills strDodArg.
        if (RstTemp.RecordCount > 0)
        {
            // Rencontré
            ClassesDAO.RensStructTables.RensStruTableDossierAutreADODB(RstTemp, strDodArg);

            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(RstTemp);

            return true;
        }

        // Non rencontré
        this.RazStructTables03.RazStruTableDossierAutre(strDodArg);


        // Not found: RazStruTableDossierAutre on RazStructTables03 has reset strDodArg before this
        // close.
        ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(RstTemp);

        RstTemp = null;


        return false;
    }
    #endregion

    #region Recherche d'enregistrement table DossierSuppl with NoEnregDos
    /// <summary>
    /// --------------------------------------------------------- BILLING --------------
    /// bRechEnregTableDossierSupplWithNoEnregDos: fonction recherche enregistrement
    /// dans la table DossierSuppl par le champ dopNoEnregDos
    /// </summary>
    /// <returns>true si succès, false sinon</returns>
    public bool bRechEnregTableDossierSupplWithNoEnregDos(StruArg strArgArg, TableDossierSuppl strDopArg)
    {
        // Finds the DossierSuppl row of a dossier by dopNoEnregDos.
        ADODB.Recordset RstTemp = new ADODB.RecordsetClass();
        var strRequetteSql = string.Empty;

        strRequetteSql = "Select * From DossierSuppl ";
        // The column name and the value are appended in two statements, which gives the same
        // single equality condition as the other lookups.
        strRequetteSql += Space(1) + "Where" + Space(1) + "dopNoEnregDos = ";
        // The key is read from strDopArg.vlDopNoEnregDos, which is overwritten by the result.
        strRequetteSql += ClassesDAO.Library.szRenvNbreSQLInteger(strDopArg.vlDopNoEnregDos);

        ClassesDAO.LibraryBdd.OpenRecordSetADODB(RstTemp, strRequetteSql, strArgArg);

        // Found: RensStruTableDossierSuppl fills strDopArg; the reset for this table stays on
        // RazStructTables.
        if (RstTemp.RecordCount > 0)
        {
            // Rencontré
            ClassesDAO.RensStructTables.RensStruTableDossierSuppl(RstTemp, strDopArg);

            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(RstTemp);

            return true;
        }

        // Non rencontré
        this.RazStructTables.RazStruTableDossierSuppl(strDopArg);


        // Not found: strDopArg has been reset, and the recordset is released before returning
        // false.
        ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(RstTemp);

        RstTemp = null;


        return false;
    }
    #endregion
}
