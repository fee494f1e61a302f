using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using CalneLia.Core.Log;
using CalneLia.MireVan.Forms.Archiving;
using CalneLia.MireVan.Legacy.PortableMode;
using CalneLia.MireVan.Mappers;
using CalneLia.MireVan.Resources;
using CalneLia.MireVan.Services.Models.Archiving;
using CalneLia.MireVan.Services.Models.Extraction;
using CalneLia.Json.ExporterBySchema;
using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Core.Gui;
using CalneLia.Kernel.Database.Sos;
using CalneLia.Kernel.Model.Common;
using CalneLia.Kernel.Model.Dossier;
using CalneLia.Kernel.Model.Site;
using CalneLia.Tools.Telemetry;

namespace CalneLia.MireVan.Forms.Extraction
{
    public class CompaniesExtractionPresenter : Presenter<ICompaniesExtractionView>
    {
        #region Constructors

        public CompaniesExtractionPresenter(ILogger logger, ICompaniesExtractionView view, List<CompanyExtraction> entitiesSelected,
            List<CompanyExtraction> entitiesDisplayed, CompaniesExtractionForm formOrigin, ArchivLibrary archivLibra) : base(view)
        {
            // The extraction library is set up for the operation type of the form that opened this
            // screen.
            ExtractLib = new ExtractionLibrary(logger, formOrigin.TypeOperation);
            ExtractMgt = new ExtractionManagement(logger, formOrigin, archivLibra);
            ArchivLibra = archivLibra;

            // Data is loaded on the view's Load event, not in the constructor, so the view exists
            // before the grid is filled.
            View.Load += delegate(object s, EventArgs e)
            {
                LoadData(entitiesSelected);
            };
            FormOrigin = formOrigin;
            EntitiesDisplayed = entitiesDisplayed;
            Mapper = new CompanyExtractionDataTableMapper(archivLibra);
        }

        #endregion Constructors

        #region Private

        /// <summary>
        /// Mapper
        /// </summary>
        private CompanyExtractionDataTableMapper Mapper { get; }

        /// <summary>
        /// Form Origin
        /// </summary>
        private CompaniesExtractionForm FormOrigin { get; set; }

        /// <summary>
        /// Dictionnaire de stockage des dossiers
        /// Clé : Code Dossier, Valeur : Code Dossier
        /// </summary>
        private Dictionary<string, string> DicoDossier { get; set; }

        /// <summary>
        /// Liste des entités extraites
        /// </summary>
        public List<CompanyExtraction> EntitiesDisplayed { get; set; }

        /// <summary>
        /// ExtractionLibrary
        /// </summary>
        public ExtractionLibrary ExtractLib { get; set; }

        /// <summary>
        /// ExtractionManagement
        /// </summary>
        public ExtractionManagement ExtractMgt { get; set; }
        
        /// <summary>
        /// ArchivLibrary
        /// </summary>
        private ArchivLibrary ArchivLibra { get; set; }

        /// <summary>
        /// Récupère les valeurs du dossier selon le code envoyé en paramètre
        /// </summary>
        /// <param name="dos"></param>
        /// <param name="codeDossier"></param>
        private bool FillDatasCompanyFromDP(CompanyExtraction dos, string codeDossier)
        {
            var isOK = true;
            Dossier dossier = ExtractLib.GetDossier(codeDossier);

            // An unknown code returns false and leaves dos untouched.
            if (dossier == null)
            {
                isOK = false;
            }
            else
            {
                dossier.RevoirReferences();

                // A code already in DicoDossier returns false, so the caller neither adds it nor
                // refills it; this is what keeps each dossier code once in the grid.
                if (DicoDossier.TryGetValue(codeDossier, out var _))
                {
                    isOK = false;
                }
                else
                {
                    string pathPhysique = dossier.Repertoire;
                    string dossierLogic = CoalaString.NomPhysiqueToNomLogique_(dossier.Repertoire, SiteCoala.siteCoalaClass._LeSite().Database._Locker.LogicalsNames());
                    string dossierPortable;
                    
                    #region On informe le chemin complet d'accès des dossiers
                    
                    // The portable path is the client groups directory plus the dossier code, e.g.
                    // "<groups dir>\D001" for code "D001"; it is then turned into a logical name
                    // the same way as the physical path.
                    dossierPortable = Path.Combine(ExtractLib.GetPathCoalaClientGrpsDossiers()) + "\\" + codeDossier;

                    #endregion

                    #region On récupère les informations des dossiers
                    
                    dos.Code = codeDossier;
                    dos.Name = dossier.NomDossier();
                    dos.DirectoryPhysical = pathPhysique;
                    dos.DirectoryLogical = dossierLogic;
                    dos.DirectoryLogicalPortable = CoalaString.NomPhysiqueToNomLogique_(dossierPortable, SiteCoala.siteCoalaClass._LeSite().Database._Locker.LogicalsNames());
                    dos.CompaniesGroupName = dossier.Groupe.Nom;
                    // The group code is taken from the parent directory name of the physical path,
                    // not from dossier.Groupe.
                    dos.CompaniesGroupCode = ExtractLib.ExtractParentDirectoryName(pathPhysique);

                    #endregion
                }
            }

            return isOK;
        }

