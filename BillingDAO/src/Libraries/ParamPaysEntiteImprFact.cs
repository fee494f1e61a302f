/*
 * Builds the formatting settings used when printing invoices for an entity's country: the currency
 * code and names, decimal counts, the tax label, the total labels and whether the firm's
 * intra-community VAT number is shown. GetCodePaysEntiteForImprFact is the main entry point. It
 * chooses a country code from the entity record or the configured billing country. It then fills
 * the public properties, either from the fixed CFA/CFP zone table or from currency lookups with NC
 * and MA overrides, derives the total labels, and caches the result on the instance. The
 * szRenvDescriptif methods build French text that describes the active localisation. The zone
 * codes ("ZONE_FRANC_...") travel in the same string as two-letter country codes, so the methods
 * that switch on them must use identical literals.
 */
using Microsoft.VisualBasic;
using BillingDAO.ConstantsTypes;
using BillingDAO.Tables;
using BillingDAO.ImprModeleFactAndMP100;

namespace BillingDAO.Libraries
{
    /// <summary>
    /// Cette classe permet de constituer les paramètres de mise en forme des montants des factures à éditer en fonction du pays de l'entité.
    /// </summary>
    public class ParamPaysEntiteImprFact
    {
        #region Variables de classes

        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }

        /// <summary>
        /// Filled by GetCodePaysEntiteForImprFact or GetPropertiesFromZoneGeoFrancCFA. It is "XOF",
        /// "XAF" or "XPF" for the zones, otherwise whatever the ISO lookup returns for the country.
        /// </summary>
        public string CodeMonnaieISO { get; set; }
        public string LibelleMonnaieISO { get; set; }
        public string CodePaysEntiteGE { get; set; }
        /// <summary>
        /// Decimals for invoice amounts: 0 for the CFA/CFP zones, otherwise the currency table's
        /// value, with null read as 0.
        /// </summary>
        public int NbreDecimalesForMonnaie { get; set; }
        /// <summary>
        /// Usually equal to NbreDecimalesForMonnaie, but NC forces 2 here whatever the amount
        /// decimals are.
        /// </summary>
        public int NbreDecimalesForMonnaiePrixUnitaire { get; set; }
        public string LibelleTVA { get; set; }
        public string LibelleTotalFactureVenteTTC { get; set; }
        public string LibelleTotalFactureAvoirTTC { get; set; }
        public string LibelleTotalAPayer { get; set; }
        public string LibelleMontantDu { get; set; }
        /// <summary>
        /// True for currencies found through the ISO lookup and false for the three franc zones.
        /// </summary>
        public bool AddPlurielOnCurrencyName { get; set; }
        public bool AffNoTVAIntraComm { get; set; }
        /// <summary>
        /// Short currency suffix with a leading space, e.g. " E" for EUR, " F" for the zones, " Dh"
        /// for MA, or empty for NC.
        /// </summary>
        public string MonnaieAbregeeAvecEspace { get; set; }
        /// <summary>
        /// Cache flag. While it is true, GetCodePaysEntiteForImprFact returns CodePaysEntiteGE
        /// without recomputing anything, even if called with other arguments.
        /// </summary>
        public bool GetCallCodePaysEntiteForImprFact { get; set; }

        /// <summary>
        /// Ce constructeur attribue les objets ArgumentsDAO et ClassesDAO.
        /// </summary>
        ///
        public ParamPaysEntiteImprFact(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;
            // A new instance starts uncached, so the first call to GetCodePaysEntiteForImprFact
            // always computes the settings.
            GetCallCodePaysEntiteForImprFact = false;            
        }

        #endregion


