namespace BillingDAO.DataSets {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("dsViewTempFacture01")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    public partial class dsViewTempFacture01 : global::System.Data.DataSet {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class viewTempFacture01DataTable : global::System.Data.TypedTableBase<viewTempFacture01Row> {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columntfaNoPoste = new global::System.Data.DataColumn("tfaNoPoste", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntfaNoPoste);
                this.columntfaCodeApplication = new global::System.Data.DataColumn("tfaCodeApplication", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntfaCodeApplication);
                this.columntfaNoEnreg = new global::System.Data.DataColumn("tfaNoEnreg", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntfaNoEnreg);
                this.columntfaIdentifiantFacture = new global::System.Data.DataColumn("tfaIdentifiantFacture", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntfaIdentifiantFacture);
                this.columntfaNoEnregFac = new global::System.Data.DataColumn("tfaNoEnregFac", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntfaNoEnregFac);
                this.columntfaCodeEntite = new global::System.Data.DataColumn("tfaCodeEntite", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntfaCodeEntite);
                this.columntfaCodeGroupe = new global::System.Data.DataColumn("tfaCodeGroupe", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntfaCodeGroupe);
                this.columntfaCodeDossier = new global::System.Data.DataColumn("tfaCodeDossier", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntfaCodeDossier);
                this.columntfaLibelleEntite = new global::System.Data.DataColumn("tfaLibelleEntite", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntfaLibelleEntite);
                this.columntfaLibelleGroupe = new global::System.Data.DataColumn("tfaLibelleGroupe", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntfaLibelleGroupe);
                this.columntfaLibelleDossier = new global::System.Data.DataColumn("tfaLibelleDossier", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntfaLibelleDossier);
                this.columntfaDateFacture = new global::System.Data.DataColumn("tfaDateFacture", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntfaDateFacture);
                this.columntfaDateEcheance = new global::System.Data.DataColumn("tfaDateEcheance", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntfaDateEcheance);
                this.columntfaDateReglt = new global::System.Data.DataColumn("tfaDateReglt", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntfaDateReglt);
                this.columntfaNumeroFactureNum = new global::System.Data.DataColumn("tfaNumeroFactureNum", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntfaNumeroFactureNum);
                this.columntfaNoFacturePiece = new global::System.Data.DataColumn("tfaNoFacturePiece", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntfaNoFacturePiece);
                this.columntfaVerrouillee = new global::System.Data.DataColumn("tfaVerrouillee", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntfaVerrouillee);
                this.columntfaManuelle = new global::System.Data.DataColumn("tfaManuelle", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntfaManuelle);
                this.columntfaLimiterFraisComplAuxFO_AC = new global::System.Data.DataColumn("tfaLimiterFraisComplAuxFO_AC", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntfaLimiterFraisComplAuxFO_AC);
                this.columntfaRepriseAN = new global::System.Data.DataColumn("tfaRepriseAN", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntfaRepriseAN);
                this.columntfaImprAnnexeRARAFO = new global::System.Data.DataColumn("tfaImprAnnexeRARAFO", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntfaImprAnnexeRARAFO);
                this.columntfaAvecNoTVAIntra = new global::System.Data.DataColumn("tfaAvecNoTVAIntra", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntfaAvecNoTVAIntra);
                this.columntfaLigneFactureTPSansNomCollabo = new global::System.Data.DataColumn("tfaLigneFactureTPSansNomCollabo", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntfaLigneFactureTPSansNomCollabo);
                this.columntfaMoyPai100 = new global::System.Data.DataColumn("tfaMoyPai100", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntfaMoyPai100);
                this.columntfaEtat = new global::System.Data.DataColumn("tfaEtat", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntfaEtat);
                this.columntfaModeRglt = new global::System.Data.DataColumn("tfaModeRglt", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntfaModeRglt);
                this.columntfaCompteClient = new global::System.Data.DataColumn("tfaCompteClient", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntfaCompteClient);
                this.columntfaSectionAnalytique = new global::System.Data.DataColumn("tfaSectionAnalytique", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntfaSectionAnalytique);
                this.columntfaLibelleAcompte = new global::System.Data.DataColumn("tfaLibelleAcompte", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntfaLibelleAcompte);
                this.columntfaMontantAcompte = new global::System.Data.DataColumn("tfaMontantAcompte", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntfaMontantAcompte);
                this.columntfaNombreEcheance = new global::System.Data.DataColumn("tfaNombreEcheance", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntfaNombreEcheance);
                this.columntfaTypeEcheance = new global::System.Data.DataColumn("tfaTypeEcheance", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntfaTypeEcheance);
                this.columntfaNbreJoursMoisSemEcheance = new global::System.Data.DataColumn("tfaNbreJoursMoisSemEcheance", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntfaNbreJoursMoisSemEcheance);
                this.columntfaInformationsBancaires = new global::System.Data.DataColumn("tfaInformationsBancaires", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntfaInformationsBancaires);
                this.columntfaRegltDeCeMois = new global::System.Data.DataColumn("tfaRegltDeCeMois", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntfaRegltDeCeMois);
                this.columntfaRegltEchJourDateFacture = new global::System.Data.DataColumn("tfaRegltEchJourDateFacture", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntfaRegltEchJourDateFacture);
                this.columntfaRegltDelaiReglement = new global::System.Data.DataColumn("tfaRegltDelaiReglement", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntfaRegltDelaiReglement);
                this.columntfaRegltDateReglement = new global::System.Data.DataColumn("tfaRegltDateReglement", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntfaRegltDateReglement);
                this.columntfaImputationAvoirPrlvt = new global::System.Data.DataColumn("tfaImputationAvoirPrlvt", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntfaImputationAvoirPrlvt);
                this.columntfaFactureNonPrelevee = new global::System.Data.DataColumn("tfaFactureNonPrelevee", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntfaFactureNonPrelevee);
                this.columntfaRegroupement = new global::System.Data.DataColumn("tfaRegroupement", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntfaRegroupement);
                this.columntfaDatasCalculeesRenseignees = new global::System.Data.DataColumn("tfaDatasCalculeesRenseignees", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntfaDatasCalculeesRenseignees);
                this.columntfaCodeJournalComptabilisation = new global::System.Data.DataColumn("tfaCodeJournalComptabilisation", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntfaCodeJournalComptabilisation);
                this.columntfaRefGuidFac = new global::System.Data.DataColumn("tfaRefGuidFac", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntfaRefGuidFac);
                this.columntfiNoPoste = new global::System.Data.DataColumn("tfiNoPoste", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntfiNoPoste);
                this.columntfiCodeApplication = new global::System.Data.DataColumn("tfiCodeApplication", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntfiCodeApplication);
                this.columntfiNoEnreg = new global::System.Data.DataColumn("tfiNoEnreg", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntfiNoEnreg);
                this.columntfiIdentifiantFacture = new global::System.Data.DataColumn("tfiIdentifiantFacture", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntfiIdentifiantFacture);
                this.columntfiTitre = new global::System.Data.DataColumn("tfiTitre", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntfiTitre);
                this.columntfiLibelle = new global::System.Data.DataColumn("tfiLibelle", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntfiLibelle);
                this.columntfiCommentaire = new global::System.Data.DataColumn("tfiCommentaire", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntfiCommentaire);
                this.columntfiPiedFacture = new global::System.Data.DataColumn("tfiPiedFacture", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntfiPiedFacture);
                this.columntfiLibelleComptabilisation = new global::System.Data.DataColumn("tfiLibelleComptabilisation", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntfiLibelleComptabilisation);
                this.columntfiErreur = new global::System.Data.DataColumn("tfiErreur", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntfiErreur);
                this.columntfiCommentairePrlvt = new global::System.Data.DataColumn("tfiCommentairePrlvt", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntfiCommentairePrlvt);
                this.columntfiFliTitre = new global::System.Data.DataColumn("tfiFliTitre", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntfiFliTitre);
                this.columntfiFliLibelle = new global::System.Data.DataColumn("tfiFliLibelle", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntfiFliLibelle);
                this.columntfiFliCommentaire = new global::System.Data.DataColumn("tfiFliCommentaire", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntfiFliCommentaire);
                this.columntfiFliPiedFacture = new global::System.Data.DataColumn("tfiFliPiedFacture", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntfiFliPiedFacture);
                this.columntfiFliInformationsGeneralesFacture = new global::System.Data.DataColumn("tfiFliInformationsGeneralesFacture", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntfiFliInformationsGeneralesFacture);
                this.columntfiLibelleFirstLigneFacture = new global::System.Data.DataColumn("tfiLibelleFirstLigneFacture", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntfiLibelleFirstLigneFacture);
                this.columntfiLibelleEtatFacture = new global::System.Data.DataColumn("tfiLibelleEtatFacture", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntfiLibelleEtatFacture);
                this.columntfiEstPrelevementHorsFacture = new global::System.Data.DataColumn("tfiEstPrelevementHorsFacture", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntfiEstPrelevementHorsFacture);
                this.columntfiRefGuidFac = new global::System.Data.DataColumn("tfiRefGuidFac", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntfiRefGuidFac);
                this.columntfiRefGuidFli = new global::System.Data.DataColumn("tfiRefGuidFli", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntfiRefGuidFli);
                this.columntfiRefGuidFab = new global::System.Data.DataColumn("tfiRefGuidFab", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntfiRefGuidFab);
                this.columntfpNoPoste = new global::System.Data.DataColumn("tfpNoPoste", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntfpNoPoste);
                this.columntfpCodeApplication = new global::System.Data.DataColumn("tfpCodeApplication", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntfpCodeApplication);
                this.columntfpNoEnreg = new global::System.Data.DataColumn("tfpNoEnreg", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntfpNoEnreg);
                this.columntfpIdentifiantFacture = new global::System.Data.DataColumn("tfpIdentifiantFacture", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntfpIdentifiantFacture);
                this.columntfpNoEnregFac = new global::System.Data.DataColumn("tfpNoEnregFac", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntfpNoEnregFac);
                this.columntfpMontantTotalHT = new global::System.Data.DataColumn("tfpMontantTotalHT", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntfpMontantTotalHT);
                this.columntfpMontantTotalTVA = new global::System.Data.DataColumn("tfpMontantTotalTVA", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntfpMontantTotalTVA);
                this.columntfpMontantTotalTTC = new global::System.Data.DataColumn("tfpMontantTotalTTC", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntfpMontantTotalTTC);
                this.columntfpMontantDu = new global::System.Data.DataColumn("tfpMontantDu", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntfpMontantDu);
                this.columntfpConditionReglement = new global::System.Data.DataColumn("tfpConditionReglement", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntfpConditionReglement);
                this.columntfpModeTVA = new global::System.Data.DataColumn("tfpModeTVA", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntfpModeTVA);
                this.columntfpLibelleSocieteCapitalEuros = new global::System.Data.DataColumn("tfpLibelleSocieteCapitalEuros", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntfpLibelleSocieteCapitalEuros);
                this.columntfpMillesime = new global::System.Data.DataColumn("tfpMillesime", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntfpMillesime);
                this.columntfpNomBanqueDossier = new global::System.Data.DataColumn("tfpNomBanqueDossier", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntfpNomBanqueDossier);
                this.columntfpAdresseBanqueDossier = new global::System.Data.DataColumn("tfpAdresseBanqueDossier", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntfpAdresseBanqueDossier);
                this.columntfpIBANFormate = new global::System.Data.DataColumn("tfpIBANFormate", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntfpIBANFormate);
                this.columntfpRIBFormate = new global::System.Data.DataColumn("tfpRIBFormate", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntfpRIBFormate);
                this.columntfpAdresse1 = new global::System.Data.DataColumn("tfpAdresse1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntfpAdresse1);
                this.columntfpAdresse2 = new global::System.Data.DataColumn("tfpAdresse2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntfpAdresse2);
                this.columntfpAdresse3 = new global::System.Data.DataColumn("tfpAdresse3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntfpAdresse3);
                this.columntfpCodePostal = new global::System.Data.DataColumn("tfpCodePostal", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntfpCodePostal);
                this.columntfpVille = new global::System.Data.DataColumn("tfpVille", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntfpVille);
                this.columntfpLibellePays = new global::System.Data.DataColumn("tfpLibellePays", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntfpLibellePays);
                this.columntfpRaisonSocialeDossier = new global::System.Data.DataColumn("tfpRaisonSocialeDossier", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntfpRaisonSocialeDossier);
                this.columntfpActiviteClient = new global::System.Data.DataColumn("tfpActiviteClient", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntfpActiviteClient);
                this.columntfpNoTVAIntraClient = new global::System.Data.DataColumn("tfpNoTVAIntraClient", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntfpNoTVAIntraClient);
                this.columntfpEcheancier12Mois = new global::System.Data.DataColumn("tfpEcheancier12Mois", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntfpEcheancier12Mois);
                this.columntfpTotalTTCLettre = new global::System.Data.DataColumn("tfpTotalTTCLettre", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntfpTotalTTCLettre);
                this.columntfpMontantDuLettre = new global::System.Data.DataColumn("tfpMontantDuLettre", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntfpMontantDuLettre);
                this.columntfpRUMMandatSepa = new global::System.Data.DataColumn("tfpRUMMandatSepa", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntfpRUMMandatSepa);
                this.columntfpDateSignatureMandatSepa = new global::System.Data.DataColumn("tfpDateSignatureMandatSepa", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntfpDateSignatureMandatSepa);
                this.columntfpRefGuidFac = new global::System.Data.DataColumn("tfpRefGuidFac", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntfpRefGuidFac);
                this.columntfpRefGuidFai = new global::System.Data.DataColumn("tfpRefGuidFai", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntfpRefGuidFai);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columntfaNoPoste,
                                this.columntfaCodeApplication,
                                this.columntfaNoEnreg,
                                this.columntfiNoPoste,
                                this.columntfiCodeApplication,
                                this.columntfiNoEnreg,
                                this.columntfpNoPoste,
                                this.columntfpCodeApplication,
                                this.columntfpNoEnreg}, true));
                this.columntfaNoPoste.AllowDBNull = false;
                this.columntfaNoPoste.MaxLength = 100;
                this.columntfaCodeApplication.AllowDBNull = false;
                this.columntfaCodeApplication.MaxLength = 42;
                this.columntfaNoEnreg.AllowDBNull = false;
                this.columntfaCodeEntite.MaxLength = 100;
                this.columntfaCodeGroupe.MaxLength = 100;
                this.columntfaCodeDossier.MaxLength = 100;
                this.columntfaLibelleEntite.MaxLength = 100;
                this.columntfaLibelleGroupe.MaxLength = 100;
                this.columntfaLibelleDossier.MaxLength = 100;
                this.columntfaNoFacturePiece.MaxLength = 100;
                this.columntfaEtat.MaxLength = 100;
                this.columntfaModeRglt.MaxLength = 50;
                this.columntfaCompteClient.MaxLength = 20;
                this.columntfaSectionAnalytique.MaxLength = 20;
                this.columntfaLibelleAcompte.MaxLength = 100;
                this.columntfaTypeEcheance.MaxLength = 20;
                this.columntfaInformationsBancaires.MaxLength = 10;
                this.columntfaCodeJournalComptabilisation.MaxLength = 100;
                this.columntfaRefGuidFac.MaxLength = 38;
                this.columntfiNoPoste.AllowDBNull = false;
                this.columntfiNoPoste.MaxLength = 100;
                this.columntfiCodeApplication.AllowDBNull = false;
                this.columntfiCodeApplication.MaxLength = 42;
                this.columntfiNoEnreg.AllowDBNull = false;
                this.columntfiTitre.MaxLength = 1073741823;
                this.columntfiLibelle.MaxLength = 1073741823;
                this.columntfiCommentaire.MaxLength = 1073741823;
                this.columntfiPiedFacture.MaxLength = 1073741823;
                this.columntfiLibelleComptabilisation.MaxLength = 1073741823;
                this.columntfiErreur.MaxLength = 1073741823;
                this.columntfiCommentairePrlvt.MaxLength = 1073741823;
                this.columntfiFliTitre.MaxLength = 1073741823;
                this.columntfiFliLibelle.MaxLength = 1073741823;
                this.columntfiFliCommentaire.MaxLength = 1073741823;
                this.columntfiFliPiedFacture.MaxLength = 1073741823;
                this.columntfiFliInformationsGeneralesFacture.MaxLength = 1073741823;
                this.columntfiLibelleFirstLigneFacture.MaxLength = 1073741823;
                this.columntfiLibelleEtatFacture.MaxLength = 1073741823;
                this.columntfiRefGuidFac.MaxLength = 38;
                this.columntfiRefGuidFli.MaxLength = 38;
                this.columntfiRefGuidFab.MaxLength = 38;
                this.columntfpNoPoste.AllowDBNull = false;
                this.columntfpNoPoste.MaxLength = 100;
                this.columntfpCodeApplication.AllowDBNull = false;
                this.columntfpCodeApplication.MaxLength = 42;
                this.columntfpNoEnreg.AllowDBNull = false;
                this.columntfpConditionReglement.MaxLength = 200;
                this.columntfpModeTVA.MaxLength = 200;
                this.columntfpLibelleSocieteCapitalEuros.MaxLength = 100;
                this.columntfpMillesime.MaxLength = 100;
                this.columntfpNomBanqueDossier.MaxLength = 100;
                this.columntfpAdresseBanqueDossier.MaxLength = 100;
                this.columntfpIBANFormate.MaxLength = 100;
                this.columntfpRIBFormate.MaxLength = 100;
                this.columntfpAdresse1.MaxLength = 50;
                this.columntfpAdresse2.MaxLength = 50;
                this.columntfpAdresse3.MaxLength = 50;
                this.columntfpCodePostal.MaxLength = 50;
                this.columntfpVille.MaxLength = 50;
                this.columntfpLibellePays.MaxLength = 100;
                this.columntfpRaisonSocialeDossier.MaxLength = 100;
                this.columntfpActiviteClient.MaxLength = 100;
                this.columntfpNoTVAIntraClient.MaxLength = 20;
                this.columntfpEcheancier12Mois.MaxLength = 300;
                this.columntfpTotalTTCLettre.MaxLength = 200;
                this.columntfpMontantDuLettre.MaxLength = 200;
                this.columntfpRUMMandatSepa.MaxLength = 35;
                this.columntfpRefGuidFac.MaxLength = 38;
                this.columntfpRefGuidFai.MaxLength = 38;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public viewTempFacture01Row NewviewTempFacture01Row() {
                return ((viewTempFacture01Row)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new viewTempFacture01Row(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(viewTempFacture01Row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.viewTempFacture01RowChanged != null)) {
                    this.viewTempFacture01RowChanged(this, new viewTempFacture01RowChangeEvent(((viewTempFacture01Row)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.viewTempFacture01RowChanging != null)) {
                    this.viewTempFacture01RowChanging(this, new viewTempFacture01RowChangeEvent(((viewTempFacture01Row)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.viewTempFacture01RowDeleted != null)) {
                    this.viewTempFacture01RowDeleted(this, new viewTempFacture01RowChangeEvent(((viewTempFacture01Row)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.viewTempFacture01RowDeleting != null)) {
                    this.viewTempFacture01RowDeleting(this, new viewTempFacture01RowChangeEvent(((viewTempFacture01Row)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveviewTempFacture01Row(viewTempFacture01Row row) {
                this.Rows.Remove(row);
            }
        }
    }
}
