/*
 * Copies the current row of an ADODB recordset into table objects, one method per table: ordre
 * regle, compte, verrou, droit utilisateur, libelle zone libre, mail, ligne facture impr, facture
 * impr and facture impr devise. Each method takes the recordset and an existing object, reads
 * named columns through the LibraryBdd helpers reached via ClassesDAO, and assigns each result to
 * the matching field. The helper follows the field's prefix: vl and vi fields use
 * vlNullValueDbADODB, vsz fields use vszNullValueDbADODB, vlf fields use vlfNullValueDbADODB, and
 * the v date fields use vDateNullValueDbADODB. None of the methods moves the cursor or returns a
 * value, so the caller positions the recordset on a row before each call and reads the results
 * from the object it passed in.
 */
using BillingDAO.Tables;
using BillingDAO.Libraries;
using System.Data.SqlClient;
using System.Windows;
using System.Windows.Forms;

namespace BillingDAO.LibrariesBdd
{
    public partial class RensStructTables
    {
        /// <summary>
        /// Renseigner les infos en table concernent 
        /// TableDossierOrdreRegle
        /// DOE
        /// </summary>
        public void RensStruTableDossierOrdreRegle(ADODB.Recordset rcdArg, TableDossierOrdreRegle strDoeArg)
        {
            //On remplie les infos en table '
            strDoeArg.vlDoeNoEnreg = this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "doeNoEnreg");
            // Each column name here is the field name with its type prefix dropped and the table
            // code lowercased. For example, field vlDoeNoEnregDos reads column doeNoEnregDos, so
            // renaming a column in the database means editing this string as well.
            strDoeArg.vlDoeNoEnregDos = this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "doeNoEnregDos");
            // The dossier appears twice, as a record number on the line above and as a GUID string
            // here. Both are copied exactly as read, and nothing here checks that they point to
            // the same dossier.
            strDoeArg.vszDoeRefGuidDos = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "doeRefGuidDos");
            strDoeArg.vlDoeNoEnregCaf = this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "doeNoEnregCaf");
            // The caf link follows the same pattern as the dossier link: a record number read by
            // the integer helper, then a GUID read by the string helper.
            strDoeArg.vszDoeRefGuidCaf = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "doeRefGuidCaf");
            strDoeArg.vlDoeNumeroOrdre = this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "doeNumeroOrdre");
            strDoeArg.vszDoeGuid = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "doeGuid");
            // Only the timestamp goes through vDateNullValueDbADODB in this method; the other
            // seven columns use the integer or string helper.
            strDoeArg.vDoeTimeStamp = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "doeTimeStamp");
        }
        /// <summary>
        /// Renseigner les infos en table concernent 
        /// TableDossierCompte
        /// Dce
        /// </summary>
        public void RensStruTableDossierCompte(ADODB.Recordset rcdArg, TableDossierCompte strDceArg)
        {
            //On remplie les infos en table '
            strDceArg.vlDceNoEnreg = this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "dceNoEnreg");
            // Follows the same layout as the ordre regle reader: the record number, the dossier
            // and caf links, then the payload columns, the GUID and the timestamp.
            strDceArg.vlDceNoEnregDos = this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "dceNoEnregDos");
            strDceArg.vszDceRefGuidDos = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dceRefGuidDos");
            strDceArg.vlDceNoEnregCaf = this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "dceNoEnregCaf");
            strDceArg.vszDceRefGuidCaf = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dceRefGuidCaf");
            // The account code and the analytic section code are read with the string helper, not
            // the integer one.
            strDceArg.vszDceCompte = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dceCompte");
            strDceArg.vszDceCodeSectionAnalytique = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dceCodeSectionAnalytique");
            strDceArg.vszDceGuid = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dceGuid");
            strDceArg.vDceTimeStamp = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "dceTimeStamp");
        }
        /// <summary>
        /// Renseigner les infos en table concernent 
        /// TableDossierVerrou
        /// Dvr
        /// </summary>
        public void RensStruTableDossierVerrou(ADODB.Recordset rcdArg, TableDossierVerrou strDvrArg)
        {
            //On remplie les infos en table '
            strDvrArg.vlDvrNoEnreg = this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "dvrNoEnreg");
            // Only a dossier link is read for this table; unlike the two readers above, there is
            // no caf pair.
            strDvrArg.vlDvrNoEnregDos = this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "dvrNoEnregDos");
            strDvrArg.vszDvrRefGuidDos = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dvrRefGuidDos");
            // The start and end dates are read separately, and nothing here checks that dvrDateFin
            // comes after dvrDateDebut.
            strDvrArg.vDvrDateDebut = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "dvrDateDebut");
            strDvrArg.vDvrDateFin = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "dvrDateFin");
            // viDvrCloture is filled by vlNullValueDbADODB, the same helper used for the vl record
            // numbers.
            strDvrArg.viDvrCloture = this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "dvrCloture");
            strDvrArg.vszDvrCiviliteInterlocuteurRelance = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dvrCiviliteInterlocuteurRelance");
            // The capital, budgeted sale price, number of situations and planned hours all go
            // through the vlf helper, including dvrNombreDeSituation, even though it is a count.
            strDvrArg.vlfDvrCapitalSocialEuros = this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "dvrCapitalSocialEuros");
            strDvrArg.vlfDvrPrixDeVenteBudgeteSurLeDossier = this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "dvrPrixDeVenteBudgeteSurLeDossier");
            strDvrArg.vlfDvrNombreDeSituation = this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "dvrNombreDeSituation");
            strDvrArg.vlfDvrNombreHeuresPrevues = this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "dvrNombreHeuresPrevues");
            // The two periodicity settings are read as strings and copied without any check
            // against a list of allowed values.
            strDvrArg.vszDvrPeriodiciteTenueComplete = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dvrPeriodiciteTenueComplete");
            strDvrArg.vszDvrPeriodiciteChargesSociales = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dvrPeriodiciteChargesSociales");
            strDvrArg.vszDvrGuid = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dvrGuid");
            // The timestamp is the last of the three columns in this method read through the date
            // helper.
            strDvrArg.vDvrTimeStamp = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "dvrTimeStamp");
        }
        /// <summary>
        /// Renseigner les infos en table concernent 
        /// TableDroitUtilisateur
        /// Bvc
        /// </summary>
        public void RensStruTableDroitUtilisateur(ADODB.Recordset rcdArg, TableDroitUtilisateur strBvcArg)
        {
            // This reader has no dossier link. The row carries application and sub-application
            // codes, plus a col record number and its GUID.
            strBvcArg.vlBvcNoEnreg = this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "bvcNoEnreg");
            strBvcArg.vszBvcCodeApplication = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "bvcCodeApplication");
            strBvcArg.vszBvcCodeSousApplication = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "bvcCodeSousApplication");
            strBvcArg.vlBvcNoEnregCol = this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "bvcNoEnregCol");
            strBvcArg.vszBvcRefGuidCol = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "bvcRefGuidCol");
            // The four rights columns bvcValeurBoolean, bvcAucunDroit, bvcLecture and
            // bvcTousDroits are each copied on their own. Nothing here makes sure that only one of
            // them is set.
            strBvcArg.viBvcValeurBoolean = this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "bvcValeurBoolean");
            strBvcArg.viBvcAucunDroit = this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "bvcAucunDroit");
            strBvcArg.viBvcLecture = this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "bvcLecture");
            strBvcArg.viBvcTousDroits = this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "bvcTousDroits");
            strBvcArg.vszBvcGuid = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "bvcGuid");
            strBvcArg.vBvcTimeStamp = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "bvcTimeStamp");
        }
        /// <summary>
        /// Renseigner les infos en table concernent 
        /// TableLibelleZoneLibre
        /// Lzl
        /// </summary>
        public void RensStruTableLibelleZoneLibre(ADODB.Recordset rcdArg, TableLibelleZoneLibre strLzlArg)
        {
            // The smallest reader in this file: a free-zone number in lzlNumeroZoneLibre and its
            // label text in lzlLibelleZoneLibre, followed by the GUID and the timestamp.
            strLzlArg.vlLzlNoEnreg = this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "lzlNoEnreg");
            strLzlArg.vlLzlNumeroZoneLibre = this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "lzlNumeroZoneLibre");
            strLzlArg.vszLzlLibelleZoneLibre = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "lzlLibelleZoneLibre");
            strLzlArg.vszLzlGuid = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "lzlGuid");
            strLzlArg.vLzlTimeStamp = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "lzlTimeStamp");
        }
        /// <summary>
        /// Renseigner les infos en table concernent 
        /// TableDossierMail
        /// Dma
        /// </summary>
        public void RensStruTableDossierMail(ADODB.Recordset rcdArg, TableDossierMail strDmaArg)
        {
            // No GUID or timestamp column is read for this table. Any field of the object that is
            // not listed below keeps whatever value it had before the call.
            strDmaArg.vlDmaNoEnreg = this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "dmaNoEnreg");
            strDmaArg.vlDmaNoEnregDos = this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "dmaNoEnregDos");
            strDmaArg.vszDmaRefGuidDos = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dmaRefGuidDos");
            // The invoice mail block comes first: four flags read by the integer helper, then the
            // signature path, subject, body, address, the two nom columns, and the font name and
            // size.
            strDmaArg.viDmaPrioriteHauteMailFacture = this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "dmaPrioriteHauteMailFacture");
            strDmaArg.viDmaAccuseReceptionMailFacture = this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "dmaAccuseReceptionMailFacture");
            strDmaArg.viDmaAccuseLectureMailFacture = this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "dmaAccuseLectureMailFacture");
            strDmaArg.viDmaVisualiserMailFactureAvantEnvoiDepuisGroupe = this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "dmaVisualiserMailFactureAvantEnvoiDepuisGroupe");
            // The signature path is read as a plain string; nothing here checks that the file
            // exists.
            strDmaArg.vszDmaPathFileNameSignatureMailFacture = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dmaPathFileNameSignatureMailFacture");
            strDmaArg.vszDmaTexteObjetMailFacture = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dmaTexteObjetMailFacture");
            strDmaArg.vszDmaTexteCorpsMailFacture = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dmaTexteCorpsMailFacture");
            strDmaArg.vszDmaAdresseEmailFacture = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dmaAdresseEmailFacture");
            strDmaArg.vszDmaNomFactureMailFacture = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dmaNomFactureMailFacture");
            strDmaArg.vszDmaNomAvoirMailFacture = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dmaNomAvoirMailFacture");
            strDmaArg.vszDmaPoliceCaracteresCorpsMailFacture = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dmaPoliceCaracteresCorpsMailFacture");
            // The font size is the only numeric setting in the invoice block that goes through the
            // vlf helper rather than the integer helper.
            strDmaArg.vlfDmaTailleCaracteresCorpsMailFacture = this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "dmaTailleCaracteresCorpsMailFacture");
            // The RelRel block repeats the invoice block's settings except for three columns: the
            // address and the two nom columns. It still has four flags, the signature, subject,
            // body, font name and font size.
            strDmaArg.viDmaPrioriteHauteMailRelRel = this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "dmaPrioriteHauteMailRelRel");
            strDmaArg.viDmaAccuseReceptionMailRelRel = this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "dmaAccuseReceptionMailRelRel");
            strDmaArg.viDmaAccuseLectureMailRelRel = this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "dmaAccuseLectureMailRelRel");
            strDmaArg.viDmaVisualiserMailRelRelAvantEnvoi = this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "dmaVisualiserMailRelRelAvantEnvoi");
            strDmaArg.vszDmaPathFileNameSignatureMailRelRel = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dmaPathFileNameSignatureMailRelRel");
            strDmaArg.vszDmaTexteObjetMailRelRel = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dmaTexteObjetMailRelRel");
            strDmaArg.vszDmaTexteCorpsMailRelRel = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dmaTexteCorpsMailRelRel");
            strDmaArg.vszDmaPoliceCaracteresCorpsMailRelRel = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "dmaPoliceCaracteresCorpsMailRelRel");
            // The RelRel font size goes through the vlf helper, just like the invoice block's font
            // size.
            strDmaArg.vlfDmaTailleCaracteresCorpsMailRelRel = this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "dmaTailleCaracteresCorpsMailRelRel");
        }
        /// <summary>
        /// Renseigner les infos en table concernent 
        /// TableLigneFactureImpr
        /// Lfi
        /// </summary>
        public void RensStruTableLigneFactureImpr(ADODB.Recordset rcdArg, TableLigneFactureImpr strLfiArg)
        {
            // No timestamp column is read for invoice lines. The GUID on the last line is the
            // final column copied, so an existing timestamp field on the object is left untouched.
            strLfiArg.vlLfiNoEnreg = this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "lfiNoEnreg");
            // The line is attached to its invoice by both the fac record number and the fac GUID
            // on the next line.
            strLfiArg.vlLfiNoEnregFac = this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "lfiNoEnregFac");
            strLfiArg.vszLfiRefGuidFac = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "lfiRefGuidFac");
            // The lfiAnnexe, lfiSousTotal and lfiSousTotalRegrptFOAC flags go through the integer
            // helper, as lfiRang does.
            strLfiArg.viLfiAnnexe = this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "lfiAnnexe");
            strLfiArg.vlLfiRang = this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "lfiRang");
            strLfiArg.viLfiSousTotal = this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "lfiSousTotal");
            strLfiArg.viLfiSousTotalRegrptFOAC = this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "lfiSousTotalRegrptFOAC");
            // The quantity, totals, unit price and VAT rate use the vlf helper. lfiMontantTotal is
            // copied as stored and is not recomputed here from lfiNombre times lfiPrixUnitaire.
            strLfiArg.vlfLfiNombre = this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "lfiNombre");
            strLfiArg.vlfLfiMontantTotal = this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "lfiMontantTotal");
            // The foreign-currency total is a separate column, read independently of
            // lfiMontantTotal, with no conversion done here.
            strLfiArg.vlfLfiMontantTotalEnDeviseEtrangere = this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "lfiMontantTotalEnDeviseEtrangere");
            strLfiArg.vlfLfiPrixUnitaire = this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "lfiPrixUnitaire");
            strLfiArg.vlfLfiTauxTVA = this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "lfiTauxTVA");
            // The line label and the rupture label are both copied as stored strings.
            strLfiArg.vszLfiLibelleLigne = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "lfiLibelleLigne");
            strLfiArg.vszLfiLibelleRupture = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "lfiLibelleRupture");
            // A second link, to a cof row, carried by its record number and GUID.
            strLfiArg.vlLfiNoEnregCof = this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "lfiNoEnregCof");
            strLfiArg.vszLfiRefGuidCof = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "lfiRefGuidCof");
            strLfiArg.vszLfiGuid = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "lfiGuid");
        }
        /// <summary>
        /// Renseigner les infos en table concernent 
        /// TableFactureImpr
        /// Fai
        /// </summary>
        public void RensStruTableFactureImpr(ADODB.Recordset rcdArg, TableFactureImpr strFaiArg)
        {
            // Reads the printed invoice header in this order: the fac link, the amounts, the bank
            // and address text, the client and legal text, the mandate data, and finally the GUID
            // and timestamp.
            strFaiArg.vlFaiNoEnreg = this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "faiNoEnreg");
            strFaiArg.vlFaiNoEnregFac = this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "faiNoEnregFac");
            strFaiArg.vszFaiRefGuidFac = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "faiRefGuidFac");
            // The HT, TVA and TTC totals and the amount due are copied as stored. This method does
            // not check that HT plus TVA equals TTC.
            strFaiArg.vlfFaiMontantTotalHT = this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "faiMontantTotalHT");
            strFaiArg.vlfFaiMontantTotalTVA = this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "faiMontantTotalTVA");
            strFaiArg.vlfFaiMontantTotalTTC = this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "faiMontantTotalTTC");
            strFaiArg.vlfFaiMontantDu = this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "faiMontantDu");
            // The deposit amounts are read in TVA, TTC, HT order, each into its own field.
            strFaiArg.vlfFaiMontantTVAAcompte = this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "faiMontantTVAAcompte");
            strFaiArg.vlfFaiMontantTTCAcompte = this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "faiMontantTTCAcompte");
            strFaiArg.vlfFaiMontantHTAcompte = this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "faiMontantHTAcompte");
            strFaiArg.vszFaiConditionReglement = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "faiConditionReglement");
            strFaiArg.vszFaiMillesime = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "faiMillesime");
            // The bank name, bank address, IBAN and RIB are read as formatted strings from their
            // own columns; nothing is formatted here.
            strFaiArg.vszFaiNomBanqueDossier = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "faiNomBanqueDossier");
            strFaiArg.vszFaiAdresseBanqueDossier = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "faiAdresseBanqueDossier");
            strFaiArg.vszFaiIBANFormate = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "faiIBANFormate");
            strFaiArg.vszFaiRIBFormate = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "faiRIBFormate");
            // Three address lines, then the postal code, city and country label, all read through
            // the string helper.
            strFaiArg.vszFaiAdresse1 = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "faiAdresse1");
            strFaiArg.vszFaiAdresse2 = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "faiAdresse2");
            strFaiArg.vszFaiAdresse3 = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "faiAdresse3");
            strFaiArg.vszFaiCodePostal = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "faiCodePostal");
            strFaiArg.vszFaiVille = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "faiVille");
            strFaiArg.vszFaiLibellePays = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "faiLibellePays");
            strFaiArg.vszFaiRaisonSocialeDossier = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "faiRaisonSocialeDossier");
            strFaiArg.vszFaiActiviteClient = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "faiActiviteClient");
            // The intra-community VAT number and the VAT mode are plain strings with no validation
            // at this point.
            strFaiArg.vszFaiNoTVAIntraClient = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "faiNoTVAIntraClient");
            strFaiArg.vszFaiModeTVA = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "faiModeTVA");
            strFaiArg.vszFaiLibelleSocieteCapitalEuros = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "faiLibelleSocieteCapitalEuros");
            strFaiArg.vszFaiEcheancier12Mois = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "faiEcheancier12Mois");
            // The amounts in words, faiTotalTTCLettre and faiMontantDuLettre, are read from their
            // own columns rather than generated from the numeric totals above.
            strFaiArg.vszFaiTotalTTCLettre = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "faiTotalTTCLettre");
            strFaiArg.vszFaiMontantDuLettre = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "faiMontantDuLettre");
            // The SEPA mandate reference is a string. Its signature date on the next line is the
            // only date column in this method other than the timestamp.
            strFaiArg.vszFaiRUMMandatSepa = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "faiRUMMandatSepa");
            strFaiArg.vFaiDateSignatureMandatSepa = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "faiDateSignatureMandatSepa");
            strFaiArg.vszFaiGuid = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "faiGuid");
            strFaiArg.vFaiTimeStamp = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "faiTimeStamp");
        }
        /// <summary>
        /// Renseigner les infos en table concernent 
        /// TableFactureImprDevise
        /// Fid
        /// </summary>
        public void RensStruTableFactureImprDevise(ADODB.Recordset rcdArg, TableFactureImprDevise strFidArg)
        {
            // Mirrors the amount part of the facture impr reader: the same fac link, the same
            // seven amounts and the two amounts-in-words columns, with no bank, address, client or
            // mandate data.
            strFidArg.vlFidNoEnreg = this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "fidNoEnreg");
            strFidArg.vlFidNoEnregFac = this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "fidNoEnregFac");
            strFidArg.vszFidRefGuidFac = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "fidRefGuidFac");
            // These amounts are copied without any link in this code to the facture impr amounts;
            // no conversion or consistency check is done here.
            strFidArg.vlfFidMontantTotalHT = this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "fidMontantTotalHT");
            strFidArg.vlfFidMontantTotalTVA = this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "fidMontantTotalTVA");
            strFidArg.vlfFidMontantTotalTTC = this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "fidMontantTotalTTC");
            strFidArg.vlfFidMontantDu = this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "fidMontantDu");
            strFidArg.vlfFidMontantTVAAcompte = this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "fidMontantTVAAcompte");
            strFidArg.vlfFidMontantTTCAcompte = this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "fidMontantTTCAcompte");
            strFidArg.vlfFidMontantHTAcompte = this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "fidMontantHTAcompte");
            // As in the facture impr reader, the amounts in words come from their own columns.
            strFidArg.vszFidTotalTTCLettre = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "fidTotalTTCLettre");
            strFidArg.vszFidMontantDuLettre = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "fidMontantDuLettre");
            strFidArg.vszFidGuid = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "fidGuid");
            // The timestamp is the last column read and the only one in this method that uses the
            // date helper.
            strFidArg.vFidTimeStamp = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdArg, "fidTimeStamp");
        }
 
    }
}
