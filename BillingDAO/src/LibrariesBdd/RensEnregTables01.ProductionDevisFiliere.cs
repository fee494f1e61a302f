/*
 * Copies values from in-memory table objects into the columns of an ADODB Recordset row, one
 * method per table. Each method takes the recordset and a table object by reference and calls one
 * ClassesDAO.LibraryBdd helper per column. The helper is picked by the column's value type:
 * string, integer, double or DateTime. None of the methods calls AddNew, Update or any move
 * method, so whatever row is current when a method is called receives the values. The methods
 * share no state and can be called in any order, but each one writes only the columns it names.
 */
using ADODB;
using BillingDAO.Tables;
using BillingDAO.Others;

namespace BillingDAO.LibrariesBdd
{
    public partial class RensEnregTables01
    {
        #region  RensEnregTableClassesAppli
        /// <summary>
        /// Fills a class-file row. Four text columns come first, then a long block of integer
        /// columns, then the rank and the category. Every property of the object is written on
        /// every call, so a caller that wants to change a single flag must first load the object
        /// with the row's current values. Otherwise the other columns are overwritten with whatever
        /// the object holds.
        /// </summary>
        public void RensEnregTableClassesAppli(ref Recordset rcdArg, ref ClsTableClassesAppli clsClaArg)
        {
            // The column names are string literals that must match the table schema exactly. A
            // misspelled name is not caught at compile time and only shows up when the helper
            // touches the recordset at run time.
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "claCodeClassFile", clsClaArg.vszClaCodeClassFile);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "claNomClassFile", clsClaArg.vszClaNomClassFile);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "claRepertoireClassFile", clsClaArg.vszClaRepertoireClassFile);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "claDestinationSauvegarde", clsClaArg.vszClaDestinationSauvegarde);
            // From here to the rank column, every value goes through the integer helper. This
            // method does not check that a flag holds only zero or one, or that a version number
            // is in any range, so whatever the object carries is passed on unchanged.
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "claVersionClient", clsClaArg.viClaVersionClient);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "claVersionPlusUn", clsClaArg.viClaVersionPlusUn);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "claVersionDev", clsClaArg.viClaVersionDev);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "claVersionParc", clsClaArg.viClaVersionParc);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "claInclureDansPatchDev", clsClaArg.viClaInclureDansPatchDev);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "claInclureDansPatchPlusUn", clsClaArg.viClaInclureDansPatchPlusUn);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "claInclureDansPatchClient", clsClaArg.viClaInclureDansPatchClient);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "claInclureDansPatchParc", clsClaArg.viClaInclureDansPatchParc);
            // The four SansTestDate columns for the patch targets are paired with the four
            // SetDateHourNow columns further down. This method writes both groups independently
            // and does not check them against each other.
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "claPatchDevSansTestDate", clsClaArg.viClaPatchDevSansTestDate);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "claPatchPlusUnSansTestDate", clsClaArg.viClaPatchPlusUnSansTestDate);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "claPatchClientSansTestDate", clsClaArg.viClaPatchClientSansTestDate);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "claPatchParcSansTestDate", clsClaArg.viClaPatchParcSansTestDate);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "claCopyPathFileVersVersionPlusUnSansTestDate", clsClaArg.viClaCopyPathFileVersVersionPlusUnSansTestDate);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "claCopyPathFileVersVersionParcSansTestDate", clsClaArg.viClaCopyPathFileVersVersionParcSansTestDate);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "claCopyPathFileVersVersionClientSansTestDate", clsClaArg.viClaCopyPathFileVersVersionClientSansTestDate);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "claCopyDevVersVersionPlusUnSansTestDate", clsClaArg.viClaCopyDevVersVersionPlusUnSansTestDate);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "claCopyDevVersVersionParcSansTestDate", clsClaArg.viClaCopyDevVersVersionParcSansTestDate);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "claCopyDevVersVersionClientSansTestDate", clsClaArg.viClaCopyDevVersVersionClientSansTestDate);
            // claRechInSubDirectories sits between the copy flags and the SetDateHourNow flags.
            // Its position in this list has no effect beyond the order in which the helper calls
            // happen.
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "claRechInSubDirectories", clsClaArg.viClaRechInSubDirectories);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "claPatchDevSetDateHourNow", clsClaArg.viClaPatchDevSetDateHourNow);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "claPatchPlusUnSetDateHourNow", clsClaArg.viClaPatchPlusUnSetDateHourNow);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "claPatchClientSetDateHourNow", clsClaArg.viClaPatchClientSetDateHourNow);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "claPatchParcSetDateHourNow", clsClaArg.viClaPatchParcSetDateHourNow);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "claCopierVersionClientVersDev", clsClaArg.viClaCopierVersionClientVersDev);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "claCopierVersionPlusUnVersDev", clsClaArg.viClaCopierVersionPlusUnVersDev);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "claCopierVersionParcVersDev", clsClaArg.viClaCopierVersionParcVersDev);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "claCopierVersionClientVersParc", clsClaArg.viClaCopierVersionClientVersParc);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "claCopierDevVersVersionPlusUn", clsClaArg.viClaCopierDevVersVersionPlusUn);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "claCopierDevVersVersionParc", clsClaArg.viClaCopierDevVersVersionParc);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "claCopierDevVersVersionClient", clsClaArg.viClaCopierDevVersVersionClient);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "claCopierParcVersVersionClient", clsClaArg.viClaCopierParcVersVersionClient);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "claCopierPathFileVersPlusUn", clsClaArg.viClaCopierPathFileVersPlusUn);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "claCopierPathFileVersParc", clsClaArg.viClaCopierPathFileVersParc);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "claCopierPathFileVersClient", clsClaArg.viClaCopierPathFileVersClient);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "claSupprimerAvantCopie", clsClaArg.viClaSupprimerAvantCopie);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "claSauverVersionPlusUn", clsClaArg.viClaSauverVersionPlusUn);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "claSauverVersionParc", clsClaArg.viClaSauverVersionParc);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "claSauverVersionClient", clsClaArg.viClaSauverVersionClient);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "claCopyFileToAnotherFile", clsClaArg.viClaCopyFileToAnotherFile);
            // The columns from here to claAppliGI1 are written the same way as the patch flags
            // above. Nothing here requires exactly one of them to be set, so any combination
            // stored in the object, including none, reaches the row.
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "claClasseCoala", clsClaArg.viClaClasseCoala);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "claAppliCommun", clsClaArg.viClaAppliCommun);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "claAppliDossier", clsClaArg.viClaAppliDossier);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "claAppliGestCab", clsClaArg.viClaAppliGestCab);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "claAppliPRIBERELCal", clsClaArg.viClaAppliPRIBERELCal);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "claAppliDecisionnel", clsClaArg.viClaAppliDecisionnel);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "claAppliAdminSite", clsClaArg.viClaAppliAdminSite);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "claAppliGestCont", clsClaArg.viClaAppliGestCont);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "claAppliInstallSqlServer", clsClaArg.viClaAppliInstallSqlServer);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "claAppliPaye", clsClaArg.viClaAppliPaye);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "claAppliCompta", clsClaArg.viClaAppliCompta);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "claAppliEE", clsClaArg.viClaAppliEE);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "claAppliGI1", clsClaArg.viClaAppliGI1);
            // The rank property is named with a vl prefix unlike the vi flags, yet it goes through
            // the same integer helper. Any width difference between the property and the column is
            // left to that helper.
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "claRangClassement", clsClaArg.vlClaRangClassement);
            // The category is the only string written after the integer block. Moving it earlier
            // would not change the result, because each call sets a separate column of the same
            // current row.
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "claCategorieClassFile", clsClaArg.vszClaCategorieClassFile);
        }
        #endregion RensEnregTableClassesAppli

        #region  RensEnregTableCommentaireTache
        /// <summary>
        /// Writes the single comment-text column. Any other column of the current row, such as a
        /// key or GUID, is left exactly as the recordset already holds it.
        /// </summary>
        public void RensEnregTableCommentaireTache(ref Recordset rcdArg, ref TableCommentaireTache strCoaArg)
        {
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "coaLibelleCommentaire", strCoaArg.vszCoaLibelleCommentaire);
        }
        #endregion RensEnregTableCommentaireTache

        #region  RensEnregTableProduction
        /// <summary>
        /// Fills a production row in five groups: dates and text, double amounts, integer flags,
        /// integer record numbers and string GUID references. A second date comes last. As in the
        /// other methods, every property is written on each call, whether or not the caller changed
        /// it.
        /// </summary>
        public void RensEnregTableProduction(ref Recordset rcdArg, ref TableProduction strProArg)
        {
            // proDate goes through the DateTime helper. This method does not check or convert the
            // value, so an unset date in the object is handed to the helper as it stands.
            ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(rcdArg, "proDate", strProArg.vProDate);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "proLibelle", strProArg.vszProLibelle);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "proLieu", strProArg.vszProLieu);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "proEtatEnCours", strProArg.vszProEtatEnCours);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "proNomSite", strProArg.vszProNomSite);
            // proCollaboDateHeureXML is stored as text through the string helper, not as a date.
            // Its format is whatever the caller placed in the property.
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "proCollaboDateHeureXML", strProArg.vszProCollaboDateHeureXML);
            // The quantity and price columns all go through the double helper. This method
            // computes nothing from them. For example, proPrixVenteTotal is not derived from
            // proNombre here, so the caller must supply consistent totals.
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(rcdArg, "proNombre", strProArg.vlfProNombre);
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(rcdArg, "proQuantiteForfaitActivite", strProArg.vlfProQuantiteForfaitActivite);
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(rcdArg, "proPrixRevientTotal", strProArg.vlfProPrixRevientTotal);
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(rcdArg, "proPrixVenteTotal", strProArg.vlfProPrixVenteTotal);
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(rcdArg, "proMontantTVA_FM", strProArg.vlfProMontantTVA_FM);
            // The flag columns are plain integer writes. A row can end up both marked as not
            // billable and marked as billed if the object says so, because no cross-check is made.
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "proForfaitActivite", strProArg.viProForfaitActivite);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "proLigneNonFacturable", strProArg.viProLigneNonFacturable);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "proLigneFacturee", strProArg.viProLigneFacturee);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "proLigneAFacturerAnp", strProArg.viProLigneAFacturerAnp);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "proJustificatifFM", strProArg.viProJustificatifFM);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "proRepriseAN", strProArg.viProRepriseAN);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "proForfaitFD", strProArg.viProForfaitFD);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "proNonRevalorisable", strProArg.viProNonRevalorisable);
            // Each linked table appears twice on the row: once as an integer record number in this
            // block, and once as a GUID string in the block below. The two are filled from
            // separate properties, and this method does not check that they point to the same
            // record.
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "proRefLigCollabo", strProArg.vlProRefLigCollabo);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "proNoEnregProTP", strProArg.vlProNoEnregProTP);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "proNoEnregLfa", strProArg.vlProNoEnregLfa);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "proNoEnregCol", strProArg.vlProNoEnregCol);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "proNoEnregCaf", strProArg.vlProNoEnregCaf);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "proNoEnregMis", strProArg.vlProNoEnregMis);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "proNoEnregPrd", strProArg.vlProNoEnregPrd);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "proNoEnregTac", strProArg.vlProNoEnregTac);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "proNoEnregTag", strProArg.vlProNoEnregTag);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "proNoEnregAnp", strProArg.vlProNoEnregAnp);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "proNoEnregCoa", strProArg.vlProNoEnregCoa);
            // The GUID references are written through the string helper. No parsing or format
            // check of the GUID text happens here, so an empty or malformed string is passed on
            // unchanged.
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "proGuidRefTP", strProArg.vszProGuidRefTP);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "proRefGuidLfa", strProArg.vszProRefGuidLfa);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "proRefGuidCol", strProArg.vszProRefGuidCol);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "proRefGuidCaf", strProArg.vszProRefGuidCaf);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "proRefGuidMis", strProArg.vszProRefGuidMis);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "proRefGuidPrd", strProArg.vszProRefGuidPrd);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "proRefGuidTac", strProArg.vszProRefGuidTac);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "proRefGuidTag", strProArg.vszProRefGuidTag);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "proRefGuidAnp", strProArg.vszProRefGuidAnp);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "proRefGuidCoa", strProArg.vszProRefGuidCoa);
            // The deferred-billing date is the last column written and uses the same DateTime
            // helper as proDate.
            ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(rcdArg, "proDateFacturationUlterieure", strProArg.vProDateFacturationUlterieure);
        }
        #endregion RensEnregTableProduction

        #region  RensEnregTableParametreGI
        /// <summary>
        /// Fills a parameter row that has one code column and several typed value columns. All
        /// value columns are written on every call, not only the one matching the parameter's type.
        /// Unused ones therefore receive whatever default the object holds.
        /// </summary>
        public void RensEnregTableParametreGI(ref Recordset rcdArg, ref TableParametreGI strJalterioArg)
        {
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "jalterioCodeParametre", strJalterioArg.vszJalterioCodeParametre);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "jalterioValeurChaine", strJalterioArg.vszJalterioValeurChaine);
            // Both the real and the numeric columns go through the double helper. Any extra
            // precision a numeric column could hold is limited by the double property it comes
            // from.
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(rcdArg, "jalterioValeurReal", strJalterioArg.vlfJalterioValeurReal);
            // jalterioValeurInt is fed from a vl-prefixed property, while the small-int column
            // below uses a vi-prefixed one. Both are sent through the same integer helper.
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "jalterioValeurInt", strJalterioArg.vlJalterioValeurInt);
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(rcdArg, "jalterioValeurNumeric", strJalterioArg.vlfJalterioValeurNumeric);
            // The small-int column is passed through the same integer helper as jalterioValeurInt. This
            // method does nothing to keep the value within the small-int range.
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "jalterioValeurSmallInt", strJalterioArg.viJalterioValeurSmallInt);
            // The DateTime value column is written last. Like the others, it is set even when the
            // parameter is meant to hold a different type of value.
            ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(rcdArg, "jalterioValeurDateTime", strJalterioArg.vJalterioValeurDateTime);
        }
        #endregion RensEnregTableParametreGI

        #region  RensEnregTableTempRegles
        /// <summary>
        /// Fills a temporary rules row. The trgNoPoste, trgNoEnreg and trgCodeApplication columns
        /// come first, followed by columns copied from a rule whose number and GUID are also
        /// stored, then the rule's own settings.
        /// </summary>
        public void RensEnregTableTempRegles(ref Recordset rcdArg, ref BillingDAO.Tables.TableTempRegles strTrgArg)
        {
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "trgNoPoste", strTrgArg.vszTrgNoPoste);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "trgNoEnreg", strTrgArg.vlTrgNoEnreg);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "trgCodeApplication", strTrgArg.vszTrgCodeApplication);
            // The rule's record number and GUID are written from separate properties, and so are
            // the mission and category pairs further down. This method keeps none of these pairs
            // in agreement.
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "trgRegNoEnreg", strTrgArg.vlTrgRegNoEnreg);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "trgRegGuid", strTrgArg.vszTrgRegGuid);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "trgRegNoEnregMis", strTrgArg.vlTrgRegNoEnregMis);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "trgRegRefGuidMis", strTrgArg.vszTrgRegRefGuidMis);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "trgRegRegroupement", strTrgArg.vlTrgRegRegroupement);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "trgRegNumeroOrdre", strTrgArg.vlTrgRegNumeroOrdre);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "trgRegRang", strTrgArg.vlTrgRegRang);
            // The month is stored through the DateTime helper. No rounding to the first day of a
            // month is done here, so the date is written exactly as the object holds it.
            ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(rcdArg, "trgRegMois", strTrgArg.vTrgRegMois);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "trgRegNoEnregCaf", strTrgArg.vlTrgRegNoEnregCaf);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "trgRegRefGuidCaf", strTrgArg.vszTrgRegRefGuidCaf);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "trgRegCodeCategorie", strTrgArg.vszTrgRegCodeCategorie);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "trgRegCodeStatistique", strTrgArg.vszTrgRegCodeStatistique);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "trgRegLibelle", strTrgArg.vszTrgRegLibelle);
            // The percentage flag, the percentage and the amount are all written on every call.
            // Nothing here clears the amount when the flag says percentage, or clears the
            // percentage otherwise, so both columns keep what the object carries.
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "trgRegEstPourcentage", strTrgArg.viTrgRegEstPourcentage);
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(rcdArg, "trgRegPourcentage", strTrgArg.vlfTrgRegPourcentage);
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(rcdArg, "trgRegMontant", strTrgArg.vlfTrgRegMontant);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "trgRegCompte", strTrgArg.vszTrgRegCompte);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "trgRegCodeSectionAnalytique", strTrgArg.vszTrgRegCodeSectionAnalytique);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "trgRegCodeCommentaire", strTrgArg.vszTrgRegCodeCommentaire);
            // The non-renewable flag is the last column written. It is a plain integer write, with
            // no check that it is zero or one.
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "trgRegRegleNonReconductible", strTrgArg.viTrgRegRegleNonReconductible);
        }
        #endregion RensEnregTableTempRegles

        #region  RensEnregTableDevisDocumentFiliere
        /// <summary>
        /// Fills a document row that belongs to a quote-state record. It links to that record by
        /// both an integer number and a GUID, then stores the Word template name and the parts used
        /// to build a file name.
        /// </summary>
        public void RensEnregTableDevisDocumentFiliere(ref Recordset rcdArg, ref TableDevisDocumentFiliere strDefArg)
        {
            // The parent number and parent GUID come from two separate properties, so a caller
            // that changes one must also change the other.
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "defNoEnregDfe", strDefArg.vlDefNoEnregDfe);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "defRefGuidDfe", strDefArg.vszDefRefGuidDfe);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "defNameDocumentWordModele", strDefArg.vszDefNameDocumentWordModele);
            // The extension, the prefix and the integer flag that follows them are stored as
            // separate columns. This method only writes them and does not build or check a file
            // name.
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "defExtensionInNameDocumentWord", strDefArg.vszDefExtensionInNameDocumentWord);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "defPrefixeInNameDocumentWord", strDefArg.vszDefPrefixeInNameDocumentWord);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "defNoEnregDllInFileName", strDefArg.viDefNoEnregDllInFileName);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "defEditionDocument", strDefArg.viDefEditionDocument);
            // The document order number is written as given. Duplicates or gaps between documents
            // of the same parent are not detected here.
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "defNumeroOrdreDocument", strDefArg.vlDefNumeroOrdreDocument);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "defCommentaire", strDefArg.vszDefCommentaire);
        }
        #endregion RensEnregTableDevisDocumentFiliere

        #region  RensEnregTableDevisFiliereEtatDevis
        /// <summary>
        /// Fills the PDF-concatenation settings of a quote-state row and its comment. Only these
        /// five columns are touched, so any key or other column of the current row keeps its
        /// existing value.
        /// </summary>
        public void RensEnregTableDevisFiliereEtatDevis(ref Recordset rcdArg, ref TableDevisFiliereEtatDevis strDfeArg)
        {
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "dfeDocPdfConcatExtensionInFileName", strDfeArg.vszDfeDocPdfConcatExtensionInFileName);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "dfeDocPdfConcatPrefixeInFileName", strDfeArg.vszDfeDocPdfConcatPrefixeInFileName);
            // The two integer columns go through the integer helper. As elsewhere in this class,
            // neither is limited to zero or one by this method.
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "dfeDocPdfConcatNoEnregDllInFileName", strDfeArg.viDfeDocPdfConcatNoEnregDllInFileName);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdArg, "dfeDocPdfConcatCreationFile", strDfeArg.viDfeDocPdfConcatCreationFile);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdArg, "dfeCommentaire", strDfeArg.vszDfeCommentaire);
        }
        #endregion RensEnregTableDevisFiliereEtatDevis
    }
}
