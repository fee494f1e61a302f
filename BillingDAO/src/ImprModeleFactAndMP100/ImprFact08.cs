using System;
using System.IO;
using System.Text;
using Microsoft.VisualBasic;
using ADODB;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using static BillingDAO.ImprModeleFactAndMP100.ModelisationFacture01;
using static BillingDAO.ImprModeleFactAndMP100.ImprFact01;
using System.Xml;

namespace BillingDAO.ImprModeleFactAndMP100
{
    /// <summary>
    /// Classe utilisée pour écrire le fichier de configuration Xml de la modélisation des factures au format PDF, 
    /// avec les descripteurs *.XML et les données *.JSON des factures sélectionnées
    /// </summary>
    public class ImprFact08
    {
        /// <summary>
        /// Objet arguments (membre privé)
        /// </summary>
        private BillingDAO.Libraries.ArgumentsDAO ArgumentsDAO { get; set; }

        /// <summary>
        /// Objet classes (membre privé)
        /// </summary>
        private BillingDAO.Libraries.ClassesDAO ClassesDAO { get; set; }

        /// <summary>
        /// Objet Raz structure tables (membre privé)
        /// </summary>
        private BillingDAO.LibrariesBdd.RazStructTables RazStructTables { get; set; }

        /// <summary>
        /// Objet export dossier (membre privé)
        /// </summary>
        private ExportDossierCoala01 ExportDossierCoala01 { get; set; }

        /// <summary>
        /// Objet reécriture d'un enregistrement (membre privé)
        /// </summary>
        private BillingDAO.LibrariesBdd.ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }

        /// <summary>
        /// Objet conversion devise (membre privé)
        /// </summary>
        private BillingDAO.Libraries.Devise01 Devise01 { get; set; }

