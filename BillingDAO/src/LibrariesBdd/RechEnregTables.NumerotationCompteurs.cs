/*
 * Looks up one row of numbering parameters, a year counter or a month counter, and copies it into
 * the structure the caller passes in. Every method follows the same steps: build a SELECT, open an
 * ADODB recordset through the shared library with the caller's StruArg, and test the row count. If
 * rows are found, it fills the structure and returns true. If not, it resets the structure and
 * returns false. The recordset is then closed either way.
 */
using ADODB;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.Tables;
using Microsoft.VisualBasic;
using System;

namespace BillingDAO.LibrariesBdd
{
    public partial class RechEnregTables
    {
        #region Autres fonctions

        //==============================
        //  REQUETES - TABLE PARAMS - NUMEROTATION
        //==============================
        // bRechEnregTableParams_NumerotationWithCode : Recherche la structure d'un enregistrement de la table Params_Numerotation depuis son Code
        public Boolean bRechEnregTableParams_NumerotationWithCode(StruArg strArgArg, TableParams_Numerotation strPanArg, TableDossiers strDosArg)
        {
            ADODB.Recordset rstTempo = new ADODB.Recordset();
            Boolean bResultat;
            string szReqSql = "Select * From Params_Numerotation ";
            // The join ties the numbering parameters to their dossier, so the dossier code can
            // filter a Params_Numerotation row. Because of Select *, the recordset carries the
            // columns of both tables.
            szReqSql = szReqSql + " Inner Join Dossiers ON (Params_Numerotation.panNoEnregDos = Dossiers.dosNoEnreg)";

            szReqSql = szReqSql + Strings.Space(1) + "Where" + Strings.Space(1);
            // The key comes from strDosArg, which is only read. strPanArg is used purely as output
            // here. The code goes through szRenvChaineSQL before being placed in the SQL text.
            szReqSql = szReqSql + "dosCodeDossier = " + ClassesDAO.Library.szRenvChaineSQL(strDosArg.vszDosCodeDossier, false);

            // strArgArg is passed on unchanged. It is the only way the query reaches its database
            // settings.
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstTempo, szReqSql, strArgArg);

            // A count above zero is taken as a hit. When several dossiers match the code, the
            // result is still true, and the fill routine decides which row it reads.
            if(rstTempo.RecordCount > 0)
            {
                ClassesDAO.RensStructTables.RensStruTableParams_NumerotationADODB(rstTempo, strPanArg);
                
                bResultat = true;
            }
            else
            { 
                // Resetting on a miss means the caller never keeps values from an earlier lookup
                // when false comes back.
                RazStructTables.RazStruTableParams_Numerotation(strPanArg);
                
                bResultat = false;
            }

            // Closing happens after both branches, so the structure is already filled or reset
            // before the recordset is released.
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstTempo);

