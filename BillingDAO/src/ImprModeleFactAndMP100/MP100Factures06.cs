/*
 * Exports a dossier's accounting entries to one XML file for each exercise that has entry lines,
 * plus a tab-separated list file that names those XML files. LancerGenererXMLWithTempImportMP100
 * opens the database and reads the dossier's exercises in start-date order. It builds the
 * special-character table once, then hands each exercise to ParcourirEcrituresUnExerciceComptable.
 * That method opens the entry and journal recordsets through MP100Factures02, then writes the
 * header, the journal list, one ECRITURE block per entry line and the closing tags, in that order.
 * All run state lives in one StruImprFactures passed by ref through every call: file numbers, open
 * flags, recordsets and the character table. Tag values written with AddTagInFileXml are escaped
 * with that table, so the table must exist before the first tag is written.
 */
using System;
using ADODB;
using Microsoft.VisualBasic;
using BillingCore = CalneLia.BillingCore;

namespace BillingDAO.ImprModeleFactAndMP100
{
    //***************************************************************************
    //***************************************************************************
    //***************************************************************************
    public class MP100Factures06
    {
        //-----------------------------------------------------------------------
        private BillingDAO.Libraries.ArgumentsDAO ArgumentsDAO { get; set; }
        /// <summary>
        /// ClassesDAO is the entry point for every library, database, recordset and error-dialog
        /// helper that the methods below call, so it must be set before any export runs.
        /// </summary>
        private BillingDAO.Libraries.ClassesDAO ClassesDAO { get; set; }
        private BillingDAO.LibrariesBdd.RazStructTables RazStructTables { get; set; }
        private BillingDAO.Libraries.ExportDossierCoala01 ExportDossierCoala01 { get; set; }
        private BillingDAO.LibrariesBdd.ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }
        private BillingDAO.Libraries.Devise01 Devise01 { get; set; }
        //-----------------------------------------------------------------------
        public MP100Factures06(BillingDAO.Libraries.ArgumentsDAO myArgumentsDAO,
                               BillingDAO.Libraries.ClassesDAO myClassesDAO)
        {
            // Both arguments are kept as given and also passed to the helper objects built below,
            // so those helpers share the same settings and class instances as this one.
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;

            this.RazStructTables = new BillingDAO.LibrariesBdd.RazStructTables();
            this.ExportDossierCoala01 = new BillingDAO.Libraries.ExportDossierCoala01(this.ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);
            this.ReecritAjoutEnreg01 = new BillingDAO.LibrariesBdd.ReecritAjoutEnreg01(this.ArgumentsDAO, this.ClassesDAO);
            this.Devise01 = new BillingDAO.Libraries.Devise01(this.ArgumentsDAO, this.ClassesDAO);
        }


        //===========================================================================
        private string szOneIndentXml()
        {
            // One indentation level is two spaces. Methods chain several calls to reach deeper
            // levels; for example four calls give eight spaces, the depth of the children of
            // EXERCICE and of ECRITURE.
            return Strings.Space(2);
        }


        //===========================================================================
        private void AddCaractSpecialInStruTab(
                 ref BillingDAO.ConstantsTypes.StruImprFactures strImprFacturesArg,
                 String szCaractSpecialArg,
                 String szIsoArg,
                 String szXmlArg)
        {
            // The counter is raised together with the list so the two stay in step.
            // szRechCaractereForSubstitution bounds its scan by this counter, not by the list
            // length.
            strImprFacturesArg.lNbreCaractSpeciauxXml += 1;

            // Each entry holds the character, its numeric reference and its named entity; the
            // named entity may be empty.
            BillingDAO.ConstantsTypes.StruCaractSpecial strCaractSpecialLoc = new BillingDAO.ConstantsTypes.StruCaractSpecial();

            strCaractSpecialLoc.szCaractSpecial = szCaractSpecialArg;
            strCaractSpecialLoc.szIso = szIsoArg;
            strCaractSpecialLoc.szXml = szXmlArg;

            // Entries are appended, so the table keeps the order of the calls that built it, and
            // the lookup scans it in that order.
            strImprFacturesArg.strTabCaractSpecial.Add(strCaractSpecialLoc);
        }


