/*
 * Reads the offline-entry settings from valbedor.SaisieDeconnectee.Xml in the local bases folder
 * and returns them as a billing id string and a set of booleans, some of them reconciled with the
 * GI section of the local configuration. Each public method builds a fresh StruXmlReadCmi, calls
 * Initialize, stores the caller's StruArg in it and then runs ReadXmlGi2SaisieDeconnecteeXml. That
 * method finds and loads the file and passes the loaded document to
 * ReadDatasEnteteXmlGi2SaisieDeconnecteeXml for parsing. Nothing is cached between calls, so every
 * public call reads the file again when it exists. Each option is kept twice, as its raw string
 * and as a bool, and the string is set to null when its upper-cased text is neither TRUE nor
 * FALSE.
 */
using BillingDAO.Libraries;
using BillingDAO.Temps;

using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Xml;

using Microsoft.VisualBasic;

using CalneLia.BillingCore.ConstantsTypes;
using CalneLia.BillingCore.Database;
using BillingDAO.ConstantsTypes;

namespace BillingDAO.Temps
{
    /// <summary>
    /// Keeps the two objects given to the constructor. ClassesDAO supplies every helper used here
    /// (XML reading, file test, path, configuration and error dialog), and ArgumentsDAO is only
    /// passed on to each new StruXmlReadCmi.
    /// </summary>
    public class FichierXml01
    {
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        /// <summary>
        /// Stores both arguments as given, with no null check.
        /// </summary>
        public FichierXml01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
        }
        #region fichier valbedor.SaisieDeconnectee.Xml
        /// <summary>
        /// Parses the loaded valbedor.SaisieDeconnectee.Xml document into the offline-entry settings. It
        /// requires objXMLDOMCmi to be loaded by the caller.
        /// </summary>
        private void ReadDatasEnteteXmlGi2SaisieDeconnecteeXml(StruXmlReadCmi strXmlReadCmiArg)
        {

            // Holds the raw text of the element being read and is reused for each option in turn,
            // so its value is only meaningful between one read and the next.
            string vszVariable;

            try 
            {

                // Selects the VALBEDOR children of the loaded document. When there are none, the
                // loop body never runs and every field keeps the value Initialize gave it.
                strXmlReadCmiArg.strReadXml.objNodes = strXmlReadCmiArg.strReadXml.objXMLDOMCmi.SelectNodes("VALBEDOR");

                // Every VALBEDOR node is read in turn, and each one overwrites the same fields, so when
                // several nodes exist the values from the last one win.
                foreach (System.Xml.XmlNode objXmlNodeClient in strXmlReadCmiArg.strReadXml.objNodes)
	            {
	                // Every element read below is given strReadXml by ref, so the current node
	                // must be stored in objBookNode before the header and element reads.
	                strXmlReadCmiArg.strReadXml.objBookNode = objXmlNodeClient;
                    // Fills strDatasEnteteXml from the header of the current node, including
                    // vszNoVersionXml, which the next test depends on.
                    ClassesDAO.LibraryXml.ReadDatasEnteteXmlStruDatasEnteteXml(ref strXmlReadCmiArg.strReadXml, ref strXmlReadCmiArg.strDatasEnteteXml);



	                // This is an exact string comparison, so a version written as "2.0" or " 2"
	                // does not match and COOLIDFACTURATION is not read.
	                if (strXmlReadCmiArg.strDatasEnteteXml.vszNoVersionXml == "2")
	                {

                        // The billing id is read only for version 2. Otherwise
                        // vszCoolIdFacturation keeps its earlier value, which
                        // szRechCoolidFacturationInFileXml then returns.
                        strXmlReadCmiArg.strGi2SaisieDeconnecteeXml.vszCoolIdFacturation = ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strXmlReadCmiArg.strReadXml, "COOLIDFACTURATION", 2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);

	                }

                    // USER is read whatever the version and is stored as text, with no TRUE/FALSE
                    // check.
                    strXmlReadCmiArg.strGi2SaisieDeconnecteeXml.vszUserCoala = ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strXmlReadCmiArg.strReadXml, "USER", 2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);


                    // Reads the SAISIEDECONNECTEE element, which is the first of the options kept
                    // both as text and as a bool.
                    vszVariable = ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strXmlReadCmiArg.strReadXml, "SAISIEDECONNECTEE", 2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);



                    // The raw text is stored before the test, so that the branch below can clear
                    // it when the value is not a recognised boolean.
                    strXmlReadCmiArg.strGi2SaisieDeconnecteeXml.vszSaisieModeDeconnectee = vszVariable;



