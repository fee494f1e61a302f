/*
 * Copies in-memory row values into the current record of an ADODB Recordset, one method per table,
 * each writing every column through the matching typed setter in ClassesDAO.LibraryBdd. Each
 * method only fills fields of whatever record the recordset is positioned on. None adds, updates
 * or saves the row, so the caller must position or create the record before calling and commit it
 * afterwards. The row argument is passed by ref but only read.
 */
using ADODB;
using BillingDAO.Tables;


namespace BillingDAO.LibrariesBdd
{
    public partial class RensEnregTables01
    {
        /// <summary>
        /// Writes the two product references, the two dossier references and the kilometre count
        /// into the current record. Both GUID columns here go through the plain string setter
        /// rather than the unique-identifier one.
        /// </summary>
        public void RensEnregTableSiteGeoDossier(ref Recordset rcdArg, ref TableSiteGeoDossier strSgcArg)
        {

            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "sgcNoEnregPrd", strSgcArg.vlSgcNoEnregPrd);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "sgcRefGuidPrd", strSgcArg.vszSgcRefGuidPrd);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "sgcNoEnregDos", strSgcArg.vlSgcNoEnregDos);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "sgcRefGuidDos", strSgcArg.vszSgcRefGuidDos);
            // The only double-valued column handled in this file, so it uses the Double setter.
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(rcdArg, "sgcNombreKilometres", strSgcArg.vlfSgcNombreKilometres);
        }


        /// <summary>
        /// Fills the account and analytic-section codes, dossier and entity references, and two
        /// parallel sets of SEPA mandate data (number, signature date, single-use flag) into the
        /// current record.
        /// </summary>
        public void RensEnregTableDossierCompteClient(ref Recordset rcdArg, ref TableDossierCompteClient strDccArg)
        {

            // The ForFD account and section codes are separate columns from dccCompte and
            // dccCodeSectionAnalytique. Each of the four is written from its own field.
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "dccCompte", strDccArg.vszDccCompte);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "dccCodeSectionAnalytique", strDccArg.vszDccCodeSectionAnalytique);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "dccCompteForFD", strDccArg.vszDccCompteForFD);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "dccCodeSectionAnalytiqueForFD", strDccArg.vszDccCodeSectionAnalytiqueForFD);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "dccNoEnregDosDossier", strDccArg.vlDccNoEnregDosDossier);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "dccNoEnregDosEntite", strDccArg.vlDccNoEnregDosEntite);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "dccRefGuidDosDossier", strDccArg.vszDccRefGuidDosDossier);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "dccRefGuidDosEntite", strDccArg.vszDccRefGuidDosEntite);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "dccNumeroMandatSEPAGesCab", strDccArg.vszDccNumeroMandatSEPAGesCab);
            // Dates go through the DateTime setter. The GesCab and Paye mandate blocks follow the
            // same three-column pattern and must be kept in step when columns are added.
            ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(rcdArg, "dccDateSignatureSEPAGesCab", strDccArg.vDccDateSignatureSEPAGesCab);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "dccMandatPonctuelSEPAGesCab", strDccArg.viDccMandatPonctuelSEPAGesCab);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "dccNumeroMandatSEPAPaye", strDccArg.vszDccNumeroMandatSEPAPaye);
            ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(rcdArg, "dccDateSignatureSEPAPaye", strDccArg.vDccDateSignatureSEPAPaye);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "dccMandatPonctuelSEPAPaye", strDccArg.viDccMandatPonctuelSEPAPaye);

        }

        /// <summary>
        /// Stores one yearly counter row: the year, its current number and the owning dossier's
        /// references.
        /// </summary>
        public void RensEnregTableCompteur_Annee(ref Recordset rcdArg, ref TableCompteur_Annee strCmaArg)
        {

            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "cmaAnnee", strCmaArg.vlCmaAnnee);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "cmaNumero", strCmaArg.vlCmaNumero);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "cmaNoEnregDos", strCmaArg.vlCmaNoEnregDos);
            // The GUID reference in the counter and numbering tables is written with the
            // unique-identifier setter, unlike the dossier reference columns in the first two
            // methods.
            ClassesDAO.LibraryBdd.SetDbValueStringUniqueIdentifierToFieldADODB(rcdArg, "cmaRefGuidDos", strCmaArg.vszCmaRefGuidDos);

        }

        /// <summary>
        /// Same layout as the yearly counter, with an extra month column. A row is identified by
        /// month, year and dossier together.
        /// </summary>
        public void RensEnregTableCompteur_Mois(ref Recordset rcdArg, ref TableCompteur_Mois strCmmArg)
        {

            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "cmmMois", strCmmArg.vlCmmMois);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "cmmAnnee", strCmmArg.vlCmmAnnee);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "cmmNumero", strCmmArg.vlCmmNumero);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "cmmNoEnregDos", strCmmArg.vlCmmNoEnregDos);
            ClassesDAO.LibraryBdd.SetDbValueStringUniqueIdentifierToFieldADODB(rcdArg, "cmmRefGuidDos", strCmmArg.vszCmmRefGuidDos);

        }

        /// <summary>
        /// Writes every numbering-parameter column. withGuidArg controls whether the row's own
        /// panGuid is written as well, so a caller can refresh settings without touching the stored
        /// identifier.
        /// </summary>
        public void RensEnregTableParams_Numerotation(ref Recordset rcdArg, ref TableParams_Numerotation strPanArg, bool withGuidArg)
        {
            // Prefix, year format, character count and month column come first. Then two integer
            // switches select year-based or month-based counters.
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "panPrefixe", strPanArg.vszPanPrefixe);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "panFormatAnnee", strPanArg.vszPanFormatAnnee);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "panNbCaract", strPanArg.vlPanNbCaract);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "panMoisChev", strPanArg.vlPanMoisChev);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "panCompteurAnnee", strPanArg.viPanCompteurAnnee);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "panCompteurMois", strPanArg.viPanCompteurMois);
            // Six A position strings and seven M position strings follow, each copied unchanged
            // into its own column.
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "panPos1A", strPanArg.vszPanPos1A);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "panPos2A", strPanArg.vszPanPos2A);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "panPos3A", strPanArg.vszPanPos3A);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "panPos4A", strPanArg.vszPanPos4A);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "panPos5A", strPanArg.vszPanPos5A);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "panPos6A", strPanArg.vszPanPos6A);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "panPos1M", strPanArg.vszPanPos1M);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "panPos2M", strPanArg.vszPanPos2M);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "panPos3M", strPanArg.vszPanPos3M);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "panPos4M", strPanArg.vszPanPos4M);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "panPos5M", strPanArg.vszPanPos5M);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "panPos6M", strPanArg.vszPanPos6M);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "panPos7M", strPanArg.vszPanPos7M);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "panNoEnregDos", strPanArg.vlPanNoEnregDos);
            // Dossier references plus two integer flags close the common part, written on every
            // call whatever withGuidArg is.
            ClassesDAO.LibraryBdd.SetDbValueStringUniqueIdentifierToFieldADODB(rcdArg, "panRefGuidDos", strPanArg.vszPanRefGuidDos);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "panObligationLegaleRespectee", strPanArg.viPanObligationLegaleRespectee);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "panNumerotationActivee", strPanArg.viPanNumerotationActivee);
            // When false, panGuid is not assigned here, so the record keeps whatever value it
            // already held.
            if (withGuidArg)
            {
                // Written last and only on request, using the unique-identifier setter like the
                // other GUID reference columns of this table.
                ClassesDAO.LibraryBdd.SetDbValueStringUniqueIdentifierToFieldADODB(rcdArg, "panGuid", strPanArg.vszPanGuid);
            }
        }


    }
}