        /// <summary>
        /// Constructeur de la classe
        /// </summary>
        /// <param name="myArgumentsDAO">Objet arguments à passer en paramètre</param>
        /// <param name="myClassesDAO">Objet classes à passer en paramètre</param>
        public ImprFact08(BillingDAO.Libraries.ArgumentsDAO myArgumentsDAO, BillingDAO.Libraries.ClassesDAO myClassesDAO)
        {
            //Initialisations
            ArgumentsDAO = myArgumentsDAO;
            // The dependency objects below are built from these two objects, so they must be
            // assigned first.
            ClassesDAO = myClassesDAO;

            //Création des objets classes dans le constructeur car ce sont des objets uniquement identifiés du constructeur
            RazStructTables = new BillingDAO.LibrariesBdd.RazStructTables();

            //Création d'objet
            ExportDossierCoala01 = new ExportDossierCoala01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);
            ReecritAjoutEnreg01 = new BillingDAO.LibrariesBdd.ReecritAjoutEnreg01(ArgumentsDAO, ClassesDAO);
            Devise01 = new BillingDAO.Libraries.Devise01(ArgumentsDAO, ClassesDAO);

        }       //public ImprFact08(BillingDAO.Libraries.ArgumentsDAO myArgumentsDAO, BillingDAO.Libraries.ClassesDAO myClassesDAO)


        /// <summary>
        /// Méthode écrit les informations pour une classe pour le fichier Xml dans le cas où les fichiers 
        /// sont gérés en file
        /// </summary>
        /// <param name="strImprFacturesArg">structure des données pour l'impression des factures (réf)</param>
        /// <param name="strClasseForXmlArg">structure des données pour la classe (réf)</param>
        /// <param name="szTagNameArg">Nom du tag pour la classe</param>
        /// <param name="szNameClassArg">Nom de la classe à passer en paramètre</param>
        private void WriteConfigXmlModelisationOneClassForFile(ref StruImprFactures strImprFacturesArg, ref StruClasseForXml strClasseForXmlArg, string szTagNameArg, string szNameClassArg)
        {
            //Variables locales
            string szsPath = "";

            //Ajout du répertoire sur d'où sont les descripteurs pour la modélisation
            szsPath = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathGlobalModelesGi2FacturesDescrXml());

            // <class tag="FactureEntetePied" format="xml" file="D:/Fichiers/Valbedor/V2018R3/TempoLoadWin/Modelisateur/FactureEntetePiedDescrXml.xml"/>  
            strClasseForXmlArg.txtWriterXml.WriteStartElement("class");

            // The file path is the descriptor folder, ending in a backslash, plus the class name
            // and ".xml".
            strClasseForXmlArg.txtWriterXml.WriteAttributeString(null, "tag", null, szTagNameArg);
            strClasseForXmlArg.txtWriterXml.WriteAttributeString(null, "format", null, "xml");
            strClasseForXmlArg.txtWriterXml.WriteAttributeString(null, "file", null, szsPath + szNameClassArg + ".xml");

            strClasseForXmlArg.txtWriterXml.WriteEndElement();

        }       //private void WriteConfigXmlModelisationOneClassForFile(ref StruImprFactures strImprFacturesArg, ref StruClasseForXml strClasseForXmlArg, string szTagNameArg, string szNameClassArg)


        /// <summary>
        /// Méthode écrit les informations pour une classe pour le fichier Xml dans le cas où les fichiers 
        /// sont gérés en web service http
        /// </summary>
        /// <param name="strImprFacturesArg">structure des données pour l'impression des factures (réf)</param>
        /// <param name="strClasseForXmlArg">structure des données pour la classe (réf)</param>
        /// <param name="szTagNameArg">Nom du tag pour la classe</param>
        /// <param name="szNameClassArg">Nom de la classe à passer en paramètre</param>
        private void WriteConfigXmlModelisationOneClassForHttp(ref StruImprFactures strImprFacturesArg, ref StruClasseForXml strClasseForXmlArg, string szTagNameArg, string szNameClassArg)
        {

            // <class tag="FactureEntetePied" format="xml">/sdata/coalascript/PilDev/Facture/classes('FactureEntetePiedDescrXml')</class>
            strClasseForXmlArg.txtWriterXml.WriteStartElement("class");

            strClasseForXmlArg.txtWriterXml.WriteAttributeString(null, "tag", null, szTagNameArg);
            strClasseForXmlArg.txtWriterXml.WriteAttributeString(null, "format", null, "xml");
            // In HTTP mode the descriptor is given as element text holding a service path, not as
            // a file attribute.
            strClasseForXmlArg.txtWriterXml.WriteString("/sdata/coalascript/PilDev/Facture/classes('" + szNameClassArg + "')");

            strClasseForXmlArg.txtWriterXml.WriteEndElement();

        }       //WriteConfigXmlModelisationOneClassForHttp(ref StruImprFactures strImprFacturesArg, ref StruClasseForXml strClasseForXmlArg, string szTagNameArg, string szNameClassArg)


        /// <summary>
        /// Méthode pour calculer le type d'impression des échéances en faisant la différention entre écheancier 
        /// sur une page différencié et écheancier complet (avec les lignes non débitrices)
        /// </summary>
        /// <param name="strImprFacturesArg">structure des données pour l'impression des factures (réf)</param>
        private void RechImprimerEcheancierFactureOnOnePageDifferencieForConfigXml(ref StruImprFactures strImprFacturesArg)
        { 
            //Cas où la facture sélectionnée n'est pas la facture réduite
            if (ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strImprFacturesArg.strFacGenerPDF.rcdTimADO, "faeNoEnregFac")) > 0)
            {
                if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strImprFacturesArg.strGraFac.viGraImprEcheancierFactureSurPageDifferenciee))
                {
                    //Impression de l'écheancier sur une page différenciée: on le met dans un fichier séparé
                    strImprFacturesArg.strFacGenerPDF.lTypeImprEcheances = 1;
                }
                else
                {
                    //Pas de facture réduite: pas d'impression des échéances
                    if (ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strImprFacturesArg.strFacGenerPDF.rcdTimADO, "faeNoEnregFacReduit")) == 0)
                    {
                        strImprFacturesArg.strFacGenerPDF.lTypeImprEcheances = 0;
                    }
                    else
                    {
                        //Impression des échéances sur un fichier séparé
                        strImprFacturesArg.strFacGenerPDF.lTypeImprEcheances = 1;
                    }
                }
            }
            else
            {
                //Impression de l'écheancier sur une page séparée avec la version complète
                strImprFacturesArg.strFacGenerPDF.lTypeImprEcheances = 2;
            }

        }       //private void RechImprimerEcheancierFactureOnOnePageDifferencieForConfigXml(ref StruImprFactures strImprFacturesArg)


        /// <summary>
        /// Méthode calculant la liste des templates pour la modélisation en fonction des données de la facture
        /// </summary>
        /// <param name="strImprFacturesArg">structure des données pour l'impression des factures (réf)</param>
        /// <param name="strClasseForXmlArg">structure des données pour la classe (réf)</param>
        /// <param name="enumEndPrgExceptionArg">Enumérateur pour la fin du programme en cas d'exception</param>
        /// <returns>retourne true si tout est OK</returns>
        private bool RechListeTemplateModelesForConfigXml(ref StruImprFactures strImprFacturesArg, ref StruClasseForXml strClasseForXmlArg, CalneLia.BillingCore.Database.EnumEndPrgException enumEndPrgExceptionArg)
        {
            try
            {
                //Récupérer les informations sur le modèle pour la facture, le modèle pour l'échéancier, le modèle pour la facture annexe
                strImprFacturesArg.strFacGenerPDF.szListeModelesForModelisation = "";

                //Recherche des groupes si le grpNoEnreg de la facture est différent du grpNoEnreg en cours
                if (ClassesDAO.CopyLibrary.lNullZero(strImprFacturesArg.strGrpFac.vlGrpNoEnreg) != ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strImprFacturesArg.strFacGenerPDF.rcdTimADO, "grpNoEnreg")))
                {
                    //Lecture du groupe
                    strImprFacturesArg.strGrpFac.vlGrpNoEnreg = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strImprFacturesArg.strFacGenerPDF.rcdTimADO, "grpNoEnreg");
                     ClassesDAO.RechEnregTables.bRechEnregTableGroupesWithNoEnreg(strImprFacturesArg.strArg, strImprFacturesArg.strGrpFac, strImprFacturesArg.strGraFac);
                }
                //Recherche de l'entité
                if (!ClassesDAO.ImprFact01.ChargerDatasEntiteImprFacturesWithGrpNoEnregDos(ref strImprFacturesArg, enumEndPrgExceptionArg))
                {
                    return false;
                }
                /* =====> Ordre de la liste des modèles générés pour le mergeur
                 *       - Facture
                 *       - Echéancier
                 *       - Annexe
                 *  Le modèle défini au niveau du groupe remplace celui de l'entité s'il est renseigné
                 */

                //Cas où sélection pour la modélisation (avec Designer ou avec le nom passé en paramètre)
                string szNomVarModel;

                // In Designer mode the list holds only the model name forced by the user and the
                // entity and group models are ignored.
                if (strImprFacturesArg.strFacGenerPDF.bXmlForDesignerMod)
                {
                    strImprFacturesArg.strFacGenerPDF.szListeModelesForModelisation = ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strFacGenerPDF.szModelNameDesignerForModelisation);
                }
                else
                {
                    //****************************
                    //GESTION MODELE POUR FACTURE
                    //****************************
                    szNomVarModel = ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDotEntite.vszDotImprFactModeleNameFactureXml);
                    // A non-empty group model replaces the entity model; an empty group value
                    // keeps the entity model.
                    if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strGraFac.vszGraImprFactModeleNameFactureXml)) > 0)
                    {
                        szNomVarModel = strImprFacturesArg.strGraFac.vszGraImprFactModeleNameFactureXml;
                    }
                    // A model is appended only when a name is present, so a missing one leaves no
                    // empty entry; the list order invoice, schedule, annex is what the merger
                    // expects.
                    if (ClassesDAO.CopyLibrary.szNullVide(szNomVarModel) != "")
                    {
                        // Adds a separating comma before the new name; e.g. "facture" then
                        // "echeancier" gives "facture,echeancier".
                        ClassesDAO.Library.AjoutVirguleChaineLstSql(ref strImprFacturesArg.strFacGenerPDF.szListeModelesForModelisation, false);
                        strImprFacturesArg.strFacGenerPDF.szListeModelesForModelisation = strImprFacturesArg.strFacGenerPDF.szListeModelesForModelisation + szNomVarModel;
                    }


                    //****************************
                    //GESTION MODELE POUR ECHEANCIER
                    //****************************
                    RechImprimerEcheancierFactureOnOnePageDifferencieForConfigXml(ref strImprFacturesArg);
                    //Cas de l'impression des échéances sur un fichier séparé
                    if (strImprFacturesArg.strFacGenerPDF.lTypeImprEcheances == 1)
                    {
                        szNomVarModel = ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDotEntite.vszDotImprFactModeleNameEcheancierXml);
                        if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strGraFac.vszGraImprFactModeleNameEcheancierXml)) > 0)
                        {
                            szNomVarModel = strImprFacturesArg.strGraFac.vszGraImprFactModeleNameEcheancierXml;
                        }
                        if (ClassesDAO.CopyLibrary.szNullVide(szNomVarModel) != "")
                        {
                            ClassesDAO.Library.AjoutVirguleChaineLstSql(ref strImprFacturesArg.strFacGenerPDF.szListeModelesForModelisation, false);
                            strImprFacturesArg.strFacGenerPDF.szListeModelesForModelisation = strImprFacturesArg.strFacGenerPDF.szListeModelesForModelisation + szNomVarModel;
                        }
                    }

                    //****************************
                    //GESTION MODELE POUR ANNEXE
                    //****************************
                    if (ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strImprFacturesArg.strFacGenerPDF.rcdTimADO, "lfiNoEnregFac")) > 0)
                    {
                        //Options présentes seulement s'il y a des lignes sur l'annexe de facture en cours
                        szNomVarModel = ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDotEntite.vszDotImprFactModeleNameAnnexeXml);
                        if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strGraFac.vszGraImprFactModeleNameAnnexeXml)) > 0)
                        {
                            szNomVarModel = strImprFacturesArg.strGraFac.vszGraImprFactModeleNameAnnexeXml;
                        }
                        if (ClassesDAO.CopyLibrary.szNullVide(szNomVarModel) != "")
                        {
                            ClassesDAO.Library.AjoutVirguleChaineLstSql(ref strImprFacturesArg.strFacGenerPDF.szListeModelesForModelisation, false);
                            strImprFacturesArg.strFacGenerPDF.szListeModelesForModelisation = strImprFacturesArg.strFacGenerPDF.szListeModelesForModelisation + szNomVarModel;
                        }
                    }
                }       //If strImprFacturesArg.strFacGenerPDF.bXmlForDesignerMod Then

                return true;
            }
            catch (Exception ex)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "RechListeTemplateModelesForConfigXml", "", CalneLia.BillingCore.Database.EnumWithArgLineCmde.Yes, enumEndPrgExceptionArg, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
                return false;
            }
        }       //private bool RechListeTemplateModelesForConfigXml(ref StruImprFactures strImprFacturesArg, ref StruClasseForXml strClasseForXmlArg, CalneLia.BillingCore.Database.EnumEndPrgException enumEndPrgExceptionArg)


        /// <summary>
        /// Méthode permettant d'écrire les informations pour une facture dans le fichier configuration Xml
        /// </summary>
        /// <param name="strImprFacturesArg">structure des données pour l'impression des factures (réf)</param>
        /// <param name="strClasseForXmlArg">structure des données pour la classe (réf)</param>
        /// <param name="enumEndPrgExceptionArg">Enumérateur pour la fin du programme en cas d'exception</param>
        private bool AddOneFactureInConfigXml(ref StruImprFactures strImprFacturesArg, ref StruClasseForXml strClasseForXmlArg, CalneLia.BillingCore.Database.EnumEndPrgException enumEndPrgExceptionArg)
        {
            //Variables locales
            string szsPath = "";

            try
            {

                //Récupérer les informations sur le modèle pour la facture, le modèle pour l'échéancier, le modèle pour la facture annexe
                if (!(RechListeTemplateModelesForConfigXml(ref strImprFacturesArg, ref strClasseForXmlArg, enumEndPrgExceptionArg)))
                {
                    return false;
                }

                //Clé json de la facture actuelle
                string szKeyJsonForTemplate = Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(strImprFacturesArg.strFacGenerPDF.vlNoEnregFacActMod));
                

                //----> Facture avec ses attributs pour la modélisation

                /* -- Template: Doit contenir une liste des noms des modèles utilisés pour la facture en cours
				 -- Key: Clé pour la nomenclature du modèle
				 -- file: Ficher de la donnée de la facture pour le descriptif
				 <object template="facture,echeancier,annexe" tag="FactureEntetePied" format="json" key="21" file="D:\Fichiers\Valbedor\V2018R3\TempoLoadWin\Modelisateur\Factures\21"/> 
				 */

                strClasseForXmlArg.txtWriterXml.WriteStartElement("object");
                // An empty template list is still written as an empty attribute.
                strClasseForXmlArg.txtWriterXml.WriteAttributeString(null, "template", null, strImprFacturesArg.strFacGenerPDF.szListeModelesForModelisation);
                strClasseForXmlArg.txtWriterXml.WriteAttributeString(null, "tag", null, "FactureEntetePied");
                strClasseForXmlArg.txtWriterXml.WriteAttributeString(null, "format", null, "json");
                strClasseForXmlArg.txtWriterXml.WriteAttributeString(null, "key", null, szKeyJsonForTemplate);

                // File mode points to a local JSON file named after the key; HTTP mode writes a
                // url attribute instead of file.
                if (!(strImprFacturesArg.strFactureXml.bWriteFileConfigXmlForHttp))
                {
                    szsPath = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathLocalBasesTemporaryFilesImprFact());
                    strClasseForXmlArg.txtWriterXml.WriteAttributeString(null, "file", null, szsPath + szKeyJsonForTemplate);
                }
                else
                {
                    strClasseForXmlArg.txtWriterXml.WriteAttributeString(null, "url", null, "/sdata/coalascript/PilDev/Facture/Factures('" + szKeyJsonForTemplate + "')");
                }

                strClasseForXmlArg.txtWriterXml.WriteEndElement();

                return true;
            }
            catch (Exception ex)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "AddOneFactureInConfigXml", "", CalneLia.BillingCore.Database.EnumWithArgLineCmde.Yes, enumEndPrgExceptionArg, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
                return false;
            }
        }       //private bool AddOneFactureInConfigXml(ref StruImprFactures strImprFacturesArg, ref StruClasseForXml strClasseForXmlArg, CalneLia.BillingCore.Database.EnumEndPrgException enumEndPrgExceptionArg)


        /// <summary>
        /// Méthode permettant d'écrire les informations descriptifs de la liste des factures dans le fichier configuration Xml
        /// </summary>
        /// <param name="strImprFacturesArg">structure des données pour l'impression des factures (réf)</param>
        /// <param name="strClasseForXmlArg">structure des données pour la classe (réf)</param>
        /// <param name="enumEndPrgExceptionArg">Enumérateur pour la fin du programme en cas d'exception</param>
        /// <param name="enumAppelNumeroterFacturesArg">Enumérateur de la méthode appelante définissant ce qu'il faut imprimer</param>
        /// <returns>true si tout est Ok</returns>
        private bool AddListeFacturesInConfigXml(ref StruImprFactures strImprFacturesArg, ref StruClasseForXml strClasseForXmlArg, CalneLia.BillingCore.Database.EnumEndPrgException enumEndPrgExceptionArg, EnumAppelNumeroterFactures enumAppelNumeroterFacturesArg)
        {
            //Variables locales
            string szsCdeSql;
            string szsPathFile;
            string szsOutputFile;

            //Variables booléennes
            bool bFlagQuitNoEnreg = false;
            bool bFlagSansNoEnregFac = false;
            bool bFlagWorkOnDatas = false;

            //Connexion à la base de données
            bool bConnectionAlreadyOpened = strImprFacturesArg.strArg.strTbaSql.bOpenCnnSqlServer01;
            try
            {
                if (!bConnectionAlreadyOpened && !ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strImprFacturesArg.strArg, 3, EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, enumEndPrgExceptionArg))
                {
                    return false;
                }

                //----> Construire la requête de sélection pour la table temporaire
                szsCdeSql = "";
                string szTableTemporaire = "";

                // A value of zero, null or negative means no single invoice was selected, and the
                // query then covers the whole temporary selection.
                if (ClassesDAO.CopyLibrary.lNullZero(strImprFacturesArg.strFacGenerPDF.vlNoEnregFacMod) > 0)
                {
                    bFlagSansNoEnregFac = false;
                }
                else
                {
                    bFlagSansNoEnregFac = true;
                }
                BillingDAO.Libraries.CrystalReport01 CrystalReport01 = new BillingDAO.Libraries.CrystalReport01(ArgumentsDAO, ClassesDAO);
                szsCdeSql = CrystalReport01.szRenvQryForFacturesModelisation(ref strImprFacturesArg.strArg, ref szTableTemporaire, bFlagSansNoEnregFac, strImprFacturesArg.strFacGenerPDF.vlNoEnregFacMod);
                strImprFacturesArg.strFacGenerPDF.lNbreFacturesAddOneFactureInConfigXml = 0;

                //----> Ouverture de la table avec les informations de chaque facture
                strImprFacturesArg.strFacGenerPDF.rcdTimADO = new ADODB.Recordset();
                if (!ClassesDAO.LibraryBdd.OpenRecordSetADODB(strImprFacturesArg.strFacGenerPDF.rcdTimADO, szsCdeSql, strImprFacturesArg.strArg, enumEndPrgExceptionArg))
                {
                    return false;
                }

                //Cas où il y a plusieurs facture dans la sélection transmise
                if (strImprFacturesArg.strFacGenerPDF.rcdTimADO.RecordCount > 0)
                {
                    //Initialisation du répertoire d'accueil des fichiers temporaires pour le modélisateur
                    szsPathFile = Path.Combine(ClassesDAO.CoalaIni.szRenvPathTemporaireGI2OnPosteLocal(), "Modelisateur");

                    // The whole Modelisateur temporary folder is deleted recursively and recreated
                    // on each run, so any PDF or file left from a previous selection is lost; this
                    // happens only when the query returns at least one row.
                    if (Directory.Exists(szsPathFile))
                    {
                        //Vider le répertoire
                        Directory.Delete(szsPathFile, true);
                    }
                    Directory.CreateDirectory(szsPathFile);
                    strImprFacturesArg.strFacGenerPDF.rcdTimADO.MoveFirst();
                    bFlagQuitNoEnreg = false;
                    // Manual loop over the ADO recordset: EOF ends the loop, and MoveNext runs
                    // only after the current row is fully handled, so an early return false on a
                    // failed row leaves the recordset open on that row.
                    while (!bFlagQuitNoEnreg)
                    {
                        if (!(strImprFacturesArg.strFacGenerPDF.rcdTimADO.EOF))
                        {
                            //Cas de la sélection sans numéro de facture: lecture de la facture dans la table temporaire
                            if (bFlagSansNoEnregFac)
                            {
                                //Remplissage de la table temporaire
                                ClassesDAO.RensStructTables.RensStruTableTempImportMP100(strImprFacturesArg.strFacGenerPDF.rcdTimADO, strImprFacturesArg.strComptaFact.strTim);

                                //Enregistrement de la facture à imprimer
                                strImprFacturesArg.strFacGenerPDF.vlNoEnregFacActMod = strImprFacturesArg.strComptaFact.strTim.vlTimNoEnregFac;
                            }
                            else
                            {
                                strImprFacturesArg.strFacGenerPDF.vlNoEnregFacActMod = strImprFacturesArg.strFacGenerPDF.vlNoEnregFacMod;
                            }

                            //Définition du fichier PDF pour la facture
                            szsOutputFile = Path.Combine(szsPathFile, "Facture_" + Convert.ToString(strImprFacturesArg.strFacGenerPDF.vlNoEnregFacActMod) + ".pdf");

                            //Génération du PDF associé à la facture
                            bFlagWorkOnDatas = false;
                            switch (enumAppelNumeroterFacturesArg)
                            {
                                // Numeroter, RegenererPDF and OuvrirDesignerModel always add the
                                // invoice, whether or not a PDF already exists.
                                case EnumAppelNumeroterFactures.Numeroter:
                                    //Ajout de la facture pour la modélisation
                                    bFlagWorkOnDatas = true;
                                    break;
                                // Imprimer and GenererPDF first try to extract an already stored
                                // PDF into the output file; the invoice is added to the
                                // configuration only when that extraction returns false, so
                                // invoices that already have a stored PDF are skipped.
                                case EnumAppelNumeroterFactures.Imprimer:
                                    //Cas de la génération du PDF associé (si non généré)
                                    if(!ArgumentsDAO.billingService.ExtractPdfFromDatabase(strImprFacturesArg.strFacGenerPDF.vlNoEnregFacActMod, szsOutputFile))
                                    {
                                        bFlagWorkOnDatas = true;
                                    }
                                    break;
                                // These modes never add an invoice, so the objects element can
                                // stay empty while the rest of the file is still written.
                                case EnumAppelNumeroterFactures.AlimenterDonneesCalculees:
                                    //Rien à faire sauf alimenter la zone de données calculées
                                    bFlagWorkOnDatas = false;
                                    break;
                                case EnumAppelNumeroterFactures.GenererFichiersJson:
                                    //Rien à faire on ne veut que regénérer les fichiers json de la facture en cours
                                    bFlagWorkOnDatas = false;
                                    break;
                                case EnumAppelNumeroterFactures.GenererFactureElectro:
                                    //Rien à faire on ne veut que regénérer les fichiers json de la facture en cours et pas non plus le fichier PDF (géré dans une autre méthode le fichier PDF)
                                    bFlagWorkOnDatas = false;
                                    break;
                                case EnumAppelNumeroterFactures.GenererPDF:
                                    //Cas de la génération du PDF associé (si non généré)
                                    if (!ArgumentsDAO.billingService.ExtractPdfFromDatabase(strImprFacturesArg.strFacGenerPDF.vlNoEnregFacActMod, szsOutputFile))
                                    {
                                        bFlagWorkOnDatas = true;
                                    }
                                    break;
                                case EnumAppelNumeroterFactures.RegenererPDF:
                                    //Ajout de la facture pour la modélisation
                                    bFlagWorkOnDatas = true;
                                    break;
                                case EnumAppelNumeroterFactures.OuvrirDesignerModel:
                                    bFlagWorkOnDatas = true;
                                    break;
                                // Any other value of the enumeration also adds nothing, so a new
                                // enumeration value must be given its own case to produce objects.
                                default:
                                    bFlagWorkOnDatas = false;
                                    break;
                            }

                            //Cas de l'action de l'enregistrement en cours
                            if (bFlagWorkOnDatas)
                            {
                                if (!AddOneFactureInConfigXml(ref strImprFacturesArg, ref strClasseForXmlArg, enumEndPrgExceptionArg))
                                {
                                    return false;
                                }
                                //Incrémentation du compteur de factures
                                strImprFacturesArg.strFacGenerPDF.lNbreFacturesAddOneFactureInConfigXml += 1;
                            }       //if(bFlagWorkOnDatas)

                            //Enreg suivant
                            strImprFacturesArg.strFacGenerPDF.rcdTimADO.MoveNext();
                        }
                        else
                        {
                            bFlagQuitNoEnreg = true;
                        }
                    }       //While Not bFlagQuitNoEnreg
                }

                // The recordset is closed even when it had no rows, after which its fields can no
                // longer be read through rcdTimADO.
                strImprFacturesArg.strFacGenerPDF.rcdTimADO.Close();

                // The connection is closed only if this method opened it, so a caller's open
                // connection stays usable; on an early return false or an exception it is not
                // closed here.
                if(!bConnectionAlreadyOpened)
                {
                    //Fermeture de la connexion à la base de données
                    ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strImprFacturesArg.strArg.strTbaSql);
                }

                return true;
            }
            catch (Exception ex)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "AddListeFacturesInConfigXml", "", CalneLia.BillingCore.Database.EnumWithArgLineCmde.Yes, enumEndPrgExceptionArg, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
                return false;
            }
        }       //private bool AddListeFacturesInConfigXml(ref StruImprFactures strImprFacturesArg, ref StruClasseForXml strClasseForXmlArg, CalneLia.BillingCore.Database.EnumEndPrgException enumEndPrgExceptionArg, EnumAppelNumeroterFactures enumAppelNumeroterFacturesArg)


        /// <summary>
        /// Méthode permettant de construire le descriptif des données pour le modélisateur Invoice
        /// </summary>
        /// <param name="strImprFacturesArg">structure des données pour l'impression des factures (réf)</param>
        /// <param name="strClasseForXmlArg">structure des données pour la classe (réf)</param>
        /// <param name="enumEndPrgExceptionArg">Enumérateur pour la fin du programme en cas d'exception</param>
        /// <param name="enumAppelNumeroterFacturesArg">Enumérateur de la méthode appelante définissant ce qu'il faut imprimer</param>
        /// <returns>true si tout est Ok</returns>
        private bool WriteConfigXmlModelisationData(ref StruImprFactures strImprFacturesArg, ref StruClasseForXml strClasseForXmlArg, CalneLia.BillingCore.Database.EnumEndPrgException enumEndPrgExceptionArg, EnumAppelNumeroterFactures enumAppelNumeroterFacturesArg)
        {
            try
            {
                // The data element holds templates, then objects, then classes, in that order.
                strClasseForXmlArg.txtWriterXml.WriteStartElement("data");

                strClasseForXmlArg.txtWriterXml.WriteStartElement("templates");
                strClasseForXmlArg.txtWriterXml.WriteAttributeString(null, "format", null, "json");

                if (!(strImprFacturesArg.strFactureXml.bWriteFileConfigXmlForHttp))
                {
                    // In file mode this JSON list of models is produced beforehand by
                    // LancerGenerationFileJsonListeModelesFacture; in HTTP mode a fixed service
                    // path is written as text instead.
                    strClasseForXmlArg.txtWriterXml.WriteAttributeString(null, "file", null, strImprFacturesArg.strFactureXml.szPathFileNameListeModelesJson);
                }
                else
                {
                    strClasseForXmlArg.txtWriterXml.WriteString("/sdata/coalascript/PilDev/Facture/modeles");
                }
                strClasseForXmlArg.txtWriterXml.WriteEndElement();
                

                //Ajout des objets facture
                strClasseForXmlArg.txtWriterXml.WriteStartElement("objects");

                //Ajouter les informations sur les différentes factures
                if (!(AddListeFacturesInConfigXml(ref strImprFacturesArg, ref strClasseForXmlArg, enumEndPrgExceptionArg, enumAppelNumeroterFacturesArg)))
                {
                    return false;
                }
                strClasseForXmlArg.txtWriterXml.WriteEndElement();       //objects

                //Ajout des classes associées
                if (!(strImprFacturesArg.strFactureXml.bWriteFileConfigXmlForHttp))
                {
                    // These five tag and descriptor pairs must match the tags used in the invoice
                    // objects and the JSON data; file and HTTP modes use the same pairs.
                    WriteConfigXmlModelisationOneClassForFile(ref strImprFacturesArg, ref strClasseForXmlArg, "FactureEntetePied", "FactureEntetePiedDescrXml");
                    WriteConfigXmlModelisationOneClassForFile(ref strImprFacturesArg, ref strClasseForXmlArg, "LigneFacture", "LigneFactureDescrXml");
                    WriteConfigXmlModelisationOneClassForFile(ref strImprFacturesArg, ref strClasseForXmlArg, "Annexe", "LigneAnnexeDescrXml");
                    WriteConfigXmlModelisationOneClassForFile(ref strImprFacturesArg, ref strClasseForXmlArg, "Echeancier", "LigneEcheancierDescrXml");
                    WriteConfigXmlModelisationOneClassForFile(ref strImprFacturesArg, ref strClasseForXmlArg, "LignesTVA", "LigneTVADescrXml");
                }
                else
                {
                    WriteConfigXmlModelisationOneClassForHttp(ref strImprFacturesArg, ref strClasseForXmlArg, "FactureEntetePied", "FactureEntetePiedDescrXml");
                    WriteConfigXmlModelisationOneClassForHttp(ref strImprFacturesArg, ref strClasseForXmlArg, "LigneFacture", "LigneFactureDescrXml");
                    WriteConfigXmlModelisationOneClassForHttp(ref strImprFacturesArg, ref strClasseForXmlArg, "Annexe", "LigneAnnexeDescrXml");
                    WriteConfigXmlModelisationOneClassForHttp(ref strImprFacturesArg, ref strClasseForXmlArg, "Echeancier", "LigneEcheancierDescrXml");
                    WriteConfigXmlModelisationOneClassForHttp(ref strImprFacturesArg, ref strClasseForXmlArg, "LignesTVA", "LigneTVADescrXml");
                }

                strClasseForXmlArg.txtWriterXml.WriteEndElement();       //data
                return true;
            }
            catch(Exception ex)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "WriteConfigXmlModelisationData", "", CalneLia.BillingCore.Database.EnumWithArgLineCmde.Yes, enumEndPrgExceptionArg, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
                return false;
            }
        }       //private bool WriteConfigXmlModelisationData(ref StruImprFactures strImprFacturesArg, ref StruClasseForXml strClasseForXmlArg, CalneLia.BillingCore.Database.EnumEndPrgException enumEndPrgExceptionArg, EnumAppelNumeroterFactures enumAppelNumeroterFacturesArg)


        /// <summary>
        /// Méthode saisissant le nom du fichier PDF pour l'impression de la facture
        /// </summary>
        /// <param name="strImprFacturesArg">structure des données pour l'impression des factures (réf)</param>
        /// <returns>retourne true si tout est OK</returns>
        private bool bSaisieFileNamePdfForImprFacture(ref StruImprFactures strImprFacturesArg)
        {
            //Variables locales
            string szsNomFichierPdf;
            string szsFileName;
            string szsNomFichier;
            int lItem;
            bool bsFichierSaisi;

            szsNomFichierPdf = "Fichiers Adobe PDF";
		    // The proposed PDF folder is created before the dialog so that the dialog can open in
		    // it.
		    szsFileName = strImprFacturesArg.strFacGenerPDF.szPathPdf;
		    if(ClassesDAO.CopyLibrary.szNullVide(szsFileName) != "")
            {
                //Création du répertoire si non existant
                ClassesDAO.CopyLibraries.CreerRepertoire(szsFileName);
            }
		    // Mid(".pdf", 2, 3) gives "pdf", the extension passed to the save dialog.
		    szsFileName = ClassesDAO.Library.szSaveFileWithWindowOpenFile(szsNomFichierPdf, 0, "", strImprFacturesArg.strFacGenerPDF.szNomEtatPdf, szsFileName, Strings.Mid(".pdf", 2, 3));

		    //Ajout de l'extension si absente dans le cas où on a sélectionné un fichier
		    lItem = Strings.Len(szsFileName);
		    // If the name does not end in ".pdf", compared without case, the extension is added;
		    // e.g. "C:\Out\Fac12" becomes "C:\Out\Fac12.pdf".
		    if(lItem > 1)
            {
                if(Strings.LCase(Strings.Mid(szsFileName, lItem - 3, 4)) != Strings.LCase(".pdf"))
                {
                    szsFileName = szsFileName + ".pdf";
                }
            }

		    //Séparation du nom du fichier et du répertoire
		    szsNomFichier = ClassesDAO.CopyLibrary.szExtraitFileNameFromPathFileName(szsFileName);
		    szsFileName = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CopyLibrary.szExtraitPathWithoutFileName(szsFileName));
		    // A folder longer than one character means a file was chosen; otherwise the stored PDF
		    // path is cleared and false is returned.
		    if(Strings.Len(szsFileName) > 1)
            {
                bsFichierSaisi = true;
                // The full PDF path is rebuilt from the folder with a trailing backslash plus the
                // file name, and the folder is created if missing.
                strImprFacturesArg.strFacGenerPDF.szPathFileNamePdfForModelisation = ClassesDAO.CopyLibrary.szRajouteAntiBarre(szsFileName) + szsNomFichier;

                //Création du path s'il n'existe pas
                ClassesDAO.CopyLibraries.CreerRepertoire(szsFileName);
            }
            else
            {
                bsFichierSaisi = false;
                strImprFacturesArg.strFacGenerPDF.szPathFileNamePdfForModelisation = "";
            }
            return bsFichierSaisi;
        }       //bSaisieFileNamePdfForImprFacture


        /// <summary>
        /// Méthode écrivant le descriptif de la modalité de sortie en fonction du choix de sortie ou de l'appel du Designer
        /// </summary>
        /// <param name="strImprFacturesArg">structure des données pour l'impression des factures (réf)</param>
        /// <param name="strClasseForXmlArg">structure des données pour la classe (réf)</param>
        private void WriteConfigXmlModelisationModeWeb(ref StruImprFactures strImprFacturesArg, ref StruClasseForXml strClasseForXmlArg)
        {
            //Variables locales
            string szsPdf;
            string szsPathCoalaIni;
            string szsChoixSortie;
            ModelisationFacture01 ModelisationFacture01 = new ModelisationFacture01(ArgumentsDAO, ClassesDAO);
            string szsModeWeb;
            string szsModeWebPermission;
            string szsModeWebAccess;
            string szFormatPrint;

            //Constitution du fichier de configuration pour la modélisation de la facture
            //<config>
            //  <mode access="Read">Create</mode>
            //  <print mode="Paper" pdf="1"/>
            //  <output>fichierPdf.pdf</output>
            //  <decimal>2</decimal>
            //  <web><server></server></web>
            //</config>

            //Lecture de l'option PDF dans le fichier ini local
            szsPathCoalaIni = ClassesDAO.CoalaIni.szPathCoalaIniLocalBin();
            // Any non-empty value other than "0" in the PDF entry of Coala.Ini becomes "1"; an
            // empty or missing entry becomes "0".
            szsPdf = Strings.Trim(ClassesDAO.CoalaIni.szLitInit("Configuration", "PDF", "Coala.Ini", szsPathCoalaIni));
            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(szsPdf)) == 0 || ClassesDAO.CopyLibrary.szNullVide(szsPdf) == "0")
            {
                szsPdf = "0";
            }
            else
            {
                szsPdf = "1";
            }

            //Sélection du mode global
            szsChoixSortie = ModelisationFacture01.szRenvChoixSortieForModelisation(ref strImprFacturesArg);

            //Initialisations
            szsModeWeb = "";
            szsModeWebAccess = "";
            szsModeWebPermission = "";
            
            //Gestion du mode pour le descripteur xml pour la modélisation
            switch (strImprFacturesArg.strFacGenerPDF.bXmlForDesignerMod)
            {
                case false:
                    szsModeWebAccess = "Read";

                    //Sélection du mode suivant le choix de sortie
                    switch (ClassesDAO.CopyLibrary.szNullVide(szsChoixSortie))
                    {
                        case "P":
                            szsModeWeb = "Create";
                            break;
                        case "I":
                            szsModeWeb = "Print";
                            break;
                        case "E":
                            szsModeWeb = "PrintPreview";
                            break;
                    }
                    break;
                case true:
                    szsModeWeb = "Open";
                    szsModeWebAccess = "ReadWrite";
                    if (ClassesDAO.ImprFact01.bDroitForModelisateurFactureVersionFull(ref strImprFacturesArg.strArg))
                    {
                        szsModeWebPermission = "Full";
                    }
                    else
                    {
                        szsModeWebPermission = "Restricted";
                    }
                    break;
            }


            strClasseForXmlArg.txtWriterXml.WriteStartElement("mode");
            strClasseForXmlArg.txtWriterXml.WriteAttributeString(null, "access", null, szsModeWebAccess);
            // The permission attribute is written only in Designer mode, where it has a value.
            if (strImprFacturesArg.strFacGenerPDF.bXmlForDesignerMod)
            {
                strClasseForXmlArg.txtWriterXml.WriteAttributeString(null, "permission", null, szsModeWebPermission);
            }
            strClasseForXmlArg.txtWriterXml.WriteString(szsModeWeb);
            strClasseForXmlArg.txtWriterXml.WriteEndElement();

            //Ecriture du mode d'impression si non modélisation
            if (!strImprFacturesArg.strFacGenerPDF.bXmlForDesignerMod)
            {
                szFormatPrint = "Paper";
                strClasseForXmlArg.txtWriterXml.WriteStartElement("print");
                strClasseForXmlArg.txtWriterXml.WriteAttributeString(null, "mode", null, szFormatPrint);
                strClasseForXmlArg.txtWriterXml.WriteAttributeString(null, "pdf", null, szsPdf);

                strClasseForXmlArg.txtWriterXml.WriteEndElement();
            }

            //Cas de la modélisation directe
            if (strImprFacturesArg.strFacGenerPDF.bXmlForDesignerMod)
            {
                //Ajout du template forcé par l'utilisateur sans tenir compte de l'entité et des propriétés des conditions de ventes
                strClasseForXmlArg.txtWriterXml.WriteStartElement("designer");
                strClasseForXmlArg.txtWriterXml.WriteAttributeString(null, "template", null, strImprFacturesArg.strFacGenerPDF.szModelNameDesignerForModelisation);
                strClasseForXmlArg.txtWriterXml.WriteEndElement();
            }

            /* Gestion du PDF pour la modélisation de la facture
             2 cas possibles: Saisie du fichier par le client ou pas */
            strImprFacturesArg.strFacGenerPDF.bLancerModelisationFactureOK = true;
            // The output element exists only for the P choice; if the user cancels the file entry,
            // it is still written, but empty.
            if (szsChoixSortie == "P")
            {
                if (strImprFacturesArg.strFacGenerPDF.bSaisieNomFichier)
                {
                    //Cas de la saisie du fichier par le client
                    strImprFacturesArg.strFacGenerPDF.bLancerModelisationFactureOK = bSaisieFileNamePdfForImprFacture(ref strImprFacturesArg);
                }

                //The output element, which is optional, specifies the location the report content is copied to
                strClasseForXmlArg.txtWriterXml.WriteStartElement("output");
                strClasseForXmlArg.txtWriterXml.WriteString(ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strFacGenerPDF.szPathFileNamePdfForModelisation));
                strClasseForXmlArg.txtWriterXml.WriteEndElement();
            }

            // <decimal>2</decimal>
            strClasseForXmlArg.txtWriterXml.WriteStartElement("decimal");
            // Number of decimals for the currency amounts, written as text, for example 2.
            strClasseForXmlArg.txtWriterXml.WriteString(ClassesDAO.Library.szFixWithInteger(strImprFacturesArg.strDecimalisation.lNbreDecimalesForMonnaie));
            strClasseForXmlArg.txtWriterXml.WriteEndElement();

            //Adresse du serveur http dans le cas de l'appel par le web service
            strClasseForXmlArg.txtWriterXml.WriteStartElement("web");
            strClasseForXmlArg.txtWriterXml.WriteStartElement("server");
            // The server element is always written, empty in file mode, so the web block has the
            // same shape in both modes.
            if (!(strImprFacturesArg.strFactureXml.bWriteFileConfigXmlForHttp))
            {
                strClasseForXmlArg.txtWriterXml.WriteString("");
            }
            else
            {
                strClasseForXmlArg.txtWriterXml.WriteString(ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strFiltrePrcp01.strImprFactureXml.vszAdresseHttpForModelisation));
            }
            strClasseForXmlArg.txtWriterXml.WriteEndElement();      //Server
            strClasseForXmlArg.txtWriterXml.WriteEndElement();      //WEB
        }       //private void WriteConfigXmlModelisationModeWeb(ref StruImprFactures strImprFacturesArg, ref StruClasseForXml strClasseForXmlArg)



        /// <summary>
        /// Méthode pour écrire le début du fichier Xml de configuration pour la modélisation
        /// </summary>
        /// <param name="strClasseForXmlArg">structure des données pour la classe (réf)</param>
        public void WriteDebutConfigXmlModelisation(ref StruClasseForXml strClasseForXmlArg)
        {

            //Vider le fichier avec les informations de configuration pour la modélisation
            if (ClassesDAO.CopyLibraries.bTesteExisteFichierWithFSO(strClasseForXmlArg.szPathFileNameXml, CalneLia.BillingCore.Database.EnumAffDialogException.Yes))
            {
                // Any earlier configuration file is deleted before the writer is opened so that a
                // stale file from a previous run never survives if writing fails later.
                Microsoft.VisualBasic.FileSystem.Kill(strClasseForXmlArg.szPathFileNameXml);
            }
            // The file is opened with code page 1252, so the XML declaration says windows-1252 and
            // any path or model name outside that code page is written lossily; the consuming
            // layout engine must read the same encoding.
            strClasseForXmlArg.txtWriterXml = new System.Xml.XmlTextWriter(strClasseForXmlArg.szPathFileNameXml, Encoding.GetEncoding(1252));
            strClasseForXmlArg.txtWriterXml.Formatting = Formatting.Indented;
            strClasseForXmlArg.txtWriterXml.WriteStartDocument();

            strClasseForXmlArg.txtWriterXml.WriteStartElement("config");
        }       //public void WriteDebutConfigXmlModelisation(ref StruClasseForXml strClasseForXmlArg)


        /// <summary>
        /// Méthode pour écrire la fin du fichier Xml de configuration pour la modélisation
        /// </summary>
        /// <param name="strClasseForXmlArg">structure des données pour la classe (réf)</param>
        public void WriteEndOfConfigXmlModelisation(ref StruClasseForXml strClasseForXmlArg)
        {
            // WriteEndDocument closes every element still open, including config, before the file
            // is closed.
            strClasseForXmlArg.txtWriterXml.WriteEndDocument();
            strClasseForXmlArg.txtWriterXml.Close();

        }       //public void WriteEndOfConfigXmlModelisation(ref StruClasseForXml strClasseForXmlArg)


        /// <summary>
        /// Méthode permettant l'écriture des informations dans le fichier config.Xml pour la génération des factures en PDF.
        /// Surcharge de la méthode sans le paramètre EnumEndPrgException
        /// </summary>
        /// <param name="strImprFacturesArg">structure des données pour l'impression des factures (réf)</param>
        /// <param name="enumAppelNumeroterFacturesArg">Enumérateur de la méthode appelante définissant ce qu'il faut imprimer</param>
        public void LancerWriteConfigXmlModelisationFacture(ref StruImprFactures strImprFacturesArg, EnumAppelNumeroterFactures enumAppelNumeroterFacturesArg)

        {

            // This overload stops the program on an exception and ignores the boolean result.
            LancerWriteConfigXmlModelisationFacture(ref strImprFacturesArg, CalneLia.BillingCore.Database.EnumEndPrgException.Yes, enumAppelNumeroterFacturesArg);

        }       //public void LancerWriteConfigXmlModelisationFacture(ref StruImprFactures strImprFacturesArg, EnumAppelNumeroterFactures enumAppelNumeroterFacturesArg)


        /// <summary>
        /// Méthode permettant l'écriture des informations dans le fichier config.Xml pour la génération des factures en PDF
        /// </summary>
        /// <param name="strImprFacturesArg">structure des données pour l'impression des factures (réf)</param>
        /// <param name="enumEndPrgExceptionArg">Enumérateur pour la fin du programme en cas d'exception</param>
        /// <param name="enumAppelNumeroterFacturesArg">Enumérateur de la méthode appelante définissant ce qu'il faut imprimer</param>
        /// <returns>true si tout est OK</returns>
        public bool LancerWriteConfigXmlModelisationFacture(ref StruImprFactures strImprFacturesArg, CalneLia.BillingCore.Database.EnumEndPrgException enumEndPrgExceptionArg, EnumAppelNumeroterFactures enumAppelNumeroterFacturesArg)

        {
            //Variables locales
            StruClasseForXml strClasseForXmlLocal = new StruClasseForXml();
            ModelisationFacture01 ModelisationFacture01 = new ModelisationFacture01(ArgumentsDAO, ClassesDAO);

            try
            {
                strClasseForXmlLocal.Initialize();

                //Génération du fichier json de la liste des modèles si les fichiers ne passent pas par le service http
                if (!(strImprFacturesArg.strFactureXml.bWriteFileConfigXmlForHttp))
                {
                    if (!(ClassesDAO.ImprFact09.LancerGenerationFileJsonListeModelesFacture(ref strImprFacturesArg, enumEndPrgExceptionArg)))
                    {
                        return false;
                    }
                }

                //Ecriture du fichier de configuration XML pour le modélisateur en fonction des factures passées en paramètre
                //Récupérer le nom du chemin d'accès en fonction de l'appel ou non du Designer
                strClasseForXmlLocal.szPathFileNameXml = ModelisationFacture01.szRenvPathFileNameConfigXmlForModelisation(ref strImprFacturesArg);

                strClasseForXmlLocal.strDescrClasseForXml.szNom = "ConfigModelisationXml";
                strClasseForXmlLocal.strDescrClasseForXml.szNomAbrege = "ConfigModelisationXml.mod";
                // Order matters: the start of the document, then the mode block, then data, then
                // the end; the engine reads config children in this order.
                WriteDebutConfigXmlModelisation(ref strClasseForXmlLocal);
                //Ajout des informations du mode précis d'appel
                WriteConfigXmlModelisationModeWeb(ref strImprFacturesArg, ref strClasseForXmlLocal);

                //Ajout des données avec les objets facture
                if(!WriteConfigXmlModelisationData(ref strImprFacturesArg, ref strClasseForXmlLocal, enumEndPrgExceptionArg, enumAppelNumeroterFacturesArg))
                {
                    return false;
                }

                WriteEndOfConfigXmlModelisation(ref strClasseForXmlLocal);
                return true;
            }
            catch(Exception ex)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "LancerWriteConfigXmlModelisationFacture", "", CalneLia.BillingCore.Database.EnumWithArgLineCmde.Yes, enumEndPrgExceptionArg, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
                return false;
            }
        }       //public bool LancerWriteConfigXmlModelisationFacture(ref StruImprFactures strImprFacturesArg, CalneLia.BillingCore.Database.EnumEndPrgException enumEndPrgExceptionArg, EnumAppelNumeroterFactures enumAppelNumeroterFacturesArg)

    }       //public class ImprFact08
}
