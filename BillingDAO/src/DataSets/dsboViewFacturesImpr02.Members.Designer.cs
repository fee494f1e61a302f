#pragma warning disable 1591

namespace BillingDAO.DataSets {
    
    
    public partial class dsboViewFacturesImpr02 : global::System.Data.DataSet {
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class boViewFacturesImpr02Row : global::System.Data.DataRow {
            
            private boViewFacturesImpr02DataTable tableboViewFacturesImpr02;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal boViewFacturesImpr02Row(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableboViewFacturesImpr02 = ((boViewFacturesImpr02DataTable)(this.Table));
            }
        }
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public delegate void boViewFacturesImpr02RowChangeEventHandler(object sender, boViewFacturesImpr02RowChangeEvent e);

        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public class boViewFacturesImpr02RowChangeEvent : global::System.EventArgs {
            
            private boViewFacturesImpr02Row eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public boViewFacturesImpr02RowChangeEvent(boViewFacturesImpr02Row row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public boViewFacturesImpr02Row Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        public partial class boViewFacturesImpr02DataTable : global::System.Data.TypedTableBase<boViewFacturesImpr02Row> {
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public event boViewFacturesImpr02RowChangeEventHandler boViewFacturesImpr02RowChanged;
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public event boViewFacturesImpr02RowChangeEventHandler boViewFacturesImpr02RowChanging;
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public event boViewFacturesImpr02RowChangeEventHandler boViewFacturesImpr02RowDeleted;
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public event boViewFacturesImpr02RowChangeEventHandler boViewFacturesImpr02RowDeleting;
            
            private global::System.Data.DataColumn columnAdresseBanqueClient;
            
            private global::System.Data.DataColumn columnCodeSectionAnalytiqueFactureClient;
            
            private global::System.Data.DataColumn columnCompteDossierClient;
            
            private global::System.Data.DataColumn columnCompteFactureClient;
            
            private global::System.Data.DataColumn columnIBANFormateClient;
            
            private global::System.Data.DataColumn columnNomBanqueClient;
            
            private global::System.Data.DataColumn columnRIBFormateClient;
            
            private global::System.Data.DataColumn columnadresse1Client;
            
            private global::System.Data.DataColumn columnadresse1Entite;
            
            private global::System.Data.DataColumn columnadresse2Client;
            
            private global::System.Data.DataColumn columnadresse2Entite;
            
            private global::System.Data.DataColumn columnadresse3Client;
            
            private global::System.Data.DataColumn columnadresse3Entite;
            
            private global::System.Data.DataColumn columncapitalEntite;
            
            private global::System.Data.DataColumn columncodePostalClient;
            
            private global::System.Data.DataColumn columncodePostalEntite;
            
            private global::System.Data.DataColumn columncofLibelleCommentaire;
            
            private global::System.Data.DataColumn columndolEntiteEnteteFacture1;
            
            private global::System.Data.DataColumn columndolEntiteEnteteFacture2;
            
            private global::System.Data.DataColumn columndolEntiteEnteteFacture3;
            
            private global::System.Data.DataColumn columndolEntiteEnteteFacture4;
            
            private global::System.Data.DataColumn columndolEntiteIntituleAvoir;
            
            private global::System.Data.DataColumn columndolEntiteIntituleFacture;
            
            private global::System.Data.DataColumn columndosNoEnregEntite;
            
            private global::System.Data.DataColumn columndosNomDossier;
            
            private global::System.Data.DataColumn columnemailEntite;
            
            private global::System.Data.DataColumn columnfabCommentairePrlvt;
            
            private global::System.Data.DataColumn columnfacCodeDossier;
            
            private global::System.Data.DataColumn columnfacCodeEntite;
            
            private global::System.Data.DataColumn columnfacCodeGroupe;
            
            private global::System.Data.DataColumn columnfacDate;
            
            private global::System.Data.DataColumn columnfacDateEcheance;
            
            private global::System.Data.DataColumn columnfacDateReglement;
            
            private global::System.Data.DataColumn columnfacEtat;
            
            private global::System.Data.DataColumn columnfacEtatFacture;
            
            private global::System.Data.DataColumn columnfacFactureNonPrelevee;
            
            private global::System.Data.DataColumn columnfacImprAnnexeRARAFO;
            
            private global::System.Data.DataColumn columnfacImputationAvoirPrlvt;
            
            private global::System.Data.DataColumn columnfacLibelleAcompte;
            
            private global::System.Data.DataColumn columnfacMontantAcompte;
            
            private global::System.Data.DataColumn columnfacNoEnreg;
            
            private global::System.Data.DataColumn columnfacNombreEcheance;
            
            private global::System.Data.DataColumn columnfacNumeroPiece;
            
            private global::System.Data.DataColumn columnfacRepriseAN;
            
            private global::System.Data.DataColumn columnfacVerrouillee;
            
            private global::System.Data.DataColumn columnfaeNoEnregFac;
            
            private global::System.Data.DataColumn columnfaiConditionReglement;
            
            private global::System.Data.DataColumn columnfaiEcheancier12Mois;
            
            private global::System.Data.DataColumn columnfaiMillesime;
            
            private global::System.Data.DataColumn columnfaiMontantDu;
            
            private global::System.Data.DataColumn columnfaiMontantDuLettre;
            
            private global::System.Data.DataColumn columnfaiMontantTotalHT;
            
            private global::System.Data.DataColumn columnfaiMontantTotalTTC;
            
            private global::System.Data.DataColumn columnfaiMontantTotalTVA;
            
            private global::System.Data.DataColumn columnfaiTotalTTCLettre;
            
            private global::System.Data.DataColumn columnfaxEntite;
            
            private global::System.Data.DataColumn columnfliCommentaire;
            
            private global::System.Data.DataColumn columnfliInformationsGeneralesFacture;
            
            private global::System.Data.DataColumn columnfliLibelle;
            
            private global::System.Data.DataColumn columnfliPiedFacture;
            
            private global::System.Data.DataColumn columnfliTitre;
            
            private global::System.Data.DataColumn columnformeJuridiqueEntite;
            
            private global::System.Data.DataColumn columngrpNoEnreg;
            
            private global::System.Data.DataColumn columnimageEntiteExiste;
            
            private global::System.Data.DataColumn columnimgImage;
            
            private global::System.Data.DataColumn columnimgPathFileNameImage;
            
            private global::System.Data.DataColumn columnlfiLibelleLigne;
            
            private global::System.Data.DataColumn columnlfiLibelleRupture;
            
            private global::System.Data.DataColumn columnlfiMontantTotal;
            
            private global::System.Data.DataColumn columnlfiNoEnreg;
            
            private global::System.Data.DataColumn columnlfiNombre;
            
            private global::System.Data.DataColumn columnlfiPrixUnitaire;
            
            private global::System.Data.DataColumn columnlfiRang;
            
            private global::System.Data.DataColumn columnlfiSousTotal;
            
            private global::System.Data.DataColumn columnlfiTauxTVA;
            
            private global::System.Data.DataColumn columnlibelleSocieteCapitalEurosEntite;
            
            private global::System.Data.DataColumn columnnomDossierClient;
            
            private global::System.Data.DataColumn columnnomDossierEntite;
            
            private global::System.Data.DataColumn columnnombreEnregAnnexeFacture;
            
            private global::System.Data.DataColumn columnnumeroTVAIntraCommunautaireEntite;
            
            private global::System.Data.DataColumn columnraisonSocialeClient;
            
            private global::System.Data.DataColumn columnraisonSocialeEntite;
            
            private global::System.Data.DataColumn columntelephoneEntite;
            
            private global::System.Data.DataColumn columnvilleClient;
            
            private global::System.Data.DataColumn columnvilleEntite;
        }
    }
}