        /// <summary>
        /// Lecture des données des dossiers sélectionnés par l'utilisateur (extractions)
        /// </summary>
        /// <param name="listeDossiers">Liste des dossiers sélectionnés</param>
        /// <param name="listFromCompaniesForm"></param>
        private void ReadEntities(List<CompanyExtraction> listeDossiers, bool listFromCompaniesForm)
        {
            // Concaténation des listes et élimination des doublons
            if (listeDossiers.Count > 0)
            {
                // When listFromCompaniesForm is false the list is EntitiesDisplayed itself;
                // nothing is added in that mode, so enumerating it here is allowed.
                foreach (CompanyExtraction dos in listeDossiers)
                {
                    bool isOk = true;
                    // Only user-selected dossiers are filled from the database and deduplicated;
                    // already-displayed items were filled before and are only given defaults.
                    if (listFromCompaniesForm)
                    {
                        if (DicoDossier.TryGetValue(dos.Code, out var _))
                        {
                            isOk = false; //déjà existant
                        }
                        else
                            isOk = FillDatasCompanyFromDP(dos, dos.Code);
                    }

                    if (isOk)
                    {
                        // Falls back to the code so the grid never shows an empty name.
                        if (string.IsNullOrWhiteSpace(dos.Name))
                            dos.Name = dos.Code;

                        //État d'affichage et de gestion du dossier dans le logiciel (par défaut désalimenté)
                        dos.CompanyManagementImageIndex = ImageState.Gestion_Non;
                        // This runs for every kept item, so already-extracted dossiers are also
                        // reset to Gestion_Non here on the second pass.
                        ExtractMgt.InitializeItem(dos);
                        ExtractMgt.RensDossierEntierExtrait(dos);

                        //Ajout de l'élément à la liste des dossiers affichés dans la première grille

                        if (listFromCompaniesForm)
                        {

                            // List and dictionary are added together; DicoDossier must hold
                            // exactly the codes shown, or later duplicate checks go wrong.
                            EntitiesDisplayed.Add(dos);

                            DicoDossier.Add(dos.Code, dos.Code);
                        }
                    }
                }
            }
        }

        private void LireDossiersExtraits()
        {
            // Each extracted dossier relies on at least one entry in Fichiers; only the first one
            // supplies the collaborator and extraction date.
            foreach (DossierExtraitNG dossierExtrait in ExtractMgt.GetListExtractedCompanies())
            {
                var extract = new CompanyExtraction();
                bool isOK = FillDatasCompanyFromDP(extract, dossierExtrait.CodeDossier);

                if (isOK)
                {
                    //Récupération des informations depuis le fichier JSON
                    extract.CodeCollaboExtract = dossierExtrait.Fichiers[0].Collaborateur;
                    extract.ExtractedBy = dossierExtrait.Fichiers[0].Collaborateur;
                    // The date must match "dd/MM/yy-HH:mm:ss", e.g. "05/03/24-14:30:00"; any other
                    // format throws FormatException, which LoadData does not catch.
                    extract.ExtractionDate = DateTime.ParseExact(dossierExtrait.Fichiers[0].DateExtraction, "dd/MM/yy-HH:mm:ss", CultureInfo.InvariantCulture);

                    EntitiesDisplayed.Add(extract);
                    // Adding a code that is already present throws; FillDatasCompanyFromDP
                    // returning true means the code was absent at that moment.
                    DicoDossier.Add(dossierExtrait.CodeDossier, dossierExtrait.CodeDossier);
                }
            }

            //Reread on all items to be sure of name's filling
            ReadEntities(EntitiesDisplayed, false);
        }