            return(bResultat);
        } //Fin de la fonction bRechEnregTableParams_NumerotationWithCode

        // bRechEnregTableParams_NumerotationWithNoEnregDos : Recherche la structure d'un enregistrement de la table Params_Numerotation depuis le No de l'enreg de la table Dossier
        public Boolean bRechEnregTableParams_NumerotationWithNoEnregDos(StruArg strArgArg, TableParams_Numerotation strPanArg)
        {
            ADODB.Recordset rstTempo = new ADODB.Recordset();
            Boolean bResultat;
            string szReqSql = "Select * From Params_Numerotation ";

            szReqSql = szReqSql + Strings.Space(1) + "Where" + Strings.Space(1);
            // The search key is read from the same structure that is then filled or reset. The
            // caller sets vlPanNoEnregDos first, and the value is turned into SQL text by
            // szRenvNbreSQLInteger.
            szReqSql = szReqSql + "panNoEnregDos = " + ClassesDAO.Library.szRenvNbreSQLInteger(strPanArg.vlPanNoEnregDos, false);

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstTempo, szReqSql, strArgArg);

            if(rstTempo.RecordCount > 0)
            {
                // On a hit, the structure is overwritten with the stored row, including the key
                // just used.
                ClassesDAO.RensStructTables.RensStruTableParams_NumerotationADODB(rstTempo, strPanArg);
                
                bResultat = true;
            }
            else
            { 
                RazStructTables.RazStruTableParams_Numerotation(strPanArg);
                
                bResultat = false;
            }
            
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstTempo);

            return(bResultat);
        } //Fin de la fonction bRechEnregTableParams_NumerotationWithNoEnregDos
        
        //==============================
        //  REQUETES - TABLE COMPTEUR ANNEE
        //==============================
        // bRechEnregTableCompteur_AnneeWithNoEnreg : Recherche la structure d'un enregistrement la table Compteur_Annee depuis son No d'enreg
        public Boolean bRechEnregTableCompteur_AnneeWithNoEnreg(StruArg strArgArg, TableCompteur_Annee strCmaArg)
        {
            ADODB.Recordset rstTempo = new ADODB.Recordset();
            Boolean bResultat;
            string szReqSql = "Select * From Compteur_Annee ";

            szReqSql = szReqSql + Strings.Space(1) + "Where" + Strings.Space(1);
            // vlCmaNoEnreg must be set by the caller before the call, because it selects the
            // Compteur_Annee row.
            szReqSql = szReqSql + "cmaNoEnreg = " + ClassesDAO.Library.szRenvNbreSQLInteger(strCmaArg.vlCmaNoEnreg, false);

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstTempo, szReqSql, strArgArg);

            if(rstTempo.RecordCount > 0)
            {
                ClassesDAO.RensStructTables.RensStruTableCompteur_AnneeADODB(rstTempo, strCmaArg);
                
                bResultat = true;
            }
            else
            { 
                // On a miss, the whole Compteur_Annee structure is reset, not only the fields
                // other than the key.
                RazStructTables.RazStruTableCompteur_Annee(strCmaArg);
                
                bResultat = false;
            }
            
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstTempo);

            return(bResultat);
        } //Fin de la fonction bRechEnregTableCompteur_AnneeWithNoEnreg

        //==============================
        //  REQUETES - TABLE COMPTEUR MOIS
        //==============================
        // bRechEnregTableCompteur_MoisWithNoEnreg : Recherche la structure d'un enregistrement la table Compteur_Mois depuis son No d'enreg
        public Boolean bRechEnregTableCompteur_MoisWithNoEnreg(StruArg strArgArg, TableCompteur_Mois strCmmArg)
        {
            ADODB.Recordset rstTempo = new ADODB.Recordset();
            Boolean bResultat;
            string szReqSql = "Select * From Compteur_Mois ";

            szReqSql = szReqSql + Strings.Space(1) + "Where" + Strings.Space(1);
            // As with the year counter, vlCmmNoEnreg is the caller-supplied key and is read before
            // any fill or reset.
            szReqSql = szReqSql + "cmmNoEnreg = " + ClassesDAO.Library.szRenvNbreSQLInteger(strCmmArg.vlCmmNoEnreg, false);

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstTempo, szReqSql, strArgArg);

            if(rstTempo.RecordCount > 0)
            {
                ClassesDAO.RensStructTables.RensStruTableCompteur_MoisADODB(rstTempo, strCmmArg);
                
                bResultat = true;
            }
            else
            { 
                RazStructTables.RazStruTableCompteur_Mois(strCmmArg);
                
                bResultat = false;
            }
            
            // The recordset is released here on both paths, before the boolean result is returned.
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstTempo);

            return(bResultat);
        } //Fin de la fonction bRechEnregTableCompteur_MoisWithNoEnreg

        #endregion Autres fonctions
    } //Fin de la Class RechEnregTables
} //Fin du NameSpace BillingDAO.LibrariesBdd
