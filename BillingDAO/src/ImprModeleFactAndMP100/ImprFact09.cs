/*
 * Writes a JSON file listing the invoice models that can be printed, in the local temporary
 * directory. LancerGenerationFileJsonListeModelesFacture drives it: it prepares the file and its
 * header once, resets the list fragment's flags, writes one JSON object per model found by
 * ModelisationFacture01, then has ImprFact06 write the closing part of the file. All state travels
 * in the StruImprFactures passed by ref. Its strFactureXml carries the JSON writer, the file
 * paths, the guard flags and the counters of the strFactureJsonListeModeles fragment.
 */
using CalneLia.BillingCore.Database;
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using Microsoft.VisualBasic; // Install-Package Microsoft.VisualBasic -Version 10.3.0
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.ConstantsTypes;
using BillingDAO.Forms;
using CalneLia.Core;

namespace BillingDAO.ImprModeleFactAndMP100
{
    public class ImprFact09
    {
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        private RazStructTables RazStructTables { get; set; }
        private ExportDossierCoala01 ExportDossierCoala01 { get; set; }
        private ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }
        private Devise01 Devise01 { get; set; }

        /// <summary>
        /// ArgumentsDAO is stored before the helpers are built because ExportDossierCoala01 reads
        /// DatasCopyFilesOdbcVALBEDOR from it; a null myArgumentsDAO throws at that read.
        /// </summary>
        public ImprFact09(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            //Autres objets.
            RazStructTables = new RazStructTables();
            ExportDossierCoala01 = new ExportDossierCoala01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);
            ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(ArgumentsDAO, ClassesDAO);
            Devise01 = new Devise01(ArgumentsDAO, ClassesDAO);
        }
        /// <summary>
        /// Opens the fragment's JSON object only once. The first call sets bInitialisationJson,
        /// counts one occurrence and writes the start of an object; later calls do nothing until
        /// that flag is cleared again.
        /// </summary>
        private void InitializeObjectListeModelesJson(ref StruImprFactures strImprFacturesArg)
        {
            if (!strImprFacturesArg.strFactureXml.strFactureJsonListeModeles.bInitialisationJson)
            {
                strImprFacturesArg.strFactureXml.strFactureJsonListeModeles.bInitialisationJson = true;
                strImprFacturesArg.strFactureXml.strFactureJsonListeModeles.lNbreOccurences = strImprFacturesArg.strFactureXml.strFactureJsonListeModeles.lNbreOccurences + 1;
                strImprFacturesArg.strFactureXml.objJsonTextWriter.WriteStartObject();
            }
        }
        private void InitialiserFileJsonListeModeles(ref StruImprFactures strImprFacturesArg)
        {
            // Guarded by bInitialisationFileJson, so running the generation again on the same
            // structure neither recomputes the paths nor writes a second header.
            if (!strImprFacturesArg.strFactureXml.bInitialisationFileJson)
            {
                strImprFacturesArg.strFactureXml.bInitialisationFileJson = true;
                ClassesDAO.ImprFact06.RechPathFileNameFilesJsonFacture(ref strImprFacturesArg);
                // The temporary directory is created before its path is used to build the file
                // name below.
                ClassesDAO.CopyLibraries.CreerRepertoire(ClassesDAO.CoalaIni.szPathLocalBasesTemporaryFiles());
                strImprFacturesArg.strFactureXml.szPathFileNameListeModelesJson = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathLocalBasesTemporaryFiles()) + ClassesDAO.CopyLibraries.szRenvFileTempoJson("ListeModeles");
                // szPathFileNameJson gets the same value, so the JSON path held in strFactureXml
                // points at the list file before the header is written into it.
                strImprFacturesArg.strFactureXml.szPathFileNameJson = strImprFacturesArg.strFactureXml.szPathFileNameListeModelesJson;
                ClassesDAO.ImprFact06.CreateEnteteJsonFacture(ref strImprFacturesArg.strFactureXml, "Liste des modèles");
            }
        }
        /// <summary>
        /// Writes one model as a JSON object with three members and counts it in the fragment
        /// passed as strFactureJsonArg. Example: name "Std" in directory "D:\Mod" gives "$key" =
        /// "Std", "$url" = the fixed prefix followed by ('Std'), and "file" = the directory after
        /// szRajouteAntiBarre followed by "Std.xml".
        /// </summary>
        private void AddOneModeleInListeModelesJson(ref StruImprFactures strImprFacturesArg, ref StruFactureJson strFactureJsonArg, string szModelNameArg, string szPathModelArg)
        {
            const string TITLE_FUNCTION = "AddOneModeleInListeModelesJson";
            string szTempoSqlValues = "";
            string szModelName = "";
            string szPathModel = "";
            szModelName = szModelNameArg;
            szPathModel = szPathModelArg;
            szTempoSqlValues = "/sdata/coalascript/PilDev/Facture/modeles(";
            szTempoSqlValues = szTempoSqlValues + "'" + szModelName + "'";
            szTempoSqlValues = szTempoSqlValues + ")";
            // The three fragment lines must be written between WriteStartObject and WriteEndObject
            // so that they land inside this model's object.
            strImprFacturesArg.strFactureXml.objJsonTextWriter.WriteStartObject();
            ClassesDAO.ImprFact06.AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "$url", szTempoSqlValues);
            ClassesDAO.ImprFact06.AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "$key", szModelName);
            ClassesDAO.ImprFact06.AddFragmentLineJsonFactureJson(ref strImprFacturesArg.strFactureXml, "file", ClassesDAO.CopyLibrary.szRajouteAntiBarre(szPathModel) + szModelName + ".xml");
            strImprFacturesArg.strFactureXml.objJsonTextWriter.WriteEndObject();
            // Mis à jour des compteurs du fragment.
            strFactureJsonArg.lNbreOccurences = strFactureJsonArg.lNbreOccurences + 1;


        }
        
        /// <summary>
        /// Gets the models from ModelisationFacture01 (local directory first, then global, with
        /// names unique ignoring case) and writes them in list order; an empty list writes nothing.
        /// The index runs from 0 to lNbreSections - 1, so the count must match both the name and
        /// the path lists.
        /// </summary>
        private void WriteListeModelesInArrayFileJson(ref StruImprFactures strImprFacturesArg)
        {
            const string TITLE_FUNCTION = "WriteListeModelesInArrayFileJson";
            ModelisationFacture01 ModelisationFacture01 = new ModelisationFacture01(ArgumentsDAO, ClassesDAO);
            StruListSection strListeModelesForImprFactureLocal = new StruListSection();
            int i;
            bool bEnd;
            strListeModelesForImprFactureLocal.Initialize();
            ModelisationFacture01.loadListeModelesForImprFacture(ref strImprFacturesArg.strArg, ref strListeModelesForImprFactureLocal);
            i = 0;
            if (strListeModelesForImprFactureLocal.lNbreSections > 0)
            {
                bEnd = false;
                while (!bEnd)
                {
                    AddOneModeleInListeModelesJson(ref strImprFacturesArg, ref strImprFacturesArg.strFactureXml.strFactureJsonListeModeles, strListeModelesForImprFactureLocal.szTabNameSection[i], strListeModelesForImprFactureLocal.szTabPathSection[i]);
                    i++;
                    if (i >= strListeModelesForImprFactureLocal.lNbreSections) bEnd = true;
                }
            }
        }
        /// <summary>
        /// Returns true when every step ran. Any exception goes to
        /// AfficherDialogBoxErrorWithException with the caller's enumEndPrgExceptionArg and
        /// EnumAffDialogException.No, and the method then returns false.
        /// </summary>
        public bool LancerGenerationFileJsonListeModelesFacture(ref StruImprFactures strImprFacturesArg, EnumEndPrgException enumEndPrgExceptionArg)
        {
            const string TITLE_FUNCTION = "LancerGenerationFileJsonListeModelesFacture";
            try
            {
                InitialiserFileJsonListeModeles(ref strImprFacturesArg);
                //Tableau de modèle de factures ICI.
                strImprFacturesArg.strFactureXml.strFactureJsonListeModeles.SetFalseBooleanJson();
                // The models are written after the header and before the closing part, so they end
                // up between them in the file.
                WriteListeModelesInArrayFileJson(ref strImprFacturesArg);
                //Ecriture fin du fichier Json pour la liste des modèles.
                ClassesDAO.ImprFact06.WriteDatasJsonInFileJsonEntetePiedFacture(ref strImprFacturesArg.strFactureXml, ref strImprFacturesArg.strFactureXml.strFactureJsonListeModeles);
                return true;
            }
            catch (Exception ex)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, TITLE_FUNCTION, "", EnumWithArgLineCmde.No, enumEndPrgExceptionArg, EnumAffDialogException.No, EnumFileNameLog.LocalBaseErreursLog);
                return false;
            }
        }

    }
}
