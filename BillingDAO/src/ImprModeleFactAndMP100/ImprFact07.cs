/*
 * Generates the XML description files for five invoice model classes: the invoice header and
 * footer, and the invoice-line, annex-line, schedule-line and VAT-line classes. Each file is a
 * Classe element that holds Tiroir groups of typed variable elements, written through one indented
 * XmlTextWriter in code page 1252. All writing state lives in a StruClasseForXml that every helper
 * takes by ref, so a flag or name set by one call stays in effect for the next: the writer, the
 * class, drawer and variable descriptors, and a working list of column descriptions with its
 * counter. A file is built by the header method, then drawers opened and closed around variable
 * writes, then the end-of-file step that closes what remains and the writer. The two public entry
 * points first load the invoice settings. They then write either the one class named in those
 * settings or all five into a shared models folder.
 */
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using CalneLia.BillingCore.Database;
using System;
using System.Text;
using System.Xml;

namespace BillingDAO.ImprModeleFactAndMP100
{
    // =============================================================================================
    // Emulateur Factures version .NET - Description des documents en XML pour le site 2020 (xxxx07)
    // =============================================================================================
    public class ImprFact07
    {
        /// <summary>
        /// Arguments handed to every StruImprFactures built by the public entry points and to three
        /// of the helpers created in the constructor.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }

        /// <summary>
        /// Gateway to the shared libraries used throughout: Library turns booleans into the
        /// integers written as attribute values, CopyLibraries checks and creates files and folders
        /// and reports errors, ImprFact01 loads the invoice settings and CoalaIni gives the global
        /// models folder.
        /// </summary>
        private ClassesDAO ClassesDAO { get; set; }

        /// <summary>
        /// Created with no arguments in the constructor, unlike the three helpers below, which each
        /// take data from ArgumentsDAO.
        /// </summary>
        private RazStructTables RazStructTables { get; set; }

        /// <summary>
        /// Built in the constructor from the DatasCopyFilesOdbcVALBEDOR value carried by
        /// ArgumentsDAO, so ArgumentsDAO must already be set when it is created.
        /// </summary>
        private ExportDossierCoala01 ExportDossierCoala01 { get; set; }

        /// <summary>
        /// Built from the same two argument objects this class receives.
        /// </summary>
        private ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }

        private Devise01 Devise01 { get; set; }