        /// <summary>
        /// Returns the description shown for the localisation configured in CoalaIni. The country
        /// code is checked first; only countries other than MA, NC and FR fall back to the billing
        /// currency to detect a franc zone.
        /// </summary>
        public string szRenvDescriptifCodePaysLocalisationGEFrm()
        {
            var functionReturnValue = default(string);
            string szCodePaysLocalGE = null;
            string szCodeMonnaieFact = null;

            // Upper-cased so the comparisons below match even if the configured code is stored in
            // lower case.
            szCodePaysLocalGE = Strings.UCase(ClassesDAO.CoalaIni.szRenvCoalaIniCodePaysFacturation());
            szCodeMonnaieFact = ClassesDAO.CoalaIni.GetCurrencyCodeFromCoalaIni();

            // Every result starts with this sentence. For an unlisted country whose currency is
            // not XOF, XAF or XPF, this sentence is all that is returned.
            functionReturnValue = "Les factures seront éditées selon les données définies par la localisation de 'Génération Experts'.\r\n\r\n";

            switch (szCodePaysLocalGE)
            {
                case "MA":
                    functionReturnValue = functionReturnValue + szRenvDescriptifCodePaysMarocFrm();
                    break;
                case "NC":
                    functionReturnValue = functionReturnValue + szRenvDescriptifCodePaysNouvelleCaledonieFrm();
                    break;
                case "FR":
                    functionReturnValue = functionReturnValue + szRenvDescriptifCodePaysFranceFrm();
                    break;
                default:
                    // GetCodeZoneGeoFrancCFAFromMonnaie returns null for any other currency, so no
                    // case matches and nothing is appended.
                    switch (GetCodeZoneGeoFrancCFAFromMonnaie(szCodeMonnaieFact))
                    {
                        case "ZONE_FRANC_CFA_BCEAO":
                            functionReturnValue = functionReturnValue + szRenvDescriptifZoneGeographiqueFrancCFA_BCEAOFrm();
                            break;
                        case "ZONE_FRANC_CFA_BEAC":
                            functionReturnValue = functionReturnValue + szRenvDescriptifZoneGeographiqueFrancCFA_BEACFrm();
                            break;
                        case "ZONE_FRANC_CFP":
                            functionReturnValue = functionReturnValue + szRenvDescriptifZoneGeographiqueFrancCFPFrm();
                            break;
                    }

                    break;
            }

            return functionReturnValue;
        }


        /// <summary>
        /// Only concatenates the given code. It does not validate it or consult the configuration.
        /// </summary>
        public string szRenvDescriptifCodePaysAutrePaysFrm(string codePaysAutre)
        {
            return "Les factures seront éditées en fonction du code pays enregistré " + codePaysAutre + ".";
        }



        public string szRenvDescriptifCodePaysMarocFrm()
        {
            return "Les factures seront éditées pour le Maroc : \r\n"
                    + " + Edition du montant TTC en lettres\r\n"
                    + " + Possibilité de supprimer la mention 'Projet' pour les factures projet\r\n"
                    + " + Deux décimales pour les montants monétaires\r\n"
                    + " + Libellé de monnaie complet par défaut : Dirham marocain\r\n"
                    + " + Libellé de monnaie abrégé : Dh";
        }


        public string szRenvDescriptifCodePaysNouvelleCaledonieFrm()
        {
            return "Les factures seront éditées pour la Nouvelle Calédonie : \r\n"
                    + " + Numéro TVA intracommunautaire du cabinet invisible\r\n"
                    + " + Remplacer TVA par TGC\r\n"
                    + " + Mention Tva acquittée invisible\r\n"
                    + " + Aucune décimale pour les montants monétaires\r\n"
                    + " + Monnaie non mentionnée";
        }


        public string szRenvDescriptifCodePaysFranceFrm()
        {
            return "Les factures seront éditées selon les normes françaises (zone Euro).";
        }

        /// <summary>
        /// Fixed text. It does not depend on the configured country.
        /// </summary>
        public string szRenvDescriptifAutresEtatsFacturationFrm()
        {
            return "Les autres états de la facturation seront édités selon les paramètres de la localisation définie dans 'Génération Experts'";
        }


        /// <summary>
        /// Shared builder for the three zone descriptions. The first argument is the display name
        /// and the second must be one of the zone codes known to GetPropertiesFromZoneGeoFrancCFA.
        /// </summary>
        public string szRenvDescriptifZoneGeographiqueFrancCFACFPFrm(string szLibelleZoneGeoArg, string codeZoneGeoFrancCFA)
        {
            // Side effect: this overwrites the instance's currency, decimal and label properties
            // with the zone's values. Calling a zone description therefore changes what later
            // invoice formatting on this instance will use.
            GetPropertiesFromZoneGeoFrancCFA(codeZoneGeoFrancCFA);

            // Reads the properties just set above. For example, "ZONE_FRANC_CFP" yields the
            // abbreviation " F", the name "Franc Pacifique" and the label "T.V.A.", each wrapped
            // in apostrophes.
            return "Les factures seront éditées pour la " + ClassesDAO.Library.szEntourerChaineWithApostrophes(szLibelleZoneGeoArg) + " : \r\n"
                   + " + Numéro TVA intracommunautaire du cabinet invisible\r\n"
                   + " + Aucune décimale pour les montants monétaires\r\n"
                   + " + Libellé de monnaie abrégé : " + ClassesDAO.Library.szEntourerChaineWithApostrophes(MonnaieAbregeeAvecEspace) + "\r\n"
                   + " + Libellé de monnaie complet par défaut : " + ClassesDAO.Library.szEntourerChaineWithApostrophes(LibelleMonnaieISO) + "\r\n"
                   + " + Libellé accompagnant le montant TVA : " + ClassesDAO.Library.szEntourerChaineWithApostrophes(LibelleTVA);
        }


