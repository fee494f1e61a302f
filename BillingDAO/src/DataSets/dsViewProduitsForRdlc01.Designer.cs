namespace BillingDAO.DataSets {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("dsViewProduitsForRdlc01")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    public partial class dsViewProduitsForRdlc01 : global::System.Data.DataSet {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class viewProduitsForRdlc01DataTable : global::System.Data.TypedTableBase<viewProduitsForRdlc01Row> {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnprdNoEnreg = new global::System.Data.DataColumn("prdNoEnreg", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnprdNoEnreg);
                this.columnprdCodeProduit = new global::System.Data.DataColumn("prdCodeProduit", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnprdCodeProduit);
                this.columnprdNoEnregCaf = new global::System.Data.DataColumn("prdNoEnregCaf", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnprdNoEnregCaf);
                this.columnprdRefGuidCaf = new global::System.Data.DataColumn("prdRefGuidCaf", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnprdRefGuidCaf);
                this.columnprdLibelleProduit = new global::System.Data.DataColumn("prdLibelleProduit", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnprdLibelleProduit);
                this.columnprdNonFacturable = new global::System.Data.DataColumn("prdNonFacturable", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnprdNonFacturable);
                this.columnprdTauxTva = new global::System.Data.DataColumn("prdTauxTva", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnprdTauxTva);
                this.columnprdCompte = new global::System.Data.DataColumn("prdCompte", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnprdCompte);
                this.columnprdCodeSectionAnalytique = new global::System.Data.DataColumn("prdCodeSectionAnalytique", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnprdCodeSectionAnalytique);
                this.columnprdNoEnregFam = new global::System.Data.DataColumn("prdNoEnregFam", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnprdNoEnregFam);
                this.columnprdCouleurProduit = new global::System.Data.DataColumn("prdCouleurProduit", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnprdCouleurProduit);
                this.columnprdFacturationSansTVA = new global::System.Data.DataColumn("prdFacturationSansTVA", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnprdFacturationSansTVA);
                this.columnprdVerrou = new global::System.Data.DataColumn("prdVerrou", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnprdVerrou);
                this.columnprdTypeExterne = new global::System.Data.DataColumn("prdTypeExterne", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnprdTypeExterne);
                this.columnprdLettreDeMission = new global::System.Data.DataColumn("prdLettreDeMission", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnprdLettreDeMission);
                this.columnprdArchiveInvisible = new global::System.Data.DataColumn("prdArchiveInvisible", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnprdArchiveInvisible);
                this.columnprdActiviteEspaceExpert = new global::System.Data.DataColumn("prdActiviteEspaceExpert", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnprdActiviteEspaceExpert);
                this.columnprdEvenementEspaceExpert = new global::System.Data.DataColumn("prdEvenementEspaceExpert", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnprdEvenementEspaceExpert);
                this.columnprdVerrouilleEspaceExpert = new global::System.Data.DataColumn("prdVerrouilleEspaceExpert", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnprdVerrouilleEspaceExpert);
                this.columnprdMotifAbsenceJourFerie = new global::System.Data.DataColumn("prdMotifAbsenceJourFerie", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnprdMotifAbsenceJourFerie);
                this.columnprdMotifAbsenceCongePaye = new global::System.Data.DataColumn("prdMotifAbsenceCongePaye", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnprdMotifAbsenceCongePaye);
                this.columnprdMotifAbsenceRTT = new global::System.Data.DataColumn("prdMotifAbsenceRTT", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnprdMotifAbsenceRTT);
                this.columnprdMotifAbsence = new global::System.Data.DataColumn("prdMotifAbsence", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnprdMotifAbsence);
                this.columnprdMotifAbsenceDemiJournee = new global::System.Data.DataColumn("prdMotifAbsenceDemiJournee", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnprdMotifAbsenceDemiJournee);
                this.columnprdMotifAbsenceJournee = new global::System.Data.DataColumn("prdMotifAbsenceJournee", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnprdMotifAbsenceJournee);
                this.columnprdMotifAbsenceAfficherListe = new global::System.Data.DataColumn("prdMotifAbsenceAfficherListe", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnprdMotifAbsenceAfficherListe);
                this.columnprdCodePayeCoala = new global::System.Data.DataColumn("prdCodePayeCoala", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnprdCodePayeCoala);
                this.columnprdFDAvecCompteAuxiliaire = new global::System.Data.DataColumn("prdFDAvecCompteAuxiliaire", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnprdFDAvecCompteAuxiliaire);
                this.columnprdTimeStamp = new global::System.Data.DataColumn("prdTimeStamp", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnprdTimeStamp);
                this.columnprdRefGuidFam = new global::System.Data.DataColumn("prdRefGuidFam", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnprdRefGuidFam);
                this.columnprdGuid = new global::System.Data.DataColumn("prdGuid", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnprdGuid);
                this.columncafNoEnreg = new global::System.Data.DataColumn("cafNoEnreg", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncafNoEnreg);
                this.columncafCodeCategorie = new global::System.Data.DataColumn("cafCodeCategorie", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncafCodeCategorie);
                this.columncafLibelleCategorie = new global::System.Data.DataColumn("cafLibelleCategorie", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncafLibelleCategorie);
                this.columncafLibelleAutre = new global::System.Data.DataColumn("cafLibelleAutre", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncafLibelleAutre);
                this.columncafLibelleAdditionnel = new global::System.Data.DataColumn("cafLibelleAdditionnel", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncafLibelleAdditionnel);
                this.columncafCategorieFactureAutomatique = new global::System.Data.DataColumn("cafCategorieFactureAutomatique", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncafCategorieFactureAutomatique);
                this.columncafCategorieFactureManuelle = new global::System.Data.DataColumn("cafCategorieFactureManuelle", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncafCategorieFactureManuelle);
                this.columncafCategoriePHF = new global::System.Data.DataColumn("cafCategoriePHF", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncafCategoriePHF);
                this.columncafCategorieRegleMission = new global::System.Data.DataColumn("cafCategorieRegleMission", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncafCategorieRegleMission);
                this.columncafCategorieForfaitAcompte = new global::System.Data.DataColumn("cafCategorieForfaitAcompte", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncafCategorieForfaitAcompte);
                this.columncafCategorieElementFacturation = new global::System.Data.DataColumn("cafCategorieElementFacturation", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncafCategorieElementFacturation);
                this.columncafCategorieProduction = new global::System.Data.DataColumn("cafCategorieProduction", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncafCategorieProduction);
                this.columncafCategorieAN = new global::System.Data.DataColumn("cafCategorieAN", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncafCategorieAN);
                this.columncafCategorieFAE = new global::System.Data.DataColumn("cafCategorieFAE", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncafCategorieFAE);
                this.columncafCategorieFO = new global::System.Data.DataColumn("cafCategorieFO", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncafCategorieFO);
                this.columncafCategorieAC = new global::System.Data.DataColumn("cafCategorieAC", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncafCategorieAC);
                this.columncafCategorieACFO = new global::System.Data.DataColumn("cafCategorieACFO", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncafCategorieACFO);
                this.columncafCategorieRA = new global::System.Data.DataColumn("cafCategorieRA", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncafCategorieRA);
                this.columncafCategorieTP = new global::System.Data.DataColumn("cafCategorieTP", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncafCategorieTP);
                this.columncafCategorieLI = new global::System.Data.DataColumn("cafCategorieLI", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncafCategorieLI);
                this.columncafCategorieBU = new global::System.Data.DataColumn("cafCategorieBU", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncafCategorieBU);
                this.columncafCategorieFD = new global::System.Data.DataColumn("cafCategorieFD", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncafCategorieFD);
                this.columncafCategorieFM = new global::System.Data.DataColumn("cafCategorieFM", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncafCategorieFM);
                this.columncafCategorieKM = new global::System.Data.DataColumn("cafCategorieKM", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncafCategorieKM);
                this.columncafCategorieCO = new global::System.Data.DataColumn("cafCategorieCO", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncafCategorieCO);
                this.columncafCategoriePR = new global::System.Data.DataColumn("cafCategoriePR", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncafCategoriePR);
                this.columncafCategorieRAFO = new global::System.Data.DataColumn("cafCategorieRAFO", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncafCategorieRAFO);
                this.columncafCategorieMARKET = new global::System.Data.DataColumn("cafCategorieMARKET", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncafCategorieMARKET);
                this.columncafCategorieRISQUES = new global::System.Data.DataColumn("cafCategorieRISQUES", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncafCategorieRISQUES);
                this.columncafCategorieEXTERNE = new global::System.Data.DataColumn("cafCategorieEXTERNE", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncafCategorieEXTERNE);
                this.columncafCategorieFOAC = new global::System.Data.DataColumn("cafCategorieFOAC", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncafCategorieFOAC);
                this.columncafCategorieT = new global::System.Data.DataColumn("cafCategorieT", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncafCategorieT);
                this.columncafCategorieFORME_JURIDIQUE = new global::System.Data.DataColumn("cafCategorieFORME_JURIDIQUE", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncafCategorieFORME_JURIDIQUE);
                this.columncafCategorieFORF_TYPE_PER = new global::System.Data.DataColumn("cafCategorieFORF_TYPE_PER", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncafCategorieFORF_TYPE_PER);
                this.columncafGuid = new global::System.Data.DataColumn("cafGuid", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncafGuid);
                this.columncafTimeStamp = new global::System.Data.DataColumn("cafTimeStamp", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncafTimeStamp);
                this.columncafCategoriePrestationForDevisLM = new global::System.Data.DataColumn("cafCategoriePrestationForDevisLM", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncafCategoriePrestationForDevisLM);
                this.columncafCategoriePrestationForCategComptableTemps = new global::System.Data.DataColumn("cafCategoriePrestationForCategComptableTemps", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncafCategoriePrestationForCategComptableTemps);
                this.columncafCategoriePrestationForDevisLMDimTrav = new global::System.Data.DataColumn("cafCategoriePrestationForDevisLMDimTrav", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncafCategoriePrestationForDevisLMDimTrav);
                this.columncafCategoriePrestationForCategComptableDimTrav = new global::System.Data.DataColumn("cafCategoriePrestationForCategComptableDimTrav", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncafCategoriePrestationForCategComptableDimTrav);
                this.columncafCategoriePrestationForProduitCategComptable = new global::System.Data.DataColumn("cafCategoriePrestationForProduitCategComptable", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncafCategoriePrestationForProduitCategComptable);
                this.columncafCategorieForRemise = new global::System.Data.DataColumn("cafCategorieForRemise", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncafCategorieForRemise);
                this.columncafCategorieRemiseRC = new global::System.Data.DataColumn("cafCategorieRemiseRC", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncafCategorieRemiseRC);
                this.columncafCategorieRemiseRF = new global::System.Data.DataColumn("cafCategorieRemiseRF", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncafCategorieRemiseRF);
                this.columncafLibelleLettreMission = new global::System.Data.DataColumn("cafLibelleLettreMission", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncafLibelleLettreMission);
                this.columncafDroitGenerationExpert = new global::System.Data.DataColumn("cafDroitGenerationExpert", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncafDroitGenerationExpert);
                this.columncafCategorieEXFOAC = new global::System.Data.DataColumn("cafCategorieEXFOAC", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncafCategorieEXFOAC);
                this.columncafCategorieEXTP = new global::System.Data.DataColumn("cafCategorieEXTP", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncafCategorieEXTP);
                this.columncafCategorieACBU = new global::System.Data.DataColumn("cafCategorieACBU", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncafCategorieACBU);
                this.columncafCategorieRABU = new global::System.Data.DataColumn("cafCategorieRABU", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncafCategorieRABU);
                this.columncafCategorieACLI = new global::System.Data.DataColumn("cafCategorieACLI", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncafCategorieACLI);
                this.columncafCategorieRALI = new global::System.Data.DataColumn("cafCategorieRALI", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncafCategorieRALI);
                this.columncafCategorieTYPE_JOU_CPTABLE = new global::System.Data.DataColumn("cafCategorieTYPE_JOU_CPTABLE", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncafCategorieTYPE_JOU_CPTABLE);
                this.columncafCategorieCTC_ROLE_DOSSIER = new global::System.Data.DataColumn("cafCategorieCTC_ROLE_DOSSIER", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncafCategorieCTC_ROLE_DOSSIER);
                this.columncafCategorieCTC_TYPE = new global::System.Data.DataColumn("cafCategorieCTC_TYPE", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncafCategorieCTC_TYPE);
                this.columncafCategorieCTC_TYPE_PERSONNE = new global::System.Data.DataColumn("cafCategorieCTC_TYPE_PERSONNE", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncafCategorieCTC_TYPE_PERSONNE);
                this.columncafCategorieNATURE_FLUX_EDI = new global::System.Data.DataColumn("cafCategorieNATURE_FLUX_EDI", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncafCategorieNATURE_FLUX_EDI);
                this.columncafCategorieSTATUT_FLUX_EDI = new global::System.Data.DataColumn("cafCategorieSTATUT_FLUX_EDI", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncafCategorieSTATUT_FLUX_EDI);
                this.columnvapNoEnregPrd = new global::System.Data.DataColumn("vapNoEnregPrd", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnvapNoEnregPrd);
                this.columnfamNoEnreg = new global::System.Data.DataColumn("famNoEnreg", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfamNoEnreg);
                this.columnfamCodeFamille = new global::System.Data.DataColumn("famCodeFamille", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfamCodeFamille);
                this.columnfamNoEnregCaf = new global::System.Data.DataColumn("famNoEnregCaf", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfamNoEnregCaf);
                this.columnfamRefGuidCaf = new global::System.Data.DataColumn("famRefGuidCaf", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfamRefGuidCaf);
                this.columnfamCouleurProduit = new global::System.Data.DataColumn("famCouleurProduit", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfamCouleurProduit);
                this.columnfamFDAvecCompteAuxiliaire = new global::System.Data.DataColumn("famFDAvecCompteAuxiliaire", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfamFDAvecCompteAuxiliaire);
                this.columnfamTimeStamp = new global::System.Data.DataColumn("famTimeStamp", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfamTimeStamp);
                this.columnfamGuid = new global::System.Data.DataColumn("famGuid", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfamGuid);
                this.columnvpfNoEnregPrd = new global::System.Data.DataColumn("vpfNoEnregPrd", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnvpfNoEnregPrd);
                this.columnvapPrixUnitaireRevient = new global::System.Data.DataColumn("vapPrixUnitaireRevient", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnvapPrixUnitaireRevient);
                this.columnvapPrixUnitaireVente = new global::System.Data.DataColumn("vapPrixUnitaireVente", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnvapPrixUnitaireVente);
                this.columnvpfNoEnregPrdDegressif = new global::System.Data.DataColumn("vpfNoEnregPrdDegressif", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnvpfNoEnregPrdDegressif);
                this.columnvpfNoEnregPrdVolume = new global::System.Data.DataColumn("vpfNoEnregPrdVolume", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnvpfNoEnregPrdVolume);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnprdNoEnreg,
                                this.columncafNoEnreg,
                                this.columnfamNoEnreg}, false));
                this.columnprdNoEnreg.AllowDBNull = false;
                this.columnprdCodeProduit.AllowDBNull = false;
                this.columnprdCodeProduit.MaxLength = 100;
                this.columnprdLibelleProduit.MaxLength = 100;
                this.columnprdCompte.MaxLength = 20;
                this.columnprdCodeSectionAnalytique.MaxLength = 20;
                this.columnprdCodePayeCoala.MaxLength = 100;
                this.columnprdGuid.AllowDBNull = false;
                this.columncafNoEnreg.AllowDBNull = false;
                this.columncafCodeCategorie.AllowDBNull = false;
                this.columncafCodeCategorie.MaxLength = 20;
                this.columncafLibelleCategorie.AllowDBNull = false;
                this.columncafLibelleCategorie.MaxLength = 100;
                this.columncafLibelleAutre.MaxLength = 100;
                this.columncafLibelleAdditionnel.MaxLength = 100;
                this.columncafLibelleLettreMission.MaxLength = 100;
                this.columnfamCodeFamille.MaxLength = 100;
                this.columnvapPrixUnitaireRevient.ReadOnly = true;
                this.columnvapPrixUnitaireVente.ReadOnly = true;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public viewProduitsForRdlc01Row NewviewProduitsForRdlc01Row() {
                return ((viewProduitsForRdlc01Row)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new viewProduitsForRdlc01Row(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(viewProduitsForRdlc01Row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.viewProduitsForRdlc01RowChanged != null)) {
                    this.viewProduitsForRdlc01RowChanged(this, new viewProduitsForRdlc01RowChangeEvent(((viewProduitsForRdlc01Row)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.viewProduitsForRdlc01RowChanging != null)) {
                    this.viewProduitsForRdlc01RowChanging(this, new viewProduitsForRdlc01RowChangeEvent(((viewProduitsForRdlc01Row)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.viewProduitsForRdlc01RowDeleted != null)) {
                    this.viewProduitsForRdlc01RowDeleted(this, new viewProduitsForRdlc01RowChangeEvent(((viewProduitsForRdlc01Row)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.viewProduitsForRdlc01RowDeleting != null)) {
                    this.viewProduitsForRdlc01RowDeleting(this, new viewProduitsForRdlc01RowChangeEvent(((viewProduitsForRdlc01Row)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveviewProduitsForRdlc01Row(viewProduitsForRdlc01Row row) {
                this.Rows.Remove(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                dsViewProduitsForRdlc01 ds = new dsViewProduitsForRdlc01();
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "viewProduitsForRdlc01DataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                global::System.Xml.Schema.XmlSchema dsSchema = ds.GetSchemaSerializable();
                if (xs.Contains(dsSchema.TargetNamespace)) {
                    global::System.IO.MemoryStream s1 = new global::System.IO.MemoryStream();
                    global::System.IO.MemoryStream s2 = new global::System.IO.MemoryStream();
                    try {
                        global::System.Xml.Schema.XmlSchema schema = null;
                        dsSchema.Write(s1);
                        for (global::System.Collections.IEnumerator schemas = xs.Schemas(dsSchema.TargetNamespace).GetEnumerator(); schemas.MoveNext(); ) {
                            schema = ((global::System.Xml.Schema.XmlSchema)(schemas.Current));
                            s2.SetLength(0);
                            schema.Write(s2);
                            if ((s1.Length == s2.Length)) {
                                s1.Position = 0;
                                s2.Position = 0;
                                for (; ((s1.Position != s1.Length) 
                                            && (s1.ReadByte() == s2.ReadByte())); ) {
                                    ;
                                }
                                if ((s1.Position == s1.Length)) {
                                    return type;
                                }
                            }
                        }
                    }
                    finally {
                        if ((s1 != null)) {
                            s1.Close();
                        }
                        if ((s2 != null)) {
                            s2.Close();
                        }
                    }
                }
                xs.Add(dsSchema);
                return type;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class viewProduitsForRdlc01Row : global::System.Data.DataRow {
            
            private viewProduitsForRdlc01DataTable tableviewProduitsForRdlc01;
        }
    }
}