        /// <summary>
        /// The two argument objects are stored before the helpers are created, because three of the
        /// helper constructors read them; each helper is created once per instance and kept for its
        /// lifetime.
        /// </summary>
        public ImprFact07(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            // The same ArgumentsDAO instance is later passed to each StruImprFactures, so state it
            // holds is shared between this class and those structures.
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RazStructTables = new RazStructTables();
            ExportDossierCoala01 = new ExportDossierCoala01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);
            ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(ArgumentsDAO, ClassesDAO);
            Devise01 = new Devise01(ArgumentsDAO, ClassesDAO);
        }

        /// <summary>
        /// Finishes a file started by WriteDescriptionEnteteClasseFactureXml. When it runs, the
        /// only open elements must be Classe and the first Tiroir opened by the header method.
        /// Every named drawer has to be closed by the caller first, otherwise the first end call
        /// below closes a named drawer and Page ends up inside the default one.
        /// </summary>
        private void WriteDescriptionEndOfFileClasseFactureXml(ref StruClasseForXml strClasseForXmlArg)
        {
            StringBuilder iStrLigneFichierNomLigneRetourChariot = new StringBuilder();

            // This closes the header method's default Tiroir, so the empty Page element written
            // next becomes a direct child of Classe, placed after all drawers.
            strClasseForXmlArg.txtWriterXml.WriteEndElement();                   // </Tiroir>
            strClasseForXmlArg.txtWriterXml.WriteStartElement("Page");           // <Page />
            strClasseForXmlArg.txtWriterXml.WriteEndElement();                   // </Page>
            strClasseForXmlArg.txtWriterXml.WriteEndElement();                   // </Classe>
            // WriteEndDocument closes any element still open. Close then flushes the buffered text
            // and releases the file, so a description file is only complete on disk once this line
            // has run.
            strClasseForXmlArg.txtWriterXml.WriteEndDocument();                  // End Document
            strClasseForXmlArg.txtWriterXml.Close();                             // Ecrire le fichier
        }

        /// <summary>
        /// Opens a Tiroir element and writes its attributes from strDescrTiroirXml, leaving it
        /// open. The caller writes the drawer's variables and must close it with WriteEndElement.
        /// Because the drawer descriptor is reused, a flag set for one drawer carries over to every
        /// drawer written later from the same struct.
        /// </summary>
        private void WriteTiroirClasseFactureXml(ref StruClasseForXml strClasseForXmlArg)
        {
            strClasseForXmlArg.txtWriterXml.WriteStartElement("Tiroir");
            strClasseForXmlArg.txtWriterXml.WriteAttributeString("nom",
                                                    strClasseForXmlArg.strDescrTiroirXml.szNom);
            // Each boolean flag goes through iRenvIntegerWithBoolean and then Convert.ToString, so
            // the attribute holds a number rather than True or False.
            strClasseForXmlArg.txtWriterXml.WriteAttributeString("estTransparent",
                                                    Convert.ToString(ClassesDAO.Library.iRenvIntegerWithBoolean(strClasseForXmlArg.strDescrTiroirXml.bEstTransparent)));
            strClasseForXmlArg.txtWriterXml.WriteAttributeString("estCacheParDefaut",
                                                    Convert.ToString(ClassesDAO.Library.iRenvIntegerWithBoolean(strClasseForXmlArg.strDescrTiroirXml.bEstCacheParDefaut)));
            strClasseForXmlArg.txtWriterXml.WriteAttributeString("estRelationClient",
                                                    Convert.ToString(ClassesDAO.Library.iRenvIntegerWithBoolean(strClasseForXmlArg.strDescrTiroirXml.bEstRelationClient)));
            strClasseForXmlArg.txtWriterXml.WriteAttributeString("aCocher",
                                                    Convert.ToString(ClassesDAO.Library.iRenvIntegerWithBoolean(strClasseForXmlArg.strDescrTiroirXml.bACocher)));
            strClasseForXmlArg.txtWriterXml.WriteAttributeString("historique",
                                                    Convert.ToString(ClassesDAO.Library.iRenvIntegerWithBoolean(strClasseForXmlArg.strDescrTiroirXml.bHistorique)));
            // Text attributes are written as given; XmlTextWriter escapes characters such as
            // quotes, ampersands and angle brackets inside attribute values.
            strClasseForXmlArg.txtWriterXml.WriteAttributeString("commentaire",
                                                    strClasseForXmlArg.strDescrTiroirXml.szCommentaire);
            strClasseForXmlArg.txtWriterXml.WriteAttributeString("bulle",
                                                    strClasseForXmlArg.strDescrTiroirXml.szBulle);
        }

        /// <summary>
        /// Writes one variable whose element name comes from szBaliseName, which
        /// WriteVariableClasseFactureXmlWithArgs sets from the type code. Every attribute is read
        /// from strDescrVariableXml as it stands. A scalar variable is closed here, while a list
        /// variable is left open for its LigneDeTableau rows and is closed by the caller through
        /// WriteEndOfListeLigneDescrXml.
        /// </summary>
        private void WriteVariableClasseFactureXml(ref StruClasseForXml strClasseForXmlArg)
        {
            strClasseForXmlArg.txtWriterXml.WriteStartElement(strClasseForXmlArg.strDescrVariableXml.szBaliseName);
            strClasseForXmlArg.txtWriterXml.WriteAttributeString("nom",
                                                    strClasseForXmlArg.strDescrVariableXml.szNom);
            strClasseForXmlArg.txtWriterXml.WriteAttributeString("intitule",
                                                    strClasseForXmlArg.strDescrVariableXml.szIntitule);
            // Of the display and behaviour flags from libelleCalcule to masquePourSData, this
            // class assigns only bAffiche. The others keep whatever Initialize or earlier code
            // left in the descriptor.
            strClasseForXmlArg.txtWriterXml.WriteAttributeString("libelleCalcule",
                                                    Convert.ToString(ClassesDAO.Library.iRenvIntegerWithBoolean(strClasseForXmlArg.strDescrVariableXml.bLibelleCalcule)));
            // affiche is the flag the list writers set just before each call: per column from the
            // working list, or false for the list variables themselves.
            strClasseForXmlArg.txtWriterXml.WriteAttributeString("affiche",
                                                    Convert.ToString(ClassesDAO.Library.iRenvIntegerWithBoolean(strClasseForXmlArg.strDescrVariableXml.bAffiche)));
            strClasseForXmlArg.txtWriterXml.WriteAttributeString("aSaisir",
                                                    Convert.ToString(ClassesDAO.Library.iRenvIntegerWithBoolean(strClasseForXmlArg.strDescrVariableXml.bASaisir)));
            strClasseForXmlArg.txtWriterXml.WriteAttributeString("estTransparent",
                                                    Convert.ToString(ClassesDAO.Library.iRenvIntegerWithBoolean(strClasseForXmlArg.strDescrVariableXml.bEstTransparent)));
            strClasseForXmlArg.txtWriterXml.WriteAttributeString("initDef",
                                                    Convert.ToString(ClassesDAO.Library.iRenvIntegerWithBoolean(strClasseForXmlArg.strDescrVariableXml.bInitDef)));
            strClasseForXmlArg.txtWriterXml.WriteAttributeString("historique",
                                                    Convert.ToString(ClassesDAO.Library.iRenvIntegerWithBoolean(strClasseForXmlArg.strDescrVariableXml.bHistorique)));
            strClasseForXmlArg.txtWriterXml.WriteAttributeString("ephemere",
                                                    Convert.ToString(ClassesDAO.Library.iRenvIntegerWithBoolean(strClasseForXmlArg.strDescrVariableXml.bEphemere)));
            strClasseForXmlArg.txtWriterXml.WriteAttributeString("invalidante",
                                                    Convert.ToString(ClassesDAO.Library.iRenvIntegerWithBoolean(strClasseForXmlArg.strDescrVariableXml.bInvalidante)));
            strClasseForXmlArg.txtWriterXml.WriteAttributeString("remanente",
                                                    Convert.ToString(ClassesDAO.Library.iRenvIntegerWithBoolean(strClasseForXmlArg.strDescrVariableXml.bRemanente)));
            strClasseForXmlArg.txtWriterXml.WriteAttributeString("masquePourSData",
                                                    Convert.ToString(ClassesDAO.Library.iRenvIntegerWithBoolean(strClasseForXmlArg.strDescrVariableXml.bMasquePourSData)));
            // type and typeDocument come from the type-code switch; typeDocument is set to image
            // only for code 8 and cleared for codes 1 to 7.
            strClasseForXmlArg.txtWriterXml.WriteAttributeString("type",
                                                    strClasseForXmlArg.strDescrVariableXml.szTypeVariable);
            strClasseForXmlArg.txtWriterXml.WriteAttributeString("commentaire",
                                                    strClasseForXmlArg.strDescrVariableXml.szCommentaire);
            strClasseForXmlArg.txtWriterXml.WriteAttributeString("bulle",
                                                    strClasseForXmlArg.strDescrVariableXml.szBulle);
            strClasseForXmlArg.txtWriterXml.WriteAttributeString("typeDocument",
                                                    strClasseForXmlArg.strDescrVariableXml.szTypeDocument);
            // obligatoire does not come from the descriptor: every variable, scalar or list, is
            // written with the integer form of false.
            strClasseForXmlArg.txtWriterXml.WriteAttributeString("obligatoire",
                                                    Convert.ToString(ClassesDAO.Library.iRenvIntegerWithBoolean(false)));

            // Only list variables get the table attributes below, and their element stays open for
            // the caller's rows. Example: WitreDescrAttributListeLigneTVA passes true, so
            // aLstLigneTVA is written with classe set to LigneTVAModelisation, and its nine VAT
            // rows then follow inside it.
            if (strClasseForXmlArg.strDescrVariableXml.bVariableListe == true)
            {
                // nbLignesVisibles and the five table flags are read from the descriptor; none of
                // them is assigned in this class, so they hold whatever Initialize or earlier code
                // left there.
                strClasseForXmlArg.txtWriterXml.WriteAttributeString("classe",
                                                        strClasseForXmlArg.strDescrVariableXml.szNomClasseListe);
                strClasseForXmlArg.txtWriterXml.WriteAttributeString("nbLignesVisibles",
                                                        Convert.ToString(strClasseForXmlArg.strDescrVariableXml.lNbLignesVisibles));
                strClasseForXmlArg.txtWriterXml.WriteAttributeString("titreAffiche",
                                                        Convert.ToString(ClassesDAO.Library.iRenvIntegerWithBoolean(strClasseForXmlArg.strDescrVariableXml.bTitreAffiche)));
                strClasseForXmlArg.txtWriterXml.WriteAttributeString("avecTotaux",
                                                        Convert.ToString(ClassesDAO.Library.iRenvIntegerWithBoolean(strClasseForXmlArg.strDescrVariableXml.bAvecTotaux)));
                strClasseForXmlArg.txtWriterXml.WriteAttributeString("extensible",
                                                        Convert.ToString(ClassesDAO.Library.iRenvIntegerWithBoolean(strClasseForXmlArg.strDescrVariableXml.bExtensible)));
                strClasseForXmlArg.txtWriterXml.WriteAttributeString("deplaceable",
                                                        Convert.ToString(ClassesDAO.Library.iRenvIntegerWithBoolean(strClasseForXmlArg.strDescrVariableXml.bDeplaceable)));
                strClasseForXmlArg.txtWriterXml.WriteAttributeString("avecAjoutAutoEnFin",
                                                        Convert.ToString(ClassesDAO.Library.iRenvIntegerWithBoolean(strClasseForXmlArg.strDescrVariableXml.bAvecAjoutAutoEnFin)));
                strClasseForXmlArg.txtWriterXml.WriteAttributeString("avecComplement",
                                                        Convert.ToString(ClassesDAO.Library.iRenvIntegerWithBoolean(strClasseForXmlArg.strDescrVariableXml.bAvecComplement)));
                strClasseForXmlArg.txtWriterXml.WriteAttributeString("avecFiltres",
                                                        Convert.ToString(ClassesDAO.Library.iRenvIntegerWithBoolean(strClasseForXmlArg.strDescrVariableXml.bAvecFiltres)));
            }
            else
            {
                // A scalar variable has no children, so it is closed at once; XmlTextWriter then
                // emits a self-closed tag such as VariableChaine with its attributes and no
                // separate end tag.
                strClasseForXmlArg.txtWriterXml.WriteEndElement();
            }
        }

        /// <summary>
        /// Fills the type-dependent fields and the identity fields of strDescrVariableXml, then
        /// writes the element through WriteVariableClasseFactureXml. Type codes map as 1 string, 2
        /// date, 3 boolean, 4 integer, 5 money, 6 real, 7 list and 8 image. No other flag is
        /// touched, so display and behaviour settings come from the shared descriptor.
        /// </summary>
        private void WriteVariableClasseFactureXmlWithArgs(ref StruClasseForXml strClasseForXmlArg, int lTypeVariableArg,
                                                            string szNomArg, string szIntituleArg,
                                                            bool bVariableListeArg, string szNomClasseListeArg
                                                            )
        {
            // A code outside 1 to 8 falls into default and changes nothing, so the element name
            // and type of the previous variable are reused. Example: code 9 after a code 5 call
            // writes another VariableMoney of type Monnaie.
            switch (lTypeVariableArg)
            {
                // Code 1 is used for every text field, including names, addresses, banking
                // details, formatted amounts in words and the reduced-schedule text lines.
                case 1:
                    strClasseForXmlArg.strDescrVariableXml.szBaliseName = "VariableChaine";
                    strClasseForXmlArg.strDescrVariableXml.szTypeVariable = "Chaine";
                    strClasseForXmlArg.strDescrVariableXml.szTypeDocument = "";
                    break;

                case 2:
                    strClasseForXmlArg.strDescrVariableXml.szBaliseName = "VariableDate";
                    strClasseForXmlArg.strDescrVariableXml.szTypeVariable = "Date";
                    strClasseForXmlArg.strDescrVariableXml.szTypeDocument = "";
                    break;

                // Code 3 covers the many invoice option flags, such as credit note, deposit or
                // locked invoice.
                case 3:
                    strClasseForXmlArg.strDescrVariableXml.szBaliseName = "VariableBooleenne";
                    strClasseForXmlArg.strDescrVariableXml.szTypeVariable = "Booléen";
                    strClasseForXmlArg.strDescrVariableXml.szTypeDocument = "";
                    break;

                case 4:
                    strClasseForXmlArg.strDescrVariableXml.szBaliseName = "VariableEntiere";
                    strClasseForXmlArg.strDescrVariableXml.szTypeVariable = "Entier";
                    strClasseForXmlArg.strDescrVariableXml.szTypeDocument = "";
                    break;

                case 5:
                    strClasseForXmlArg.strDescrVariableXml.szBaliseName = "VariableMoney";
                    strClasseForXmlArg.strDescrVariableXml.szTypeVariable = "Monnaie";
                    strClasseForXmlArg.strDescrVariableXml.szTypeDocument = "";
                    break;

                case 6:
                    strClasseForXmlArg.strDescrVariableXml.szBaliseName = "VariableReelle";
                    strClasseForXmlArg.strDescrVariableXml.szTypeVariable = "Réel";
                    strClasseForXmlArg.strDescrVariableXml.szTypeDocument = "";
                    break;

                // Code 7 only sets the element name and type. Whether the element stays open for
                // rows depends on bVariableListeArg, not on the code, and each call in this class
                // that passes 7 also passes true.
                case 7:
                    strClasseForXmlArg.strDescrVariableXml.szBaliseName = "VariableListe";
                    strClasseForXmlArg.strDescrVariableXml.szTypeVariable = "Liste";
                    strClasseForXmlArg.strDescrVariableXml.szTypeDocument = "";
                    break;

                // Code 8 is the only one that sets a document type; it is used once, for the firm
                // logo in the header and footer class.
                case 8:
                    strClasseForXmlArg.strDescrVariableXml.szBaliseName = "VariableImage";
                    strClasseForXmlArg.strDescrVariableXml.szTypeVariable = "Multi-média";
                    strClasseForXmlArg.strDescrVariableXml.szTypeDocument = "image";
                    break;

                default:
                    break;
            }
            // These four fields are overwritten on every call, so the name, label and list
            // settings never leak from the previous variable. Scalar calls pass an empty class
            // name together with false; WriteVariableClasseFactureXml reads szNomClasseListe only
            // in its list branch.
            strClasseForXmlArg.strDescrVariableXml.szNom = szNomArg;
            strClasseForXmlArg.strDescrVariableXml.szIntitule = szIntituleArg;
            strClasseForXmlArg.strDescrVariableXml.bVariableListe = bVariableListeArg;
            strClasseForXmlArg.strDescrVariableXml.szNomClasseListe = szNomClasseListeArg;
            // The write happens after all assignments, so the element reflects this call's type
            // and identity combined with the descriptor's current flags.
            WriteVariableClasseFactureXml(ref strClasseForXmlArg);
        }

        /// <summary>
        /// Appends one column description to the per-class attribute list and bumps the counter
        /// kept beside it. The loops below stop on lNombreDescrOneVariabgalneVo, not on the list's
        /// Count, so the two must be changed together. SetListeAttributsClasseCoalaToZero resets
        /// both. lfLargeurColonneArg is accepted but not stored.
        /// </summary>
        private void AddOneElementInListeVariabgalneVo(ref StruClasseForXml strClasseForXmlArg,
                                                        int iTypeAttributArg, string szCodeAttributArg, string szNomAttributArg,
                                                        bool bAfficheAttributArg, double lfLargeurColonneArg)
        {
            // Each entry is a fresh struct, so changing one later cannot affect the others already
            // in the list.
            StruDescrOneVariabgalneVo strDescrOneVariabgalneVoTmp;

            // The counter is bumped before the entry is built; it matches the list length again
            // once the Add below has run.
            strClasseForXmlArg.lNombreDescrOneVariabgalneVo = strClasseForXmlArg.lNombreDescrOneVariabgalneVo + 1;
            strDescrOneVariabgalneVoTmp = new StruDescrOneVariabgalneVo();
            strDescrOneVariabgalneVoTmp.szCodeAttribut = szCodeAttributArg;
            strDescrOneVariabgalneVoTmp.szNomAttribut = szNomAttributArg;
            strDescrOneVariabgalneVoTmp.iTypeAttribut = iTypeAttributArg;
            strDescrOneVariabgalneVoTmp.bAfficheAttribut = bAfficheAttributArg;
            // Entries keep insertion order, which becomes the order in which columns or rows are
            // written to the file.
            strClasseForXmlArg.strListeDescrOneVariabgalneVo.Add(strDescrOneVariabgalneVoTmp);
        }

        /// <summary>
        /// Writes each entry of the working list as a standalone variable in the currently open
        /// Tiroir, in list order. This is how the four row classes describe their own fields.
        /// WriteListeVariabgalneVoInVariableTableauDescrXml turns the same list into LigneDeTableau
        /// rows inside a list variable.
        /// </summary>
        private void WriteListeVariabgalneVoInDescrXml(ref StruClasseForXml strClasseForXmlArg)
        {
            long lCptLoop;
            bool bOutLoop;

            // With a count of zero nothing is written; without this guard the loop below would run
            // once and read entry 0 of an empty list.
            if (strClasseForXmlArg.lNombreDescrOneVariabgalneVo > 0)
            {
                // The loop is a do-while in effect: the body runs first and the exit test follows,
                // which is why the guard above is needed.
                bOutLoop = false;
                lCptLoop = 0;
                while (bOutLoop == false)
                {
                    // bAffiche has to be copied into the shared descriptor before the call because
                    // WriteVariableClasseFactureXmlWithArgs takes no display argument. Example:
                    // facNoEnregXml was added with false, so its affiche attribute is the integer
                    // form of false.
                    strClasseForXmlArg.strDescrVariableXml.bAffiche =
                                            strClasseForXmlArg.strListeDescrOneVariabgalneVo[(int)lCptLoop].bAfficheAttribut;
                    // Passing false with an empty class name makes every entry a scalar variable
                    // that closes itself, so the enclosing Tiroir stays balanced.
                    WriteVariableClasseFactureXmlWithArgs(ref strClasseForXmlArg,
                                                            strClasseForXmlArg.strListeDescrOneVariabgalneVo[(int)lCptLoop].iTypeAttribut,
                                                            strClasseForXmlArg.strListeDescrOneVariabgalneVo[(int)lCptLoop].szCodeAttribut,
                                                            strClasseForXmlArg.strListeDescrOneVariabgalneVo[(int)lCptLoop].szNomAttribut,
                                                            false, ""
                                                            );
                    ++lCptLoop;
                    // The loop stops once lCptLoop reaches the stored count; for the schedule list
                    // that is after three passes, covering indexes 0, 1 and 2.
                    if (lCptLoop >= strClasseForXmlArg.lNombreDescrOneVariabgalneVo)
                    {
                        bOutLoop = true;
                    }
                }
            }
        }


        /// <summary>
        /// Starts a new description file at szPathFileNameXml. It removes any existing file, opens
        /// the writer and writes the XML declaration. It then opens Classe with its four identity
        /// attributes and a first Tiroir built from a freshly initialized drawer descriptor. That
        /// Tiroir stays open until WriteDescriptionEndOfFileClasseFactureXml closes it, and every
        /// later helper writes through the writer stored here.
        /// </summary>
        private void WriteDescriptionEnteteClasseFactureXml(ref StruClasseForXml strClasseForXmlArg)
        {
            // Kill raises an exception if the file cannot be deleted, for example while it is open
            // elsewhere; no private caller catches it, so it reaches the handler in the public
            // entry point.
            if (ClassesDAO.CopyLibraries.bTesteExisteFichierWithFSO(strClasseForXmlArg.szPathFileNameXml, EnumAffDialogException.Yes) == true)
            {
                Microsoft.VisualBasic.FileSystem.Kill(strClasseForXmlArg.szPathFileNameXml);
            }
            // Code page 1252 sets the bytes for accented labels written later, such as Booléen,
            // Réel and Echéancier réduit, and WriteStartDocument names this encoding in the
            // declaration.
            strClasseForXmlArg.txtWriterXml = new System.Xml.XmlTextWriter(strClasseForXmlArg.szPathFileNameXml, Encoding.GetEncoding(1252));
            // instancier le formateur XM
            // Et le configurer de manière à ce que le code soit indenté et passe à la ligne après
            // chaque balise
            strClasseForXmlArg.txtWriterXml.Formatting = System.Xml.Formatting.Indented;
            // écrire l'en-tête de notre document, il est nécessaire pour représenter un document Xml
            strClasseForXmlArg.txtWriterXml.WriteStartDocument();
            // écrire du texte dans le document
            strClasseForXmlArg.txtWriterXml.WriteStartElement("Classe");
            // Attributes must follow WriteStartElement before any child is written, so the four
            // Classe attributes are written here, ahead of the first Tiroir.
            strClasseForXmlArg.txtWriterXml.WriteAttributeString("nom", strClasseForXmlArg.strDescrClasseForXml.szNom);
            strClasseForXmlArg.txtWriterXml.WriteAttributeString("nomAbrege", strClasseForXmlArg.strDescrClasseForXml.szNomAbrege);
            strClasseForXmlArg.txtWriterXml.WriteAttributeString("superClasse", strClasseForXmlArg.strDescrClasseForXml.szSuperClasse);
            strClasseForXmlArg.txtWriterXml.WriteAttributeString("application", strClasseForXmlArg.strDescrClasseForXml.szApplication);
            // Initialize resets the drawer descriptor, so the first Tiroir has default name and
            // flags. Callers then set a name and open a second Tiroir nested inside it to hold
            // their variables.
            strClasseForXmlArg.strDescrTiroirXml.Initialize();
            WriteTiroirClasseFactureXml(ref strClasseForXmlArg);
        }

        /// <summary>
        /// Writes one LigneDeTableau row for a column of the open list variable and closes it at
        /// once. masque is the negation of the column's display flag: a shown column gets masque
        /// from false, a hidden one such as lfiRangXml gets it from true. largeur is the literal 1
        /// for every row and modifiable is always false.
        /// </summary>
        private void WriteVariableForTableauDescrXml(ref StruClasseForXml strClasseForXmlArg,
                                                        string szCodeAttributArg, string szLibelleColonneArg, bool bAttributAfficheArg)
        {
            strClasseForXmlArg.txtWriterXml.WriteStartElement("LigneDeTableau");
            strClasseForXmlArg.txtWriterXml.WriteAttributeString("nom", szCodeAttributArg);
            strClasseForXmlArg.txtWriterXml.WriteAttributeString("libelle", szLibelleColonneArg);
            strClasseForXmlArg.txtWriterXml.WriteAttributeString("largeur", "1");
            strClasseForXmlArg.txtWriterXml.WriteAttributeString("modifiable",
                                                    Convert.ToString(ClassesDAO.Library.iRenvIntegerWithBoolean(false)));
            strClasseForXmlArg.txtWriterXml.WriteAttributeString("masque",
                                                    Convert.ToString(ClassesDAO.Library.iRenvIntegerWithBoolean(!bAttributAfficheArg)));
            strClasseForXmlArg.txtWriterXml.WriteEndElement();
        }

        /// <summary>
        /// Uses the same loop as WriteListeVariabgalneVoInDescrXml, but each entry becomes a
        /// LigneDeTableau row. It must run while the list variable opened by
        /// WriteVariableClasseFactureXml is still open, so that the rows land inside it.
        /// </summary>
        private void WriteListeVariabgalneVoInVariableTableauDescrXml(ref StruClasseForXml strClasseForXmlArg)
        {
            long lCptLoop;
            bool bOutLoop;

            // An empty working list leaves the list variable with no rows; the caller still closes
            // it.
            if (strClasseForXmlArg.lNombreDescrOneVariabgalneVo > 0)
            {
                bOutLoop = false;
                lCptLoop = 0;
                while (bOutLoop == false)
                {
                    WriteVariableForTableauDescrXml(ref strClasseForXmlArg,
                                                    strClasseForXmlArg.strListeDescrOneVariabgalneVo[(int)lCptLoop].szCodeAttribut,
                                                    strClasseForXmlArg.strListeDescrOneVariabgalneVo[(int)lCptLoop].szNomAttribut,
                                                    strClasseForXmlArg.strListeDescrOneVariabgalneVo[(int)lCptLoop].bAfficheAttribut);
                    ++lCptLoop;
                    // The loop ends when lCptLoop reaches the count, for example after eleven rows
                    // for the invoice-line list.
                    if (lCptLoop >= strClasseForXmlArg.lNombreDescrOneVariabgalneVo)
                    {
                        bOutLoop = true;
                    }
                }
            }
        }

        /// <summary>
        /// Closes the element left open by a list variable. It must be called exactly once after
        /// the rows, or the next WriteEndElement meant for the drawer would close the list instead.
        /// </summary>
        private void WriteEndOfListeLigneDescrXml(ref StruClasseForXml strClasseForXmlArg)
        {
            strClasseForXmlArg.txtWriterXml.WriteEndElement();
        }

        /// <summary>
        /// Adds the annex list to the current drawer. It opens aLstLigneAnnexe as a list bound to
        /// LigneAnnexeModelisation, reloads the working list with the annex columns, writes them as
        /// rows and closes the list. bAffiche is set to false first, so the list variable itself is
        /// written as not displayed.
        /// </summary>
        private void WitreDescrAttributListeLigneAnnexe(ref StruClasseForXml strClasseForXmlArg)
        {
            strClasseForXmlArg.strDescrVariableXml.bAffiche = false;
            WriteVariableClasseFactureXmlWithArgs(ref strClasseForXmlArg, 7,
                                                    "aLstLigneAnnexe", "Liste des lignes d'annexe",
                                                    true, "LigneAnnexeModelisation"
                                                    );
            // Load writes nothing, so calling it after the list element is opened changes nothing
            // in the output. It must come before the row writer, because until then the working
            // list still holds the previous list's columns.
            LoadListeAttributsClasseLigneAnnexeXml(ref strClasseForXmlArg);
            WriteListeVariabgalneVoInVariableTableauDescrXml(ref strClasseForXmlArg);
            WriteEndOfListeLigneDescrXml(ref strClasseForXmlArg);
        }

        /// <summary>
        /// Same sequence for the schedule list, which gets three rows: the hidden facNoEnregXml,
        /// then the shown amount and date.
        /// </summary>
        private void WitreDescrAttributListeLigneEcheancier(ref StruClasseForXml strClasseForXmlArg)
        {
            strClasseForXmlArg.strDescrVariableXml.bAffiche = false;
            WriteVariableClasseFactureXmlWithArgs(ref strClasseForXmlArg, 7,
                                                    "aLstLigneEcheancier", "Liste des lignes d'échéancier",
                                                    true, "LigneEcheancierModelisation"
                                                    );
            // The reload clears whatever the annex call left in the working list before the three
            // schedule columns are added.
            LoadListeAttributsClasseLigneEcheancierXml(ref strClasseForXmlArg);
            WriteListeVariabgalneVoInVariableTableauDescrXml(ref strClasseForXmlArg);
            WriteEndOfListeLigneDescrXml(ref strClasseForXmlArg);
        }

        /// <summary>
        /// Same sequence for the VAT list. Its nine rows include four hidden ones: facNoEnregXml,
        /// favEstMontantTauxTVAXml, favMettreEnCaractereGrasXml and favTypeLigneTVAXml.
        /// </summary>
        private void WitreDescrAttributListeLigneTVA(ref StruClasseForXml strClasseForXmlArg)
        {
            strClasseForXmlArg.strDescrVariableXml.bAffiche = false;
            WriteVariableClasseFactureXmlWithArgs(ref strClasseForXmlArg, 7,
                                                    "aLstLigneTVA", "Liste des lignes de TVA",
                                                    true, "LigneTVAModelisation"
                                                    );
            LoadListeAttributsClasseLigneTVAXml(ref strClasseForXmlArg);
            WriteListeVariabgalneVoInVariableTableauDescrXml(ref strClasseForXmlArg);
            WriteEndOfListeLigneDescrXml(ref strClasseForXmlArg);
        }

        /// <summary>
        /// Same sequence for the invoice-line list: eleven rows, five of them hidden. It is the
        /// last of the four lists, so afterwards the working list holds the invoice-line columns.
        /// </summary>
        private void WitreDescrAttributListeLignesFacture(ref StruClasseForXml strClasseForXmlArg)
        {
            strClasseForXmlArg.strDescrVariableXml.bAffiche = false;
            WriteVariableClasseFactureXmlWithArgs(ref strClasseForXmlArg, 7,
                                                    "aLstLigneFacture", "Liste des lignes de facture",
                                                    true, "LigneFactureModelisation"
                                                    );
            LoadListeAttributsClasseLigneFactureXml(ref strClasseForXmlArg);
            WriteListeVariabgalneVoInVariableTableauDescrXml(ref strClasseForXmlArg);
            WriteEndOfListeLigneDescrXml(ref strClasseForXmlArg);
        }

        /* ------------------------------------------------------------------------ */
        /* THEMES - Description des modèles Ligne facture dans un fichier descr XML
        /* ------------------------------------------------------------------------ */
        private void WriteDescrClasseLigneFactureXml(ref StruImprFactures strImprFacturesArg)
        {
            // Each class file gets its own local descriptor, so no writer, drawer flag or column
            // list carries over from another file.
            StruClasseForXml strClasseForXmlTmp;

            strClasseForXmlTmp = new StruClasseForXml();
            // Initialize runs before any field is set, so the values assigned next are not reset
            // by it.
            strClasseForXmlTmp.Initialize();
            // The path comes from the loaded invoice settings, or from the global models folder
            // when LancerWriteDatasXmlInAllFilesDescrXmlFactureInGlobalModeles has overwritten it.
            strClasseForXmlTmp.szPathFileNameXml = strImprFacturesArg.strFiltrePrcp01.strImprFactureXml.vszPathFileNameLigneFactureDescrXml;
            // These four values become the nom, nomAbrege, superClasse and application attributes
            // of Classe. All five classes in this file share superClasse ModelisationFacture and
            // application site.
            strClasseForXmlTmp.strDescrClasseForXml.szNom = "LigneFactureModelisation";
            strClasseForXmlTmp.strDescrClasseForXml.szNomAbrege = "ligne.fact.mod";
            strClasseForXmlTmp.strDescrClasseForXml.szSuperClasse = "ModelisationFacture";
            strClasseForXmlTmp.strDescrClasseForXml.szApplication = "site";
            // After the header method the default drawer is open; the named drawer written next is
            // opened inside it.
            WriteDescriptionEnteteClasseFactureXml(ref strClasseForXmlTmp);
            strClasseForXmlTmp.strDescrTiroirXml.szNom = "Ligne facture";
            // The variables below go into this named drawer, not into the default one.
            WriteTiroirClasseFactureXml(ref strClasseForXmlTmp);

            // The columns are written as plain variables of this class. They come from the same
            // Load method the header and footer file uses for its aLstLigneFacture rows, so both
            // files list the same fields in the same order.
            LoadListeAttributsClasseLigneFactureXml(ref strClasseForXmlTmp);
            WriteListeVariabgalneVoInDescrXml(ref strClasseForXmlTmp);

            // Closes the named drawer, leaving the default drawer and Classe for the end-of-file
            // step.
            strClasseForXmlTmp.txtWriterXml.WriteEndElement();   // </Tiroir>
            WriteDescriptionEndOfFileClasseFactureXml(ref strClasseForXmlTmp);
        }

        // Liste des LignesAnnexes (attributs Classe Coala xml)
        private void LoadListeAttributsClasseLigneAnnexeXml(ref StruClasseForXml strClasseForXmlArg)
        {
            // Clearing first means a repeated call still yields six entries rather than twelve.
            SetListeAttributsClasseCoalaToZero(ref strClasseForXmlArg);
            // The annex columns match the first six invoice-line columns: two hidden integer keys
            // (code 4), then the shown number (6), unit price and total (5) and label (1).
            AddOneElementInListeVariabgalneVo(ref strClasseForXmlArg,
                                                4,
                                                "facNoEnregXml",
                                                "No enregistrement facture",
                                                false, 0
                                                );
            AddOneElementInListeVariabgalneVo(ref strClasseForXmlArg,
                                                4,
                                                "lfiRangXml",
                                                "Rang",
                                                false, 0
                                                );
            // Shown columns from here on get the display flag true, so their rows are written with
            // masque from false.
            AddOneElementInListeVariabgalneVo(ref strClasseForXmlArg,
                                                6,
                                                "lfiNombreXml",
                                                "Nombre",
                                                true, 0.16
                                                );
            AddOneElementInListeVariabgalneVo(ref strClasseForXmlArg,
                                                5,
                                                "lfiPrixUnitaireXml",
                                                "Prix unitaire",
                                                true, 0.16
                                                );
            AddOneElementInListeVariabgalneVo(ref strClasseForXmlArg,
                                                5,
                                                "lfiMontantTotalXml",
                                                "Montant total",
                                                true, 0.16
                                                );
            // The recorded widths of the shown annex columns add up to 1.0 (0.16 × 3 + 0.52). They
            // are passed in but not stored by AddOneElementInListeVariabgalneVo.
            AddOneElementInListeVariabgalneVo(ref strClasseForXmlArg,
                                                1,
                                                "lfiLibelleLigneXml",
                                                "Libelle ligne",
                                                true, 0.52
                                                );
        }

        /* ------------------------------------------------------------------------ */
        /* THEMES - Description des modèles Ligne annexe dans un fichier descr XML
        /* ------------------------------------------------------------------------ */
        private void WriteDescrClasseLigneAnnexeXml(ref StruImprFactures strImprFacturesArg)
        {
            // Local descriptor for the annex-line class, initialized before its fields are set, as
            // in the other class writers.
            StruClasseForXml strClasseForXmlTmp;

            strClasseForXmlTmp = new StruClasseForXml();
            strClasseForXmlTmp.Initialize();
            // Reads the annex path, so this file and the invoice-line file can sit in different
            // places even though their columns nearly match.
            strClasseForXmlTmp.szPathFileNameXml = strImprFacturesArg.strFiltrePrcp01.strImprFactureXml.vszPathFileNameLigneAnnexeDescrXml;
            strClasseForXmlTmp.strDescrClasseForXml.szNom = "LigneAnnexeModelisation";
            // The short name annexe.mod is written as the nomAbrege attribute of Classe.
            strClasseForXmlTmp.strDescrClasseForXml.szNomAbrege = "annexe.mod";
            strClasseForXmlTmp.strDescrClasseForXml.szSuperClasse = "ModelisationFacture";
            strClasseForXmlTmp.strDescrClasseForXml.szApplication = "site";
            // The header method opens the file, Classe and the default drawer; the named drawer
            // Annexe is then opened inside it.
            WriteDescriptionEnteteClasseFactureXml(ref strClasseForXmlTmp);
            strClasseForXmlTmp.strDescrTiroirXml.szNom = "Annexe";
            WriteTiroirClasseFactureXml(ref strClasseForXmlTmp);

            // The six annex columns become six scalar variables in the Annexe drawer.
            LoadListeAttributsClasseLigneAnnexeXml(ref strClasseForXmlTmp);
            WriteListeVariabgalneVoInDescrXml(ref strClasseForXmlTmp);

            // Closing Annexe before the end-of-file step keeps the expected nesting: the end step
            // then closes the default drawer and Classe.
            strClasseForXmlTmp.txtWriterXml.WriteEndElement();   // </Tiroir>
            WriteDescriptionEndOfFileClasseFactureXml(ref strClasseForXmlTmp);
        }

        // Liste des LignesEcheancier
        private void LoadListeAttributsClasseLigneEcheancierXml(ref StruClasseForXml strClasseForXmlArg)
        {
            // Resetting first keeps earlier lists out of the three schedule columns.
            SetListeAttributsClasseCoalaToZero(ref strClasseForXmlArg);
            AddOneElementInListeVariabgalneVo(ref strClasseForXmlArg,
                                                4,
                                                "facNoEnregXml",
                                                "No enregistrement facture",
                                                false, 0
                                                );
            // The two shown schedule columns carry widths 0.5 and 0.5, which sum to 1.0.
            AddOneElementInListeVariabgalneVo(ref strClasseForXmlArg,
                                                5,
                                                "faeMontantTTCXml",
                                                "Montant",
                                                true, 0.5
                                                );
            // Code 2 writes this column as a VariableDate of type Date in the schedule class file.
            AddOneElementInListeVariabgalneVo(ref strClasseForXmlArg,
                                                2,
                                                "faeDateEcheanceXml",
                                                "Date",
                                                true, 0.5
                                                );
        }

        private void WriteDescrClasseLigneEcheancierXml(ref StruImprFactures strImprFacturesArg)
        {
            // Local descriptor for the schedule-line class, written to its own path through the
            // same four-step sequence as the other row classes.
            StruClasseForXml strClasseForXmlTmp;

            strClasseForXmlTmp = new StruClasseForXml();
            strClasseForXmlTmp.Initialize();
            // Reads the schedule path from the settings, which the global-models entry point may
            // have overwritten.
            strClasseForXmlTmp.szPathFileNameXml = strImprFacturesArg.strFiltrePrcp01.strImprFactureXml.vszPathFileNameLigneEcheancierDescrXml;
            strClasseForXmlTmp.strDescrClasseForXml.szNom = "LigneEcheancierModelisation";
            strClasseForXmlTmp.strDescrClasseForXml.szNomAbrege = "echeancier.mod";
            strClasseForXmlTmp.strDescrClasseForXml.szSuperClasse = "ModelisationFacture";
            strClasseForXmlTmp.strDescrClasseForXml.szApplication = "site";
            // Opens the file, Classe and the default drawer before the named drawer Echeancier.
            WriteDescriptionEnteteClasseFactureXml(ref strClasseForXmlTmp);
            strClasseForXmlTmp.strDescrTiroirXml.szNom = "Echeancier";
            WriteTiroirClasseFactureXml(ref strClasseForXmlTmp);

            // The same three columns are used for the aLstLigneEcheancier rows in the header and
            // footer file.
            LoadListeAttributsClasseLigneEcheancierXml(ref strClasseForXmlTmp);
            WriteListeVariabgalneVoInDescrXml(ref strClasseForXmlTmp);

            // Closes Echeancier; the end-of-file step closes the rest and releases the file.
            strClasseForXmlTmp.txtWriterXml.WriteEndElement();   // </Tiroir>
            WriteDescriptionEndOfFileClasseFactureXml(ref strClasseForXmlTmp);
        }

        /// <summary>
        /// Resets the working column list and its counter together. Every Load method calls this
        /// first, which lets the four list writers in the Listes drawer run one after another
        /// without columns from one list appearing in the next.
        /// </summary>
        private void SetListeAttributsClasseCoalaToZero(ref StruClasseForXml strClasseForXmlArg)
        {
            strClasseForXmlArg.lNombreDescrOneVariabgalneVo = 0;
            strClasseForXmlArg.strListeDescrOneVariabgalneVo.Clear();
        }

        // Liste des lignes de TVA
        private void LoadListeAttributsClasseLigneTVAXml(ref StruClasseForXml strClasseForXmlArg)
        {
            // Clearing first limits the working list to the nine VAT columns added below.
            SetListeAttributsClasseCoalaToZero(ref strClasseForXmlArg);
            AddOneElementInListeVariabgalneVo(ref strClasseForXmlArg,
                                                4,
                                                "facNoEnregXml",
                                                "No enregistrement facture",
                                                false, 0
                                                );
            // The shown VAT columns carry widths 0.2, 0.4, 0.2, 0.1 and 0.1, which sum to 1.0.
            AddOneElementInListeVariabgalneVo(ref strClasseForXmlArg,
                                                6,
                                                "favTauxTVAXml",
                                                "Taux TVA",
                                                true, 0.2
                                                );
            AddOneElementInListeVariabgalneVo(ref strClasseForXmlArg,
                                                5,
                                                "favMontantHTTVAXml",
                                                "Montant HT : taux de TVA",
                                                true, 0.4
                                                );
            AddOneElementInListeVariabgalneVo(ref strClasseForXmlArg,
                                                5,
                                                "favMontantTVAXml",
                                                "Montant TVA : taux de TVA",
                                                true, 0.2
                                                );
            // Boolean entries added with false are still written, as hidden variables in the class
            // file or as rows with masque from true in the list.
            AddOneElementInListeVariabgalneVo(ref strClasseForXmlArg,
                                                3,
                                                "favEstMontantTauxTVAXml",
                                                "Taux TVA",
                                                false, 0
                                                );
            AddOneElementInListeVariabgalneVo(ref strClasseForXmlArg,
                                                5,
                                                "favMontantTotalFactureOuMtTVAXml",
                                                "Montant total facture ou montant TVA",
                                                true, 0.1
                                                );
            AddOneElementInListeVariabgalneVo(ref strClasseForXmlArg,
                                                1,
                                                "favLibelleTotalFactureXml",
                                                "Libelle total facture",
                                                true, 0.1
                                                );
            AddOneElementInListeVariabgalneVo(ref strClasseForXmlArg,
                                                3,
                                                "favMettreEnCaractereGrasXml",
                                                "Mettre en caractere gras",
                                                false, 0
                                                );
            // A type-1 entry with display false: a string field kept in the description but not
            // shown.
            AddOneElementInListeVariabgalneVo(ref strClasseForXmlArg,
                                                1,
                                                "favTypeLigneTVAXml",
                                                "Type de la ligne de TVA",
                                                false, 0
                                                );
        }

        /* ------------------------------------------------------------------------ */
        /* THEMES - Description des modèles Ligne TVA dans un fichier descr XML
        /* ------------------------------------------------------------------------ */
        private void WriteDescrClasseLigneTVAXml(ref StruImprFactures strImprFacturesArg)
        {
            // Local descriptor for the VAT-line class, following the same sequence as the other
            // row classes.
            StruClasseForXml strClasseForXmlTmp;

            strClasseForXmlTmp = new StruClasseForXml();
            strClasseForXmlTmp.Initialize();
            // Reads the VAT path from the settings; in the global-models run this holds
            // LigneTVADescrXml.xml in the shared folder.
            strClasseForXmlTmp.szPathFileNameXml = strImprFacturesArg.strFiltrePrcp01.strImprFactureXml.vszPathFileNameLigneTVADescrXml;
            strClasseForXmlTmp.strDescrClasseForXml.szNom = "LigneTVAModelisation";
            // LigneTVA.mod becomes the nomAbrege attribute; unlike the other class names, it
            // starts with an uppercase letter.
            strClasseForXmlTmp.strDescrClasseForXml.szNomAbrege = "LigneTVA.mod";
            strClasseForXmlTmp.strDescrClasseForXml.szSuperClasse = "ModelisationFacture";
            strClasseForXmlTmp.strDescrClasseForXml.szApplication = "site";
            // Opens the file, Classe and the default drawer before the named drawer TVA.
            WriteDescriptionEnteteClasseFactureXml(ref strClasseForXmlTmp);
            strClasseForXmlTmp.strDescrTiroirXml.szNom = "TVA";
            WriteTiroirClasseFactureXml(ref strClasseForXmlTmp);

            // The nine VAT columns become nine scalar variables in the TVA drawer.
            LoadListeAttributsClasseLigneTVAXml(ref strClasseForXmlTmp);
            WriteListeVariabgalneVoInDescrXml(ref strClasseForXmlTmp);

            // Closes TVA so that the end-of-file step finds only the default drawer and Classe
            // open.
            strClasseForXmlTmp.txtWriterXml.WriteEndElement();   // </Tiroir>
            WriteDescriptionEndOfFileClasseFactureXml(ref strClasseForXmlTmp);
        }

        /* ------------------------------------------------------------------------ */
        /* THEMES - Description des modèles Facture dans un fichier descr XML
        /* ------------------------------------------------------------------------ */
        private void WriteDescrClasseFactureEntetePiedXml(ref StruImprFactures strImprFacturesArg)
        {
            // Builds the largest file: five named drawers (Facture, Echéancier réduit, Dossier,
            // Cabinet and Listes), each opened inside the default drawer and closed explicitly
            // before the next one starts. The drawer descriptor is shared by all five, so only its
            // name changes between drawers until the flag set for Listes.
            StruClasseForXml strClasseForXmlTmp = new StruClasseForXml();

            // Initialize runs before the path and class fields are assigned, so those values
            // survive.
            strClasseForXmlTmp.Initialize();
            // The path of the header and footer file comes from its own settings field, separate
            // from the four row-class paths.
            strClasseForXmlTmp.szPathFileNameXml = strImprFacturesArg.strFiltrePrcp01.strImprFactureXml.vszPathFileNameEntetePiedFactureDescrXml;
            strClasseForXmlTmp.strDescrClasseForXml.szNom = "FactureEntetePiedModelisation";
            strClasseForXmlTmp.strDescrClasseForXml.szNomAbrege = "fact.ent.pied.mod";
            strClasseForXmlTmp.strDescrClasseForXml.szSuperClasse = "ModelisationFacture";
            strClasseForXmlTmp.strDescrClasseForXml.szApplication = "site";
            // Opens the file, Classe and the default drawer; the Facture drawer written next holds
            // the logo and the invoice-level fields.
            WriteDescriptionEnteteClasseFactureXml(ref strClasseForXmlTmp);
            strClasseForXmlTmp.strDescrTiroirXml.szNom = "Facture";
            // Each variable below passes false for the list flag, so every one closes itself and
            // the Facture drawer stays balanced. The only image variable (code 8),
            // facPathFileNameImageXml, comes first.
            WriteTiroirClasseFactureXml(ref strClasseForXmlTmp);

            // Logo du cabinet
            WriteVariableClasseFactureXmlWithArgs(ref strClasseForXmlTmp, 8,
                                                    "facPathFileNameImageXml",
                                                    "Logo du cabinet",
                                                    false, ""
                                                    );

            /// <summary>
            /// Les VARIABLES SIMPLES
            /// </summary>

            // No facture
            WriteVariableClasseFactureXmlWithArgs(ref strClasseForXmlTmp, 4,
                                                    "facNoEnregXml",
                                                    "No enregistrement",
                                                    false, ""
                                                    );

            // Date
            WriteVariableClasseFactureXmlWithArgs(ref strClasseForXmlTmp, 2,
                                                    "facDateXml",
                                                    "Date",
                                                    false, ""
                                                    );

            // Date échéance
            WriteVariableClasseFactureXmlWithArgs(ref strClasseForXmlTmp, 2,
                                                    "facDateEcheanceXml",
                                                    "Date échéance",
                                                    false, ""
                                                    );

            // Numero piece
            WriteVariableClasseFactureXmlWithArgs(ref strClasseForXmlTmp, 1,
                                                    "facNumeroPieceXml",
                                                    "Numero pièce",
                                                    false, ""
                                                    );

            // Compte client : SOUS FORM (CENTRE) xxx yyy zzzzz
            WriteVariableClasseFactureXmlWithArgs(ref strClasseForXmlTmp, 1,
                                                    "facCompteClientXml",
                                                    "Compte client",
                                                    false, ""
                                                    );

            // Montant Total HT
            WriteVariableClasseFactureXmlWithArgs(ref strClasseForXmlTmp, 5,
                                                    "faiMontantTotalHTXml",
                                                    "Montant total HT",
                                                    false, ""
                                                    );

            // Montant total TVA
            WriteVariableClasseFactureXmlWithArgs(ref strClasseForXmlTmp, 5,
                                                    "faiMontantTotalTVAXml",
                                                    "Montant total TVA",
                                                    false, ""
                                                    );

            // Montant total TTC
            WriteVariableClasseFactureXmlWithArgs(ref strClasseForXmlTmp, 5,
                                                    "faiMontantTotalTTCXml",
                                                    "Montant total TTC",
                                                    false, ""
                                                    );

            // Montant du
            WriteVariableClasseFactureXmlWithArgs(ref strClasseForXmlTmp, 5,
                                                    "faiMontantDuXml",
                                                    "Montant dû",
                                                    false, ""
                                                    );

            // Facture d'avoir
            WriteVariableClasseFactureXmlWithArgs(ref strClasseForXmlTmp, 3,
                                                    "facEstUnAvoirXml",
                                                    "Avoir",
                                                    false, ""
                                                    );

            // Acompte
            WriteVariableClasseFactureXmlWithArgs(ref strClasseForXmlTmp, 3,
                                                    "facExisteUnAcompteXml",
                                                    "Acompte",
                                                    false, ""
                                                    );

            // Montant dû par le cabinet 
            WriteVariableClasseFactureXmlWithArgs(ref strClasseForXmlTmp, 3,
                                                    "facMontantEstDuParCabinetXml",
                                                    "Montant dû par le cabinet",
                                                    false, ""
                                                    );

            // Montant du par prélèvement hors facture
            WriteVariableClasseFactureXmlWithArgs(ref strClasseForXmlTmp, 3,
                                                    "facEstPrelevementHorsFactureXml",
                                                    "Prélèvement hors facture",
                                                    false, ""
                                                    );

            // Papillon en bas de page
            WriteVariableClasseFactureXmlWithArgs(ref strClasseForXmlTmp, 3,
                                                    "facAvecImpressionPapillonBasDePageXml",
                                                    "Impression du papillon en bas de page",
                                                    false, ""
                                                    );

            // Cadres des boites
            WriteVariableClasseFactureXmlWithArgs(ref strClasseForXmlTmp, 3,
                                                    "facAvecImpressionCadresPageXml",
                                                    "Impression des cadres",
                                                    false, ""
                                                    );

            // Papier a entete
            WriteVariableClasseFactureXmlWithArgs(ref strClasseForXmlTmp, 3,
                                                    "facImpressionSurPapierEnteteXml",
                                                    "Impression sur papier à entête",
                                                    false, ""
                                                    );

            // Correspondance en francs
            WriteVariableClasseFactureXmlWithArgs(ref strClasseForXmlTmp, 3,
                                                    "facAvecCorrespondanceFrancsXml",
                                                    "Avec la correspondance des montants en francs",
                                                    false, ""
                                                    );

            // Inclure N° de TVA Intracommunautaire client
            WriteVariableClasseFactureXmlWithArgs(ref strClasseForXmlTmp, 3,
                                                    "facAvecTVAIntraCommClientXml",
                                                    "Inclure le N° de TVA Intracommunautaire du client",
                                                    false, ""
                                                    );

            // Sans Nbre et TxT TP
            WriteVariableClasseFactureXmlWithArgs(ref strClasseForXmlTmp, 3,
                                                    "facGrpSansNbreEtTauxLigneFactureTPXml",
                                                    "Sans heure et taux pour les règles TP",
                                                    false, ""
                                                    );

            // Pays client sur facture
            WriteVariableClasseFactureXmlWithArgs(ref strClasseForXmlTmp, 3,
                                                    "facGrpImprFactureAvecNomPaysClientXml",
                                                    "Afficher le pays du client sur la facture",
                                                    false, ""
                                                    );

            // Sans Taux : Lignes factures CO
            WriteVariableClasseFactureXmlWithArgs(ref strClasseForXmlTmp, 3,
                                                    "facGrpImprFactureSansTauxLignesFacturesCOXml",
                                                    "Ne pas afficher le taux et le nombre des lignes de facture CO",
                                                    false, ""
                                                    );

            // Sans Taux : Lignes factures RC
            WriteVariableClasseFactureXmlWithArgs(ref strClasseForXmlTmp, 3,
                                                    "facGrpImprFactureSansTauxLignesFacturesRCXml",
                                                    "Ne pas afficher le taux et le nombre des lignes de facture RC",
                                                    false, ""
                                                    );

            // Sans Taux : Lignes factures RF
            WriteVariableClasseFactureXmlWithArgs(ref strClasseForXmlTmp, 3,
                                                    "facGrpImprFactureSansTauxLignesFacturesRFXml",
                                                    "Ne pas afficher le taux et le nombre des lignes de facture RF",
                                                    false, ""
                                                    );
            // Facture verrouillée
            WriteVariableClasseFactureXmlWithArgs(ref strClasseForXmlTmp, 3,
                                                    "facFactureVerrouilleeXml",
                                                    "Facture verrouillée",
                                                    false, ""
                                                    );

            // Facture projet
            WriteVariableClasseFactureXmlWithArgs(ref strClasseForXmlTmp, 3,
                                                    "facFactureProjetXml",
                                                    "Facture projet",
                                                    false, ""
                                                    );

            // Facture projet ou verrouillée
            WriteVariableClasseFactureXmlWithArgs(ref strClasseForXmlTmp, 3,
                                                    "facFactureProjetOuVerrouilleeXml",
                                                    "Facture projet ou verrouillée",
                                                    false, ""
                                                    );

            // Facture imprimée
            WriteVariableClasseFactureXmlWithArgs(ref strClasseForXmlTmp, 3,
                                                    "facFactureImprimeeXml",
                                                    "Facture imprimée",
                                                    false, ""
                                                    );

            // Facture comptabilisée
            WriteVariableClasseFactureXmlWithArgs(ref strClasseForXmlTmp, 3,
                                                    "facFactureComptabiliseeXml",
                                                    "Facture comptabilisée",
                                                    false, ""
                                                    );

            // Echeancier réduit
            WriteVariableClasseFactureXmlWithArgs(ref strClasseForXmlTmp, 3,
                                                    "facEcheancierEstReduitXml",
                                                    "Echéancier réduit",
                                                    false, ""
                                                    );

            // Existence echeancier
            WriteVariableClasseFactureXmlWithArgs(ref strClasseForXmlTmp, 3,
                                                    "facExistecheancierXml",
                                                    "Echéancier présent",
                                                    false, ""
                                                    );

            // Montant acompte
            WriteVariableClasseFactureXmlWithArgs(ref strClasseForXmlTmp, 5,
                                                    "facMontantAcompteXml",
                                                    "Montant acompte",
                                                    false, ""
                                                    );

            // Libelle acompte
            WriteVariableClasseFactureXmlWithArgs(ref strClasseForXmlTmp, 1,
                                                    "facLibelleAcompteXml",
                                                    "Libelle acompte",
                                                    false, ""
                                                    );

            // Niveau regroupement impr
            WriteVariableClasseFactureXmlWithArgs(ref strClasseForXmlTmp, 1,
                                                    "faiNiveauRegroupementImprXml",
                                                    "Niveau de regroupement",
                                                    false, ""
                                                    );

            // En votre aimable règlement
            WriteVariableClasseFactureXmlWithArgs(ref strClasseForXmlTmp, 3,
                                                    "faiSupprimerAimableReglementXml",
                                                    "Supprimer la mention 'En votre aimable règlement...'",
                                                    false, ""
                                                    );

            // Condition de reglement
            WriteVariableClasseFactureXmlWithArgs(ref strClasseForXmlTmp, 1,
                                                    "faiConditionReglementXml",
                                                    "Condition de règlement",
                                                    false, ""
                                                    );

            // Millesime
            WriteVariableClasseFactureXmlWithArgs(ref strClasseForXmlTmp, 1,
                                                    "faiMillesimeXml",
                                                    "Millésime",
                                                    false, ""
                                                    );

            // textes facture / facture d'avoir / facture PHF
            WriteVariableClasseFactureXmlWithArgs(ref strClasseForXmlTmp, 1,
                                                    "faiLibelleFactureAvoirPHFXml",
                                                    "Libelle facture / avoir / PHF",
                                                    false, ""
                                                    );

            // textes projet / projet PHF
            WriteVariableClasseFactureXmlWithArgs(ref strClasseForXmlTmp, 1,
                                                    "faiLibelleProjetPrlvtXml",
                                                    "Libelle projet / PHF",
                                                    false, ""
                                                    );

            // Montant Total TTC : en lettre TTC
            WriteVariableClasseFactureXmlWithArgs(ref strClasseForXmlTmp, 1,
                                                    "faiTotalTTCEnLettreXml",
                                                    "Total TTC en lettre",
                                                    false, ""
                                                    );

            // Montant du : en lettre
            WriteVariableClasseFactureXmlWithArgs(ref strClasseForXmlTmp, 1,
                                                    "faiMontantDuEnLettreXml",
                                                    "Montant du en lettre",
                                                    false, ""
                                                    );

            // Presentation de l'échéance
            WriteVariableClasseFactureXmlWithArgs(ref strClasseForXmlTmp, 1,
                                                    "faiDateEcheancePresentationEcheancierXml",
                                                    "Présentation échéance",
                                                    false, ""
                                                    );

            // textes titre facture
            WriteVariableClasseFactureXmlWithArgs(ref strClasseForXmlTmp, 1,
                                                    "fliTitreXml",
                                                    "Titre facture",
                                                    false, ""
                                                    );

            // libelle facture
            WriteVariableClasseFactureXmlWithArgs(ref strClasseForXmlTmp, 1,
                                                    "fliLibelleXml",
                                                    "Libellé facture",
                                                    false, ""
                                                    );

            // commentaire facture
            WriteVariableClasseFactureXmlWithArgs(ref strClasseForXmlTmp, 1,
                                                    "fliCommentaireXml",
                                                    "Commentaire facture",
                                                    false, ""
                                                    );

            // pied facture
            WriteVariableClasseFactureXmlWithArgs(ref strClasseForXmlTmp, 1,
                                                    "fliPiedFactureXml",
                                                    "Pied facture",
                                                    false, ""
                                                    );

            // informations générales facture
            WriteVariableClasseFactureXmlWithArgs(ref strClasseForXmlTmp, 1,
                                                    "fliInformationsGeneralesFactureXml",
                                                    "Informations générales facture",
                                                    false, ""
                                                    );

            // informations bancaires écheancier
            WriteVariableClasseFactureXmlWithArgs(ref strClasseForXmlTmp, 1,
                                                    "fliInformationsBancairesEcheancierReduitXml",
                                                    "Informations bancaires écheancier",
                                                    false, ""
                                                    );

            // Closes Facture while the default drawer stays open, so the next drawer becomes a
            // sibling of Facture rather than its child.
            strClasseForXmlTmp.txtWriterXml.WriteEndElement();   // </Tiroir>

            /// <summary>
            /// Les VARIABLES ECHEANCIER REDUIT
            /// </summary>
            strClasseForXmlTmp.strDescrTiroirXml.szNom = "Echéancier réduit";
            // Only the drawer name has changed, so its other flags are the same as for Facture.
            // This drawer holds four text lines, twelve date and amount pairs (codes 2 and 5) and
            // one string for the twelve-month case.
            WriteTiroirClasseFactureXml(ref strClasseForXmlTmp);

            // textes 1ère ligne échéancier réduit
            WriteVariableClasseFactureXmlWithArgs(ref strClasseForXmlTmp, 1,
                                                    "fliLigne01EcheancierReduitXml",
                                                    "Première ligne échéancier réduit",
                                                    false, ""
                                                    );

            // textes 2ème ligne échéancier réduit
            WriteVariableClasseFactureXmlWithArgs(ref strClasseForXmlTmp, 1,
                                                    "fliLigne02EcheancierReduitXml",
                                                    "Deuxième ligne échéancier réduit",
                                                    false, ""
                                                    );

            // textes 3ème ligne échéancier réduit
            WriteVariableClasseFactureXmlWithArgs(ref strClasseForXmlTmp, 1,
                                                    "fliLigne03EcheancierReduitXml",
                                                    "Troisième ligne échéancier réduit",
                                                    false, ""
                                                    );

            // textes 4ème ligne échéancier réduit
            WriteVariableClasseFactureXmlWithArgs(ref strClasseForXmlTmp, 1,
                                                    "fliLigne04EcheancierReduitXml",
                                                    "Quatrième ligne échéancier réduit",
                                                    false, ""
                                                    );

            // Date 1 Echéancier réduit
            WriteVariableClasseFactureXmlWithArgs(ref strClasseForXmlTmp, 2,
                                                    "faiImpEcheancierOneDate1Xml",
                                                    "Echéancier réduit : date 1",
                                                    false, ""
                                                    );

            // Montant 1 Echéancier réduit
            WriteVariableClasseFactureXmlWithArgs(ref strClasseForXmlTmp, 5,
                                                    "faiImpEcheancierOneMontant1Xml",
                                                    "Echéancier réduit : montant 1",
                                                    false, ""
                                                    );

            // Date 2 Echéancier réduit
            WriteVariableClasseFactureXmlWithArgs(ref strClasseForXmlTmp, 2,
                                                    "faiImpEcheancierOneDate2Xml",
                                                    "Echéancier réduit : date 2",
                                                    false, ""
                                                    );

            // Montant 2 Echéancier réduit
            WriteVariableClasseFactureXmlWithArgs(ref strClasseForXmlTmp, 5,
                                                    "faiImpEcheancierOneMontant2Xml",
                                                    "Echéancier réduit : montant 2",
                                                    false, ""
                                                    );

            // Date 3 Echéancier réduit
            WriteVariableClasseFactureXmlWithArgs(ref strClasseForXmlTmp, 2,
                                                    "faiImpEcheancierOneDate3Xml",
                                                    "Echéancier réduit : date 3",
                                                    false, ""
                                                    );

            // Montant 3 Echéancier réduit
            WriteVariableClasseFactureXmlWithArgs(ref strClasseForXmlTmp, 5,
                                                    "faiImpEcheancierOneMontant3Xml",
                                                    "Echéancier réduit : montant 3",
                                                    false, ""
                                                    );

            // Date 4 Echéancier réduit
            WriteVariableClasseFactureXmlWithArgs(ref strClasseForXmlTmp, 2,
                                                    "faiImpEcheancierOneDate4Xml",
                                                    "Echéancier réduit : date 4",
                                                    false, ""
                                                    );

            // Montant 4 Echéancier réduit
            WriteVariableClasseFactureXmlWithArgs(ref strClasseForXmlTmp, 5,
                                                    "faiImpEcheancierOneMontant4Xml",
                                                    "Echéancier réduit : montant 4",
                                                    false, ""
                                                    );

            // Date 5 Echéancier réduit
            WriteVariableClasseFactureXmlWithArgs(ref strClasseForXmlTmp, 2,
                                                    "faiImpEcheancierOneDate5Xml",
                                                    "Echéancier réduit : date 5",
                                                    false, ""
                                                    );

            // Montant 5 Echéancier réduit
            WriteVariableClasseFactureXmlWithArgs(ref strClasseForXmlTmp, 5,
                                                    "faiImpEcheancierOneMontant5Xml",
                                                    "Echéancier réduit : montant 5",
                                                    false, ""
                                                    );

            // Date 6 Echéancier réduit
            WriteVariableClasseFactureXmlWithArgs(ref strClasseForXmlTmp, 2,
                                                    "faiImpEcheancierOneDate6Xml",
                                                    "Echéancier réduit : date 6",
                                                    false, ""
                                                    );

            // Montant 6 Echéancier réduit
            WriteVariableClasseFactureXmlWithArgs(ref strClasseForXmlTmp, 5,
                                                    "faiImpEcheancierOneMontant6Xml",
                                                    "Echéancier réduit : montant 6",
                                                    false, ""
                                                    );

            // Date 7 Echéancier réduit
            WriteVariableClasseFactureXmlWithArgs(ref strClasseForXmlTmp, 2,
                                                    "faiImpEcheancierOneDate7Xml",
                                                    "Echéancier réduit : date 7",
                                                    false, ""
                                                    );

            // Montant 7 Echéancier réduit
            WriteVariableClasseFactureXmlWithArgs(ref strClasseForXmlTmp, 5,
                                                    "faiImpEcheancierOneMontant7Xml",
                                                    "Echéancier réduit : montant 7",
                                                    false, ""
                                                    );

            // Date 8 Echéancier réduit
            WriteVariableClasseFactureXmlWithArgs(ref strClasseForXmlTmp, 2,
                                                    "faiImpEcheancierOneDate8Xml",
                                                    "Echéancier réduit : date 8",
                                                    false, ""
                                                    );

            // Montant 8 Echéancier réduit
            WriteVariableClasseFactureXmlWithArgs(ref strClasseForXmlTmp, 5,
                                                    "faiImpEcheancierOneMontant8Xml",
                                                    "Echéancier réduit : montant 8",
                                                    false, ""
                                                    );

            // Date 9 Echéancier réduit
            WriteVariableClasseFactureXmlWithArgs(ref strClasseForXmlTmp, 2,
                                                    "faiImpEcheancierOneDate9Xml",
                                                    "Echéancier réduit : date 9",
                                                    false, ""
                                                    );

            // Montant 9 Echéancier réduit
            WriteVariableClasseFactureXmlWithArgs(ref strClasseForXmlTmp, 5,
                                                    "faiImpEcheancierOneMontant9Xml",
                                                    "Echéancier réduit : montant 9",
                                                    false, ""
                                                    );

            // Date 10 Echéancier réduit
            WriteVariableClasseFactureXmlWithArgs(ref strClasseForXmlTmp, 2,
                                                    "faiImpEcheancierOneDate10Xml",
                                                    "Echéancier réduit : date 10",
                                                    false, ""
                                                    );

            // Montant 10 Echéancier réduit
            WriteVariableClasseFactureXmlWithArgs(ref strClasseForXmlTmp, 5,
                                                    "faiImpEcheancierOneMontant10Xml",
                                                    "Echéancier réduit : montant 10",
                                                    false, ""
                                                    );

            // Date 11 Echéancier réduit
            WriteVariableClasseFactureXmlWithArgs(ref strClasseForXmlTmp, 2,
                                                    "faiImpEcheancierOneDate11Xml",
                                                    "Echéancier réduit : date 11",
                                                    false, ""
                                                    );

            // Montant 11 Echéancier réduit
            WriteVariableClasseFactureXmlWithArgs(ref strClasseForXmlTmp, 5,
                                                    "faiImpEcheancierOneMontant11Xml",
                                                    "Echéancier réduit : montant 11",
                                                    false, ""
                                                    );

            // Date 12 Echéancier réduit
            WriteVariableClasseFactureXmlWithArgs(ref strClasseForXmlTmp, 2,
                                                    "faiImpEcheancierOneDate12Xml",
                                                    "Echéancier réduit : date 12",
                                                    false, ""
                                                    );

            // Montant 12 Echéancier réduit
            WriteVariableClasseFactureXmlWithArgs(ref strClasseForXmlTmp, 5,
                                                    "faiImpEcheancierOneMontant12Xml",
                                                    "Echéancier réduit : montant 12",
                                                    false, ""
                                                    );

            // Echéancier sur 12 mois ou moins
            WriteVariableClasseFactureXmlWithArgs(ref strClasseForXmlTmp, 1,
                                                    "faiEcheancier12MoisXml",
                                                    "Echéancier : 12 mois ou moins",
                                                    false, ""
                                                    );

            // Closes Echéancier réduit before the client drawer is opened.
            strClasseForXmlTmp.txtWriterXml.WriteEndElement();   // </Tiroir>

            /// <summary>
            /// Les VARIABLES DOSSIERS (CLIENT)
            /// </summary>
            strClasseForXmlTmp.strDescrTiroirXml.szNom = "Dossier";
            // Dossier holds seventeen client fields, all written as strings (code 1), including
            // the SEPA signature date.
            WriteTiroirClasseFactureXml(ref strClasseForXmlTmp);

            // Raison sociale client
            WriteVariableClasseFactureXmlWithArgs(ref strClasseForXmlTmp, 1,
                                                    "faiRaisonSocialeDossierXml",
                                                    "Raison sociale",
                                                    false, ""
                                                    );

            // adresse 1 client
            WriteVariableClasseFactureXmlWithArgs(ref strClasseForXmlTmp, 1,
                                                    "faiAdresse1DossierXml",
                                                    "Adresse 1",
                                                    false, ""
                                                    );

            // adresse 2 client
            WriteVariableClasseFactureXmlWithArgs(ref strClasseForXmlTmp, 1,
                                                    "faiAdresse2DossierXml",
                                                    "Adresse 2",
                                                    false, ""
                                                    );

            // adresse 3 client
            WriteVariableClasseFactureXmlWithArgs(ref strClasseForXmlTmp, 1,
                                                    "faiAdresse3DossierXml",
                                                    "Adresse 3",
                                                    false, ""
                                                    );

            // code postal client
            WriteVariableClasseFactureXmlWithArgs(ref strClasseForXmlTmp, 1,
                                                    "faiCodePostalDossierXml",
                                                    "Code postal",
                                                    false, ""
                                                    );

            // Ville client
            WriteVariableClasseFactureXmlWithArgs(ref strClasseForXmlTmp, 1,
                                                    "faiVilleDossierXml",
                                                    "Ville",
                                                    false, ""
                                                    );

            // Libellé pays client
            WriteVariableClasseFactureXmlWithArgs(ref strClasseForXmlTmp, 1,
                                                    "faiLibellePaysDossierXml",
                                                    "Pays",
                                                    false, ""
                                                    );

            // Activité client
            WriteVariableClasseFactureXmlWithArgs(ref strClasseForXmlTmp, 1,
                                                    "faiActiviteClientXml",
                                                    "Activité",
                                                    false, ""
                                                    );

            // N° de TVA intracommunautaire du client
            WriteVariableClasseFactureXmlWithArgs(ref strClasseForXmlTmp, 1,
                                                    "faiNoTVAIntraClientXml",
                                                    "No TVA intracommunautaire",
                                                    false, ""
                                                    );

            // Mode TVA court du client
            WriteVariableClasseFactureXmlWithArgs(ref strClasseForXmlTmp, 1,
                                                    "faiModeTVACourtXml",
                                                    "Mode TVA court",
                                                    false, ""
                                                    );

            // Mode TVA complet du client
            WriteVariableClasseFactureXmlWithArgs(ref strClasseForXmlTmp, 1,
                                                    "faiModeTVACompletXml",
                                                    "Mode TVA complet",
                                                    false, ""
                                                    );

            // Nom de la banque du client
            WriteVariableClasseFactureXmlWithArgs(ref strClasseForXmlTmp, 1,
                                                    "faiNomBanqueDossierXml",
                                                    "Nom banque",
                                                    false, ""
                                                    );

            // Adresse de la banque du client
            WriteVariableClasseFactureXmlWithArgs(ref strClasseForXmlTmp, 1,
                                                    "faiAdresseBanqueDossierXml",
                                                    "Adresse banque",
                                                    false, ""
                                                    );

            // IBAN du client formaté 
            WriteVariableClasseFactureXmlWithArgs(ref strClasseForXmlTmp, 1,
                                                    "faiIBANFormatXml",
                                                    "IBAN",
                                                    false, ""
                                                    );


            // RIB du client formaté 
            WriteVariableClasseFactureXmlWithArgs(ref strClasseForXmlTmp, 1,
                                                    "faiRIBFormateXml",
                                                    "RIB",
                                                    false, ""
                                                    );


            // ID Mandat sepa client
            WriteVariableClasseFactureXmlWithArgs(ref strClasseForXmlTmp, 1,
                                                    "faiRUMMandatSepaXml",
                                                    "Référence unique de mandat SEPA",
                                                    false, ""
                                                    );

            // Date signature mandat SEPA du BàD du client
            WriteVariableClasseFactureXmlWithArgs(ref strClasseForXmlTmp, 1,
                                                    "faiDateSignatureMandatSepaXml",
                                                    "Date de signature mandat SEPA",
                                                    false, ""
                                                    );

            // Closes Dossier; the default drawer is still open for the next one.
            strClasseForXmlTmp.txtWriterXml.WriteEndElement();   // </Tiroir>

            /// <summary>
            /// Les VARIABLES CABINET (Entité)
            /// </summary>
            strClasseForXmlTmp.strDescrTiroirXml.szNom = "Cabinet";
            // Cabinet holds twelve firm fields, all strings: name, address lines, postcode, city,
            // capital text, VAT number and four header lines.
            WriteTiroirClasseFactureXml(ref strClasseForXmlTmp);

            // Entité : Raison sociale
            WriteVariableClasseFactureXmlWithArgs(ref strClasseForXmlTmp, 1,
                                                    "faiRaisonSocialeEntiteXml",
                                                    "Raison sociale",
                                                    false, ""
                                                    );

            // Entité : adresse 1 
            WriteVariableClasseFactureXmlWithArgs(ref strClasseForXmlTmp, 1,
                                                    "faiAdresse1EntiteXml",
                                                    "Adresse 1",
                                                    false, ""
                                                    );

            // Entité : adresse 2 
            WriteVariableClasseFactureXmlWithArgs(ref strClasseForXmlTmp, 1,
                                                    "faiAdresse2EntiteXml",
                                                    "Adresse 2",
                                                    false, ""
                                                    );

            // Entité : adresse 3 
            WriteVariableClasseFactureXmlWithArgs(ref strClasseForXmlTmp, 1,
                                                    "faiAdresse3EntiteXml",
                                                    "Adresse 3",
                                                    false, ""
                                                    );

            // Entité : Code postal
            WriteVariableClasseFactureXmlWithArgs(ref strClasseForXmlTmp, 1,
                                                    "faiCodePostalEntiteXml",
                                                    "Code postal",
                                                    false, ""
                                                    );

            // Entité : Ville
            WriteVariableClasseFactureXmlWithArgs(ref strClasseForXmlTmp, 1,
                                                    "faiVilleEntiteXml",
                                                    "Ville",
                                                    false, ""
                                                    );

            // Entité :  Libellé société avec le capital social (compte automatique 311945)
            WriteVariableClasseFactureXmlWithArgs(ref strClasseForXmlTmp, 1,
                                                    "faiLibelleSocieteCapitalEurosEntiteXml",
                                                    "Libelle capital social",
                                                    false, ""
                                                    );

            // Entité :  N° de TVA intracommunautaire
            WriteVariableClasseFactureXmlWithArgs(ref strClasseForXmlTmp, 1,
                                                    "faiNumeroTVAIntraCommunautaireEntiteXml",
                                                    "No TVA intracommunautaire",
                                                    false, ""
                                                    );

            // Entité :  Entête facture 1 (compte automatique 311946)
            WriteVariableClasseFactureXmlWithArgs(ref strClasseForXmlTmp, 1,
                                                    "faiEntiteEnteteFacture1Xml",
                                                    "Ligne entête 1",
                                                    false, ""
                                                    );

            // Entité :  Entête facture 2 (compte automatique 311947)
            WriteVariableClasseFactureXmlWithArgs(ref strClasseForXmlTmp, 1,
                                                    "faiEntiteEnteteFacture2Xml",
                                                    "Ligne entête 2",
                                                    false, ""
                                                    );

            // Entité :  Entête facture 3 (compte automatique 311948)
            WriteVariableClasseFactureXmlWithArgs(ref strClasseForXmlTmp, 1,
                                                    "faiEntiteEnteteFacture3Xml",
                                                    "Ligne entête 3",
                                                    false, ""
                                                    );

            // Entité :  Entête facture 4 (compte automatique 311949)
            WriteVariableClasseFactureXmlWithArgs(ref strClasseForXmlTmp, 1,
                                                    "faiEntiteEnteteFacture4Xml",
                                                    "Ligne entête 4",
                                                    false, ""
                                                    );

            // Closes Cabinet before the hidden Listes drawer.
            strClasseForXmlTmp.txtWriterXml.WriteEndElement();   // </Tiroir>

            /// <summary>
            /// Les LIGNES de DOSSIER : agrégation
            /// </summary>

            strClasseForXmlTmp.strDescrTiroirXml.bEstCacheParDefaut = true;
            // bEstCacheParDefaut is set before the drawer is written, so estCacheParDefaut carries
            // true for Listes. Listes is the last drawer written from this descriptor, so no other
            // drawer picks it up.
            strClasseForXmlTmp.strDescrTiroirXml.szNom = "Listes";
            WriteTiroirClasseFactureXml(ref strClasseForXmlTmp);
            // Each of these calls reloads the shared column list, writes one open list variable
            // with its rows and closes it. The call order therefore fixes the order of the lists
            // in the file: annex, schedule, VAT, then invoice lines.
            WitreDescrAttributListeLigneAnnexe(ref strClasseForXmlTmp);
            WitreDescrAttributListeLigneEcheancier(ref strClasseForXmlTmp);
            WitreDescrAttributListeLigneTVA(ref strClasseForXmlTmp);
            WitreDescrAttributListeLignesFacture(ref strClasseForXmlTmp);

            // After Listes is closed only the default drawer and Classe remain open, which is what
            // WriteDescriptionEndOfFileClasseFactureXml expects.
            strClasseForXmlTmp.txtWriterXml.WriteEndElement();   // </Tiroir>
            WriteDescriptionEndOfFileClasseFactureXml(ref strClasseForXmlTmp);
        }

        // Liste des LignesFacture (attributs Classe Coala xml)
        private void LoadListeAttributsClasseLigneFactureXml(ref StruClasseForXml strClasseForXmlArg)
        {
            // Clearing first keeps columns from a previous list out of the eleven invoice-line
            // columns.
            SetListeAttributsClasseCoalaToZero(ref strClasseForXmlArg);
            // The two leading integer keys, the invoice number and the rank, are hidden in both
            // the class file and the aLstLigneFacture rows.
            AddOneElementInListeVariabgalneVo(ref strClasseForXmlArg,
                                                4,
                                                "facNoEnregXml",
                                                "No enregistrement facture",
                                                false, 0
                                                );
            AddOneElementInListeVariabgalneVo(ref strClasseForXmlArg,
                                                4,
                                                "lfiRangXml",
                                                "Rang",
                                                false, 0
                                                );
            AddOneElementInListeVariabgalneVo(ref strClasseForXmlArg,
                                                6,
                                                "lfiNombreXml",
                                                "Nombre",
                                                true, 0.16
                                                );
            AddOneElementInListeVariabgalneVo(ref strClasseForXmlArg,
                                                5,
                                                "lfiPrixUnitaireXml",
                                                "Prix unitaire",
                                                true, 0.16
                                                );
            AddOneElementInListeVariabgalneVo(ref strClasseForXmlArg,
                                                5,
                                                "lfiMontantTotalXml",
                                                "Montant total",
                                                true, 0.16
                                                );
            // The shown invoice-line columns carry widths 0.16, 0.16, 0.16, 0.2, 0.16 and 0.16,
            // which sum to 1.0.
            AddOneElementInListeVariabgalneVo(ref strClasseForXmlArg,
                                                1,
                                                "lfiLibelleLigneXml",
                                                "Libelle ligne",
                                                true, 0.2
                                                );
            AddOneElementInListeVariabgalneVo(ref strClasseForXmlArg,
                                                1,
                                                "lfiLibelleRuptureXml",
                                                "Libelle rupture",
                                                true, 0.16
                                                );
            AddOneElementInListeVariabgalneVo(ref strClasseForXmlArg,
                                                1,
                                                "lfiCommentaireLigneXml",
                                                "Commentaire",
                                                true, 0.16
                                                );
            // The last three entries are hidden boolean markers (code 3) for comment lines,
            // subtotal lines and deducted deposits.
            AddOneElementInListeVariabgalneVo(ref strClasseForXmlArg,
                                                3,
                                                "lfiEstCommentaireLigneXml",
                                                "Ligne de commentaire",
                                                false, 0
                                                );
            AddOneElementInListeVariabgalneVo(ref strClasseForXmlArg,
                                                3,
                                                "lfiEstSousTotalLigneXml",
                                                "Sous total ou rupture",
                                                false, 0
                                                );
            AddOneElementInListeVariabgalneVo(ref strClasseForXmlArg,
                                                3,
                                                "lfiEstAcompteDeduitXml",
                                                "Est un acompte déduit",
                                                false, 0
                                                );
        }

        /// <summary>
        /// Writes only the description file named in the loaded settings. The struct is initialized
        /// and given the caller's arguments. ImprFact01 then fills it from the invoice XML settings
        /// and RechActivationHorodatageFactures is applied. Finally the class name in
        /// vszClasseDescrForImprFactFrm picks one writer, which reads its output path from the same
        /// settings.
        /// </summary>
        public void LancerWriteDatasXmlInAllFilesDescrXmlFacture(StruArg strArgArg)
        {
            // Created outside the try, so an exception from the StruImprFactures constructor is
            // not handled by the catch below.
            StruImprFactures strImprFacturesTmp = new StruImprFactures(ArgumentsDAO, ClassesDAO);
            try
            {
                // Infos for viewing and printing
                strImprFacturesTmp.Initialize();
                // Assigned after Initialize, so the caller's arguments are not reset by it.
                strImprFacturesTmp.strArg = strArgArg;

                // Must run before the switch: both the class name and the output paths are read
                // from what this load places in strFiltrePrcp01.strImprFactureXml.
                ClassesDAO.ImprFact01.LoadElementFacturationXmlForStruImprFactures(ref strImprFacturesTmp,
                                                                                    true, true, EnumLoadFileXml.Yes);
                strImprFacturesTmp.RechActivationHorodatageFactures(true, true);

                // The string switch compares exactly and with case, so a name outside the five
                // cases writes no file and raises no error.
                switch (strImprFacturesTmp.strFiltrePrcp01.strImprFactureXml.vszClasseDescrForImprFactFrm)
                {
                    case "FactureEntetePiedModelisation":
                        WriteDescrClasseFactureEntetePiedXml(ref strImprFacturesTmp);
                        break;

                    case "LigneFactureModelisation":
                        WriteDescrClasseLigneFactureXml(ref strImprFacturesTmp);
                        break;

                    case "LigneAnnexeModelisation":
                        WriteDescrClasseLigneAnnexeXml(ref strImprFacturesTmp);
                        break;

                    case "LigneEcheancierModelisation":
                        WriteDescrClasseLigneEcheancierXml(ref strImprFacturesTmp);
                        break;

                    case "LigneTVAModelisation":
                        WriteDescrClasseLigneTVAXml(ref strImprFacturesTmp);
                        break;
                }
            }
            catch (Exception ex)
            {
                // Any exception from loading or writing lands here. It is passed, together with
                // this method's name, to AfficherDialogBoxErrorWithException with the local
                // error-log file, and the method then returns normally without rethrowing.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex,
                                                                            System.Reflection.MethodInfo.GetCurrentMethod().Name,
                                                                            "", EnumWithArgLineCmde.No, EnumEndPrgException.No, EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
            }
        }

        /// <summary>
        /// Regenerates all five description files into the global models folder rather than the
        /// per-settings paths. The loading steps are the same; then the folder from CoalaIni is
        /// created, the five path fields are overwritten with fixed file names in it, and each
        /// writer runs in turn.
        /// </summary>
        public void LancerWriteDatasXmlInAllFilesDescrXmlFactureInGlobalModeles(StruArg strArgArg)
        {
            // As in the other entry point, the constructor call sits outside the try.
            StruImprFactures strImprFacturesTmp = new StruImprFactures(ArgumentsDAO, ClassesDAO);

            try
            {
                // Infos for viewing and printing
                strImprFacturesTmp.Initialize();
                strImprFacturesTmp.strArg = strArgArg;

                ClassesDAO.ImprFact01.LoadElementFacturationXmlForStruImprFactures(ref strImprFacturesTmp,
                                                                                    true, true, EnumLoadFileXml.Yes);
                // Runs before the paths are overwritten, so the overwrite below is the last change
                // to the path fields before writing.
                strImprFacturesTmp.RechActivationHorodatageFactures(true, true);

                // The folder comes from CoalaIni and is created before use, so the writers can
                // create their files in it.
                string szPathGlobalModelesGi2FacturesDescrXmlName = ClassesDAO.CoalaIni.szPathGlobalModelesGi2FacturesDescrXml();

                ClassesDAO.CopyLibraries.CreerRepertoire(szPathGlobalModelesGi2FacturesDescrXmlName);

                // The five file names below are appended to the value returned here by plain
                // concatenation, with no separator of their own.
                szPathGlobalModelesGi2FacturesDescrXmlName = ClassesDAO.CopyLibrary.szRajouteAntiBarre(szPathGlobalModelesGi2FacturesDescrXmlName);

                // Overwriting the loaded path fields points the writers, which read only these
                // fields, at the global folder; the other loaded settings are left as they are.
                strImprFacturesTmp.strFiltrePrcp01.strImprFactureXml.vszPathFileNameEntetePiedFactureDescrXml =
                                                                                szPathGlobalModelesGi2FacturesDescrXmlName +
                                                                                "FactureEntetePiedDescrXml.xml";

                strImprFacturesTmp.strFiltrePrcp01.strImprFactureXml.vszPathFileNameLigneFactureDescrXml =
                                                                                szPathGlobalModelesGi2FacturesDescrXmlName +
                                                                                "LigneFactureDescrXml.xml";

                strImprFacturesTmp.strFiltrePrcp01.strImprFactureXml.vszPathFileNameLigneAnnexeDescrXml =
                                                                                szPathGlobalModelesGi2FacturesDescrXmlName +
                                                                                "LigneAnnexeDescrXml.xml";

                strImprFacturesTmp.strFiltrePrcp01.strImprFactureXml.vszPathFileNameLigneEcheancierDescrXml =
                                                                                szPathGlobalModelesGi2FacturesDescrXmlName +
                                                                                "LigneEcheancierDescrXml.xml";

                strImprFacturesTmp.strFiltrePrcp01.strImprFactureXml.vszPathFileNameLigneTVADescrXml =
                                                                                szPathGlobalModelesGi2FacturesDescrXmlName +
                                                                                "LigneTVADescrXml.xml";


                // The writers run in this fixed order inside one try. If one throws, the files
                // after it are not rewritten, while those before it are already complete and
                // closed.
                WriteDescrClasseFactureEntetePiedXml(ref strImprFacturesTmp);

                WriteDescrClasseLigneFactureXml(ref strImprFacturesTmp);

                WriteDescrClasseLigneAnnexeXml(ref strImprFacturesTmp);

                WriteDescrClasseLigneEcheancierXml(ref strImprFacturesTmp);

                WriteDescrClasseLigneTVAXml(ref strImprFacturesTmp);
            }
            catch (Exception ex)
            {
                // Any exception ends up in the same error dialog and log as in the single-file
                // entry point, and the method returns without rethrowing.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex,
                                                                            System.Reflection.MethodInfo.GetCurrentMethod().Name,
                                                                            "", EnumWithArgLineCmde.No, EnumEndPrgException.No, EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
            }
        }
    }
}
