namespace BillingDAO.DataSets {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class dsboViewFacturesImpr02 : global::System.Data.DataSet {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class boViewFacturesImpr02DataTable : global::System.Data.TypedTableBase<boViewFacturesImpr02Row> {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnfacNoEnreg = new global::System.Data.DataColumn("facNoEnreg", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfacNoEnreg);
                this.columnfacCodeEntite = new global::System.Data.DataColumn("facCodeEntite", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfacCodeEntite);
                this.columnfacCodeGroupe = new global::System.Data.DataColumn("facCodeGroupe", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfacCodeGroupe);
                this.columnfacCodeDossier = new global::System.Data.DataColumn("facCodeDossier", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfacCodeDossier);
                this.columnfacDate = new global::System.Data.DataColumn("facDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfacDate);
                this.columnfacNumeroPiece = new global::System.Data.DataColumn("facNumeroPiece", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfacNumeroPiece);
                this.columnfacDateEcheance = new global::System.Data.DataColumn("facDateEcheance", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfacDateEcheance);
                this.columnfacDateReglement = new global::System.Data.DataColumn("facDateReglement", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfacDateReglement);
                this.columnfacRepriseAN = new global::System.Data.DataColumn("facRepriseAN", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfacRepriseAN);
                this.columnfacEtatFacture = new global::System.Data.DataColumn("facEtatFacture", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfacEtatFacture);
                this.columnfacVerrouillee = new global::System.Data.DataColumn("facVerrouillee", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfacVerrouillee);
                this.columnfacEtat = new global::System.Data.DataColumn("facEtat", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfacEtat);
                this.columnfacImprAnnexeRARAFO = new global::System.Data.DataColumn("facImprAnnexeRARAFO", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfacImprAnnexeRARAFO);
                this.columnfacNombreEcheance = new global::System.Data.DataColumn("facNombreEcheance", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfacNombreEcheance);
                this.columnfaiMontantTotalHT = new global::System.Data.DataColumn("faiMontantTotalHT", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfaiMontantTotalHT);
                this.columnfaiMontantTotalTVA = new global::System.Data.DataColumn("faiMontantTotalTVA", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfaiMontantTotalTVA);
                this.columnfaiMontantTotalTTC = new global::System.Data.DataColumn("faiMontantTotalTTC", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfaiMontantTotalTTC);
                this.columnfaiMontantDu = new global::System.Data.DataColumn("faiMontantDu", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfaiMontantDu);
                this.columnfaiConditionReglement = new global::System.Data.DataColumn("faiConditionReglement", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfaiConditionReglement);
                this.columnfaiMillesime = new global::System.Data.DataColumn("faiMillesime", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfaiMillesime);
                this.columnfaiEcheancier12Mois = new global::System.Data.DataColumn("faiEcheancier12Mois", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfaiEcheancier12Mois);
                this.columnfaiTotalTTCLettre = new global::System.Data.DataColumn("faiTotalTTCLettre", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfaiTotalTTCLettre);
                this.columnfaiMontantDuLettre = new global::System.Data.DataColumn("faiMontantDuLettre", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfaiMontantDuLettre);
                this.columnfacLibelleAcompte = new global::System.Data.DataColumn("facLibelleAcompte", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfacLibelleAcompte);
                this.columnfacMontantAcompte = new global::System.Data.DataColumn("facMontantAcompte", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfacMontantAcompte);
                this.columnfacImputationAvoirPrlvt = new global::System.Data.DataColumn("facImputationAvoirPrlvt", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfacImputationAvoirPrlvt);
                this.columnfacFactureNonPrelevee = new global::System.Data.DataColumn("facFactureNonPrelevee", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfacFactureNonPrelevee);
                this.columnCompteFactureClient = new global::System.Data.DataColumn("CompteFactureClient", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCompteFactureClient);
                this.columnCodeSectionAnalytiqueFactureClient = new global::System.Data.DataColumn("CodeSectionAnalytiqueFactureClient", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCodeSectionAnalytiqueFactureClient);
                this.columnadresse1Client = new global::System.Data.DataColumn("adresse1Client", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnadresse1Client);
                this.columnadresse2Client = new global::System.Data.DataColumn("adresse2Client", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnadresse2Client);
                this.columnadresse3Client = new global::System.Data.DataColumn("adresse3Client", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnadresse3Client);
                this.columncodePostalClient = new global::System.Data.DataColumn("codePostalClient", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncodePostalClient);
                this.columnvilleClient = new global::System.Data.DataColumn("villeClient", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnvilleClient);
                this.columnnomDossierClient = new global::System.Data.DataColumn("nomDossierClient", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnnomDossierClient);
                this.columnraisonSocialeClient = new global::System.Data.DataColumn("raisonSocialeClient", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnraisonSocialeClient);
                this.columnCompteDossierClient = new global::System.Data.DataColumn("CompteDossierClient", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCompteDossierClient);
                this.columnNomBanqueClient = new global::System.Data.DataColumn("NomBanqueClient", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNomBanqueClient);
                this.columnAdresseBanqueClient = new global::System.Data.DataColumn("AdresseBanqueClient", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAdresseBanqueClient);
                this.columnIBANFormateClient = new global::System.Data.DataColumn("IBANFormateClient", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIBANFormateClient);
                this.columnRIBFormateClient = new global::System.Data.DataColumn("RIBFormateClient", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRIBFormateClient);
                this.columndosNomDossier = new global::System.Data.DataColumn("dosNomDossier", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndosNomDossier);
                this.columnnomDossierEntite = new global::System.Data.DataColumn("nomDossierEntite", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnnomDossierEntite);
                this.columnraisonSocialeEntite = new global::System.Data.DataColumn("raisonSocialeEntite", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnraisonSocialeEntite);
                this.columnadresse1Entite = new global::System.Data.DataColumn("adresse1Entite", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnadresse1Entite);
                this.columnadresse2Entite = new global::System.Data.DataColumn("adresse2Entite", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnadresse2Entite);
                this.columnadresse3Entite = new global::System.Data.DataColumn("adresse3Entite", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnadresse3Entite);
                this.columnvilleEntite = new global::System.Data.DataColumn("villeEntite", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnvilleEntite);
                this.columncodePostalEntite = new global::System.Data.DataColumn("codePostalEntite", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncodePostalEntite);
                this.columncapitalEntite = new global::System.Data.DataColumn("capitalEntite", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncapitalEntite);
                this.columnformeJuridiqueEntite = new global::System.Data.DataColumn("formeJuridiqueEntite", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnformeJuridiqueEntite);
                this.columnnumeroTVAIntraCommunautaireEntite = new global::System.Data.DataColumn("numeroTVAIntraCommunautaireEntite", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnnumeroTVAIntraCommunautaireEntite);
                this.columnlibelleSocieteCapitalEurosEntite = new global::System.Data.DataColumn("libelleSocieteCapitalEurosEntite", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnlibelleSocieteCapitalEurosEntite);
                this.columntelephoneEntite = new global::System.Data.DataColumn("telephoneEntite", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntelephoneEntite);
                this.columnfaxEntite = new global::System.Data.DataColumn("faxEntite", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfaxEntite);
                this.columnemailEntite = new global::System.Data.DataColumn("emailEntite", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnemailEntite);
                this.columndolEntiteIntituleFacture = new global::System.Data.DataColumn("dolEntiteIntituleFacture", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndolEntiteIntituleFacture);
                this.columndolEntiteIntituleAvoir = new global::System.Data.DataColumn("dolEntiteIntituleAvoir", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndolEntiteIntituleAvoir);
                this.columndolEntiteEnteteFacture1 = new global::System.Data.DataColumn("dolEntiteEnteteFacture1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndolEntiteEnteteFacture1);
                this.columndolEntiteEnteteFacture2 = new global::System.Data.DataColumn("dolEntiteEnteteFacture2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndolEntiteEnteteFacture2);
                this.columndolEntiteEnteteFacture3 = new global::System.Data.DataColumn("dolEntiteEnteteFacture3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndolEntiteEnteteFacture3);
                this.columndolEntiteEnteteFacture4 = new global::System.Data.DataColumn("dolEntiteEnteteFacture4", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndolEntiteEnteteFacture4);
                this.columnfliTitre = new global::System.Data.DataColumn("fliTitre", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfliTitre);
                this.columnfliLibelle = new global::System.Data.DataColumn("fliLibelle", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfliLibelle);
                this.columnfliCommentaire = new global::System.Data.DataColumn("fliCommentaire", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfliCommentaire);
                this.columnfliPiedFacture = new global::System.Data.DataColumn("fliPiedFacture", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfliPiedFacture);
                this.columnfliInformationsGeneralesFacture = new global::System.Data.DataColumn("fliInformationsGeneralesFacture", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfliInformationsGeneralesFacture);
                this.columnfabCommentairePrlvt = new global::System.Data.DataColumn("fabCommentairePrlvt", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfabCommentairePrlvt);
                this.columnimgImage = new global::System.Data.DataColumn("imgImage", typeof(byte[]), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnimgImage);
                this.columnimgPathFileNameImage = new global::System.Data.DataColumn("imgPathFileNameImage", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnimgPathFileNameImage);
                this.columnimageEntiteExiste = new global::System.Data.DataColumn("imageEntiteExiste", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnimageEntiteExiste);
                this.columnnombreEnregAnnexeFacture = new global::System.Data.DataColumn("nombreEnregAnnexeFacture", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnnombreEnregAnnexeFacture);
                this.columngrpNoEnreg = new global::System.Data.DataColumn("grpNoEnreg", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columngrpNoEnreg);
                this.columndosNoEnregEntite = new global::System.Data.DataColumn("dosNoEnregEntite", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndosNoEnregEntite);
                this.columnlfiNoEnreg = new global::System.Data.DataColumn("lfiNoEnreg", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnlfiNoEnreg);
                this.columnlfiNombre = new global::System.Data.DataColumn("lfiNombre", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnlfiNombre);
                this.columnlfiMontantTotal = new global::System.Data.DataColumn("lfiMontantTotal", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnlfiMontantTotal);
                this.columnlfiPrixUnitaire = new global::System.Data.DataColumn("lfiPrixUnitaire", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnlfiPrixUnitaire);
                this.columnlfiTauxTVA = new global::System.Data.DataColumn("lfiTauxTVA", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnlfiTauxTVA);
                this.columnlfiRang = new global::System.Data.DataColumn("lfiRang", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnlfiRang);
                this.columnlfiLibelleLigne = new global::System.Data.DataColumn("lfiLibelleLigne", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnlfiLibelleLigne);
                this.columnlfiLibelleRupture = new global::System.Data.DataColumn("lfiLibelleRupture", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnlfiLibelleRupture);
                this.columncofLibelleCommentaire = new global::System.Data.DataColumn("cofLibelleCommentaire", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncofLibelleCommentaire);
                this.columnlfiSousTotal = new global::System.Data.DataColumn("lfiSousTotal", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnlfiSousTotal);
                this.columnfaeNoEnregFac = new global::System.Data.DataColumn("faeNoEnregFac", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfaeNoEnregFac);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnfacNoEnreg,
                                this.columngrpNoEnreg,
                                this.columndosNoEnregEntite,
                                this.columnlfiNoEnreg}, false));
                this.columnfacNoEnreg.AllowDBNull = false;
                this.columnfacCodeEntite.AllowDBNull = false;
                this.columnfacCodeEntite.MaxLength = 100;
                this.columnfacCodeGroupe.AllowDBNull = false;
                this.columnfacCodeGroupe.MaxLength = 100;
                this.columnfacCodeDossier.AllowDBNull = false;
                this.columnfacCodeDossier.MaxLength = 100;
                this.columnfacNumeroPiece.ReadOnly = true;
                this.columnfacNumeroPiece.MaxLength = 20;
                this.columnfacEtatFacture.ReadOnly = true;
                this.columnfacEtatFacture.MaxLength = 24;
                this.columnfacVerrouillee.ReadOnly = true;
                this.columnfacEtat.ReadOnly = true;
                this.columnfacEtat.MaxLength = 1;
                this.columnfacImprAnnexeRARAFO.ReadOnly = true;
                this.columnfacNombreEcheance.ReadOnly = true;
                this.columnfaiMontantTotalHT.ReadOnly = true;
                this.columnfaiMontantTotalTVA.ReadOnly = true;
                this.columnfaiMontantTotalTTC.ReadOnly = true;
                this.columnfaiMontantDu.ReadOnly = true;
                this.columnfaiConditionReglement.MaxLength = 200;
                this.columnfaiMillesime.MaxLength = 100;
                this.columnfaiEcheancier12Mois.ReadOnly = true;
                this.columnfaiEcheancier12Mois.MaxLength = 300;
                this.columnfaiTotalTTCLettre.ReadOnly = true;
                this.columnfaiTotalTTCLettre.MaxLength = 200;
                this.columnfaiMontantDuLettre.ReadOnly = true;
                this.columnfaiMontantDuLettre.MaxLength = 200;
                this.columnfacLibelleAcompte.ReadOnly = true;
                this.columnfacLibelleAcompte.MaxLength = 100;
                this.columnfacMontantAcompte.ReadOnly = true;
                this.columnfacImputationAvoirPrlvt.ReadOnly = true;
                this.columnfacFactureNonPrelevee.ReadOnly = true;
                this.columnCompteFactureClient.MaxLength = 20;
                this.columnCodeSectionAnalytiqueFactureClient.MaxLength = 20;
                this.columnadresse1Client.ReadOnly = true;
                this.columnadresse1Client.MaxLength = 50;
                this.columnadresse2Client.ReadOnly = true;
                this.columnadresse2Client.MaxLength = 50;
                this.columnadresse3Client.ReadOnly = true;
                this.columnadresse3Client.MaxLength = 50;
                this.columncodePostalClient.ReadOnly = true;
                this.columncodePostalClient.MaxLength = 50;
                this.columnvilleClient.ReadOnly = true;
                this.columnvilleClient.MaxLength = 50;
                this.columnnomDossierClient.MaxLength = 100;
                this.columnraisonSocialeClient.MaxLength = 100;
                this.columnCompteDossierClient.MaxLength = 20;
                this.columnNomBanqueClient.MaxLength = 100;
                this.columnAdresseBanqueClient.MaxLength = 100;
                this.columnIBANFormateClient.MaxLength = 100;
                this.columnRIBFormateClient.MaxLength = 100;
                this.columndosNomDossier.MaxLength = 100;
                this.columnnomDossierEntite.MaxLength = 100;
                this.columnraisonSocialeEntite.MaxLength = 100;
                this.columnadresse1Entite.ReadOnly = true;
                this.columnadresse1Entite.MaxLength = 50;
                this.columnadresse2Entite.ReadOnly = true;
                this.columnadresse2Entite.MaxLength = 50;
                this.columnadresse3Entite.ReadOnly = true;
                this.columnadresse3Entite.MaxLength = 50;
                this.columnvilleEntite.ReadOnly = true;
                this.columnvilleEntite.MaxLength = 50;
                this.columncodePostalEntite.ReadOnly = true;
                this.columncodePostalEntite.MaxLength = 10;
                this.columnformeJuridiqueEntite.ReadOnly = true;
                this.columnformeJuridiqueEntite.MaxLength = 50;
                this.columnnumeroTVAIntraCommunautaireEntite.ReadOnly = true;
                this.columnnumeroTVAIntraCommunautaireEntite.MaxLength = 30;
                this.columnlibelleSocieteCapitalEurosEntite.MaxLength = 100;
                this.columntelephoneEntite.ReadOnly = true;
                this.columntelephoneEntite.MaxLength = 32;
                this.columnfaxEntite.ReadOnly = true;
                this.columnfaxEntite.MaxLength = 32;
                this.columnemailEntite.ReadOnly = true;
                this.columnemailEntite.MaxLength = 64;
                this.columndolEntiteIntituleFacture.MaxLength = 100;
                this.columndolEntiteIntituleAvoir.MaxLength = 100;
                this.columndolEntiteEnteteFacture1.ReadOnly = true;
                this.columndolEntiteEnteteFacture1.MaxLength = 100;
                this.columndolEntiteEnteteFacture2.ReadOnly = true;
                this.columndolEntiteEnteteFacture2.MaxLength = 100;
                this.columndolEntiteEnteteFacture3.ReadOnly = true;
                this.columndolEntiteEnteteFacture3.MaxLength = 100;
                this.columndolEntiteEnteteFacture4.ReadOnly = true;
                this.columndolEntiteEnteteFacture4.MaxLength = 100;
                this.columnfliTitre.ReadOnly = true;
                this.columnfliTitre.MaxLength = 1073741823;
                this.columnfliLibelle.ReadOnly = true;
                this.columnfliLibelle.MaxLength = 1073741823;
                this.columnfliCommentaire.ReadOnly = true;
                this.columnfliCommentaire.MaxLength = 1073741823;
                this.columnfliPiedFacture.ReadOnly = true;
                this.columnfliPiedFacture.MaxLength = 1073741823;
                this.columnfliInformationsGeneralesFacture.ReadOnly = true;
                this.columnfliInformationsGeneralesFacture.MaxLength = 1073741823;
                this.columnfabCommentairePrlvt.ReadOnly = true;
                this.columnfabCommentairePrlvt.MaxLength = 1073741823;
                this.columnimgImage.ReadOnly = true;
                this.columnimgPathFileNameImage.ReadOnly = true;
                this.columnimgPathFileNameImage.MaxLength = 256;
                this.columnimageEntiteExiste.ReadOnly = true;
                this.columnnombreEnregAnnexeFacture.ReadOnly = true;
                this.columngrpNoEnreg.AllowDBNull = false;
                this.columndosNoEnregEntite.AllowDBNull = false;
                this.columnlfiMontantTotal.ReadOnly = true;
                this.columnlfiPrixUnitaire.ReadOnly = true;
                this.columnlfiTauxTVA.ReadOnly = true;
                this.columnlfiLibelleLigne.ReadOnly = true;
                this.columnlfiLibelleLigne.MaxLength = 200;
                this.columnlfiLibelleRupture.ReadOnly = true;
                this.columnlfiLibelleRupture.MaxLength = 200;
                this.columncofLibelleCommentaire.ReadOnly = true;
                this.columncofLibelleCommentaire.MaxLength = 3000;
                this.columnfaeNoEnregFac.ReadOnly = true;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public boViewFacturesImpr02Row NewboViewFacturesImpr02Row() {
                return ((boViewFacturesImpr02Row)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new boViewFacturesImpr02Row(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(boViewFacturesImpr02Row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.boViewFacturesImpr02RowChanged != null)) {
                    this.boViewFacturesImpr02RowChanged(this, new boViewFacturesImpr02RowChangeEvent(((boViewFacturesImpr02Row)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.boViewFacturesImpr02RowChanging != null)) {
                    this.boViewFacturesImpr02RowChanging(this, new boViewFacturesImpr02RowChangeEvent(((boViewFacturesImpr02Row)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.boViewFacturesImpr02RowDeleted != null)) {
                    this.boViewFacturesImpr02RowDeleted(this, new boViewFacturesImpr02RowChangeEvent(((boViewFacturesImpr02Row)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.boViewFacturesImpr02RowDeleting != null)) {
                    this.boViewFacturesImpr02RowDeleting(this, new boViewFacturesImpr02RowChangeEvent(((boViewFacturesImpr02Row)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveboViewFacturesImpr02Row(boViewFacturesImpr02Row row) {
                this.Rows.Remove(row);
            }
        }
    }
}