        #endregion Private

        #region public

        /// <summary>
        /// Fonction de chargement des données intégrés dans la grille
        /// </summary>
        /// <param name="entitiesSelected">source des données</param>
        public void LoadData(List<CompanyExtraction> entitiesSelected)
        {
            try
            {
                // Rebuilt on every load so duplicate checks start empty; a reload also clears
                // EntitiesDisplayed, so both stay in step.
                DicoDossier = new Dictionary<string, string>();

                EntitiesDisplayed.Clear();
                // Order matters: already-extracted dossiers go in first, so a user selection with
                // the same code is then skipped as a duplicate in ReadEntities.
                LireDossiersExtraits();
                ReadEntities(entitiesSelected, true);
                DataTable table = Mapper.CreateTable(EntitiesDisplayed, FormOrigin.TypeOperation);

                View.SetCompanies(table);

            }
            catch (NotImplementedException)
            {
                View.NotifyDataSourceNotSupported();
            }
        }

        /// <summary>
        /// Permet de récupérer un dossier dans la liste des dossiers gérés
        /// </summary>
        /// <param name="codeCompany">code du dossier</param>
        /// <returns>dossier si trouvé</returns>
        public CompanyExtraction GetCompanyFromGrid(string codeCompany)
        {
            CompanyExtraction folder = null;
            int nbDossier = EntitiesDisplayed.Count;
            bool trouve = false;
            // Linear search stopping at the first match; returns null when the code is absent, and
            // with duplicate codes only the first is found.
            for (int i = 0; i < nbDossier && !trouve; i++)
            {
                CompanyExtraction dossierFound = EntitiesDisplayed[i];

                if (codeCompany == dossierFound.Code)
                {
                    trouve = true;
                    folder = dossierFound;
                }
            }

            return folder;
        }

        /// <summary>
        /// Fonction qui permet de transférer les valeurs de la grille dans la liste d'entités à réintégrer
        /// </summary>
        public void TransfertDataTableToEntitiesDisplayed()
        {
            // Rows whose code has no matching entity are skipped silently.
            foreach (DataRow dataRow in View.GetCompanies().Rows)
            {
                string codeCompany = ArchivLibra.GetValueFieldStringDataRow(dataRow, "Code");

                CompanyExtraction comp = GetCompanyFromGrid(codeCompany);

                if (comp != null)
                {
                    Mapper.MajDataRowToCompanyExtraction(comp, dataRow);
                }
            }
        }

        /// <summary>
        /// Fonction qui permet de mettre à jour la coche de Gestion du Dossier d'une ligne de la grille des dossiers
        /// </summary>
        /// <param name="dataRow"></param>
        /// <param name="checkedCol"></param>
        public void AfterModificationValueCompanyManagementColumn(DataRow dataRow, bool checkedCol)
        {
            string codeCompany = ArchivLibra.GetValueFieldStringDataRow(dataRow, "Code");
            CompanyExtraction compFound = GetCompanyFromGrid(codeCompany);

            // Read-only rows are left unchanged, so the checkbox value is only written when the
            // entity exists and is editable.
            if (compFound != null && !ExtractMgt.GetRowReadOnly(compFound))
            {
                //Si la case n'est pas en lecture seule, on se permet la modification
                dataRow["CompanyManagement"] = checkedCol;
                // The value 1 is passed as given; the row must already hold the new
                // CompanyManagement value before this call.
                ExtractMgt.ClickItemExtractionReintegration(dataRow, 1, compFound);
            }
        }

        #endregion public
    }
}