        public string szRenvDescriptifZoneGeographiqueFrancCFA_BCEAOFrm()
        {
            return szRenvDescriptifZoneGeographiqueFrancCFACFPFrm("Afrique de l'Ouest (Franc CFA - BCEAO)", "ZONE_FRANC_CFA_BCEAO");
        }

        public string szRenvDescriptifZoneGeographiqueFrancCFA_BEACFrm()
        {
            return szRenvDescriptifZoneGeographiqueFrancCFACFPFrm("Afrique centrale (Franc CFA - BEAC)", "ZONE_FRANC_CFA_BEAC");
        }

        public string szRenvDescriptifZoneGeographiqueFrancCFPFrm()
        {
            return szRenvDescriptifZoneGeographiqueFrancCFACFPFrm("Zone Franc Pacifique (Franc CFP)", "ZONE_FRANC_CFP");
        }

        
        /// <summary>
        /// Reads the entity's dossier record by its code and returns the country-code field stored
        /// on it. That field may be empty when the entity has no specific setting.
        /// </summary>
        private string szGetChoixMonnaiePaysEntiteFacturation(ref StruArg strArgArg, string codeEntite)
        {
            var functionReturnValue = "";
            TableDossiers tableDossiers = new TableDossiers();
            TableDossierTer tabTablc = new TableDossierTer();

        // Only the dossier code is set; the lookup below fills tabTablc from it.
        tableDossiers.vszDosCodeDossier = codeEntite;
            ClassesDAO.RechEnregTables.bRechEnregTableDossierTerWithCode(strArgArg, tabTablc, tableDossiers);
            functionReturnValue = tabTablc.vszDotGetParamPaysEntiteImprFact;
            return functionReturnValue;
        }

