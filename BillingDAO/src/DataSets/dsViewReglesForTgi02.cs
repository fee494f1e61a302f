#pragma warning disable 1591

namespace BillingDAO.DataSets {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("dsViewReglesForTgi02")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    public partial class dsViewReglesForTgi02 : global::System.Data.DataSet {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class viewReglesForTgi02DataTable : global::System.Data.TypedTableBase<viewReglesForTgi02Row> {

            /// <summary>
            /// Builds the table's schema on an empty table, so it must run exactly once per
            /// instance. A second call would add a column whose name is already in the collection,
            /// and Columns.Add would throw DuplicateNameException. Columns get ordinals in the
            /// order they are added. regNoEnreg is ordinal 0 and cafLibelleCategorie is ordinal
            /// 132, so moving any Add call shifts the index of every column after it. The debugger
            /// attribute makes the debugger step over this method.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                // Each column is built from four arguments: its name, its CLR storage type, a null
                // expression and MappingType.Element. The null expression means the column holds
                // stored values rather than computed ones. Element mapping means WriteXml writes
                // each value as a child element of the row rather than as an attribute. The new
                // column is also kept in an instance field, so the constraint and rules set at the
                // end of the method can reach it without a name lookup.
                this.columnregNoEnreg = new global::System.Data.DataColumn("regNoEnreg", typeof(int), null, global::System.Data.MappingType.Element);
                // Adding the column attaches it to this table and gives it the next ordinal. The
                // field and the collection refer to the same DataColumn object, so rules set later
                // through the field, such as AllowDBNull or MaxLength, take effect on the table's
                // own column.
                base.Columns.Add(this.columnregNoEnreg);
                this.columnregNoEnregMis = new global::System.Data.DataColumn("regNoEnregMis", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnregNoEnregMis);
                this.columnregRegroupement = new global::System.Data.DataColumn("regRegroupement", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnregRegroupement);
                this.columnregNumeroOrdre = new global::System.Data.DataColumn("regNumeroOrdre", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnregNumeroOrdre);
                this.columnregNoEnregCaf = new global::System.Data.DataColumn("regNoEnregCaf", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnregNoEnregCaf);
                // Columns declared as System.Guid store Guid values. misRefGuidDos and
                // grpRefGuidDos are declared as string instead, so code comparing values across
                // these columns has to convert between text and Guid.
                this.columnregRefGuidCaf = new global::System.Data.DataColumn("regRefGuidCaf", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnregRefGuidCaf);
                this.columnregRang = new global::System.Data.DataColumn("regRang", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnregRang);
                // regMois, like the other DateTime columns, keeps the full date and time value it
                // is given. No rule here truncates it to a day or a month.
                this.columnregMois = new global::System.Data.DataColumn("regMois", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnregMois);
                this.columnregCodeStatistique = new global::System.Data.DataColumn("regCodeStatistique", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnregCodeStatistique);
                this.columnregLibelle = new global::System.Data.DataColumn("regLibelle", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnregLibelle);
                // Columns declared as short hold 16-bit integers in the range -32768 to 32767.
                // Values read back from them are boxed shorts, not bool, so callers must compare
                // them as numbers and cast to short, not int, when unboxing.
                this.columnregRegleNonReconductible = new global::System.Data.DataColumn("regRegleNonReconductible", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnregRegleNonReconductible);
                // float columns such as regPourcentage, regMontant, miaTauxTVA and
                // miaMontantHonorairesLettreMission store single-precision values with about seven
                // significant digits. For example, 1234567.89 is held as the nearest representable
                // float, 1234567.875, because floats between 2^20 and 2^21 are spaced 0.125 apart.
                // Larger amounts lose cents.
                this.columnregPourcentage = new global::System.Data.DataColumn("regPourcentage", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnregPourcentage);
                // regMontant is made read-only near the end of this method. Once a row is in the
                // table, assigning this column on that row throws ReadOnlyException. Its value has
                // to be in place when the row is created or loaded.
                this.columnregMontant = new global::System.Data.DataColumn("regMontant", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnregMontant);
                this.columnregCompte = new global::System.Data.DataColumn("regCompte", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnregCompte);
                this.columnregCodeSectionAnalytique = new global::System.Data.DataColumn("regCodeSectionAnalytique", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnregCodeSectionAnalytique);
                this.columnregCodeCommentaire = new global::System.Data.DataColumn("regCodeCommentaire", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnregCodeCommentaire);
                this.columnregGuid = new global::System.Data.DataColumn("regGuid", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnregGuid);
                this.columnregTimeStamp = new global::System.Data.DataColumn("regTimeStamp", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnregTimeStamp);
                this.columnregRefGuidMis = new global::System.Data.DataColumn("regRefGuidMis", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnregRefGuidMis);
                // The mis group starts here. The required columns among it are misCodeDossier,
                // misCodeMillesime and the five misNoEnreg… integer columns. grpCodeEntite, placed
                // among them, is also required.
                this.columnmisCodeDossier = new global::System.Data.DataColumn("misCodeDossier", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmisCodeDossier);
                this.columngrpCodeEntite = new global::System.Data.DataColumn("grpCodeEntite", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columngrpCodeEntite);
                this.columnmisCodeMillesime = new global::System.Data.DataColumn("misCodeMillesime", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmisCodeMillesime);
                this.columnmisNoEnreg = new global::System.Data.DataColumn("misNoEnreg", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmisNoEnreg);
                this.columnmisNoEnregGrp = new global::System.Data.DataColumn("misNoEnregGrp", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmisNoEnregGrp);
                this.columnmisRefGuidGrp = new global::System.Data.DataColumn("misRefGuidGrp", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmisRefGuidGrp);
                this.columnmisNoEnregMic = new global::System.Data.DataColumn("misNoEnregMic", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmisNoEnregMic);
                this.columnmisRefGuidMic = new global::System.Data.DataColumn("misRefGuidMic", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmisRefGuidMic);
                this.columnmisNoEnregMim = new global::System.Data.DataColumn("misNoEnregMim", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmisNoEnregMim);
                this.columnmisRefGuidMim = new global::System.Data.DataColumn("misRefGuidMim", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmisRefGuidMim);
                this.columnmisNoEnregDos = new global::System.Data.DataColumn("misNoEnregDos", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmisNoEnregDos);
                // misRefGuidDos is text capped at 38 characters. That is the length of a Guid
                // written with braces: 32 hex digits, four hyphens and the two braces. The plain
                // 36-character form also fits within the cap.
                this.columnmisRefGuidDos = new global::System.Data.DataColumn("misRefGuidDos", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmisRefGuidDos);
                this.columnmisDateDebut = new global::System.Data.DataColumn("misDateDebut", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmisDateDebut);
                this.columnmisDateFin = new global::System.Data.DataColumn("misDateFin", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmisDateFin);
                // misModeValorisation is capped at a single character. Any value of two or more
                // characters is rejected when assigned.
                this.columnmisModeValorisation = new global::System.Data.DataColumn("misModeValorisation", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmisModeValorisation);
                this.columnmisVerrouillee = new global::System.Data.DataColumn("misVerrouillee", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmisVerrouillee);
                this.columnmisCloture = new global::System.Data.DataColumn("misCloture", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmisCloture);
                this.columnmisTransferee = new global::System.Data.DataColumn("misTransferee", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmisTransferee);
                this.columnmisVisibleIndefini = new global::System.Data.DataColumn("misVisibleIndefini", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmisVisibleIndefini);
                this.columnmisProductionFacturation = new global::System.Data.DataColumn("misProductionFacturation", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmisProductionFacturation);
                this.columnmisAvecBU = new global::System.Data.DataColumn("misAvecBU", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmisAvecBU);
                this.columnmisAvecLI = new global::System.Data.DataColumn("misAvecLI", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmisAvecLI);
                // The misNomSite through misTypeGestionBudgetMission text columns have no null
                // rule, so each may hold DBNull. Their length caps range from 15 to 150 characters
                // and are set near the end of the method.
                this.columnmisNomSite = new global::System.Data.DataColumn("misNomSite", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmisNomSite);
                this.columnmisResponsableMission = new global::System.Data.DataColumn("misResponsableMission", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmisResponsableMission);
                this.columnmisExpertMission = new global::System.Data.DataColumn("misExpertMission", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmisExpertMission);
                this.columnmisCollaborateurMission = new global::System.Data.DataColumn("misCollaborateurMission", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmisCollaborateurMission);
                this.columnmisCollaborateur2Mission = new global::System.Data.DataColumn("misCollaborateur2Mission", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmisCollaborateur2Mission);
                this.columnmisTypeGestionBudgetMission = new global::System.Data.DataColumn("misTypeGestionBudgetMission", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmisTypeGestionBudgetMission);
                this.columnmisGuid = new global::System.Data.DataColumn("misGuid", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmisGuid);
                this.columnmisTimeStamp = new global::System.Data.DataColumn("misTimeStamp", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmisTimeStamp);
                // The mia group starts here. miaNoEnreg is one of the six columns of the unique
                // constraint, yet it is the only one of the six left nullable. No AllowDBNull rule
                // is set on any mia column.
                this.columnmiaNoEnreg = new global::System.Data.DataColumn("miaNoEnreg", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmiaNoEnreg);
                this.columnmiaNoEnregMis = new global::System.Data.DataColumn("miaNoEnregMis", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmiaNoEnregMis);
                this.columnmiaDateCreationMission = new global::System.Data.DataColumn("miaDateCreationMission", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmiaDateCreationMission);
                this.columnmiaDateVerrouillageMission = new global::System.Data.DataColumn("miaDateVerrouillageMission", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmiaDateVerrouillageMission);
                this.columnmiaDateClotureMission = new global::System.Data.DataColumn("miaDateClotureMission", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmiaDateClotureMission);
                this.columnmiaDateTransfertMission = new global::System.Data.DataColumn("miaDateTransfertMission", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmiaDateTransfertMission);
                this.columnmiaJourFacturation = new global::System.Data.DataColumn("miaJourFacturation", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmiaJourFacturation);
                this.columnmiaModeReglement = new global::System.Data.DataColumn("miaModeReglement", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmiaModeReglement);
                this.columnmiaDelaiReglement = new global::System.Data.DataColumn("miaDelaiReglement", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmiaDelaiReglement);
                // miaDateReglement is stored as an int, not a DateTime. Code reading it gets an
                // integer, and a DateTime value cannot be assigned to it.
                this.columnmiaDateReglement = new global::System.Data.DataColumn("miaDateReglement", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmiaDateReglement);
                this.columnmiaDeCeMois = new global::System.Data.DataColumn("miaDeCeMois", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmiaDeCeMois);
                this.columnmiaEchJourDateFacture = new global::System.Data.DataColumn("miaEchJourDateFacture", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmiaEchJourDateFacture);
                // miaNombreEcheance and the other int columns hold 32-bit values up to
                // 2,147,483,647. For the minute-count columns further down, that ceiling is about
                // 35.79 million hours (2,147,483,647 / 60).
                this.columnmiaNombreEcheance = new global::System.Data.DataColumn("miaNombreEcheance", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmiaNombreEcheance);
                this.columnmiaTypeEcheance = new global::System.Data.DataColumn("miaTypeEcheance", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmiaTypeEcheance);
                this.columnmiaNbreJoursMoisSemEcheance = new global::System.Data.DataColumn("miaNbreJoursMoisSemEcheance", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmiaNbreJoursMoisSemEcheance);
                this.columnmiaNoEnregAdr = new global::System.Data.DataColumn("miaNoEnregAdr", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmiaNoEnregAdr);
                this.columnmiaLimiterFraisComplAuxFO_AC = new global::System.Data.DataColumn("miaLimiterFraisComplAuxFO_AC", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmiaLimiterFraisComplAuxFO_AC);
                this.columnmiaTauxTVA = new global::System.Data.DataColumn("miaTauxTVA", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmiaTauxTVA);
                this.columnmiaInclureActiviteDansAdresse = new global::System.Data.DataColumn("miaInclureActiviteDansAdresse", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmiaInclureActiviteDansAdresse);
                this.columnmiaImprAnnexeRARAFOFacture = new global::System.Data.DataColumn("miaImprAnnexeRARAFOFacture", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmiaImprAnnexeRARAFOFacture);
                this.columnmiaMissionJuridique = new global::System.Data.DataColumn("miaMissionJuridique", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmiaMissionJuridique);
                this.columnmiaCompteVenteDefaut = new global::System.Data.DataColumn("miaCompteVenteDefaut", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmiaCompteVenteDefaut);
                this.columnmiaCodeSectionAnalytique = new global::System.Data.DataColumn("miaCodeSectionAnalytique", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmiaCodeSectionAnalytique);
                this.columnmiaDateDebutBudget = new global::System.Data.DataColumn("miaDateDebutBudget", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmiaDateDebutBudget);
                this.columnmiaDateFinBudget = new global::System.Data.DataColumn("miaDateFinBudget", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmiaDateFinBudget);
                this.columnmiaBudgetVerrouille = new global::System.Data.DataColumn("miaBudgetVerrouille", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmiaBudgetVerrouille);
                this.columnmiaBudgetCloture = new global::System.Data.DataColumn("miaBudgetCloture", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmiaBudgetCloture);
                this.columnmiaAvecTVAIntra = new global::System.Data.DataColumn("miaAvecTVAIntra", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmiaAvecTVAIntra);
                this.columnmiaAnnexeActivitesTravaux = new global::System.Data.DataColumn("miaAnnexeActivitesTravaux", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmiaAnnexeActivitesTravaux);
                this.columnmiaAnnexeObligationsLegales = new global::System.Data.DataColumn("miaAnnexeObligationsLegales", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmiaAnnexeObligationsLegales);
                this.columnmiaLettreDeMission = new global::System.Data.DataColumn("miaLettreDeMission", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmiaLettreDeMission);
                this.columnmiaVerrouLettreDeMission = new global::System.Data.DataColumn("miaVerrouLettreDeMission", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmiaVerrouLettreDeMission);
                this.columnmiaLettreMissionSigneeParClient = new global::System.Data.DataColumn("miaLettreMissionSigneeParClient", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmiaLettreMissionSigneeParClient);
                this.columnmiaDateSignatureLettreMissionParClient = new global::System.Data.DataColumn("miaDateSignatureLettreMissionParClient", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmiaDateSignatureLettreMissionParClient);
                this.columnmiaDatePropositionLettreMission = new global::System.Data.DataColumn("miaDatePropositionLettreMission", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmiaDatePropositionLettreMission);
                this.columnmiaMontantHonorairesLettreMission = new global::System.Data.DataColumn("miaMontantHonorairesLettreMission", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmiaMontantHonorairesLettreMission);
                this.columnmiaNbrePeriodicitePlanFactLettreMission = new global::System.Data.DataColumn("miaNbrePeriodicitePlanFactLettreMission", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmiaNbrePeriodicitePlanFactLettreMission);
                this.columnmiaImprSansNbreEtTauxLigneFactureTP = new global::System.Data.DataColumn("miaImprSansNbreEtTauxLigneFactureTP", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmiaImprSansNbreEtTauxLigneFactureTP);
                this.columnmiaGenererAvoirAvecRegleRA = new global::System.Data.DataColumn("miaGenererAvoirAvecRegleRA", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmiaGenererAvoirAvecRegleRA);
                this.columnmiaNombreMinutesTotalesBudgetees = new global::System.Data.DataColumn("miaNombreMinutesTotalesBudgetees", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmiaNombreMinutesTotalesBudgetees);
                // miaInformationsBancaires is text capped at 10 characters, a much tighter cap
                // than most text columns here.
                this.columnmiaInformationsBancaires = new global::System.Data.DataColumn("miaInformationsBancaires", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmiaInformationsBancaires);
                this.columnmiaBudgetPriseEnCompteCongesPayesAllMonth = new global::System.Data.DataColumn("miaBudgetPriseEnCompteCongesPayesAllMonth", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmiaBudgetPriseEnCompteCongesPayesAllMonth);
                this.columnmiaNombreMinutesTotalesBudgetRepartition = new global::System.Data.DataColumn("miaNombreMinutesTotalesBudgetRepartition", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmiaNombreMinutesTotalesBudgetRepartition);
                this.columnmiaGuid = new global::System.Data.DataColumn("miaGuid", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmiaGuid);
                this.columnmiaTimeStamp = new global::System.Data.DataColumn("miaTimeStamp", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmiaTimeStamp);
                this.columnmiaRenseignerPrixRevientBU = new global::System.Data.DataColumn("miaRenseignerPrixRevientBU", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmiaRenseignerPrixRevientBU);
                this.columnmiaRenseignerPrixRevientLI = new global::System.Data.DataColumn("miaRenseignerPrixRevientLI", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmiaRenseignerPrixRevientLI);
                this.columnmiaImprFactureSansDetailLignesFOAC = new global::System.Data.DataColumn("miaImprFactureSansDetailLignesFOAC", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmiaImprFactureSansDetailLignesFOAC);
                // The mia group pairs several integer NoEnreg columns with Guid RefGuid columns
                // for Adr, Mbu, Caf and Dmm. Neither kind has a null rule here, so either value of
                // a pair may be missing on its own.
                this.columnmiaRefGuidAdr = new global::System.Data.DataColumn("miaRefGuidAdr", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmiaRefGuidAdr);
                this.columnmiaRefGuidMis = new global::System.Data.DataColumn("miaRefGuidMis", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmiaRefGuidMis);
                this.columnmiaNoEnregMbu = new global::System.Data.DataColumn("miaNoEnregMbu", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmiaNoEnregMbu);
                this.columnmiaRefGuidMbu = new global::System.Data.DataColumn("miaRefGuidMbu", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmiaRefGuidMbu);
                this.columnmiaNoEnregCaf = new global::System.Data.DataColumn("miaNoEnregCaf", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmiaNoEnregCaf);
                this.columnmiaRefGuidCaf = new global::System.Data.DataColumn("miaRefGuidCaf", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmiaRefGuidCaf);
                this.columnmiaNoEnregDmm = new global::System.Data.DataColumn("miaNoEnregDmm", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmiaNoEnregDmm);
                this.columnmiaRefGuidDmm = new global::System.Data.DataColumn("miaRefGuidDmm", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmiaRefGuidDmm);
                this.columnmiaRefFacActPrevMission = new global::System.Data.DataColumn("miaRefFacActPrevMission", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmiaRefFacActPrevMission);
                this.columnmiaRefFacActPrevLettreMission = new global::System.Data.DataColumn("miaRefFacActPrevLettreMission", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmiaRefFacActPrevLettreMission);
                this.columnmiaRefFacActPrevBudget = new global::System.Data.DataColumn("miaRefFacActPrevBudget", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmiaRefFacActPrevBudget);
                this.columnmiaRefFacActDateActivation = new global::System.Data.DataColumn("miaRefFacActDateActivation", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmiaRefFacActDateActivation);
                this.columnmiaRefFacActPrevDevisLM = new global::System.Data.DataColumn("miaRefFacActPrevDevisLM", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmiaRefFacActPrevDevisLM);
                // The grp group starts here. grpNoEnreg belongs to the unique constraint and is
                // required. grpRefGuidDos is text capped at 38 characters rather than a Guid
                // column.
                this.columngrpNoEnreg = new global::System.Data.DataColumn("grpNoEnreg", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columngrpNoEnreg);
                this.columngrpNoEnregDos = new global::System.Data.DataColumn("grpNoEnregDos", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columngrpNoEnregDos);
                this.columngrpRefGuidDos = new global::System.Data.DataColumn("grpRefGuidDos", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columngrpRefGuidDos);
                this.columngrpCodeGroupe = new global::System.Data.DataColumn("grpCodeGroupe", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columngrpCodeGroupe);
                this.columngrpLibelle = new global::System.Data.DataColumn("grpLibelle", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columngrpLibelle);
                this.columngrpGuid = new global::System.Data.DataColumn("grpGuid", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columngrpGuid);
                this.columngrpArchive = new global::System.Data.DataColumn("grpArchive", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columngrpArchive);
                // The mic group starts here. micNoEnreg, micCodeMission and micLibelleMission are
                // all made required later. micGuid and micTimeStamp have no null rule.
                this.columnmicNoEnreg = new global::System.Data.DataColumn("micNoEnreg", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmicNoEnreg);
                this.columnmicCodeMission = new global::System.Data.DataColumn("micCodeMission", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmicCodeMission);
                this.columnmicLibelleMission = new global::System.Data.DataColumn("micLibelleMission", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmicLibelleMission);
                this.columnmicGuid = new global::System.Data.DataColumn("micGuid", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmicGuid);
                this.columnmicTimeStamp = new global::System.Data.DataColumn("micTimeStamp", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmicTimeStamp);
                // The mim group starts here. mimNoEnreg belongs to the unique constraint, and both
                // it and mimCodeMillesime are made required later.
                this.columnmimNoEnreg = new global::System.Data.DataColumn("mimNoEnreg", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmimNoEnreg);
                this.columnmimCodeMillesime = new global::System.Data.DataColumn("mimCodeMillesime", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmimCodeMillesime);
                this.columnmimGuid = new global::System.Data.DataColumn("mimGuid", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmimGuid);
                this.columnmimTimeStamp = new global::System.Data.DataColumn("mimTimeStamp", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmimTimeStamp);
                // The five dos text columns get length caps of 20 or 100 characters but no null
                // rule, so each may hold DBNull.
                this.columndosCompteClient = new global::System.Data.DataColumn("dosCompteClient", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndosCompteClient);
                this.columndosNomDossier = new global::System.Data.DataColumn("dosNomDossier", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndosNomDossier);
                this.columndosRaisonSociale = new global::System.Data.DataColumn("dosRaisonSociale", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndosRaisonSociale);
                this.columndosNomEntite = new global::System.Data.DataColumn("dosNomEntite", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndosNomEntite);
                this.columndosRaisonSocialeEntite = new global::System.Data.DataColumn("dosRaisonSocialeEntite", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndosRaisonSocialeEntite);
                // The two caf columns are the last columns added, at ordinals 131 and 132, and
                // both are made required below.
                this.columncafCodeCategorie = new global::System.Data.DataColumn("cafCodeCategorie", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncafCodeCategorie);
                this.columncafLibelleCategorie = new global::System.Data.DataColumn("cafLibelleCategorie", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncafLibelleCategorie);
                // Adds a unique constraint over the combination of six columns: regNoEnreg,
                // misNoEnreg, miaNoEnreg, grpNoEnreg, micNoEnreg and mimNoEnreg. The false
                // argument means it does not become the table's primary key, so PrimaryKey stays
                // empty and Rows.Find has no key to use. A single value may repeat as long as the
                // six-value combination differs. For example, rows (1,10,5,2,3,4) and
                // (1,10,5,2,3,7) are both accepted. While constraints are enforced, an exact
                // repeat throws ConstraintException.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnregNoEnreg,
                                this.columnmisNoEnreg,
                                this.columnmiaNoEnreg,
                                this.columngrpNoEnreg,
                                this.columnmicNoEnreg,
                                this.columnmimNoEnreg}, false));
                // AllowDBNull false makes a column required. A new row starts with DBNull in every
                // column, so each required column must be given a value before the row is added.
                // Otherwise adding it, or ending its edit, throws NoNullAllowedException. Five of
                // the six constraint columns are required in this way.
                this.columnregNoEnreg.AllowDBNull = false;
                // MaxLength applies only to string columns and counts characters. For example,
                // assigning a 21-character string to regCodeStatistique, which allows 20, throws
                // ArgumentException at the point of assignment.
                this.columnregCodeStatistique.MaxLength = 20;
                this.columnregLibelle.MaxLength = 100;
                // Read-only applies to regMontant only. Every other column of the table stays
                // writable after its row is added.
                this.columnregMontant.ReadOnly = true;
                this.columnregCompte.MaxLength = 20;
                this.columnregCodeSectionAnalytique.MaxLength = 20;
                this.columnregCodeCommentaire.MaxLength = 100;
                // regGuid is required, while misGuid, miaGuid, micGuid and mimGuid are not, and
                // grpGuid is required further down. Each Guid column has its own rule.
                this.columnregGuid.AllowDBNull = false;
                // A column can be both required and length-capped, and the two checks are
                // separate. An empty string passes both: it is not DBNull, and its length of 0 is
                // within 100.
                this.columnmisCodeDossier.AllowDBNull = false;
                this.columnmisCodeDossier.MaxLength = 100;
                this.columngrpCodeEntite.AllowDBNull = false;
                this.columngrpCodeEntite.MaxLength = 100;
                this.columnmisCodeMillesime.AllowDBNull = false;
                this.columnmisCodeMillesime.MaxLength = 100;
                // All five mis integer columns from misNoEnreg to misNoEnregDos are required. A
                // row needs each of them set before it can join the table.
                this.columnmisNoEnreg.AllowDBNull = false;
                this.columnmisNoEnregGrp.AllowDBNull = false;
                this.columnmisNoEnregMic.AllowDBNull = false;
                this.columnmisNoEnregMim.AllowDBNull = false;
                this.columnmisNoEnregDos.AllowDBNull = false;
                // The 38-character cap matches the braced Guid text form. Longer text, such as a
                // Guid wrapped in extra characters, is rejected.
                this.columnmisRefGuidDos.MaxLength = 38;
                // With a cap of 1, this column accepts DBNull, an empty string or exactly one
                // character.
                this.columnmisModeValorisation.MaxLength = 1;
                this.columnmisNomSite.MaxLength = 100;
                this.columnmisResponsableMission.MaxLength = 100;
                // misExpertMission allows 150 characters, while the neighbouring mis text columns
                // allow 100.
                this.columnmisExpertMission.MaxLength = 150;
                this.columnmisCollaborateurMission.MaxLength = 100;
                this.columnmisCollaborateur2Mission.MaxLength = 100;
                // misTypeGestionBudgetMission is capped at 15 characters, shorter than the other
                // mis text columns.
                this.columnmisTypeGestionBudgetMission.MaxLength = 15;
                // The mia rules are length caps only. Every mia column, including miaNoEnreg in
                // the unique constraint, accepts DBNull.
                this.columnmiaModeReglement.MaxLength = 50;
                this.columnmiaTypeEcheance.MaxLength = 20;
                this.columnmiaCompteVenteDefaut.MaxLength = 20;
                this.columnmiaCodeSectionAnalytique.MaxLength = 20;
                // miaInformationsBancaires rejects values longer than 10 characters.
                this.columnmiaInformationsBancaires.MaxLength = 10;
                // The grp columns that are required are grpNoEnreg, grpCodeGroupe and grpGuid.
                // grpLibelle and grpArchive may be DBNull.
                this.columngrpNoEnreg.AllowDBNull = false;
                this.columngrpRefGuidDos.MaxLength = 38;
                this.columngrpCodeGroupe.AllowDBNull = false;
                this.columngrpCodeGroupe.MaxLength = 100;
                this.columngrpLibelle.MaxLength = 50;
                this.columngrpGuid.AllowDBNull = false;
                // All three mic columns set here are required. The two text columns are also
                // capped at 100 characters.
                this.columnmicNoEnreg.AllowDBNull = false;
                this.columnmicCodeMission.AllowDBNull = false;
                this.columnmicCodeMission.MaxLength = 100;
                this.columnmicLibelleMission.AllowDBNull = false;
                this.columnmicLibelleMission.MaxLength = 100;
                // mimNoEnreg and mimCodeMillesime are required. mimGuid and mimTimeStamp have no
                // rule and may be DBNull.
                this.columnmimNoEnreg.AllowDBNull = false;
                this.columnmimCodeMillesime.AllowDBNull = false;
                this.columnmimCodeMillesime.MaxLength = 100;
                // The dos rules are length caps only, so none of the five dos columns is required.
                this.columndosCompteClient.MaxLength = 20;
                this.columndosNomDossier.MaxLength = 100;
                this.columndosRaisonSociale.MaxLength = 100;
                this.columndosNomEntite.MaxLength = 100;
                this.columndosRaisonSocialeEntite.MaxLength = 100;
                // Both caf text columns are required and capped. A row without category code and
                // label values cannot be added to the table.
                this.columncafCodeCategorie.AllowDBNull = false;
                this.columncafCodeCategorie.MaxLength = 20;
                this.columncafLibelleCategorie.AllowDBNull = false;
                // This is the last rule set by InitClass. Any column not named in the rules above
                // keeps the defaults: it accepts DBNull, is writable and has no length cap.
                this.columncafLibelleCategorie.MaxLength = 100;
            }
        }
    }
}

#pragma warning restore 1591