        //===========================================================================
        private void CreateTableauCaracteresSpeciaux(
                     ref BillingDAO.ConstantsTypes.StruImprFactures strImprFacturesArg)
        {
            String szAlt;

            //On reinitialise le nombre de lignes du tableau contenant les 
            //caracteres speciaux
            strImprFacturesArg.lNbreCaractSpeciauxXml = 0;

            // Every numeric reference below is this prefix plus a decimal code and a semicolon, so
            // the ampersand row gets "&#38;".
            szAlt = "&#";

            // Chr(34) is the double quote, and adding "" turns the char into a string. Its code,
            // 34, is not above 127, so the lookup writes "&quot;" rather than "&#34;".
            AddCaractSpecialInStruTab(ref strImprFacturesArg, /*szCaractSpecial*/ Strings.Chr(34) + "", /*szIso*/ szAlt + "34;", "&quot;");
            // The ampersand has to be in the table. The filter in
            // szSubstituerCaracteresSpeciauxXml sends it to the lookup, and without this row a raw
            // "&" would be written into the XML.
            AddCaractSpecialInStruTab(ref strImprFacturesArg, /*szCaractSpecial*/ "&", /*szIso*/ szAlt + "38;", "&amp;");
            AddCaractSpecialInStruTab(ref strImprFacturesArg, /*szCaractSpecial*/ "'", /*szIso*/ szAlt + "39;", "&apos;");
            AddCaractSpecialInStruTab(ref strImprFacturesArg, /*szCaractSpecial*/ "€", /*szIso*/ szAlt + "128;", "&euro;");
            // Rows with an empty named entity only produce output through their numeric reference,
            // which the lookup uses when the character's code is above 127.
            AddCaractSpecialInStruTab(ref strImprFacturesArg, /*szCaractSpecial*/ "\u0081", /*szIso*/ szAlt + "129;", "");
            AddCaractSpecialInStruTab(ref strImprFacturesArg, /*szCaractSpecial*/ "‚", /*szIso*/ szAlt + "130;", "");
            AddCaractSpecialInStruTab(ref strImprFacturesArg, /*szCaractSpecial*/ "ƒ", /*szIso*/ szAlt + "131;", "");
            AddCaractSpecialInStruTab(ref strImprFacturesArg, /*szCaractSpecial*/ "„", /*szIso*/ szAlt + "132;", "");
            AddCaractSpecialInStruTab(ref strImprFacturesArg, /*szCaractSpecial*/ "…", /*szIso*/ szAlt + "133;", "");
            AddCaractSpecialInStruTab(ref strImprFacturesArg, /*szCaractSpecial*/ "†", /*szIso*/ szAlt + "134;", "");
            AddCaractSpecialInStruTab(ref strImprFacturesArg, /*szCaractSpecial*/ "‡", /*szIso*/ szAlt + "135;", "");
            AddCaractSpecialInStruTab(ref strImprFacturesArg, /*szCaractSpecial*/ "ˆ", /*szIso*/ szAlt + "136;", "");
            AddCaractSpecialInStruTab(ref strImprFacturesArg, /*szCaractSpecial*/ "‰", /*szIso*/ szAlt + "137;", "");
            AddCaractSpecialInStruTab(ref strImprFacturesArg, /*szCaractSpecial*/ "Š", /*szIso*/ szAlt + "138;", "");
            // The lookup compares whole characters, so "<" and the row after it are matched
            // separately. "<" has code 60, so it is written as "&lt;".
            AddCaractSpecialInStruTab(ref strImprFacturesArg, /*szCaractSpecial*/ "<", /*szIso*/ szAlt + "139;", "&lt;");
            AddCaractSpecialInStruTab(ref strImprFacturesArg, /*szCaractSpecial*/ "‹", /*szIso*/ szAlt + "139;", "&lt;");
            AddCaractSpecialInStruTab(ref strImprFacturesArg, /*szCaractSpecial*/ "Œ", /*szIso*/ szAlt + "140;", "");
            AddCaractSpecialInStruTab(ref strImprFacturesArg, /*szCaractSpecial*/ "\u008D", /*szIso*/ szAlt + "141;", "");
            AddCaractSpecialInStruTab(ref strImprFacturesArg, /*szCaractSpecial*/ "Ž", /*szIso*/ szAlt + "142;", "");
            AddCaractSpecialInStruTab(ref strImprFacturesArg, /*szCaractSpecial*/ "\u008F", /*szIso*/ szAlt + "143;", "");
            AddCaractSpecialInStruTab(ref strImprFacturesArg, /*szCaractSpecial*/ "\u0090", /*szIso*/ szAlt + "144;", "");
            AddCaractSpecialInStruTab(ref strImprFacturesArg, /*szCaractSpecial*/ "‘", /*szIso*/ szAlt + "145;", "");
            AddCaractSpecialInStruTab(ref strImprFacturesArg, /*szCaractSpecial*/ "’", /*szIso*/ szAlt + "146;", "");
            AddCaractSpecialInStruTab(ref strImprFacturesArg, /*szCaractSpecial*/ "•", /*szIso*/ szAlt + "149;", "");
            AddCaractSpecialInStruTab(ref strImprFacturesArg, /*szCaractSpecial*/ "–", /*szIso*/ szAlt + "150;", "");
            AddCaractSpecialInStruTab(ref strImprFacturesArg, /*szCaractSpecial*/ "—", /*szIso*/ szAlt + "151;", "");
            AddCaractSpecialInStruTab(ref strImprFacturesArg, /*szCaractSpecial*/ "˜", /*szIso*/ szAlt + "152;", "");
            AddCaractSpecialInStruTab(ref strImprFacturesArg, /*szCaractSpecial*/ "™", /*szIso*/ szAlt + "153;", "");
            AddCaractSpecialInStruTab(ref strImprFacturesArg, /*szCaractSpecial*/ "š", /*szIso*/ szAlt + "154;", "");
            AddCaractSpecialInStruTab(ref strImprFacturesArg, /*szCaractSpecial*/ "›", /*szIso*/ szAlt + "155;", "&gt;");
            // ">" has code 62, which is not above 127, so the lookup takes the named column and
            // writes "&gt;".
            AddCaractSpecialInStruTab(ref strImprFacturesArg, /*szCaractSpecial*/ ">", /*szIso*/ szAlt + "155;", "&gt;");
            AddCaractSpecialInStruTab(ref strImprFacturesArg, /*szCaractSpecial*/ "œ", /*szIso*/ szAlt + "156;", "&oelig;");
            AddCaractSpecialInStruTab(ref strImprFacturesArg, /*szCaractSpecial*/ "\u009D", /*szIso*/ szAlt + "157;", "");
            AddCaractSpecialInStruTab(ref strImprFacturesArg, /*szCaractSpecial*/ "ž", /*szIso*/ szAlt + "158;", "");
            AddCaractSpecialInStruTab(ref strImprFacturesArg, /*szCaractSpecial*/ "Ÿ", /*szIso*/ szAlt + "159;", "&Yuml;");
            AddCaractSpecialInStruTab(ref strImprFacturesArg, /*szCaractSpecial*/ "\u00A0", /*szIso*/ szAlt + "160;", "&nbsp;");
            AddCaractSpecialInStruTab(ref strImprFacturesArg, /*szCaractSpecial*/ "¡", /*szIso*/ szAlt + "161;", "&iexcl;");
            AddCaractSpecialInStruTab(ref strImprFacturesArg, /*szCaractSpecial*/ "¢", /*szIso*/ szAlt + "162;", "&cent;");
            AddCaractSpecialInStruTab(ref strImprFacturesArg, /*szCaractSpecial*/ "£", /*szIso*/ szAlt + "163;", "&pound;");
            AddCaractSpecialInStruTab(ref strImprFacturesArg, /*szCaractSpecial*/ "¤", /*szIso*/ szAlt + "164;", "&curren;");
            AddCaractSpecialInStruTab(ref strImprFacturesArg, /*szCaractSpecial*/ "¥", /*szIso*/ szAlt + "165;", "&yen;");
            AddCaractSpecialInStruTab(ref strImprFacturesArg, /*szCaractSpecial*/ "¦", /*szIso*/ szAlt + "166;", "&brvbar;");
            AddCaractSpecialInStruTab(ref strImprFacturesArg, /*szCaractSpecial*/ "§", /*szIso*/ szAlt + "167;", "&sect;");
            AddCaractSpecialInStruTab(ref strImprFacturesArg, /*szCaractSpecial*/ "¨", /*szIso*/ szAlt + "168;", "&uml;");
            AddCaractSpecialInStruTab(ref strImprFacturesArg, /*szCaractSpecial*/ "©", /*szIso*/ szAlt + "169;", "&copy;");
            AddCaractSpecialInStruTab(ref strImprFacturesArg, /*szCaractSpecial*/ "ª", /*szIso*/ szAlt + "170;", "&ordf;");
            AddCaractSpecialInStruTab(ref strImprFacturesArg, /*szCaractSpecial*/ "«", /*szIso*/ szAlt + "171;", "&laquo;");
            AddCaractSpecialInStruTab(ref strImprFacturesArg, /*szCaractSpecial*/ "¬", /*szIso*/ szAlt + "172;", "&not;");
            AddCaractSpecialInStruTab(ref strImprFacturesArg, /*szCaractSpecial*/ "\u00AD", /*szIso*/ szAlt + "173;", "&shy;");
            AddCaractSpecialInStruTab(ref strImprFacturesArg, /*szCaractSpecial*/ "®", /*szIso*/ szAlt + "174;", "&reg;");
            AddCaractSpecialInStruTab(ref strImprFacturesArg, /*szCaractSpecial*/ "¯", /*szIso*/ szAlt + "175;", "&masr;");
            AddCaractSpecialInStruTab(ref strImprFacturesArg, /*szCaractSpecial*/ "°", /*szIso*/ szAlt + "176;", "&deg;");
            AddCaractSpecialInStruTab(ref strImprFacturesArg, /*szCaractSpecial*/ "±", /*szIso*/ szAlt + "177;", "&plusmn;");
            AddCaractSpecialInStruTab(ref strImprFacturesArg, /*szCaractSpecial*/ "²", /*szIso*/ szAlt + "178;", "&sup2;");
            AddCaractSpecialInStruTab(ref strImprFacturesArg, /*szCaractSpecial*/ "³", /*szIso*/ szAlt + "179;", "&sup3;");
            AddCaractSpecialInStruTab(ref strImprFacturesArg, /*szCaractSpecial*/ "´", /*szIso*/ szAlt + "180;", "&acute;");
            AddCaractSpecialInStruTab(ref strImprFacturesArg, /*szCaractSpecial*/ "µ", /*szIso*/ szAlt + "181;", "&micro;");
            AddCaractSpecialInStruTab(ref strImprFacturesArg, /*szCaractSpecial*/ "¶", /*szIso*/ szAlt + "182;", "&para;");
            AddCaractSpecialInStruTab(ref strImprFacturesArg, /*szCaractSpecial*/ "·", /*szIso*/ szAlt + "183;", "&middot;");
            AddCaractSpecialInStruTab(ref strImprFacturesArg, /*szCaractSpecial*/ "¸", /*szIso*/ szAlt + "184;", "&cedil;");
            AddCaractSpecialInStruTab(ref strImprFacturesArg, /*szCaractSpecial*/ "¹", /*szIso*/ szAlt + "185;", "&sup1;");
            AddCaractSpecialInStruTab(ref strImprFacturesArg, /*szCaractSpecial*/ "º", /*szIso*/ szAlt + "186;", "&ordm;");
            AddCaractSpecialInStruTab(ref strImprFacturesArg, /*szCaractSpecial*/ "»", /*szIso*/ szAlt + "187;", "&raquo;");
            AddCaractSpecialInStruTab(ref strImprFacturesArg, /*szCaractSpecial*/ "¼", /*szIso*/ szAlt + "188;", "&frac14;");
            AddCaractSpecialInStruTab(ref strImprFacturesArg, /*szCaractSpecial*/ "½", /*szIso*/ szAlt + "189;", "&frac12;");
            AddCaractSpecialInStruTab(ref strImprFacturesArg, /*szCaractSpecial*/ "¾", /*szIso*/ szAlt + "190;", "&frac34;");
            AddCaractSpecialInStruTab(ref strImprFacturesArg, /*szCaractSpecial*/ "¿", /*szIso*/ szAlt + "191;", "&iquest;");
            // Accented letters always reach the lookup because they lie outside 63-90 and 97-122.
            // If Strings.Asc gives 233 for é, the code is above 127 and "&#233;" is written.
            AddCaractSpecialInStruTab(ref strImprFacturesArg, /*szCaractSpecial*/ "À", /*szIso*/ szAlt + "192;", "&Agrave;");
            AddCaractSpecialInStruTab(ref strImprFacturesArg, /*szCaractSpecial*/ "Á", /*szIso*/ szAlt + "193;", "&Aacute;");
            AddCaractSpecialInStruTab(ref strImprFacturesArg, /*szCaractSpecial*/ "Â", /*szIso*/ szAlt + "194;", "&Acirc;");
            AddCaractSpecialInStruTab(ref strImprFacturesArg, /*szCaractSpecial*/ "Ã", /*szIso*/ szAlt + "195;", "&Atilde;");
            AddCaractSpecialInStruTab(ref strImprFacturesArg, /*szCaractSpecial*/ "Ä", /*szIso*/ szAlt + "196;", "&Auml;");
            AddCaractSpecialInStruTab(ref strImprFacturesArg, /*szCaractSpecial*/ "Å", /*szIso*/ szAlt + "197;", "&Aring;");
            AddCaractSpecialInStruTab(ref strImprFacturesArg, /*szCaractSpecial*/ "Æ", /*szIso*/ szAlt + "198;", "&Aelig;");
            AddCaractSpecialInStruTab(ref strImprFacturesArg, /*szCaractSpecial*/ "Ç", /*szIso*/ szAlt + "199;", "&Ccedil;");
            AddCaractSpecialInStruTab(ref strImprFacturesArg, /*szCaractSpecial*/ "È", /*szIso*/ szAlt + "200;", "&Egrave;");
            AddCaractSpecialInStruTab(ref strImprFacturesArg, /*szCaractSpecial*/ "É", /*szIso*/ szAlt + "201;", "&Eacute;");
            AddCaractSpecialInStruTab(ref strImprFacturesArg, /*szCaractSpecial*/ "Ê", /*szIso*/ szAlt + "202;", "&Ecirc;");
            AddCaractSpecialInStruTab(ref strImprFacturesArg, /*szCaractSpecial*/ "Ë", /*szIso*/ szAlt + "203;", "&Euml;");
            AddCaractSpecialInStruTab(ref strImprFacturesArg, /*szCaractSpecial*/ "Ì", /*szIso*/ szAlt + "204;", "&Igrave;");
            AddCaractSpecialInStruTab(ref strImprFacturesArg, /*szCaractSpecial*/ "Í", /*szIso*/ szAlt + "205;", "&Iacute;");
            AddCaractSpecialInStruTab(ref strImprFacturesArg, /*szCaractSpecial*/ "Î", /*szIso*/ szAlt + "206;", "&Icirc;");
            AddCaractSpecialInStruTab(ref strImprFacturesArg, /*szCaractSpecial*/ "Ï", /*szIso*/ szAlt + "207;", "&Iuml;");
            AddCaractSpecialInStruTab(ref strImprFacturesArg, /*szCaractSpecial*/ "Ð", /*szIso*/ szAlt + "208;", "&eth;");
            AddCaractSpecialInStruTab(ref strImprFacturesArg, /*szCaractSpecial*/ "Ñ", /*szIso*/ szAlt + "209;", "&Ntilde;");
            AddCaractSpecialInStruTab(ref strImprFacturesArg, /*szCaractSpecial*/ "Ò", /*szIso*/ szAlt + "210;", "&Ograve;");
            AddCaractSpecialInStruTab(ref strImprFacturesArg, /*szCaractSpecial*/ "Ó", /*szIso*/ szAlt + "211;", "&Oacute;");
            AddCaractSpecialInStruTab(ref strImprFacturesArg, /*szCaractSpecial*/ "Ô", /*szIso*/ szAlt + "212;", "&Ocirc;");
            AddCaractSpecialInStruTab(ref strImprFacturesArg, /*szCaractSpecial*/ "Õ", /*szIso*/ szAlt + "213;", "&Otilde;");
            AddCaractSpecialInStruTab(ref strImprFacturesArg, /*szCaractSpecial*/ "Ö", /*szIso*/ szAlt + "214;", "&Ouml;");
            AddCaractSpecialInStruTab(ref strImprFacturesArg, /*szCaractSpecial*/ "×", /*szIso*/ szAlt + "215;", "&times;");
            AddCaractSpecialInStruTab(ref strImprFacturesArg, /*szCaractSpecial*/ "Ø", /*szIso*/ szAlt + "216;", "&Oslash;");
            AddCaractSpecialInStruTab(ref strImprFacturesArg, /*szCaractSpecial*/ "Ù", /*szIso*/ szAlt + "217;", "&Ugrave;");
            AddCaractSpecialInStruTab(ref strImprFacturesArg, /*szCaractSpecial*/ "Ú", /*szIso*/ szAlt + "218;", "&Uacute;");
            AddCaractSpecialInStruTab(ref strImprFacturesArg, /*szCaractSpecial*/ "Û", /*szIso*/ szAlt + "219;", "&Ucirc;");
            AddCaractSpecialInStruTab(ref strImprFacturesArg, /*szCaractSpecial*/ "Ü", /*szIso*/ szAlt + "220;", "&Uuml;");
            AddCaractSpecialInStruTab(ref strImprFacturesArg, /*szCaractSpecial*/ "Ý", /*szIso*/ szAlt + "221;", "&Yacute;");
            AddCaractSpecialInStruTab(ref strImprFacturesArg, /*szCaractSpecial*/ "Þ", /*szIso*/ szAlt + "222;", "&thorn;");
            AddCaractSpecialInStruTab(ref strImprFacturesArg, /*szCaractSpecial*/ "ß", /*szIso*/ szAlt + "223;", "&szlig;");
            AddCaractSpecialInStruTab(ref strImprFacturesArg, /*szCaractSpecial*/ "à", /*szIso*/ szAlt + "224;", "&agrave;");
            AddCaractSpecialInStruTab(ref strImprFacturesArg, /*szCaractSpecial*/ "á", /*szIso*/ szAlt + "225;", "&aacute;");
            AddCaractSpecialInStruTab(ref strImprFacturesArg, /*szCaractSpecial*/ "â", /*szIso*/ szAlt + "226;", "&acirc;");
            AddCaractSpecialInStruTab(ref strImprFacturesArg, /*szCaractSpecial*/ "ã", /*szIso*/ szAlt + "227;", "&atilde;");
            AddCaractSpecialInStruTab(ref strImprFacturesArg, /*szCaractSpecial*/ "ä", /*szIso*/ szAlt + "228;", "&auml;");
            AddCaractSpecialInStruTab(ref strImprFacturesArg, /*szCaractSpecial*/ "å", /*szIso*/ szAlt + "229;", "&aring;");
            AddCaractSpecialInStruTab(ref strImprFacturesArg, /*szCaractSpecial*/ "æ", /*szIso*/ szAlt + "230;", "&aelig;");
            AddCaractSpecialInStruTab(ref strImprFacturesArg, /*szCaractSpecial*/ "ç", /*szIso*/ szAlt + "231;", "&ccedil;");
            AddCaractSpecialInStruTab(ref strImprFacturesArg, /*szCaractSpecial*/ "è", /*szIso*/ szAlt + "232;", "&egrave;");
            AddCaractSpecialInStruTab(ref strImprFacturesArg, /*szCaractSpecial*/ "é", /*szIso*/ szAlt + "233;", "&eacute;");
            AddCaractSpecialInStruTab(ref strImprFacturesArg, /*szCaractSpecial*/ "ê", /*szIso*/ szAlt + "234;", "&ecirc;");
            AddCaractSpecialInStruTab(ref strImprFacturesArg, /*szCaractSpecial*/ "ë", /*szIso*/ szAlt + "235;", "&euml;");
            AddCaractSpecialInStruTab(ref strImprFacturesArg, /*szCaractSpecial*/ "ì", /*szIso*/ szAlt + "236;", "&igrave;");
            AddCaractSpecialInStruTab(ref strImprFacturesArg, /*szCaractSpecial*/ "í", /*szIso*/ szAlt + "237;", "&iacute;");
            AddCaractSpecialInStruTab(ref strImprFacturesArg, /*szCaractSpecial*/ "î", /*szIso*/ szAlt + "238;", "&icirc;");
            AddCaractSpecialInStruTab(ref strImprFacturesArg, /*szCaractSpecial*/ "ï", /*szIso*/ szAlt + "239;", "&iuml;");
            AddCaractSpecialInStruTab(ref strImprFacturesArg, /*szCaractSpecial*/ "ð", /*szIso*/ szAlt + "240;", "&eth;");
            AddCaractSpecialInStruTab(ref strImprFacturesArg, /*szCaractSpecial*/ "ñ", /*szIso*/ szAlt + "241;", "&ntilde;");
            AddCaractSpecialInStruTab(ref strImprFacturesArg, /*szCaractSpecial*/ "ò", /*szIso*/ szAlt + "242;", "&ograve;");
            AddCaractSpecialInStruTab(ref strImprFacturesArg, /*szCaractSpecial*/ "ó", /*szIso*/ szAlt + "243;", "&oacute;");
            AddCaractSpecialInStruTab(ref strImprFacturesArg, /*szCaractSpecial*/ "ô", /*szIso*/ szAlt + "244;", "&ocirc;");
            AddCaractSpecialInStruTab(ref strImprFacturesArg, /*szCaractSpecial*/ "õ", /*szIso*/ szAlt + "245;", "&otilde;");
            AddCaractSpecialInStruTab(ref strImprFacturesArg, /*szCaractSpecial*/ "ö", /*szIso*/ szAlt + "246;", "&ouml;");
            AddCaractSpecialInStruTab(ref strImprFacturesArg, /*szCaractSpecial*/ "÷", /*szIso*/ szAlt + "247;", "&divide;");
            AddCaractSpecialInStruTab(ref strImprFacturesArg, /*szCaractSpecial*/ "ø", /*szIso*/ szAlt + "248;", "&oslash;");
            AddCaractSpecialInStruTab(ref strImprFacturesArg, /*szCaractSpecial*/ "ù", /*szIso*/ szAlt + "249;", "&ugrave;");
            AddCaractSpecialInStruTab(ref strImprFacturesArg, /*szCaractSpecial*/ "ú", /*szIso*/ szAlt + "250;", "&uacute;");
            AddCaractSpecialInStruTab(ref strImprFacturesArg, /*szCaractSpecial*/ "û", /*szIso*/ szAlt + "251;", "&ucirc;");
            AddCaractSpecialInStruTab(ref strImprFacturesArg, /*szCaractSpecial*/ "ü", /*szIso*/ szAlt + "252;", "&uuml;");
            AddCaractSpecialInStruTab(ref strImprFacturesArg, /*szCaractSpecial*/ "ý", /*szIso*/ szAlt + "253;", "&yacute;");
            AddCaractSpecialInStruTab(ref strImprFacturesArg, /*szCaractSpecial*/ "þ", /*szIso*/ szAlt + "254;", "&thorn;");
            // The table ends here. The lookup returns any character without a row, such as a digit
            // or "-", unchanged.
            AddCaractSpecialInStruTab(ref strImprFacturesArg, /*szCaractSpecial*/ "ÿ", /*szIso*/ szAlt + "255;", "&yuml;");
        }