        /// <summary>
        /// Computes the invoice country code and all formatting properties once per instance. The
        /// database connection is opened and closed only when the flags ask for it, so a caller
        /// that already holds a connection passes false. The return value is also stored in
        /// CodePaysEntiteGE.
        /// </summary>
        public string GetCodePaysEntiteForImprFact(ref StruArg strArgArg, string codeEntite, EnumImprFact enumImprFactArg, bool bOpenDataBaseArg, bool bCloseDataBaseArg)
        {
            if (!GetCallCodePaysEntiteForImprFact)
            { 
                string szCodePaysLocalGE;
                string szCodePaysEntite = null;

                TableDeviseMonnaie tabTabe = new TableDeviseMonnaie();

                bool bEntiteFacturationSpeciale;

                // Reads the switch that lets each entity carry its own country code. This runs
                // before the optional open below and passes EnumCloseDatabase.Yes to the lookup.
                bEntiteFacturationSpeciale = ClassesDAO.ParametreGI03.bRechBooleanParameterWithJalterio(ConstantsTypes.Enums.EnumJalterioCodeParametre.FactureSetParamPaysEntiteImprFact, EnumCloseDatabase.Yes);

                if (bOpenDataBaseArg)
                    ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strArgArg, 3, EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes);


                // Default code taken from the configured billing country, upper-cased.
                szCodePaysLocalGE = Strings.UCase(ClassesDAO.CoalaIni.szRenvCoalaIniCodePaysFacturation());

                switch (enumImprFactArg)
                {
                    // Only local invoice printing can use the entity's own code. Every other print
                    // mode uses the configured country.
                    case EnumImprFact.preBillingImprFactLocale:

                        if (bEntiteFacturationSpeciale)
                        {
                            szCodePaysEntite = szGetChoixMonnaiePaysEntiteFacturation(ref strArgArg, codeEntite);

                            // A blank or whitespace entity code falls back to the configured
                            // country instead of leaving the code empty.
                            if (!string.IsNullOrWhiteSpace(szCodePaysEntite))
                            {
                                CodePaysEntiteGE = szCodePaysEntite;
                            }
                            else
                            {
                                CodePaysEntiteGE = szCodePaysLocalGE;
                            }
                        }
                        else
                        {
                            CodePaysEntiteGE = szCodePaysLocalGE;
                        }

                        break;
                    default:
                        CodePaysEntiteGE = szCodePaysLocalGE;
                        break;
                }

                // The chosen code is passed through szTesteRenvCodePays before use, and everything
                // below works on its result.
                CodePaysEntiteGE = ClassesDAO.Library.szTesteRenvCodePays(CodePaysEntiteGE);

                // Zone codes are fully handled by GetPropertiesFromZoneGeoFrancCFA. Only a code
                // that is not a zone goes through the currency lookup below.
                if (!GetPropertiesFromZoneGeoFrancCFA(CodePaysEntiteGE))
                {
                    // The currency code and full name are derived from the country code through
                    // ImprFact05.
                    CodeMonnaieISO = ClassesDAO.ImprFact05.szRenvCodeMonnaieISOWithCodePaysISO(ref strArgArg, CodePaysEntiteGE);
                    LibelleMonnaieISO = ClassesDAO.ImprFact05.szRenvLibelleMonnaieISOWithCodePaysISO(ref strArgArg, CodePaysEntiteGE);
                    AddPlurielOnCurrencyName = true;

                    tabTabe.vszDmoCodeDeviseISO = CodeMonnaieISO;

                    // Loads the currency record by ISO code so its decimal count can be read. A
                    // missing or null count becomes 0 through lNullZero.
                    ClassesDAO.RechEnregTables.bRechEnregTableDeviseMonnaieWithCode(strArgArg, tabTabe);
                    NbreDecimalesForMonnaie = ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.Devise01.vlRenvNbreDecimalesDeviseEtrangereFromDmo(tabTabe));
                    NbreDecimalesForMonnaiePrixUnitaire = NbreDecimalesForMonnaie;
                    LibelleTVA = "T.V.A.";
                    // Euro is shown as " E"; any other currency shows its ISO code, e.g. "USD"
                    // becomes " USD".
                    if (CodeMonnaieISO == "EUR")
                        MonnaieAbregeeAvecEspace = Strings.Space(1) + "E";
                    else
                        MonnaieAbregeeAvecEspace = Strings.Space(1) + CodeMonnaieISO;

                    // Country overrides applied after the generic values. Only NC and MA hide the
                    // intra-community VAT number.
                    switch (CodePaysEntiteGE)
                    {
                        // NC uses the tax label "TGC", shows no currency suffix and keeps 2
                        // decimals for unit prices.
                        case "NC":
                            NbreDecimalesForMonnaiePrixUnitaire = 2;
                            MonnaieAbregeeAvecEspace = "";
                            LibelleTVA = "TGC";
                            AffNoTVAIntraComm = false;
                            break;
                        case "MA":
                            MonnaieAbregeeAvecEspace = Strings.Space(1) + "Dh";
                            LibelleTVA = "T.V.A.";
                            AffNoTVAIntraComm = false;
                            break;
                        default:
                            AffNoTVAIntraComm = true;
                            break;
                    }
                }

                // Must run after LibelleMonnaieISO is set, because most total labels embed it.
                SetLibelleTotalFactureTTC();