                    // Example: the text "true" becomes "TRUE", so the bool is set to true and the
                    // string "true" is kept.
                    if (Strings.UCase(ClassesDAO.CopyLibrary.szNullVide(vszVariable)) == "TRUE")
	                {

                        strXmlReadCmiArg.strGi2SaisieDeconnecteeXml.bSaisieModeDeconnectee = true;

	                }
	                else
	                {
                        // Any other text gives false. The string is cleared below only when the
                        // text is not FALSE either.
                        strXmlReadCmiArg.strGi2SaisieDeconnecteeXml.bSaisieModeDeconnectee = false;
                         
		                if (Strings.UCase(ClassesDAO.CopyLibrary.szNullVide(vszVariable)) != "FALSE")
		                {
		                    // Example: "Oui" gives false with a null string, which the
		                    // bTesterEcrire methods treat as unset, while "false" keeps its string
		                    // and counts as set to false.
		                    strXmlReadCmiArg.strGi2SaisieDeconnecteeXml.vszSaisieModeDeconnectee = null; 

		                }
	                }


                    // Applies the same TRUE/FALSE rule to PROGUID_UNIQUEIDENTIFIER.
                    vszVariable = ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strXmlReadCmiArg.strReadXml, "PROGUID_UNIQUEIDENTIFIER", 2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);

                    strXmlReadCmiArg.strGi2SaisieDeconnecteeXml.vszProGuidIsUniqueIdentifier = vszVariable;
                    if (Strings.UCase(ClassesDAO.CopyLibrary.szNullVide(vszVariable)) == "TRUE")
                    {

                        strXmlReadCmiArg.strGi2SaisieDeconnecteeXml.bProGuidIsUniqueIdentifier = true;

                    }
                    else
                    {
                        strXmlReadCmiArg.strGi2SaisieDeconnecteeXml.bProGuidIsUniqueIdentifier = false;

                        if (Strings.UCase(ClassesDAO.CopyLibrary.szNullVide(vszVariable)) != "FALSE")
                        {
                            strXmlReadCmiArg.strGi2SaisieDeconnecteeXml.vszProGuidIsUniqueIdentifier = null;

                        }
                    }


                    // FORFAITACTIVITE: "TRUE" in any letter case sets the bool, "FALSE" clears it,
                    // and any other text also nulls vszSaisieForfaitActivite.
                    vszVariable = ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strXmlReadCmiArg.strReadXml, "FORFAITACTIVITE", 2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);

                    strXmlReadCmiArg.strGi2SaisieDeconnecteeXml.vszSaisieForfaitActivite = vszVariable;

                    if (Strings.UCase(ClassesDAO.CopyLibrary.szNullVide(vszVariable)) == "TRUE")
                    {
                        strXmlReadCmiArg.strGi2SaisieDeconnecteeXml.bSaisieForfaitActivite = true;
                    }
                    else
                    {
                        strXmlReadCmiArg.strGi2SaisieDeconnecteeXml.bSaisieForfaitActivite = false;

                        if (Strings.UCase(ClassesDAO.CopyLibrary.szNullVide(vszVariable)) != "FALSE")
                        {
                            strXmlReadCmiArg.strGi2SaisieDeconnecteeXml.vszSaisieForfaitActivite = null;

                        }
                    }

                    // COMPTEAUXILIAIREFD follows the same rule.
                    // bTesterEcrireSaisieCompteAuxiliaireFD later reads both the string and the
                    // bool set here.
                    vszVariable = ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strXmlReadCmiArg.strReadXml, "COMPTEAUXILIAIREFD", 2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);

                    strXmlReadCmiArg.strGi2SaisieDeconnecteeXml.vszSaisieCompteAuxiliaireFD = vszVariable;

                    if (Strings.UCase(ClassesDAO.CopyLibrary.szNullVide(vszVariable)) == "TRUE")
                    {
                        strXmlReadCmiArg.strGi2SaisieDeconnecteeXml.bSaisieCompteAuxiliaireFD = true;
                    }
                    else
                    {
                        strXmlReadCmiArg.strGi2SaisieDeconnecteeXml.bSaisieCompteAuxiliaireFD = false;

                        if (Strings.UCase(ClassesDAO.CopyLibrary.szNullVide(vszVariable)) != "FALSE")
                        {
                            strXmlReadCmiArg.strGi2SaisieDeconnecteeXml.vszSaisieCompteAuxiliaireFD = null;

                        }
                    }

                    // SECTIONANALYTIQUEFD follows the same rule, and its result is used by
                    // bTesterEcrireSaisieSectionAnalytiqueFD.
                    vszVariable = ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strXmlReadCmiArg.strReadXml, "SECTIONANALYTIQUEFD", 2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);

                    strXmlReadCmiArg.strGi2SaisieDeconnecteeXml.vszSaisieSectionAnalytiqueFD = vszVariable;

                    if (Strings.UCase(ClassesDAO.CopyLibrary.szNullVide(vszVariable)) == "TRUE")
                    {
                        strXmlReadCmiArg.strGi2SaisieDeconnecteeXml.bSaisieSectionAnalytiqueFD = true;
                    }
                    else
                    {
                        strXmlReadCmiArg.strGi2SaisieDeconnecteeXml.bSaisieSectionAnalytiqueFD = false;

                        if (Strings.UCase(ClassesDAO.CopyLibrary.szNullVide(vszVariable)) != "FALSE")
                        {
                            strXmlReadCmiArg.strGi2SaisieDeconnecteeXml.vszSaisieSectionAnalytiqueFD = null;

                        }
                    }

                    // SAISIEASSISTEETEMPS follows the same rule. Example: "TRUE" sets the bool to
                    // true, while "1" gives false and a null string.
                    vszVariable = ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strXmlReadCmiArg.strReadXml, "SAISIEASSISTEETEMPS", 2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);

                    strXmlReadCmiArg.strGi2SaisieDeconnecteeXml.vszSaisieAssisteeTemps = vszVariable;

                    if (Strings.UCase(ClassesDAO.CopyLibrary.szNullVide(vszVariable)) == "TRUE")
                    {
                        strXmlReadCmiArg.strGi2SaisieDeconnecteeXml.bSaisieAssisteeTemps = true;
                    }
                    else
                    {
                        strXmlReadCmiArg.strGi2SaisieDeconnecteeXml.bSaisieAssisteeTemps = false;

                        if (Strings.UCase(ClassesDAO.CopyLibrary.szNullVide(vszVariable)) != "FALSE")
                        {
                            strXmlReadCmiArg.strGi2SaisieDeconnecteeXml.vszSaisieAssisteeTemps = null;

                        }
                    }

                    // SAISIELIBELLELIBRESAISIEFD follows the same rule, and its result is used by
                    // bTesterEcrireSaisieLibelleLibreSaisieFD.
                    vszVariable = ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strXmlReadCmiArg.strReadXml, "SAISIELIBELLELIBRESAISIEFD", 2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);

                    strXmlReadCmiArg.strGi2SaisieDeconnecteeXml.vszSaisieLibelleLibreSaisieFD = vszVariable;

                    if (Strings.UCase(ClassesDAO.CopyLibrary.szNullVide(vszVariable)) == "TRUE")
                    {
                        strXmlReadCmiArg.strGi2SaisieDeconnecteeXml.bSaisieLibelleLibreSaisieFD = true;
                    }
                    else
                    {
                        strXmlReadCmiArg.strGi2SaisieDeconnecteeXml.bSaisieLibelleLibreSaisieFD = false;

                        if (Strings.UCase(ClassesDAO.CopyLibrary.szNullVide(vszVariable)) != "FALSE")
                        {
                            strXmlReadCmiArg.strGi2SaisieDeconnecteeXml.vszSaisieLibelleLibreSaisieFD = null;

                        }
                    }

                    // COLONNECODEACTIVITESAISIETEMPS follows the same rule. Note that the XML
                    // element name and the configuration key used later are the same for this
                    // option.
                    vszVariable = ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strXmlReadCmiArg.strReadXml, "COLONNECODEACTIVITESAISIETEMPS", 2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);

                    strXmlReadCmiArg.strGi2SaisieDeconnecteeXml.vszSaisieColonneCodeActiviteSaisieTemps = vszVariable;

                    if (Strings.UCase(ClassesDAO.CopyLibrary.szNullVide(vszVariable)) == "TRUE")
                    {
                        strXmlReadCmiArg.strGi2SaisieDeconnecteeXml.bSaisieColonneCodeActiviteSaisieTemps = true;
                    }
                    else
                    {
                        strXmlReadCmiArg.strGi2SaisieDeconnecteeXml.bSaisieColonneCodeActiviteSaisieTemps = false;

                        if (Strings.UCase(ClassesDAO.CopyLibrary.szNullVide(vszVariable)) != "FALSE")
                        {
                            strXmlReadCmiArg.strGi2SaisieDeconnecteeXml.vszSaisieColonneCodeActiviteSaisieTemps = null;

                        }
                    }

                    // COLONNECODEACTIVITESAISIEFD is the last option read for each node, using the
                    // same TRUE/FALSE rule.
                    vszVariable = ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref strXmlReadCmiArg.strReadXml, "COLONNECODEACTIVITESAISIEFD", 2, EnumEndPrgException.Yes, EnumReadBookNode.NodeEntete);

                    strXmlReadCmiArg.strGi2SaisieDeconnecteeXml.vszSaisieColonneCodeActiviteSaisieFD = vszVariable;

                    if (Strings.UCase(ClassesDAO.CopyLibrary.szNullVide(vszVariable)) == "TRUE")
                    {
                        strXmlReadCmiArg.strGi2SaisieDeconnecteeXml.bSaisieColonneCodeActiviteSaisieFD = true;
                    }
                    else
                    {
                        strXmlReadCmiArg.strGi2SaisieDeconnecteeXml.bSaisieColonneCodeActiviteSaisieFD = false;

                        if (Strings.UCase(ClassesDAO.CopyLibrary.szNullVide(vszVariable)) != "FALSE")
                        {
                            strXmlReadCmiArg.strGi2SaisieDeconnecteeXml.vszSaisieColonneCodeActiviteSaisieFD = null;

                        }
                    }
                }
            }

            catch (Exception ex)
            {
                // The whole loop sits in one try, so an exception from any element read stops the
                // remaining reads. It is reported in a dialog and not rethrown, and the fields
                // that were not yet reached keep their earlier values.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "ReadDatasEnteteXmlGi2SaisieDeconnecteeXml");
            }
        }
        /// <summary>
        /// Locates valbedor.SaisieDeconnectee.Xml in the local bases folder, loads it and parses it.
        /// When the file is absent, nothing is read and the fields keep their defaults from
        /// Initialize.
        /// </summary>
        private void ReadXmlGi2SaisieDeconnecteeXml(StruXmlReadCmi strXmlReadCmiArg)
        {

            // Holds the full path of the settings file.
            string szVariable;

            try 
            {

                // The separator helper is called on the folder path before the file name is
                // appended. For example, a folder given as C:\Bases without a trailing backslash
                // still yields C:\Bases\valbedor.SaisieDeconnectee.Xml.
                szVariable = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathLocalBases()) + "valbedor.SaisieDeconnectee.Xml";


                // Le fichier s'il existe
                if (ClassesDAO.CopyLibraries.bTesteExisteFichierWithFSO(szVariable, EnumAffDialogException.No))
                {


                    // These strReadXml fields are filled in before bLoadXMLFilesCmiAmi, which
                    // receives strReadXml by ref together with them. szPathFileNameXmlRead names
                    // the file to load.
                    strXmlReadCmiArg.strReadXml.bFileXmlASupprimer = false;
                    strXmlReadCmiArg.strReadXml.iTypeTrait = 8;
                    strXmlReadCmiArg.strReadXml.szDecimalSeparator = ClassesDAO.CopyLibrary.szGetDecimalSeparator();
                    strXmlReadCmiArg.strReadXml.szPathFileNameXmlRead = szVariable;
                    // Parsing follows directly after the load, reading from objXMLDOMCmi as
                    // ReadDatasEnteteXmlGi2SaisieDeconnecteeXml requires.
                    ClassesDAO.LibraryXml.bLoadXMLFilesCmiAmi(ref strXmlReadCmiArg.strReadXml, EnumEndPrgException.No, EnumAffDialogException.No);

                    ReadDatasEnteteXmlGi2SaisieDeconnecteeXml(strXmlReadCmiArg);

                }

                // Runs whether or not the file existed, so the document is released after every
                // read.
                strXmlReadCmiArg.strReadXml.SetObjXMLDOMCmiToNull();


            }
            catch (Exception ex)
            {

                // The parser catches its own exceptions, so failures that reach this block come
                // from building the path, testing the file or loading it. The document is released
                // before the dialog is shown.
                strXmlReadCmiArg.strReadXml.SetObjXMLDOMCmiToNull();
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "ReadXmlGi2SaisieDeconnecteeXml");
            }
        }

        /// <summary>
        /// Returns the COOLIDFACTURATION text passed through szNullVide. This value comes from the
        /// file only when the header version is "2"; otherwise it is whatever Initialize set.
        /// </summary>
        public string szRechCoolidFacturationInFileXml(StruArg strArgArg)
        {

            // A new StruXmlReadCmi is built on each call, so settings read by earlier calls are
            // never reused.
            StruXmlReadCmi strXmlReadCmiArg = new StruXmlReadCmi(ArgumentsDAO, ClassesDAO);
            // Initialize runs before strArg is assigned, so the caller's StruArg is set after
            // whatever defaults Initialize puts in place.
            strXmlReadCmiArg.Initialize();
            // remettre les valeurs par défaut si besoin
            strXmlReadCmiArg.strArg = strArgArg;

            ReadXmlGi2SaisieDeconnecteeXml(strXmlReadCmiArg);

            return ClassesDAO.CopyLibrary.szNullVide(strXmlReadCmiArg.strGi2SaisieDeconnecteeXml.vszCoolIdFacturation);

        }
        /// <summary>
        /// Returns the parsed bool directly, without the configuration fallback used by
        /// bTesterEcrireSaisieModeDeconnecte. When the file is absent or has no VALBEDOR node, the
        /// result is the value Initialize set.
        /// </summary>
        public bool bTesterSaisieModeDeconnecte(StruArg strArgArg)
        {

            StruXmlReadCmi strXmlReadCmiArg = new StruXmlReadCmi(ArgumentsDAO, ClassesDAO);
            strXmlReadCmiArg.Initialize();
            // remettre les valeurs par défaut si besoin
            strXmlReadCmiArg.strArg = strArgArg;

            ReadXmlGi2SaisieDeconnecteeXml(strXmlReadCmiArg);

            return strXmlReadCmiArg.strGi2SaisieDeconnecteeXml.bSaisieModeDeconnectee;

        }
        /// <summary>
        /// Combines the file's SAISIEDECONNECTEE option with the GI/SAISIEMODEDECONNECTE
        /// configuration entry.
        /// </summary>
        public bool bTesterEcrireSaisieModeDeconnecte(StruArg strArgArg)
        {
            StruXmlReadCmi strXmlReadCmiArg = new StruXmlReadCmi(ArgumentsDAO, ClassesDAO);
            strXmlReadCmiArg.Initialize();
            // remettre les valeurs par défaut si besoin
            strXmlReadCmiArg.strArg = strArgArg;

            ReadXmlGi2SaisieDeconnecteeXml(strXmlReadCmiArg);

            // An empty or null string means the file did not set this option, either because the
            // file, the VALBEDOR node or the element is missing or because the value was neither TRUE
            // nor FALSE and the parser cleared it. Only then is the local configuration value
            // returned as is.
            if (ClassesDAO.CopyLibrary.szNullVide(strXmlReadCmiArg.strGi2SaisieDeconnecteeXml.vszSaisieModeDeconnectee) == "")
            {

                return ClassesDAO.CoalaIni.bGetBooleanValueOnLocalBinCoalaIni("GI", "SAISIEMODEDECONNECTE");

            }
            else
            {
                // Here the file held TRUE or FALSE. Example: file TRUE and configuration false, so
                // the configuration is written to true and true is returned. File FALSE and
                // configuration true, so the configuration stays true but false is returned,
                // because only true is ever written.
                if (strXmlReadCmiArg.strGi2SaisieDeconnecteeXml.bSaisieModeDeconnectee)
                {
                    if (!ClassesDAO.CoalaIni.bGetBooleanValueOnLocalBinCoalaIni("GI", "SAISIEMODEDECONNECTE"))
                    {
                        ClassesDAO.CoalaIni.bSetBooleanValueOnLocalBinCoalaIni("GI", "SAISIEMODEDECONNECTE", true, true);
                    }
                }
                else
                {
                    ClassesDAO.CoalaIni.bGetBooleanValueOnLocalBinCoalaIni("GI", "SAISIEMODEDECONNECTE");

                }
                return strXmlReadCmiArg.strGi2SaisieDeconnecteeXml.bSaisieModeDeconnectee;


            }
        }
        /// <summary>
        /// Same reconciliation as bTesterEcrireSaisieModeDeconnecte, for SAISIEASSISTEETEMPS with
        /// the GI/SAISIEASSISTEETEMPS configuration entry.
        /// </summary>
        public bool bTesterEcrireSaisieAssisteeTemps(StruArg strArgArg)
        {
            StruXmlReadCmi strXmlReadCmiArg = new StruXmlReadCmi(ArgumentsDAO, ClassesDAO);
            strXmlReadCmiArg.Initialize();
            // remettre les valeurs par défaut si besoin
            strXmlReadCmiArg.strArg = strArgArg;

            ReadXmlGi2SaisieDeconnecteeXml(strXmlReadCmiArg);

            // An unset or unrecognised file value gives way to the configuration entry, which is
            // returned unchanged.
            if (ClassesDAO.CopyLibrary.szNullVide(strXmlReadCmiArg.strGi2SaisieDeconnecteeXml.vszSaisieAssisteeTemps) == "")
            {

                return ClassesDAO.CoalaIni.bGetBooleanValueOnLocalBinCoalaIni("GI", "SAISIEASSISTEETEMPS");

            }
            else
            {
                // A TRUE in the file is copied into the configuration only when the configuration
                // does not already hold true, so repeated calls write at most once.
                if (strXmlReadCmiArg.strGi2SaisieDeconnecteeXml.bSaisieAssisteeTemps)
                {
                    if (!ClassesDAO.CoalaIni.bGetBooleanValueOnLocalBinCoalaIni("GI", "SAISIEASSISTEETEMPS"))
                    {
                        ClassesDAO.CoalaIni.bSetBooleanValueOnLocalBinCoalaIni("GI", "SAISIEASSISTEETEMPS", true, true);
                    }
                }
                else
                {
                    ClassesDAO.CoalaIni.bGetBooleanValueOnLocalBinCoalaIni("GI", "SAISIEASSISTEETEMPS");

                }
                return strXmlReadCmiArg.strGi2SaisieDeconnecteeXml.bSaisieAssisteeTemps;


            }
        }
        /// <summary>
        /// Same reconciliation, for SAISIELIBELLELIBRESAISIEFD with the configuration key of the
        /// same name in section GI.
        /// </summary>
        public bool bTesterEcrireSaisieLibelleLibreSaisieFD(StruArg strArgArg)
        {
            StruXmlReadCmi strXmlReadCmiArg = new StruXmlReadCmi(ArgumentsDAO, ClassesDAO);
            strXmlReadCmiArg.Initialize();
            // remettre les valeurs par défaut si besoin
            strXmlReadCmiArg.strArg = strArgArg;

            ReadXmlGi2SaisieDeconnecteeXml(strXmlReadCmiArg);

            // Example: the element is missing, so the string stays empty and the result is
            // whatever GI/SAISIELIBELLELIBRESAISIEFD holds.
            if (ClassesDAO.CopyLibrary.szNullVide(strXmlReadCmiArg.strGi2SaisieDeconnecteeXml.vszSaisieLibelleLibreSaisieFD) == "")
            {

                return ClassesDAO.CoalaIni.bGetBooleanValueOnLocalBinCoalaIni("GI", "SAISIELIBELLELIBRESAISIEFD");

            }
            else
            {
                // Example: the file holds "true" and the configuration is false, so the
                // configuration is set to true and true is returned.
                if (strXmlReadCmiArg.strGi2SaisieDeconnecteeXml.bSaisieLibelleLibreSaisieFD)
                {
                    if (!ClassesDAO.CoalaIni.bGetBooleanValueOnLocalBinCoalaIni("GI", "SAISIELIBELLELIBRESAISIEFD"))
                    {
                        ClassesDAO.CoalaIni.bSetBooleanValueOnLocalBinCoalaIni("GI", "SAISIELIBELLELIBRESAISIEFD", true, true);
                    }
                }
                else
                {
                    ClassesDAO.CoalaIni.bGetBooleanValueOnLocalBinCoalaIni("GI", "SAISIELIBELLELIBRESAISIEFD");

                }
                return strXmlReadCmiArg.strGi2SaisieDeconnecteeXml.bSaisieLibelleLibreSaisieFD;


            }
        }
        /// <summary>
        /// Same reconciliation, for COMPTEAUXILIAIREFD with the configuration key
        /// GI/SAISIECOMPTEAUXILIAIREFD. The XML name and the configuration key differ here.
        /// </summary>
        public bool bTesterEcrireSaisieCompteAuxiliaireFD(StruArg strArgArg)
        {
            StruXmlReadCmi strXmlReadCmiArg = new StruXmlReadCmi(ArgumentsDAO, ClassesDAO);
            strXmlReadCmiArg.Initialize();
            // remettre les valeurs par défaut si besoin
            strXmlReadCmiArg.strArg = strArgArg;

            ReadXmlGi2SaisieDeconnecteeXml(strXmlReadCmiArg);

            // Empty means unset or unrecognised, and then the configuration value decides.
            if (ClassesDAO.CopyLibrary.szNullVide(strXmlReadCmiArg.strGi2SaisieDeconnecteeXml.vszSaisieCompteAuxiliaireFD) == "")
            {

                return ClassesDAO.CoalaIni.bGetBooleanValueOnLocalBinCoalaIni("GI", "SAISIECOMPTEAUXILIAIREFD");

            }
            else
            {
                // Only the file-TRUE case can write to the configuration. The value returned is
                // always the file's bool once the string is set.
                if (strXmlReadCmiArg.strGi2SaisieDeconnecteeXml.bSaisieCompteAuxiliaireFD)
                {
                    if (!ClassesDAO.CoalaIni.bGetBooleanValueOnLocalBinCoalaIni("GI", "SAISIECOMPTEAUXILIAIREFD"))
                    {
                        ClassesDAO.CoalaIni.bSetBooleanValueOnLocalBinCoalaIni("GI", "SAISIECOMPTEAUXILIAIREFD", true, true);
                    }
                }
                else
                {
                    ClassesDAO.CoalaIni.bGetBooleanValueOnLocalBinCoalaIni("GI", "SAISIECOMPTEAUXILIAIREFD");

                }
                return strXmlReadCmiArg.strGi2SaisieDeconnecteeXml.bSaisieCompteAuxiliaireFD;


            }
        }
        /// <summary>
        /// Same reconciliation, for COLONNECODEACTIVITESAISIEFD, whose configuration key matches
        /// the XML element name.
        /// </summary>
        public bool bTesterEcrireSaisieColonneCodeActiviteSaisieFD(StruArg strArgArg)
        {
            StruXmlReadCmi strXmlReadCmiArg = new StruXmlReadCmi(ArgumentsDAO, ClassesDAO);
            strXmlReadCmiArg.Initialize();
            // remettre les valeurs par défaut si besoin
            strXmlReadCmiArg.strArg = strArgArg;

            ReadXmlGi2SaisieDeconnecteeXml(strXmlReadCmiArg);

            // Example: the file holds "maybe", which the parser clears to null, so the
            // configuration entry decides the result.
            if (ClassesDAO.CopyLibrary.szNullVide(strXmlReadCmiArg.strGi2SaisieDeconnecteeXml.vszSaisieColonneCodeActiviteSaisieFD) == "")
            {

                return ClassesDAO.CoalaIni.bGetBooleanValueOnLocalBinCoalaIni("GI", "COLONNECODEACTIVITESAISIEFD");

            }
            else
            {
                // File TRUE: the configuration is raised to true if needed, and true is returned.
                if (strXmlReadCmiArg.strGi2SaisieDeconnecteeXml.bSaisieColonneCodeActiviteSaisieFD)
                {
                    if (!ClassesDAO.CoalaIni.bGetBooleanValueOnLocalBinCoalaIni("GI", "COLONNECODEACTIVITESAISIEFD"))
                    {
                        ClassesDAO.CoalaIni.bSetBooleanValueOnLocalBinCoalaIni("GI", "COLONNECODEACTIVITESAISIEFD", true, true);
                    }
                }
                else
                {
                    ClassesDAO.CoalaIni.bGetBooleanValueOnLocalBinCoalaIni("GI", "COLONNECODEACTIVITESAISIEFD");

                }
                return strXmlReadCmiArg.strGi2SaisieDeconnecteeXml.bSaisieColonneCodeActiviteSaisieFD;


            }
        }
        /// <summary>
        /// Same reconciliation, for COLONNECODEACTIVITESAISIETEMPS with the configuration key of
        /// the same name.
        /// </summary>
        public bool bTesterEcrireSaisieColonneCodeActiviteSaisieTemps(StruArg strArgArg)
        {
            StruXmlReadCmi strXmlReadCmiArg = new StruXmlReadCmi(ArgumentsDAO, ClassesDAO);
            strXmlReadCmiArg.Initialize();
            // remettre les valeurs par défaut si besoin
            strXmlReadCmiArg.strArg = strArgArg;

            ReadXmlGi2SaisieDeconnecteeXml(strXmlReadCmiArg);

            // An unset file value falls back to the configuration value.
            if (ClassesDAO.CopyLibrary.szNullVide(strXmlReadCmiArg.strGi2SaisieDeconnecteeXml.vszSaisieColonneCodeActiviteSaisieTemps) == "")
            {

                return ClassesDAO.CoalaIni.bGetBooleanValueOnLocalBinCoalaIni("GI", "COLONNECODEACTIVITESAISIETEMPS");

            }
            else
            {
                // Example: file TRUE and configuration already true, so nothing is written and
                // true is returned.
                if (strXmlReadCmiArg.strGi2SaisieDeconnecteeXml.bSaisieColonneCodeActiviteSaisieTemps)
                {
                    if (!ClassesDAO.CoalaIni.bGetBooleanValueOnLocalBinCoalaIni("GI", "COLONNECODEACTIVITESAISIETEMPS"))
                    {
                        ClassesDAO.CoalaIni.bSetBooleanValueOnLocalBinCoalaIni("GI", "COLONNECODEACTIVITESAISIETEMPS", true, true);
                    }
                }
                else
                {
                    ClassesDAO.CoalaIni.bGetBooleanValueOnLocalBinCoalaIni("GI", "COLONNECODEACTIVITESAISIETEMPS");

                }
                return strXmlReadCmiArg.strGi2SaisieDeconnecteeXml.bSaisieColonneCodeActiviteSaisieTemps;


            }
        }
        /// <summary>
        /// Same reconciliation, for SECTIONANALYTIQUEFD with the configuration key
        /// GI/SAISIESECTIONANALYTIQUEFD.
        /// </summary>
        public bool bTesterEcrireSaisieSectionAnalytiqueFD(StruArg strArgArg)
        {
            StruXmlReadCmi strXmlReadCmiArg = new StruXmlReadCmi(ArgumentsDAO, ClassesDAO);
            strXmlReadCmiArg.Initialize();
            // remettre les valeurs par défaut si besoin
            strXmlReadCmiArg.strArg = strArgArg;

            ReadXmlGi2SaisieDeconnecteeXml(strXmlReadCmiArg);

            // Falls back to the configuration when the file did not give TRUE or FALSE.
            if (ClassesDAO.CopyLibrary.szNullVide(strXmlReadCmiArg.strGi2SaisieDeconnecteeXml.vszSaisieSectionAnalytiqueFD) == "")
            {

                return ClassesDAO.CoalaIni.bGetBooleanValueOnLocalBinCoalaIni("GI", "SAISIESECTIONANALYTIQUEFD");

            }
            else
            {
                // Example: file FALSE and configuration true, so the configuration is left as it
                // is and false is returned.
                if (strXmlReadCmiArg.strGi2SaisieDeconnecteeXml.bSaisieSectionAnalytiqueFD)
                {
                    if (!ClassesDAO.CoalaIni.bGetBooleanValueOnLocalBinCoalaIni("GI", "SAISIESECTIONANALYTIQUEFD"))
                    {
                        ClassesDAO.CoalaIni.bSetBooleanValueOnLocalBinCoalaIni("GI", "SAISIESECTIONANALYTIQUEFD", true, true);
                    }
                }
                else
                {
                    ClassesDAO.CoalaIni.bGetBooleanValueOnLocalBinCoalaIni("GI", "SAISIESECTIONANALYTIQUEFD");

                }
                return strXmlReadCmiArg.strGi2SaisieDeconnecteeXml.bSaisieSectionAnalytiqueFD;


            }
        }
        /// <summary>
        /// Same reconciliation, for FORFAITACTIVITE with the configuration key
        /// GI/SAISIEFORFAITACTIVITE. The file value is returned whenever it is TRUE or FALSE.
        /// </summary>
        public bool bTesterEcrireSaisieForfaitActivite(StruArg strArgArg)
        {
            StruXmlReadCmi strXmlReadCmiArg = new StruXmlReadCmi(ArgumentsDAO, ClassesDAO);
            strXmlReadCmiArg.Initialize();
            // remettre les valeurs par défaut si besoin
            strXmlReadCmiArg.strArg = strArgArg;

            ReadXmlGi2SaisieDeconnecteeXml(strXmlReadCmiArg);

            // Example: the file is absent, so nothing is parsed and the result is read from
            // GI/SAISIEFORFAITACTIVITE.
            if (ClassesDAO.CopyLibrary.szNullVide(strXmlReadCmiArg.strGi2SaisieDeconnecteeXml.vszSaisieForfaitActivite) == "")
            {

                return ClassesDAO.CoalaIni.bGetBooleanValueOnLocalBinCoalaIni("GI", "SAISIEFORFAITACTIVITE");

            }
            else
            {
                // Writes true to the configuration only when the file says TRUE and the
                // configuration does not already hold true.
                if (strXmlReadCmiArg.strGi2SaisieDeconnecteeXml.bSaisieForfaitActivite)
                {
                    if (!ClassesDAO.CoalaIni.bGetBooleanValueOnLocalBinCoalaIni("GI", "SAISIEFORFAITACTIVITE"))
                    {
                        ClassesDAO.CoalaIni.bSetBooleanValueOnLocalBinCoalaIni("GI", "SAISIEFORFAITACTIVITE", true, true);
                    }
                }
                else
                {
                    ClassesDAO.CoalaIni.bGetBooleanValueOnLocalBinCoalaIni("GI", "SAISIEFORFAITACTIVITE");

                }
                return strXmlReadCmiArg.strGi2SaisieDeconnecteeXml.bSaisieForfaitActivite;


            }
        }
        #endregion
    }
}