        //===========================================================================
        private string szRechCaractereForSubstitution(
               ref BillingDAO.ConstantsTypes.StruImprFactures strImprFacturesArg,
               ref String szCarArg,
               ref int iAsciiArg)
        {
            String szSubstCarMP100;
            Boolean bWhile;
            int li;

            // The input character is the default result, so a character with no row in the table
            // is written as is.
            szSubstCarMP100 = szCarArg;

            // The loop body runs before the bound is checked, so the row at index 0 is always
            // read. CreateTableauCaracteresSpeciaux must have filled the table before the first
            // call.
            bWhile = false;
            li = 0;
            while (bWhile == false)
            {
                // The test is an exact string match on the one-character string.
                if (strImprFacturesArg.strTabCaractSpecial[li].szCaractSpecial == szCarArg)
                {
                    // The code picks the column: above 127 the numeric reference, otherwise the
                    // named entity. For "&", code 38 selects "&amp;"; for a code of 233 the row's
                    // "&#233;" reference is used.
                    if (iAsciiArg > 127)
                    {
                        szSubstCarMP100 = strImprFacturesArg.strTabCaractSpecial[li].szIso;
                    }
                    else
                    {
                        szSubstCarMP100 = strImprFacturesArg.strTabCaractSpecial[li].szXml;
                    }
                }

                // The scan does not stop at a match. It runs on up to lNbreCaractSpeciauxXml, so
                // if a character were listed twice, the last matching row would win.
                li++;
                if (li >= strImprFacturesArg.lNbreCaractSpeciauxXml)
                {
                    bWhile = true;
                }
            }

            return szSubstCarMP100;
        }