                if (bCloseDataBaseArg)
                    ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strArgArg.strTbaSql);

                // Marks the instance as computed, so later calls skip straight to returning
                // CodePaysEntiteGE.
                GetCallCodePaysEntiteForImprFact = true;

                return CodePaysEntiteGE;
            }
            else
            {
                return CodePaysEntiteGE;
            }
        }

        /// <summary>
        /// Builds the four total labels from CodePaysEntiteGE. NC gets labels without a currency
        /// name. The three zones and MA produce the same text as the default branch, e.g. "Total
        /// TTC en Franc CFA BCEAO" for the BCEAO zone.
        /// </summary>
        private void SetLibelleTotalFactureTTC() 
        {
            switch (CodePaysEntiteGE)
            {
                case "NC":
                    LibelleTotalFactureVenteTTC = "Total TTC";
                    LibelleTotalFactureAvoirTTC = "Total TTC en votre faveur";
                    LibelleTotalAPayer = "Total à payer";
                    LibelleMontantDu = "Montant dû";
                    break;
                case "ZONE_FRANC_CFA_BCEAO":
                    LibelleTotalFactureVenteTTC = "Total TTC en " + LibelleMonnaieISO;
                    LibelleTotalFactureAvoirTTC = "Total TTC en votre faveur en " + LibelleMonnaieISO;
                    LibelleTotalAPayer = "Total à payer en " + LibelleMonnaieISO;
                    LibelleMontantDu = "Montant dû en " + LibelleMonnaieISO;
                    break;
                case "ZONE_FRANC_CFA_BEAC":
                    LibelleTotalFactureVenteTTC = "Total TTC en " + LibelleMonnaieISO;
                    LibelleTotalFactureAvoirTTC = "Total TTC en votre faveur en " + LibelleMonnaieISO;
                    LibelleTotalAPayer = "Total à payer en " + LibelleMonnaieISO;
                    LibelleMontantDu = "Montant dû en " + LibelleMonnaieISO;
                    break;
                case "ZONE_FRANC_CFP":
                    LibelleTotalFactureVenteTTC = "Total TTC en " + LibelleMonnaieISO;
                    LibelleTotalFactureAvoirTTC = "Total TTC en votre faveur en " + LibelleMonnaieISO;
                    LibelleTotalAPayer = "Total à payer en " + LibelleMonnaieISO;
                    LibelleMontantDu = "Montant dû en " + LibelleMonnaieISO;
                    break;
                case "MA":
                    LibelleTotalFactureVenteTTC = "Total TTC en " + LibelleMonnaieISO;
                    LibelleTotalFactureAvoirTTC = "Total TTC en votre faveur en " + LibelleMonnaieISO;
                    LibelleTotalAPayer = "Total à payer en " + LibelleMonnaieISO;
                    LibelleMontantDu = "Montant dû en " + LibelleMonnaieISO;
                    break;
                default:
                    LibelleTotalFactureVenteTTC = "Total TTC en " + LibelleMonnaieISO;
                    LibelleTotalFactureAvoirTTC = "Total TTC en votre faveur en " + LibelleMonnaieISO;
                    LibelleTotalAPayer = "Total à payer en " + LibelleMonnaieISO;
                    LibelleMontantDu = "Montant dû en " + LibelleMonnaieISO;
                    break;
            }
        }

        /// <summary>
        /// Returns true and sets the currency, decimals (0), the " F" suffix, "T.V.A." and the
        /// flags only when the code is one of the three zone codes. Any other code returns false
        /// and leaves every property unchanged.
        /// </summary>
        public bool GetPropertiesFromZoneGeoFrancCFA(string codePaysEntiteGE)
        {
            var functionReturnValue = false;

            switch (codePaysEntiteGE)
            {
                case "ZONE_FRANC_CFA_BCEAO":
                    NbreDecimalesForMonnaie = 0;
                    NbreDecimalesForMonnaiePrixUnitaire = 0;
                    CodeMonnaieISO = "XOF";
                    LibelleMonnaieISO = "Franc CFA BCEAO";
                    MonnaieAbregeeAvecEspace = Strings.Space(1) + "F";
                    LibelleTVA = "T.V.A.";
                    functionReturnValue = true;
                    AddPlurielOnCurrencyName = false;
                    AffNoTVAIntraComm = false;
                    break;
                case "ZONE_FRANC_CFA_BEAC":
                    NbreDecimalesForMonnaie = 0;
                    NbreDecimalesForMonnaiePrixUnitaire = 0;
                    CodeMonnaieISO = "XAF";
                    LibelleMonnaieISO = "Franc CFA BEAC";
                    MonnaieAbregeeAvecEspace = Strings.Space(1) + "F";
                    LibelleTVA = "T.V.A.";
                    functionReturnValue = true;
                    AddPlurielOnCurrencyName = false;
                    AffNoTVAIntraComm = false;
                    break;
                case "ZONE_FRANC_CFP":
                    NbreDecimalesForMonnaie = 0;
                    NbreDecimalesForMonnaiePrixUnitaire = 0;
                    CodeMonnaieISO = "XPF";
                    LibelleMonnaieISO = "Franc Pacifique";
                    MonnaieAbregeeAvecEspace = Strings.Space(1) + "F";
                    LibelleTVA = "T.V.A.";
                    functionReturnValue = true;
                    AddPlurielOnCurrencyName = false;
                    AffNoTVAIntraComm = false;
                    break;
                    
            }
            return functionReturnValue;
        }

        /// <summary>
        /// Maps the franc currency codes to zone codes: "XOF" to the BCEAO zone, "XAF" to the BEAC
        /// zone and "XPF" to the CFP zone. Any other value, including null, returns null.
        /// </summary>
        public string GetCodeZoneGeoFrancCFAFromMonnaie(string codeMonnaieISO)
        {
            var functionReturnValue = default(string);

            switch (codeMonnaieISO)
            {
                case "XOF":
                    functionReturnValue = "ZONE_FRANC_CFA_BCEAO";
                    break;
                case "XAF":
                    functionReturnValue = "ZONE_FRANC_CFA_BEAC";
                    break;
                case "XPF":
                    functionReturnValue = "ZONE_FRANC_CFP";
                    break;
            }

            return functionReturnValue;
        }
    }
}