        //===========================================================================
        private string szSubstituerCaracteresSpeciauxXml(
               ref BillingDAO.ConstantsTypes.StruImprFactures strImprFacturesArg,
               String szValeurArg)
        {
            int li, lj;
            String szCar;
            int iAscii;
            // The escaped result is built one character at a time by appending.
            String szValeurSubstCarMP100 = "";

            // Strings.Len counts characters. An empty value gives zero, the loop does not run, and
            // the method returns an empty string.
            li = Strings.Len(szValeurArg);

            // Mid is one-based, which is why the loop runs from 1 to the length inclusive.
            for (lj = 1; lj <= li; lj++)
            {
                szCar = Strings.Mid(szValeurArg, lj, 1);
                // Strings.Asc supplies the code that drives both the filter below and the choice
                // of column in the lookup.
                iAscii = Strings.Asc(szCar);
                // Letters, space and dot pass through untouched. The range 63 to 90 also passes
                // "?" and "@". Digits, punctuation and everything else go through the table
                // lookup, and anything not in the table is kept as is. For example, "A&1" becomes
                // "A&amp;1".
                if (iAscii >= 63 && iAscii <= 90 ||
                    iAscii >= 97 && iAscii <= 122 ||
                    iAscii == 32 || iAscii == 46)//espace et points
                {
                    szValeurSubstCarMP100 += szCar;
                }
                else
                {
                    // Each character that falls through the filter costs a full table scan. szCar
                    // and iAscii are passed by ref, but the lookup only reads them.
                    szValeurSubstCarMP100 += szRechCaractereForSubstitution(ref strImprFacturesArg,
                                                                            ref szCar,
                                                                            ref iAscii);
                }
            }

            return szValeurSubstCarMP100;
        }


        //===========================================================================
        private void AddTagInFileXml(
                 ref BillingDAO.ConstantsTypes.StruImprFactures strImprFacturesArg,
                 String szTabArg,
                 String szTagNameArg,
                 String szValeurArg)
        {
            String szBufferLoc;

            // The line is indent, opening tag, escaped value and closing tag. With an eight-space
            // indent, tag DEVISE and value EUR, the line is the eight spaces followed by
            // "<DEVISE>EUR</DEVISE>".
            szBufferLoc = szTabArg + "<" + szTagNameArg + ">";
            // Only the value is escaped; the tag name and the indent are written exactly as given.
            szBufferLoc += szSubstituerCaracteresSpeciauxXml(ref strImprFacturesArg, szValeurArg);
            szBufferLoc = szBufferLoc + "</" + szTagNameArg + ">";

            // PrintLine writes to the file number kept in strComptaFact, so the exercise's XML
            // file must already be open from GenereEnteteFichierXML.
            FileSystem.PrintLine(strImprFacturesArg.strComptaFact.iNumFileGenerXmlCompta, szBufferLoc);
        }


        //===========================================================================
        private void GenereEnteteFichierXML(
                     ref BillingDAO.ConstantsTypes.StruImprFactures strImprFacturesArg)
        {
            try
            {
                String szBufferLoc, szPathFileNameLoc, szQuoteMark, szIndent1, szIndent2;
                String szIndent3;
                // One double-quote character, used to wrap the attribute values below.
                szQuoteMark = new String(Strings.Chr(34), 1);
                // Indents in this method: szIndent1 is four spaces, szIndent2 six and szIndent3
                // eight, matching the depth of LIST_EXERCICE, EXERCICE and its children.
                szIndent1 = szOneIndentXml() + szOneIndentXml();
                szIndent2 = szOneIndentXml() + szOneIndentXml() + szOneIndentXml();
                szIndent3 = szOneIndentXml() + szOneIndentXml() + szOneIndentXml() + szOneIndentXml();

                // The list file is opened only for the first exercise of a run. The flag stays
                // true until LancerGenererXMLWithTempImportMP100 closes the file, so later
                // exercises reuse the same file number.
                if (strImprFacturesArg.strComptaFact.bOpenFileGenerLstXmlCompta == false)
                {
                    // Makes sure the temporary-files directory exists before either file is
                    // created in it.
                    ClassesDAO.CopyLibraries.CreerRepertoire(ClassesDAO.CoalaIni.szPathLocalBasesTemporaryFiles());

                    //Nom complet du fichier regroupant les noms des fichiers de Ecriture Xml inclus
                    szPathFileNameLoc = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathLocalBasesTemporaryFiles()) + ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strArg.strArgTrait.vszFileNameGenerXmlComptaFrm);

                    //Verifier s'il existe deja 
                    if (ClassesDAO.Library.bTesteExisteFichierTaille(szPathFileNameLoc, BillingCore.Database.EnumAffDialogException.No, BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog))
                    {
                        // An existing list file of the same name is deleted before the file is
                        // opened again for output.
                        FileSystem.Kill(szPathFileNameLoc);
                    }

                    //On ouvre ce fichier
                    strImprFacturesArg.strComptaFact.iNumFileGenerLstXmlCompta = FileSystem.FreeFile();
                    // FreeFile supplies an unused file number. It is kept in strComptaFact so that
                    // GenereFinFichierXml can append to the list file and the caller can close it.
                    FileSystem.FileOpen(strImprFacturesArg.strComptaFact.iNumFileGenerLstXmlCompta,
                                        szPathFileNameLoc,
                                        OpenMode.Output, OpenAccess.Default, OpenShare.Default, -1);

                    // Setting this flag is what stops the block above from running again for the
                    // next exercise; the full path is kept alongside it.
                    strImprFacturesArg.strComptaFact.bOpenFileGenerLstXmlCompta = true;
                    strImprFacturesArg.strComptaFact.szPathFileNameGenerLstXmlCompta = szPathFileNameLoc;
                }


                //Construire le nom de ce fichier
                szBufferLoc = ClassesDAO.CopyLibraries.szRenvFileTempoXml("Comptabiliser");

                //Nom complet
                szPathFileNameLoc = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathLocalBasesTemporaryFiles()) + szBufferLoc;

                //Verifier s'il existe deja 
                if (ClassesDAO.Library.bTesteExisteFichierTaille(szPathFileNameLoc, BillingCore.Database.EnumAffDialogException.No, BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog))
                {
                    // Each exercise gets its own file name from szRenvFileTempoXml, and any file
                    // already holding that name is removed first.
                    FileSystem.Kill(szPathFileNameLoc);
                }

                // GenereFinFichierXml writes this bare name into the list file; the full path is
                // stored as well.
                strImprFacturesArg.strComptaFact.szFileNameGenerXmlCompta = szBufferLoc;
                strImprFacturesArg.strComptaFact.szPathFileNameGenerXmlCompta = szPathFileNameLoc;

                //On ouvre ce fichier
                strImprFacturesArg.strComptaFact.iNumFileGenerXmlCompta = FileSystem.FreeFile();
                // The file is opened in Output mode, and its number stays in
                // iNumFileGenerXmlCompta for every later write for this exercise.
                FileSystem.FileOpen(strImprFacturesArg.strComptaFact.iNumFileGenerXmlCompta,
                                    szPathFileNameLoc,
                                    OpenMode.Output, OpenAccess.Default, OpenShare.Default, -1);
                // GenereFinFichierXml writes the closing tags and closes the file only while this
                // flag is true.
                strImprFacturesArg.strComptaFact.bOpenFileGenerXmlCompta = true;

                // The embedded carriage return and line feed put the declaration and the root
                // element on separate lines, although both go out in a single PrintLine.
                szBufferLoc = "<?xml version=" + szQuoteMark + "1.0" + szQuoteMark;
                szBufferLoc = szBufferLoc + " encoding=" + szQuoteMark + "iso-8859-1" + szQuoteMark + "?>\r\n";

                // The root element carries a VERSION attribute and stays open until
                // GenereFinFichierXml closes it.
                szBufferLoc = szBufferLoc + "<XMLSAGEECRITURE VERSION=" + szQuoteMark + "1.00" + szQuoteMark;

                szBufferLoc = szBufferLoc + ">\r\n";

                // DONNEES carries a fixed EUR currency and the dossier code as NUMDOSSIER. This
                // attribute value is concatenated directly and does not go through the escaping
                // table.
                szBufferLoc = szBufferLoc + szOneIndentXml() + "<DONNEES DEVISE=" + szQuoteMark + "EUR" + szQuoteMark;
                szBufferLoc = szBufferLoc + " NUMDOSSIER=" + szQuoteMark + ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite1Frm);
                // DONNEES is left open: the exercise list, journal list and entry list are all
                // written inside it, and GenereFinFichierXml closes it.
                szBufferLoc = szBufferLoc + szQuoteMark + ">";

                FileSystem.PrintLine(strImprFacturesArg.strComptaFact.iNumFileGenerXmlCompta, szBufferLoc);


                // LIST_EXERCICE holds a single EXERCICE, for the exercise currently loaded in
                // strExe.
                szBufferLoc = szIndent1 + "<LIST_EXERCICE>\r\n";
                szBufferLoc = szBufferLoc + szIndent2 + "<EXERCICE>";
                FileSystem.PrintLine(strImprFacturesArg.strComptaFact.iNumFileGenerXmlCompta, szBufferLoc);

                // Start and end dates are formatted by szRenvoieDatePourExportXmlCoala and then
                // escaped like any other tag value.
                AddTagInFileXml(ref strImprFacturesArg, szIndent3, "DEBUT_EXERCICE", ClassesDAO.Library.szRenvoieDatePourExportXmlCoala(strImprFacturesArg.strComptaFact.strExe.vExeDateDebut));
                AddTagInFileXml(ref strImprFacturesArg, szIndent3, "FIN_EXERCICE", ClassesDAO.Library.szRenvoieDatePourExportXmlCoala(strImprFacturesArg.strComptaFact.strExe.vExeDateFin));
                // The currency is fixed to EUR here, as it is on DONNEES.
                AddTagInFileXml(ref strImprFacturesArg, szIndent3, "DEVISE", "EUR");

                // Closing the exercise block returns to the DONNEES level, where
                // EcrireListeJournalInFileXml writes LIST_JOURNAL next.
                szBufferLoc = szIndent2 + "</EXERCICE>\r\n";
                szBufferLoc = szBufferLoc + szIndent1 + "</LIST_EXERCICE>";
                FileSystem.PrintLine(strImprFacturesArg.strComptaFact.iNumFileGenerXmlCompta, szBufferLoc);

            }
            catch (Exception e)
            {
                // Errors are shown in a dialog and logged, not rethrown, so the caller carries on.
                // The open flags set above show how far the opening got.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(e, "GenereEnteteFichierXML", "", CalneLia.BillingCore.Database.EnumWithArgLineCmde.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
            }
        }


        //===========================================================================
        private void GenereFinFichierXml(
                     ref BillingDAO.ConstantsTypes.StruImprFactures strImprFacturesArg)
        {
            try
            {
                String szBufferLoc;

                // Closing tags are written only when the exercise file is marked open by
                // GenereEnteteFichierXML.
                if (strImprFacturesArg.strComptaFact.bOpenFileGenerXmlCompta)
                {
                    // Closes DONNEES and the root element, both opened by the header.
                    szBufferLoc = szOneIndentXml() + "</DONNEES>\r\n";
                    szBufferLoc = szBufferLoc + "</XMLSAGEECRITURE>";
                    FileSystem.PrintLine(strImprFacturesArg.strComptaFact.iNumFileGenerXmlCompta, szBufferLoc);

                    //On ferme le fichier actif Xml
                    FileSystem.FileClose(strImprFacturesArg.strComptaFact.iNumFileGenerXmlCompta);
                    // Clearing the flag keeps a second call from writing the closing tags to a
                    // closed file number.
                    strImprFacturesArg.strComptaFact.bOpenFileGenerXmlCompta = false;
                }

                //Reporter
                szBufferLoc = strImprFacturesArg.strComptaFact.szFileNameGenerXmlCompta + Strings.Chr(9);

                // The list line is the XML file name, a tab, then the exercise start date
                // formatted by szRenvoieDatePourExportCoala. This line is written even when the
                // block above was skipped.
                szBufferLoc = szBufferLoc + ClassesDAO.Library.szRenvoieDatePourExportCoala(strImprFacturesArg.strComptaFact.strExe.vExeDateDebut);
                // The list file stays open here; the caller closes it after the last exercise.
                FileSystem.PrintLine(strImprFacturesArg.strComptaFact.iNumFileGenerLstXmlCompta, szBufferLoc);
            }
            catch (Exception e)
            {
                // Reported and logged without rethrowing, like the other steps of the export.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(e, "GenereFinFichierXml", "", CalneLia.BillingCore.Database.EnumWithArgLineCmde.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
            }
        }


        //===========================================================================
        private void EcrireEcheancesOfFacture(
                     ref BillingDAO.ConstantsTypes.StruImprFactures strImprFacturesArg)
        {
            String szChaineInfolibreLoc, szListeEcheancesLoc;
            int iInfoLibreEche;
            String szIndent2, szIndent3;
            Boolean bWhile;
            // Set once per call, not once per instalment. A payment-mode code missing from the
            // switch below keeps the previous instalment's value, which is empty for the first
            // instalment.
            String szModeReglement = "";
            szChaineInfolibreLoc = "";
            szListeEcheancesLoc = "";
            iInfoLibreEche = 0;
            // Indents here: szIndent2 is eight spaces, the level of the ECRITURE children, and
            // szIndent3 is ten spaces.
            szIndent2 = szOneIndentXml() + szOneIndentXml() + szOneIndentXml() + szOneIndentXml();
            szIndent3 = szOneIndentXml() + szOneIndentXml() + szOneIndentXml()
                        + szOneIndentXml() + szOneIndentXml();

            try
            {
                // These settings tell OpenRecordSetTimForCompta to fill rcdTimEcheancierForCompta
                // with schedule data. The date bounds are cleared before the call.
                strImprFacturesArg.strComptaFact.bOpenRcdTimWithEcrituresTimOk = false;
                //Récupérer les échéances de la facture
                strImprFacturesArg.strComptaFact.enumDatasFromEcheancierForCompta = BillingDAO.ConstantsTypes.EnumDatasFromEcheancierForCompta.WithDatasFromEcheancierCompta;
                strImprFacturesArg.strComptaFact.enumTimOpenRecordSet = BillingDAO.ConstantsTypes.EnumTimOpenRecordSet.OpenRcdTimEcheancierForCompta;
                strImprFacturesArg.strComptaFact.vOpenRcdTimDateDebut = null;
                strImprFacturesArg.strComptaFact.vOpenRcdTimDateFin = null;

                // The called method reads the settings just made from the same structure, so they
                // must be set before this call.
                ClassesDAO.MP100Factures02.OpenRecordSetTimForCompta(ref strImprFacturesArg);
                // With no instalments nothing is written, not even an empty LIST_INFOLIBRE.
                if (strImprFacturesArg.strComptaFact.rcdTimEcheancierForCompta.RecordCount > 0)
                {
                    szChaineInfolibreLoc = szIndent2 + "<LIST_INFOLIBRE>";
                    FileSystem.PrintLine(strImprFacturesArg.strComptaFact.iNumFileGenerXmlCompta, szChaineInfolibreLoc);

                    // Only the opening INFOLIBRE tag is prepared here. It is printed after the
                    // loop, once the whole instalment list is built, so all instalments end up on
                    // one line.
                    szChaineInfolibreLoc = szIndent3 + "<INFOLIBRE CODE=" + ClassesDAO.Library.szEntourerChaineWithGuillemets("MULTIECHEANCES") + ">";

                    //================================================================
                    strImprFacturesArg.strComptaFact.rcdTimEcheancierForCompta.MoveFirst();
                    // The recordset is read from its first row until EOF.
                    bWhile = false;
                    while (bWhile == false)
                    {
                        if (strImprFacturesArg.strComptaFact.rcdTimEcheancierForCompta.EOF == false)
                        {
                            // Copies the current row into strTimForCompta so that its due date and
                            // debit amount can be read.
                            ClassesDAO.RensStructTables.RensStruTableTempImportMP100(strImprFacturesArg.strComptaFact.rcdTimEcheancierForCompta, strImprFacturesArg.strComptaFact.strTimForCompta);
                            // Instalments are numbered from 1 in recordset order.
                            iInfoLibreEche++;
                            // The separator goes only between items, so the list has no leading or
                            // trailing semicolon.
                            if (szListeEcheancesLoc.Length > 0)
                            {
                                szListeEcheancesLoc = szListeEcheancesLoc + ";";
                            }

                            // Each item is E, its number, the due date, the mode and the amount,
                            // joined by colons. Two instalments give "E1:d1:CH:a1;E2:d2:CH:a2".
                            szListeEcheancesLoc = szListeEcheancesLoc + "E" + Convert.ToString(iInfoLibreEche) + ":";
                            szListeEcheancesLoc = szListeEcheancesLoc + ClassesDAO.Library.szRenvoieDatePourExportCoala(strImprFacturesArg.strComptaFact.strTimForCompta.vTimDateEcheance) + ":";

                            // The mode comes from strTim, the accounting line being written, not
                            // from the instalment row, so every instalment of a line carries the
                            // same code. For example "LA" and "NA" both become "LC".
                            switch (strImprFacturesArg.strComptaFact.strTim.vszTimModeReglement)
                            {
                                case "C":
                                    szModeReglement = "CH"; break;
                                case "T":
                                    szModeReglement = "TR"; break;
                                case "P":
                                    szModeReglement = "PR"; break;
                                case "V":
                                    szModeReglement = "VI"; break;
                                case "LA":
                                    szModeReglement = "LC"; break;
                                case "NA":
                                    szModeReglement = "LC"; break;
                                case "BO":
                                    szModeReglement = "BO"; break;
                                case "AE":
                                    // AE maps to an empty code, which leaves an empty field
                                    // between two colons in the item.
                                    szModeReglement = ""; break;
                                case "UB":
                                    szModeReglement = "CB"; break;
                                case "ES":
                                    szModeReglement = "ES"; break;
                            }
                            szListeEcheancesLoc = szListeEcheancesLoc + szModeReglement + ":";
                            // The amount is the instalment's debit, with null read as zero,
                            // rounded to the money decimals count and written with "." as the
                            // separator.
                            szListeEcheancesLoc = szListeEcheancesLoc + ClassesDAO.Library.szMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strComptaFact.strTimForCompta.vlfTimMontantDebit),
                                                                                                         false, false, strImprFacturesArg.strDecimalisation.lNbreDecimalesForMonnaie, ".");
                            // MoveNext is only reached on the non-EOF branch, so the loop ends at
                            // the first EOF check after the last row.
                            strImprFacturesArg.strComptaFact.rcdTimEcheancierForCompta.MoveNext();
                        }
                        else
                        {
                            bWhile = true;
                        }
                    }
                    // The whole list is written raw inside INFOLIBRE, without passing through the
                    // escaping table.
                    szChaineInfolibreLoc = szChaineInfolibreLoc + szListeEcheancesLoc + "</INFOLIBRE>";
                    FileSystem.PrintLine(strImprFacturesArg.strComptaFact.iNumFileGenerXmlCompta, szChaineInfolibreLoc);

                    szChaineInfolibreLoc = szIndent2 + "</LIST_INFOLIBRE>";
                    FileSystem.PrintLine(strImprFacturesArg.strComptaFact.iNumFileGenerXmlCompta, szChaineInfolibreLoc);
                }

                // The recordset is closed whether or not it had rows. An exception before this
                // point skips the Close and goes to the handler.
                strImprFacturesArg.strComptaFact.rcdTimEcheancierForCompta.Close();
            }
            catch (Exception e)
            {
                // Reported and logged without rethrowing, so EcrireUneLigneComptable continues
                // with the lettering and analytic parts.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(e, "EcrireEcheancesOfFacture", "", CalneLia.BillingCore.Database.EnumWithArgLineCmde.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
            }
        }


        //===========================================================================
        private void EcrireUneLigneComptable(
                     ref BillingDAO.ConstantsTypes.StruImprFactures strImprFacturesArg)
        {
            String szBufferLoc;
            String szIndent1, szIndent2, szIndent3;

            // Indents: szIndent1 is six spaces for ECRITURE, szIndent2 eight for its children, and
            // szIndent3 ten for the analytic children.
            szIndent1 = szOneIndentXml() + szOneIndentXml() + szOneIndentXml();
            szIndent2 = szOneIndentXml() + szOneIndentXml() + szOneIndentXml()
                        + szOneIndentXml();
            szIndent3 = szOneIndentXml() + szOneIndentXml() + szOneIndentXml()
                        + szOneIndentXml() + szOneIndentXml();

            try
            {
                // A line whose credit and debit are both zero, or null, since lfNullZero turns
                // null into zero, produces no output at all.
                if (ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strComptaFact.strTim.vlfTimMontantCredit) != 0 ||
                    ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strComptaFact.strTim.vlfTimMontantDebit) != 0)
                {
                    // The tags below appear in the file in the order they are written.
                    szBufferLoc = szIndent1 + "<ECRITURE>";
                    FileSystem.PrintLine(strImprFacturesArg.strComptaFact.iNumFileGenerXmlCompta, szBufferLoc);

                    // Values come from strTim, which the caller fills from the current rcdTimOrig
                    // row just before this call.
                    AddTagInFileXml(ref strImprFacturesArg, szIndent2, "JOURNAL_NUMERO", ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strComptaFact.strTim.vszTimCodeJournal));
                    // The entry date uses the same XML date format as the exercise dates in the
                    // header.
                    AddTagInFileXml(ref strImprFacturesArg, szIndent2, "ECRITURE_DATE", ClassesDAO.Library.szRenvoieDatePourExportXmlCoala(strImprFacturesArg.strComptaFact.strTim.vTimDatePiece));
                    AddTagInFileXml(ref strImprFacturesArg, szIndent2, "ECRITURE_PIECE", ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strComptaFact.strTim.vszTimNumeroPiece));
                    AddTagInFileXml(ref strImprFacturesArg, szIndent2, "ECRITURE_REFERENCE", ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strComptaFact.strTim.vszTimReferencePiece));
                    AddTagInFileXml(ref strImprFacturesArg, szIndent2, "ECRITURE_REFECRITURE", ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strComptaFact.strTim.vszTimReferenceTire));
                    AddTagInFileXml(ref strImprFacturesArg, szIndent2, "COMPTE_NUMERO", ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strComptaFact.strTim.vszTimCompteGeneral));

                    // TIERS_NUMERO holds the auxiliary account only when the line is flagged as a
                    // client or auxiliary account. Otherwise an empty tag is still written, so the
                    // element is always present.
                    if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strImprFacturesArg.strComptaFact.strTim.viTimEstCompteClient) ||
                        ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strImprFacturesArg.strComptaFact.strTim.viTimEstCompteAuxiliaire))
                    {
                        AddTagInFileXml(ref strImprFacturesArg, szIndent2, "TIERS_NUMERO", ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strComptaFact.strTim.vszTimCompteAuxiliaire));
                    }
                    else
                    {
                        AddTagInFileXml(ref strImprFacturesArg, szIndent2, "TIERS_NUMERO", "");
                    }
                    AddTagInFileXml(ref strImprFacturesArg, szIndent2, "ECRITURE_INTITULE", ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strComptaFact.strTim.vszTimLibelleLigne));

                    // ECRITURE_SENS is 1 for a credit and is followed by the rounded credit
                    // amount; for credit 120 and debit 0, only this pair is written.
                    if (ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strComptaFact.strTim.vlfTimMontantCredit) != 0)
                    {
                        AddTagInFileXml(ref strImprFacturesArg, szIndent2, "ECRITURE_SENS", "1");
                        AddTagInFileXml(ref strImprFacturesArg, szIndent2, "ECRITURE_MONTANT", ClassesDAO.Library.szMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strComptaFact.strTim.vlfTimMontantCredit), false
                                         , false, strImprFacturesArg.strDecimalisation.lNbreDecimalesForMonnaie, "."));
                    }

                    // Debit side: ECRITURE_SENS 0 followed by the debit. If both amounts are
                    // non-zero, both pairs are written, credit first.
                    if (ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strComptaFact.strTim.vlfTimMontantDebit) != 0)
                    {
                        AddTagInFileXml(ref strImprFacturesArg, szIndent2, "ECRITURE_SENS", "0");
                        AddTagInFileXml(ref strImprFacturesArg, szIndent2, "ECRITURE_MONTANT", ClassesDAO.Library.szMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strComptaFact.strTim.vlfTimMontantDebit), false
                                         , false, strImprFacturesArg.strDecimalisation.lNbreDecimalesForMonnaie, "."));
                    }

                    // The lettering code follows the amounts and comes before any instalment or
                    // analytic block.
                    AddTagInFileXml(ref strImprFacturesArg, szIndent2, "ECRITURE_LETTRAGE", ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strComptaFact.strTim.vszTimCodeLettrage));

                    //--------
                    //En mode GI1 \ TRT, on a les cond° pour importer les échéances
                    //Il faut que le paramètre MultiEch de l'exercice soit à 1,
                    //la ligne d'ecriture dans Tim06 doit concerner un compte client + DROIT GENERATION EXPERT actif
                    if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strImprFacturesArg.strComptaFact.strTim.viTimExeSaisieMultiEcheance) &&
                        ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strImprFacturesArg.strComptaFact.strTim.viTimEstCompteClient) &&
                        strImprFacturesArg.strFiltrePrcp01.strFlagsDroitsAppli.bDroitsGenerationExpertFrm)
                    {
                        // Writes LIST_INFOLIBRE inside this ECRITURE, so it must run before the
                        // closing tag at the end of the block.
                        EcrireEcheancesOfFacture(ref strImprFacturesArg);
                    }

                    //Verifier s'il faut ecrire une ecriture analytique
                    if (ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strComptaFact.strTim.vszTimCompteAnalytique) != "")
                    {
                        // One analytic section per line. LIST_ECRITUREA and ECRITUREA both sit at
                        // the same eight-space indent.
                        szBufferLoc = szIndent2 + "<LIST_ECRITUREA>";
                        FileSystem.PrintLine(strImprFacturesArg.strComptaFact.iNumFileGenerXmlCompta, szBufferLoc);

                        szBufferLoc = szIndent2 + "<ECRITUREA>";
                        FileSystem.PrintLine(strImprFacturesArg.strComptaFact.iNumFileGenerXmlCompta, szBufferLoc);
                        // The section plan is fixed at 1; only the section number comes from the
                        // line.
                        AddTagInFileXml(ref strImprFacturesArg, szIndent3, "SECTION_PLAN", "1");
                        AddTagInFileXml(ref strImprFacturesArg, szIndent3, "SECTION_NUMERO", ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strComptaFact.strTim.vszTimCompteAnalytique));

                        // The analytic amount repeats the general amount. With both credit and
                        // debit non-zero, two ECRITUREA_MONTANT tags are written.
                        if (ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strComptaFact.strTim.vlfTimMontantCredit) != 0)
                        {
                            AddTagInFileXml(ref strImprFacturesArg, szIndent3, "ECRITUREA_MONTANT", ClassesDAO.Library.szMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strComptaFact.strTim.vlfTimMontantCredit),
                                                                                                                                      false, false, strImprFacturesArg.strDecimalisation.lNbreDecimalesForMonnaie, "."));
                        }

                        if (ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strComptaFact.strTim.vlfTimMontantDebit) != 0)
                        {
                            AddTagInFileXml(ref strImprFacturesArg, szIndent3, "ECRITUREA_MONTANT", ClassesDAO.Library.szMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strComptaFact.strTim.vlfTimMontantDebit),
                                                                                                                                      false, false, strImprFacturesArg.strDecimalisation.lNbreDecimalesForMonnaie, "."));
                        }

                        szBufferLoc = szIndent2 + "</ECRITUREA>";
                        FileSystem.PrintLine(strImprFacturesArg.strComptaFact.iNumFileGenerXmlCompta, szBufferLoc);

                        szBufferLoc = szIndent2 + "</LIST_ECRITUREA>";
                        FileSystem.PrintLine(strImprFacturesArg.strComptaFact.iNumFileGenerXmlCompta, szBufferLoc);
                    }

                    // Closes the ECRITURE opened above. Lines skipped by the amount test leave no
                    // tag behind.
                    szBufferLoc = szIndent1 + "</ECRITURE>";
                    FileSystem.PrintLine(strImprFacturesArg.strComptaFact.iNumFileGenerXmlCompta, szBufferLoc);
                }
            }
            catch (Exception e)
            {
                // Reported and logged without rethrowing, so the caller's loop moves on to the
                // next entry row.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(e, "EcrireUneLigneComptable", "", CalneLia.BillingCore.Database.EnumWithArgLineCmde.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
            }
        }


        //===========================================================================
        private void EcrireListeJournalInFileXml(
                     ref BillingDAO.ConstantsTypes.StruImprFactures strImprFacturesArg)
        {
            Boolean bWhile, bTypeJournalExp;
            String szBufferLoc, szLibelleJou, szIndent1, szIndent2, szIndent3;
            // These table structures are created once and reused for every journal row; the
            // lookups below fill them in place.
            BillingDAO.Tables.TableJournaux strTabJournaux = new Tables.TableJournaux();
            BillingDAO.Tables.TableProduits strTabProduits = new Tables.TableProduits();
            BillingDAO.Tables.TableProduitTer strTabProduitTer = new BillingDAO.Tables.TableProduitTer();
            BillingDAO.Tables.TableProduitAutre strTabProduitAutre = new Tables.TableProduitAutre();

            try
            {
                // Here szIndent2 is four spaces for LIST_JOURNAL, szIndent1 six for JOURNAL and
                // szIndent3 eight for its children, so the numbering differs from the header's.
                szIndent2 = szOneIndentXml() + szOneIndentXml();
                szIndent1 = szOneIndentXml() + szOneIndentXml() + szOneIndentXml();
                szIndent3 = szOneIndentXml() + szOneIndentXml() + szOneIndentXml() + szOneIndentXml();

                // With no journal rows, LIST_JOURNAL is left out of the file.
                if (strImprFacturesArg.strComptaFact.rcdTimADOJournal.RecordCount > 0)
                {
                    szBufferLoc = szIndent2 + "<LIST_JOURNAL>";
                    FileSystem.PrintLine(strImprFacturesArg.strComptaFact.iNumFileGenerXmlCompta, szBufferLoc);

                    // The journal recordset is opened by OpenRecordSetTimForCompta in
                    // ParcourirEcrituresUnExerciceComptable and is walked from the first row to
                    // EOF.
                    strImprFacturesArg.strComptaFact.rcdTimADOJournal.MoveFirst();
                    bWhile = false;
                    while (bWhile == false)
                    {
                        if (strImprFacturesArg.strComptaFact.rcdTimADOJournal.EOF == false)
                        {
                            // The type flag is reset for each journal row.
                            bTypeJournalExp = false;
                            szBufferLoc = szIndent1 + "<JOURNAL>";
                            FileSystem.PrintLine(strImprFacturesArg.strComptaFact.iNumFileGenerXmlCompta, szBufferLoc);

                            // JOURNAL_NUMERO is the timCodeJournal column of the current row, read
                            // through vszNullValueDbADODB.
                            AddTagInFileXml(ref strImprFacturesArg, szIndent3, "JOURNAL_NUMERO", ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strImprFacturesArg.strComptaFact.rcdTimADOJournal, "timCodeJournal")));

                            // When the run exports MP100 entries, every journal gets type 2.
                            if (strImprFacturesArg.strComptaFact.bEcrituresMP100)
                            {
                                bTypeJournalExp = true;
                            }

                            // The code doubles as the title, used when no journal record or no
                            // label is found.
                            szLibelleJou = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strImprFacturesArg.strComptaFact.rcdTimADOJournal, "timCodeJournal"));

                            // The journal record is looked up by exercise record number, journal
                            // code and the date vRechDateDebMois gives for the exercise start.
                            strTabJournaux.vlJouNoEnregExe = strImprFacturesArg.strComptaFact.strExe.vlExeNoEnreg;
                            strTabJournaux.vszJouCodeJournal = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strImprFacturesArg.strComptaFact.rcdTimADOJournal, "timCodeJournal"));
                            strTabJournaux.vJouDate = ClassesDAO.CopyLibrary.vRechDateDebMois(strImprFacturesArg.strComptaFact.strExe.vExeDateDebut);
                            if (ClassesDAO.RechEnregTables.bRechEnregTableJournaux(strImprFacturesArg.strArg, strTabJournaux))
                            {
                                // On a hit, the journal's product record number drives the product
                                // lookup. The product code is then read from strTabProduits as
                                // that lookup left it.
                                strTabProduits.vlPrdNoEnreg = strTabJournaux.vlJouNoEnregPrd;

                                //Rechercher le produit attaché à ce journal
                                ClassesDAO.RechEnregTables.bRechEnregTableProduitsWithNoEnreg(strImprFacturesArg.strArg,
                                                                                              strTabProduits,
                                                                                              strTabProduitTer,
                                                                                              strTabProduitAutre);
                                // A non-empty label replaces the code as the title.
                                if (ClassesDAO.CopyLibrary.szNullVide(strTabJournaux.vszJouLibelle) != "")
                                {
                                    szLibelleJou = ClassesDAO.CopyLibrary.szNullVide(strTabJournaux.vszJouLibelle);
                                }

                                // A product code of "T", in either case, also makes the journal
                                // type 2.
                                if (Strings.UCase(ClassesDAO.CopyLibrary.szNullVide(strTabProduits.vszPrdCodeProduit)) == "T")
                                {
                                    bTypeJournalExp = true;
                                }
                            }


                            // Type 2 journals also get COMPTE_NUMERO with the journal's default
                            // account when that account is not empty. Type 1 journals get only
                            // number, type and title.
                            if (bTypeJournalExp)
                            {
                                AddTagInFileXml(ref strImprFacturesArg, szIndent3, "JOURNAL_TYPE", "2");

                                if (ClassesDAO.CopyLibrary.szNullVide(strTabJournaux.vszJouCompteDefaut) != "")
                                {
                                    AddTagInFileXml(ref strImprFacturesArg, szIndent3, "COMPTE_NUMERO", ClassesDAO.CopyLibrary.szNullVide(strTabJournaux.vszJouCompteDefaut));
                                }
                            }
                            else
                            {
                                AddTagInFileXml(ref strImprFacturesArg, szIndent3, "JOURNAL_TYPE", "1");
                            }

                            // The title is escaped like every other tag value.
                            AddTagInFileXml(ref strImprFacturesArg, szIndent3, "JOURNAL_INTITULE", szLibelleJou);

                            szBufferLoc = szIndent1 + "</JOURNAL>";
                            FileSystem.PrintLine(strImprFacturesArg.strComptaFact.iNumFileGenerXmlCompta, szBufferLoc);

                            // MoveNext is inside the non-EOF branch, so the loop stops on the
                            // check after the last row.
                            strImprFacturesArg.strComptaFact.rcdTimADOJournal.MoveNext();
                        }
                        else
                        {
                            bWhile = true;
                        }
                    }

                    // Closing LIST_JOURNAL returns to the DONNEES level, where LIST_ECRITURE is
                    // written next.
                    szBufferLoc = szIndent2 + "</LIST_JOURNAL>";
                    FileSystem.PrintLine(strImprFacturesArg.strComptaFact.iNumFileGenerXmlCompta, szBufferLoc);
                }
            }
            catch (Exception e)
            {
                // Reported and logged without rethrowing, so the caller still writes the entry
                // list.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(e, "EcrireListeJournalInFileXml", "", CalneLia.BillingCore.Database.EnumWithArgLineCmde.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
            }
        }


        //===========================================================================
        private void ParcourirEcrituresUnExerciceComptable(
                     ref BillingDAO.ConstantsTypes.StruImprFactures strImprFacturesArg)
        {
            String szBufferLoc;

            try
            {
                // The exercise's start and end dates bound the recordsets opened below.
                strImprFacturesArg.strComptaFact.vOpenRcdTimDateDebut = strImprFacturesArg.strComptaFact.strExe.vExeDateDebut;
                strImprFacturesArg.strComptaFact.vOpenRcdTimDateFin = strImprFacturesArg.strComptaFact.strExe.vExeDateFin;
                // Two set-ups of the same call. MP100 mode uses treatment type 9 with no schedule
                // option; the other mode uses type 10 with WithoutDatasFromEcheancierCompta. Both
                // ask for the journal and entry recordsets.
                if (strImprFacturesArg.strComptaFact.bEcrituresMP100)
                {
                    //On purrait gerer d'autres types d'exportations
                    strImprFacturesArg.iTypeTraitement = 9;

                    // bOpenRcdTimWithEcrituresTimOk is set to true only in this branch.
                    strImprFacturesArg.strComptaFact.bOpenRcdTimWithEcrituresTimOk = true;
                    strImprFacturesArg.strComptaFact.enumTimOpenRecordSet = BillingDAO.ConstantsTypes.EnumTimOpenRecordSet.OpenRcdTimJournalAndRcdTimADORecordSet;
                    strImprFacturesArg.strComptaFact.enumDatasFromEcheancierForCompta = BillingDAO.ConstantsTypes.EnumDatasFromEcheancierForCompta.None;
                    // The recordsets read below, rcdTimOrig and rcdTimADOJournal, are expected to
                    // be open after this call.
                    ClassesDAO.MP100Factures02.OpenRecordSetTimForCompta(ref strImprFacturesArg);
                    
                }
                else
                {
                    //On purrait gerer d'autres types d'exportations
                    strImprFacturesArg.iTypeTraitement = 10;

                    strImprFacturesArg.strComptaFact.bOpenRcdTimWithEcrituresTimOk = false;
                    strImprFacturesArg.strComptaFact.enumTimOpenRecordSet = BillingDAO.ConstantsTypes.EnumTimOpenRecordSet.OpenRcdTimJournalAndRcdTimADORecordSet;
                    strImprFacturesArg.strComptaFact.enumDatasFromEcheancierForCompta = BillingDAO.ConstantsTypes.EnumDatasFromEcheancierForCompta.WithoutDatasFromEcheancierCompta;
                    ClassesDAO.MP100Factures02.OpenRecordSetTimForCompta(ref strImprFacturesArg);
                }

                // The decimal separator is stored on the structure before any line is written.
                strImprFacturesArg.szDecimalSeparatorForFact = ClassesDAO.CopyLibrary.szGetDecimalSeparator();

                // An exercise with no entry lines gets no XML file and no line in the list file.
                if (strImprFacturesArg.strComptaFact.rcdTimOrig.RecordCount > 0)
                {
                    //Entête du fichier
                    GenereEnteteFichierXML(ref strImprFacturesArg);

                    //Ajouter la liste des journaux du fichiers
                    EcrireListeJournalInFileXml(ref strImprFacturesArg);

                    //Lecture de des écritures
                    Boolean bWhile;
                    // LIST_ECRITURE sits at four spaces, after the journal list, inside DONNEES.
                    szBufferLoc = szOneIndentXml() + szOneIndentXml() + "<LIST_ECRITURE>";
                    FileSystem.PrintLine(strImprFacturesArg.strComptaFact.iNumFileGenerXmlCompta, szBufferLoc);

                    // Each row is loaded into strTim and then written. EcrireUneLigneComptable
                    // reads only strTim, so the copy must happen first.
                    strImprFacturesArg.strComptaFact.rcdTimOrig.MoveFirst();
                    bWhile = false;
                    while (bWhile == false)
                    {
                        if (strImprFacturesArg.strComptaFact.rcdTimOrig.EOF == false)
                        {
                            ClassesDAO.RensStructTables.RensStruTableTempImportMP100(strImprFacturesArg.strComptaFact.rcdTimOrig,
                                                                                     strImprFacturesArg.strComptaFact.strTim);
                            // Errors on a single line are handled inside EcrireUneLigneComptable,
                            // so the loop carries on with the next row.
                            EcrireUneLigneComptable(ref strImprFacturesArg);
                            //Passer au suivant
                            strImprFacturesArg.strComptaFact.rcdTimOrig.MoveNext();
                        }
                        else
                        {
                            bWhile = true;
                        }
                    }

                    // Closes the entry list before GenereFinFichierXml closes DONNEES and the root
                    // and records the file in the list file.
                    szBufferLoc = szOneIndentXml() + szOneIndentXml() + "</LIST_ECRITURE>";
                    FileSystem.PrintLine(strImprFacturesArg.strComptaFact.iNumFileGenerXmlCompta, szBufferLoc);

                    GenereFinFichierXml(ref strImprFacturesArg);
                }

                // Both recordsets are closed at the end of every exercise, because the next
                // exercise reopens them with its own dates.
                strImprFacturesArg.strComptaFact.rcdTimOrig.Close();
                strImprFacturesArg.strComptaFact.rcdTimADOJournal.Close();

            }
            catch (Exception e)
            {
                // An error here is reported and not rethrown, so the caller moves on to the next
                // exercise.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(e, "ParcourirEcrituresUnExerciceComptable", "", CalneLia.BillingCore.Database.EnumWithArgLineCmde.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
            }
        }


        //===========================================================================
        public void LancerGenererXMLWithTempImportMP100(
                    ref BillingDAO.ConstantsTypes.StruMouli strMouliArg,
                    Boolean bEcrituresMP100Arg)
        {
            String szSqlLoc;
            Boolean bWhile;
            // All state for the run lives in this local structure, built from the class's
            // ArgumentsDAO and ClassesDAO and passed by ref to every step.
            BillingDAO.ConstantsTypes.StruImprFactures strImprFacturesLoc =
                    new BillingDAO.ConstantsTypes.StruImprFactures(ArgumentsDAO, ClassesDAO);

            try
            {
                // Initialize runs first, then strArg is copied from strMouliArg before anything
                // reads it; strMouliArg itself is only read.
                strImprFacturesLoc.Initialize();
                strImprFacturesLoc.strArg = strMouliArg.strArg;
                // Billing elements, then the timestamp setting, are loaded into the structure
                // before the database is opened.
                ClassesDAO.ImprFact01.LoadElementFacturationXmlForStruImprFactures(ref strImprFacturesLoc,
                                                                                   true, true, EnumLoadFileXml.Yes);
                strImprFacturesLoc.RechActivationHorodatageFactures(true, true);

                // Opens the SQL Server database with strArg. The recordsets below are read through
                // it, and CloseBaseSqlServerADO closes it at the end.
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strImprFacturesLoc.strArg, 3, BillingDAO.ConstantsTypes.EnumBaseOpened.BaseGI, BillingCore.Database.EnumAffDialogException.Yes, BillingCore.Database.EnumEndPrgException.No);

                //Spécifier tous les exercices du dossier
                strImprFacturesLoc.strComptaFact.bEcrituresMP100 = bEcrituresMP100Arg;
                // The query lists every exercise of the dossier whose code is vszCodeEntite1Frm,
                // ordered by start date, so files and list lines follow the exercises in date
                // order.
                szSqlLoc = "Select * From Exercices ";
                szSqlLoc = szSqlLoc + " Inner Join Dossiers On (Dossiers.dosNoEnreg = Exercices.exeNoEnregDos)";
                szSqlLoc = szSqlLoc + Strings.Space(1) + "Where" + Strings.Space(1);
                szSqlLoc = szSqlLoc + "Dossiers.dosCodeDossier = " + ClassesDAO.Library.szRenvChaineSQL(strImprFacturesLoc.strFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite1Frm, false);
                szSqlLoc = szSqlLoc + " Order By Exercices.exeDateDebut";
                // The result lands in rcdExeADO, which the loop below walks.
                ClassesDAO.LibraryBdd.OpenRecordSetADODB(strImprFacturesLoc.strComptaFact.rcdExeADO, szSqlLoc, strImprFacturesLoc.strArg);
                // With no exercise, the table is not built and no file is created. Otherwise the
                // special-character table is built once, before the loop, so every AddTagInFileXml
                // in every exercise can escape values.
                if (strImprFacturesLoc.strComptaFact.rcdExeADO.RecordCount > 0)
                {
                    //Créer le tableau des caractères spéciaux
                    CreateTableauCaracteresSpeciaux(ref strImprFacturesLoc);

                    //Pour tous les exercices de ce dossier
                    strImprFacturesLoc.strComptaFact.rcdExeADO.MoveFirst();
                    bWhile = false;
                    while (bWhile == false)
                    {
                        if (strImprFacturesLoc.strComptaFact.rcdExeADO.EOF == false)
                        {
                            // Copies the current exercise row into strExe, which supplies the
                            // dates and record number to every method called for this exercise.
                            ClassesDAO.RensStructTables.RensStruTableExercices(strImprFacturesLoc.strComptaFact.rcdExeADO, strImprFacturesLoc.strComptaFact.strExe);
                            // Each exercise writes its own XML file, while the list file opened
                            // for the first exercise stays open across iterations.
                            ParcourirEcrituresUnExerciceComptable(ref strImprFacturesLoc);

                            //Passer au suivant
                            strImprFacturesLoc.strComptaFact.rcdExeADO.MoveNext();
                        }
                        else
                        {
                            bWhile = true;
                        }
                    }
                }

                //Fermeture du fichier avec les noms des fichiers XML des
                //écritures par exercicce
                if (strImprFacturesLoc.strComptaFact.bOpenFileGenerLstXmlCompta)
                {
                    // The list file is closed only if some exercise opened it.
                    FileSystem.FileClose(strImprFacturesLoc.strComptaFact.iNumFileGenerLstXmlCompta);
                    strImprFacturesLoc.strComptaFact.bOpenFileGenerLstXmlCompta = false;
                }

                //Fermer les différents RecordSet ouvert pour la comptabilisation
                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(strImprFacturesLoc.strComptaFact.rcdTimADOJournal);
                // CloseNothingRecordSetADO is applied to all three recordsets after the loop,
                // including the two already closed for each exercise.
                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(strImprFacturesLoc.strComptaFact.rcdTimOrig);
                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(strImprFacturesLoc.strComptaFact.rcdExeADO);


                // The database is closed last, after all recordsets.
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strImprFacturesLoc.strArg.strTbaSql);
            }
            catch (Exception e)
            {
                // Errors are shown in a dialog and logged, and are not rethrown to the caller.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(e, "LancerGenererXMLWithTempImportMP100", "", CalneLia.BillingCore.Database.EnumWithArgLineCmde.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
            }
        }
    }
}
