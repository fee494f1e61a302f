namespace BillingDAO.DataSets {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class dsTempBudgAct05_02 : global::System.Data.DataSet {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class viewTempBudgAct05_02DataTable : global::System.Data.TypedTableBase<viewTempBudgAct05_02Row> {

            private global::System.Data.DataColumn columntbuNoPoste;

            private global::System.Data.DataColumn columntbuNoEnreg;

            private global::System.Data.DataColumn columntbuCodeApplication;

            private global::System.Data.DataColumn columntbuCodeEntite;

            private global::System.Data.DataColumn columntbuCodeDossier;

            private global::System.Data.DataColumn columntbuLibelleEntite;

            private global::System.Data.DataColumn columntbuLibelleDossier;

            private global::System.Data.DataColumn columntbuDateDebFrm;

            private global::System.Data.DataColumn columntbuDateFinFrm;

            private global::System.Data.DataColumn columntbuTrim01HourMinChaineTotal;

            private global::System.Data.DataColumn columntbuTrim02HourMinChaineTotal;

            private global::System.Data.DataColumn columntbuTrim03HourMinChaineTotal;

            private global::System.Data.DataColumn columntbuTrim04HourMinChaineTotal;

            private global::System.Data.DataColumn columntbuTotalGenHourMinChaineTotal;

            private global::System.Data.DataColumn columntbuTrim01PrixVenteTotal;

            private global::System.Data.DataColumn columntbuTrim01PrixRevientTotal;

            private global::System.Data.DataColumn columntbuTrim01EcartPrixVentePrixRevientTotal;

            private global::System.Data.DataColumn columntbuTrim02PrixVenteTotal;

            private global::System.Data.DataColumn columntbuTrim02PrixRevientTotal;

            private global::System.Data.DataColumn columntbuTrim02EcartPrixVentePrixRevientTotal;

            private global::System.Data.DataColumn columntbuTrim03PrixVenteTotal;

            private global::System.Data.DataColumn columntbuTrim03PrixRevientTotal;

            private global::System.Data.DataColumn columntbuTrim03EcartPrixVentePrixRevientTotal;

            private global::System.Data.DataColumn columntbuTrim04PrixVenteTotal;

            private global::System.Data.DataColumn columntbuTrim04PrixRevientTotal;

            private global::System.Data.DataColumn columntbuTrim04EcartPrixVentePrixRevientTotal;

            private global::System.Data.DataColumn columntbuTotalGenPrixVenteTotal;

            private global::System.Data.DataColumn columntbuTotalGenPrixRevientTotal;

            private global::System.Data.DataColumn columntbuTotalGenEcartPrixVentePrixRevientTotal;

            private global::System.Data.DataColumn columntbuTotalGenPrixVenteTotGen;

            private global::System.Data.DataColumn columntbuTotalGenPrixRevientTotGen;

            private global::System.Data.DataColumn columntbuTotalGenEcartPrixVentePrixRevientTotGen;

            private global::System.Data.DataColumn columntbuTrim01Nom;

            private global::System.Data.DataColumn columntbuTrim01Annee;

            private global::System.Data.DataColumn columntbuTrim02Nom;

            private global::System.Data.DataColumn columntbuTrim02Annee;

            private global::System.Data.DataColumn columntbuTrim03Nom;

            private global::System.Data.DataColumn columntbuTrim03Annee;

            private global::System.Data.DataColumn columntbuTrim04Nom;

            private global::System.Data.DataColumn columntbuTrim04Annee;

            private global::System.Data.DataColumn columntggTotalGenHourMinChaineNiv00;

            private global::System.Data.DataColumn columntggTotalGenHourMinChaineNiv01;

            private global::System.Data.DataColumn columntggTotalGenHourMinChaineNiv02;

            private global::System.Data.DataColumn columntggTrim01HourMinChaineNiv03;

            private global::System.Data.DataColumn columntggTrim02HourMinChaineNiv03;

            private global::System.Data.DataColumn columntggTrim03HourMinChaineNiv03;

            private global::System.Data.DataColumn columntggTrim04HourMinChaineNiv03;

            private global::System.Data.DataColumn columntggTotalGenHourMinChaineNiv03;

            private global::System.Data.DataColumn columntggTrim01HourMinChaineNiv04;

            private global::System.Data.DataColumn columntggTrim02HourMinChaineNiv04;

            private global::System.Data.DataColumn columntggTrim03HourMinChaineNiv04;

            private global::System.Data.DataColumn columntggTrim04HourMinChaineNiv04;

            private global::System.Data.DataColumn columntggTotalGenHourMinChaineNiv04;

            private global::System.Data.DataColumn columntggTrim01HourMinChaineNiv05;

            private global::System.Data.DataColumn columntggTrim02HourMinChaineNiv05;

            private global::System.Data.DataColumn columntggTrim03HourMinChaineNiv05;

            private global::System.Data.DataColumn columntggTrim04HourMinChaineNiv05;

            private global::System.Data.DataColumn columntggTotalGenHourMinChaineNiv05;

            private global::System.Data.DataColumn columntggTrim01HourMinChaineNiv06;

            private global::System.Data.DataColumn columntggTrim02HourMinChaineNiv06;

            private global::System.Data.DataColumn columntggTrim03HourMinChaineNiv06;

            private global::System.Data.DataColumn columntggTrim04HourMinChaineNiv06;

            private global::System.Data.DataColumn columntggTotalGenHourMinChaineNiv06;

            private global::System.Data.DataColumn columntggTotalGenHourMinChaineNiv07;

            private global::System.Data.DataColumn columntggTotalGenPrixVenteNiv00;

            private global::System.Data.DataColumn columntggTotalGenPrixVenteNiv01;

            private global::System.Data.DataColumn columntggTotalGenPrixVenteNiv02;

            private global::System.Data.DataColumn columntggTrim01PrixVenteTotalNiv03;

            private global::System.Data.DataColumn columntggTrim02PrixVenteTotalNiv03;

            private global::System.Data.DataColumn columntggTrim03PrixVenteTotalNiv03;

            private global::System.Data.DataColumn columntggTrim04PrixVenteTotalNiv03;

            private global::System.Data.DataColumn columntggTotalGenPrixVenteNiv03;

            private global::System.Data.DataColumn columntggTrim01PrixVenteTotalNiv04;

            private global::System.Data.DataColumn columntggTrim02PrixVenteTotalNiv04;

            private global::System.Data.DataColumn columntggTrim03PrixVenteTotalNiv04;

            private global::System.Data.DataColumn columntggTrim04PrixVenteTotalNiv04;

            private global::System.Data.DataColumn columntggTotalGenPrixVenteNiv04;

            private global::System.Data.DataColumn columntggTrim01PrixVenteTotalNiv05;

            private global::System.Data.DataColumn columntggTrim02PrixVenteTotalNiv05;

            private global::System.Data.DataColumn columntggTrim03PrixVenteTotalNiv05;

            private global::System.Data.DataColumn columntggTrim04PrixVenteTotalNiv05;

            private global::System.Data.DataColumn columntggTotalGenPrixVenteNiv05;

            private global::System.Data.DataColumn columntggTrim01PrixVenteTotalNiv06;

            private global::System.Data.DataColumn columntggTrim02PrixVenteTotalNiv06;

            private global::System.Data.DataColumn columntggTrim03PrixVenteTotalNiv06;

            private global::System.Data.DataColumn columntggTrim04PrixVenteTotalNiv06;

            private global::System.Data.DataColumn columntggTotalGenPrixVenteNiv06;

            private global::System.Data.DataColumn columntggTotalGenPrixVenteNiv07;

            private global::System.Data.DataColumn columntggTotalGenPrixRevientNiv00;

            private global::System.Data.DataColumn columntggTotalGenPrixRevientNiv01;

            private global::System.Data.DataColumn columntggTotalGenPrixRevientNiv02;

            private global::System.Data.DataColumn columntggTrim01PrixRevientTotalNiv03;

            private global::System.Data.DataColumn columntggTrim02PrixRevientTotalNiv03;

            private global::System.Data.DataColumn columntggTrim03PrixRevientTotalNiv03;

            private global::System.Data.DataColumn columntggTrim04PrixRevientTotalNiv03;

            private global::System.Data.DataColumn columntggTotalGenPrixRevientNiv03;

            private global::System.Data.DataColumn columntggTrim01PrixRevientTotalNiv04;

            private global::System.Data.DataColumn columntggTrim02PrixRevientTotalNiv04;

            private global::System.Data.DataColumn columntggTrim03PrixRevientTotalNiv04;

            private global::System.Data.DataColumn columntggTrim04PrixRevientTotalNiv04;

            private global::System.Data.DataColumn columntggTotalGenPrixRevientNiv04;

            private global::System.Data.DataColumn columntggTrim01PrixRevientTotalNiv05;

            private global::System.Data.DataColumn columntggTrim02PrixRevientTotalNiv05;

            private global::System.Data.DataColumn columntggTrim03PrixRevientTotalNiv05;

            private global::System.Data.DataColumn columntggTrim04PrixRevientTotalNiv05;

            private global::System.Data.DataColumn columntggTotalGenPrixRevientNiv05;

            private global::System.Data.DataColumn columntggTrim01PrixRevientTotalNiv06;

            private global::System.Data.DataColumn columntggTrim02PrixRevientTotalNiv06;

            private global::System.Data.DataColumn columntggTrim03PrixRevientTotalNiv06;

            private global::System.Data.DataColumn columntggTrim04PrixRevientTotalNiv06;

            private global::System.Data.DataColumn columntggTotalGenPrixRevientNiv06;

            private global::System.Data.DataColumn columntggTotalGenPrixRevientNiv07;

            private global::System.Data.DataColumn columntggTotalGenEcartPrixVentePrixRevientNiv00;

            private global::System.Data.DataColumn columntggTotalGenEcartPrixVentePrixRevientNiv01;

            private global::System.Data.DataColumn columntggTotalGenEcartPrixVentePrixRevientNiv02;

            private global::System.Data.DataColumn columntggTrim01EcartPrixVentePrixRevientTotalNiv03;

            private global::System.Data.DataColumn columntggTrim02EcartPrixVentePrixRevientTotalNiv03;

            private global::System.Data.DataColumn columntggTrim03EcartPrixVentePrixRevientTotalNiv03;

            private global::System.Data.DataColumn columntggTrim04EcartPrixVentePrixRevientTotalNiv03;

            private global::System.Data.DataColumn columntggTotalGenEcartPrixVentePrixRevientNiv03;

            private global::System.Data.DataColumn columntggTrim01EcartPrixVentePrixRevientTotalNiv04;

            private global::System.Data.DataColumn columntggTrim02EcartPrixVentePrixRevientTotalNiv04;

            private global::System.Data.DataColumn columntggTrim03EcartPrixVentePrixRevientTotalNiv04;

            private global::System.Data.DataColumn columntggTrim04EcartPrixVentePrixRevientTotalNiv04;

            private global::System.Data.DataColumn columntggTotalGenEcartPrixVentePrixRevientNiv04;

            private global::System.Data.DataColumn columntggTrim01EcartPrixVentePrixRevientTotalNiv05;

            private global::System.Data.DataColumn columntggTrim02EcartPrixVentePrixRevientTotalNiv05;

            private global::System.Data.DataColumn columntggTrim03EcartPrixVentePrixRevientTotalNiv05;

            private global::System.Data.DataColumn columntggTrim04EcartPrixVentePrixRevientTotalNiv05;

            private global::System.Data.DataColumn columntggTotalGenEcartPrixVentePrixRevientNiv05;

            private global::System.Data.DataColumn columntggTrim01EcartPrixVentePrixRevientTotalNiv06;

            private global::System.Data.DataColumn columntggTrim02EcartPrixVentePrixRevientTotalNiv06;

            private global::System.Data.DataColumn columntggTrim03EcartPrixVentePrixRevientTotalNiv06;

            private global::System.Data.DataColumn columntggTrim04EcartPrixVentePrixRevientTotalNiv06;

            private global::System.Data.DataColumn columntggTotalGenEcartPrixVentePrixRevientNiv06;

            private global::System.Data.DataColumn columntggTotalGenEcartPrixVentePrixRevientNiv07;

            private global::System.Data.DataColumn columntgtLibelleRuptureNiv03;

            private global::System.Data.DataColumn columntgtLibelleRuptureNiv04;

            private global::System.Data.DataColumn columntgtLibelleRuptureNiv05;

            private global::System.Data.DataColumn columntgtLibelleRuptureNiv06;

            private global::System.Data.DataColumn columntgtLibelleRuptureNiv07;

            private global::System.Data.DataColumn columntgtLibelleRuptureNiv08;

            private global::System.Data.DataColumn columntgtLibelleCodeRuptureNiv03;

            private global::System.Data.DataColumn columntgtLibelleCodeRuptureNiv04;

            private global::System.Data.DataColumn columntgtLibelleCodeRuptureNiv05;

            private global::System.Data.DataColumn columntgtLibelleCodeRuptureNiv06;

            private global::System.Data.DataColumn columntgtLibelleCodeRuptureNiv07;

            private global::System.Data.DataColumn columntgtLibelleCodeRuptureNiv08;

            private global::System.Data.DataColumn columntgtAffTotalBugdRealDiffNiv03;

            private global::System.Data.DataColumn columntgtAffTotalBugdRealDiffNiv04;

            private global::System.Data.DataColumn columntgtAffTotalBugdRealDiffNiv05;

            private global::System.Data.DataColumn columntgtAffTotalBugdRealDiffNiv06;

            private global::System.Data.DataColumn columntgtAffTotalBugdRealDiffNiv07;

            private global::System.Data.DataColumn columntgtAffTotalBugdRealDiffNiv08;

            private global::System.Data.DataColumn columntgtAffTotalBugdRealNiv03;

            private global::System.Data.DataColumn columntgtAffTotalBugdRealNiv04;

            private global::System.Data.DataColumn columntgtAffTotalBugdRealNiv05;

            private global::System.Data.DataColumn columntgtAffTotalBugdRealNiv06;

            private global::System.Data.DataColumn columntgtAffTotalBugdRealNiv07;

            private global::System.Data.DataColumn columntgtAffTotalBugdRealNiv08;

            private global::System.Data.DataColumn columntgeLibelleReduitRuptureNiv03;

            private global::System.Data.DataColumn columntgeLibelleReduitRuptureNiv04;

            private global::System.Data.DataColumn columntgeLibelleReduitRuptureNiv05;

            private global::System.Data.DataColumn columntgeLibelleReduitRuptureNiv06;

            private global::System.Data.DataColumn columntgeLibelleReduitRuptureNiv07;

            private global::System.Data.DataColumn columntgeLibelleReduitRuptureNiv08;

            private global::System.Data.DataColumn columntghTrim01HourMinChaineNiv00;

            private global::System.Data.DataColumn columntghTrim02HourMinChaineNiv00;

            private global::System.Data.DataColumn columntghTrim03HourMinChaineNiv00;

            private global::System.Data.DataColumn columntghTrim04HourMinChaineNiv00;

            private global::System.Data.DataColumn columntghTotalGenHourMinChaineNiv00;

            private global::System.Data.DataColumn columntghTrim01HourMinChaineNiv01;

            private global::System.Data.DataColumn columntghTrim02HourMinChaineNiv01;

            private global::System.Data.DataColumn columntghTrim03HourMinChaineNiv01;

            private global::System.Data.DataColumn columntghTrim04HourMinChaineNiv01;

            private global::System.Data.DataColumn columntghTotalGenHourMinChaineNiv01;

            private global::System.Data.DataColumn columntghTrim01HourMinChaineNiv02;

            private global::System.Data.DataColumn columntghTrim02HourMinChaineNiv02;

            private global::System.Data.DataColumn columntghTrim03HourMinChaineNiv02;

            private global::System.Data.DataColumn columntghTrim04HourMinChaineNiv02;

            private global::System.Data.DataColumn columntghTotalGenHourMinChaineNiv02;

            private global::System.Data.DataColumn columntghTrim01HourMinChaineNiv03;

            private global::System.Data.DataColumn columntghTrim02HourMinChaineNiv03;

            private global::System.Data.DataColumn columntghTrim03HourMinChaineNiv03;

            private global::System.Data.DataColumn columntghTrim04HourMinChaineNiv03;

            private global::System.Data.DataColumn columntghTotalGenHourMinChaineNiv03;

            private global::System.Data.DataColumn columntghTrim01HourMinChaineNiv04;

            private global::System.Data.DataColumn columntghTrim02HourMinChaineNiv04;

            private global::System.Data.DataColumn columntghTrim03HourMinChaineNiv04;

            private global::System.Data.DataColumn columntghTrim04HourMinChaineNiv04;

            private global::System.Data.DataColumn columntghTotalGenHourMinChaineNiv04;

            private global::System.Data.DataColumn columntghTrim01HourMinChaineNiv05;

            private global::System.Data.DataColumn columntghTrim02HourMinChaineNiv05;

            private global::System.Data.DataColumn columntghTrim03HourMinChaineNiv05;

            private global::System.Data.DataColumn columntghTrim04HourMinChaineNiv05;

            private global::System.Data.DataColumn columntghTotalGenHourMinChaineNiv05;

            private global::System.Data.DataColumn columntghTrim01HourMinChaineNiv06;

            private global::System.Data.DataColumn columntghTrim02HourMinChaineNiv06;

            private global::System.Data.DataColumn columntghTrim03HourMinChaineNiv06;

            private global::System.Data.DataColumn columntghTrim04HourMinChaineNiv06;

            private global::System.Data.DataColumn columntghTotalGenHourMinChaineNiv06;

            private global::System.Data.DataColumn columntghTrim01HourMinChaineNiv07;

            private global::System.Data.DataColumn columntghTrim02HourMinChaineNiv07;

            private global::System.Data.DataColumn columntghTrim03HourMinChaineNiv07;

            private global::System.Data.DataColumn columntghTrim04HourMinChaineNiv07;

            private global::System.Data.DataColumn columntghTotalGenHourMinChaineNiv07;

            private global::System.Data.DataColumn columntghTrim01PrixVenteTotalNiv00;

            private global::System.Data.DataColumn columntghTrim02PrixVenteTotalNiv00;

            private global::System.Data.DataColumn columntghTrim03PrixVenteTotalNiv00;

            private global::System.Data.DataColumn columntghTrim04PrixVenteTotalNiv00;

            private global::System.Data.DataColumn columntghTotalGenPrixVenteNiv00;

            private global::System.Data.DataColumn columntghTrim01PrixVenteTotalNiv01;

            private global::System.Data.DataColumn columntghTrim02PrixVenteTotalNiv01;

            private global::System.Data.DataColumn columntghTrim03PrixVenteTotalNiv01;

            private global::System.Data.DataColumn columntghTrim04PrixVenteTotalNiv01;

            private global::System.Data.DataColumn columntghTotalGenPrixVenteNiv01;

            private global::System.Data.DataColumn columntghTrim01PrixVenteTotalNiv02;

            private global::System.Data.DataColumn columntghTrim02PrixVenteTotalNiv02;

            private global::System.Data.DataColumn columntghTrim03PrixVenteTotalNiv02;

            private global::System.Data.DataColumn columntghTrim04PrixVenteTotalNiv02;

            private global::System.Data.DataColumn columntghTotalGenPrixVenteNiv02;

            private global::System.Data.DataColumn columntghTrim01PrixVenteTotalNiv03;

            private global::System.Data.DataColumn columntghTrim02PrixVenteTotalNiv03;

            private global::System.Data.DataColumn columntghTrim03PrixVenteTotalNiv03;

            private global::System.Data.DataColumn columntghTrim04PrixVenteTotalNiv03;

            private global::System.Data.DataColumn columntghTotalGenPrixVenteNiv03;

            private global::System.Data.DataColumn columntghTrim01PrixVenteTotalNiv04;

            private global::System.Data.DataColumn columntghTrim02PrixVenteTotalNiv04;

            private global::System.Data.DataColumn columntghTrim03PrixVenteTotalNiv04;

            private global::System.Data.DataColumn columntghTrim04PrixVenteTotalNiv04;

            private global::System.Data.DataColumn columntghTotalGenPrixVenteNiv04;

            private global::System.Data.DataColumn columntghTrim01PrixVenteTotalNiv05;

            private global::System.Data.DataColumn columntghTrim02PrixVenteTotalNiv05;

            private global::System.Data.DataColumn columntghTrim03PrixVenteTotalNiv05;

            private global::System.Data.DataColumn columntghTrim04PrixVenteTotalNiv05;

            private global::System.Data.DataColumn columntghTotalGenPrixVenteNiv05;

            private global::System.Data.DataColumn columntghTrim01PrixVenteTotalNiv06;

            private global::System.Data.DataColumn columntghTrim02PrixVenteTotalNiv06;

            private global::System.Data.DataColumn columntghTrim03PrixVenteTotalNiv06;

            private global::System.Data.DataColumn columntghTrim04PrixVenteTotalNiv06;

            private global::System.Data.DataColumn columntghTotalGenPrixVenteNiv06;

            private global::System.Data.DataColumn columntghTotalGenPrixVenteNiv07;

            private global::System.Data.DataColumn columntghTrim01PrixRevientTotalNiv00;

            private global::System.Data.DataColumn columntghTrim02PrixRevientTotalNiv00;

            private global::System.Data.DataColumn columntghTrim03PrixRevientTotalNiv00;

            private global::System.Data.DataColumn columntghTrim04PrixRevientTotalNiv00;

            private global::System.Data.DataColumn columntghTotalGenPrixRevientNiv00;

            private global::System.Data.DataColumn columntghTrim01PrixRevientTotalNiv01;

            private global::System.Data.DataColumn columntghTrim02PrixRevientTotalNiv01;

            private global::System.Data.DataColumn columntghTrim03PrixRevientTotalNiv01;

            private global::System.Data.DataColumn columntghTrim04PrixRevientTotalNiv01;

            private global::System.Data.DataColumn columntghTotalGenPrixRevientNiv01;

            private global::System.Data.DataColumn columntghTrim01PrixRevientTotalNiv02;

            private global::System.Data.DataColumn columntghTrim02PrixRevientTotalNiv02;

            private global::System.Data.DataColumn columntghTrim03PrixRevientTotalNiv02;

            private global::System.Data.DataColumn columntghTrim04PrixRevientTotalNiv02;

            private global::System.Data.DataColumn columntghTotalGenPrixRevientNiv02;

            private global::System.Data.DataColumn columntghTrim01PrixRevientTotalNiv03;

            private global::System.Data.DataColumn columntghTrim02PrixRevientTotalNiv03;

            private global::System.Data.DataColumn columntghTrim03PrixRevientTotalNiv03;

            private global::System.Data.DataColumn columntghTrim04PrixRevientTotalNiv03;

            private global::System.Data.DataColumn columntghTotalGenPrixRevientNiv03;

            private global::System.Data.DataColumn columntghTrim01PrixRevientTotalNiv04;

            private global::System.Data.DataColumn columntghTrim02PrixRevientTotalNiv04;

            private global::System.Data.DataColumn columntghTrim03PrixRevientTotalNiv04;

            private global::System.Data.DataColumn columntghTrim04PrixRevientTotalNiv04;

            private global::System.Data.DataColumn columntghTotalGenPrixRevientNiv04;

            private global::System.Data.DataColumn columntghTrim01PrixRevientTotalNiv05;

            private global::System.Data.DataColumn columntghTrim02PrixRevientTotalNiv05;

            private global::System.Data.DataColumn columntghTrim03PrixRevientTotalNiv05;

            private global::System.Data.DataColumn columntghTrim04PrixRevientTotalNiv05;

            private global::System.Data.DataColumn columntghTotalGenPrixRevientNiv05;

            private global::System.Data.DataColumn columntghTrim01PrixRevientTotalNiv06;

            private global::System.Data.DataColumn columntghTrim02PrixRevientTotalNiv06;

            private global::System.Data.DataColumn columntghTrim03PrixRevientTotalNiv06;

            private global::System.Data.DataColumn columntghTrim04PrixRevientTotalNiv06;

            private global::System.Data.DataColumn columntghTotalGenPrixRevientNiv06;

            private global::System.Data.DataColumn columntghTotalGenPrixRevientNiv07;

            private global::System.Data.DataColumn columntghTrim01EcartPrixVentePrixRevientTotalNiv00;

            private global::System.Data.DataColumn columntghTrim02EcartPrixVentePrixRevientTotalNiv00;

            private global::System.Data.DataColumn columntghTrim03EcartPrixVentePrixRevientTotalNiv00;

            private global::System.Data.DataColumn columntghTrim04EcartPrixVentePrixRevientTotalNiv00;

            private global::System.Data.DataColumn columntghTotalGenEcartPrixVentePrixRevientNiv00;

            private global::System.Data.DataColumn columntghTrim01EcartPrixVentePrixRevientTotalNiv01;

            private global::System.Data.DataColumn columntghTrim02EcartPrixVentePrixRevientTotalNiv01;

            private global::System.Data.DataColumn columntghTrim03EcartPrixVentePrixRevientTotalNiv01;

            private global::System.Data.DataColumn columntghTrim04EcartPrixVentePrixRevientTotalNiv01;

            private global::System.Data.DataColumn columntghTotalGenEcartPrixVentePrixRevientNiv01;

            private global::System.Data.DataColumn columntghTrim01EcartPrixVentePrixRevientTotalNiv02;

            private global::System.Data.DataColumn columntghTrim02EcartPrixVentePrixRevientTotalNiv02;

            private global::System.Data.DataColumn columntghTrim03EcartPrixVentePrixRevientTotalNiv02;

            private global::System.Data.DataColumn columntghTrim04EcartPrixVentePrixRevientTotalNiv02;

            private global::System.Data.DataColumn columntghTotalGenEcartPrixVentePrixRevientNiv02;

            private global::System.Data.DataColumn columntghTrim01EcartPrixVentePrixRevientTotalNiv03;

            private global::System.Data.DataColumn columntghTrim02EcartPrixVentePrixRevientTotalNiv03;

            private global::System.Data.DataColumn columntghTrim03EcartPrixVentePrixRevientTotalNiv03;

            private global::System.Data.DataColumn columntghTrim04EcartPrixVentePrixRevientTotalNiv03;

            private global::System.Data.DataColumn columntghTotalGenEcartPrixVentePrixRevientNiv03;

            private global::System.Data.DataColumn columntghTrim01EcartPrixVentePrixRevientTotalNiv04;

            private global::System.Data.DataColumn columntghTrim02EcartPrixVentePrixRevientTotalNiv04;

            private global::System.Data.DataColumn columntghTrim03EcartPrixVentePrixRevientTotalNiv04;

            private global::System.Data.DataColumn columntghTrim04EcartPrixVentePrixRevientTotalNiv04;

            private global::System.Data.DataColumn columntghTotalGenEcartPrixVentePrixRevientNiv04;

            private global::System.Data.DataColumn columntghTrim01EcartPrixVentePrixRevientTotalNiv05;

            private global::System.Data.DataColumn columntghTrim02EcartPrixVentePrixRevientTotalNiv05;

            private global::System.Data.DataColumn columntghTrim03EcartPrixVentePrixRevientTotalNiv05;

            private global::System.Data.DataColumn columntghTrim04EcartPrixVentePrixRevientTotalNiv05;

            private global::System.Data.DataColumn columntghTotalGenEcartPrixVentePrixRevientNiv05;

            private global::System.Data.DataColumn columntghTrim01EcartPrixVentePrixRevientTotalNiv06;

            private global::System.Data.DataColumn columntghTrim02EcartPrixVentePrixRevientTotalNiv06;

            private global::System.Data.DataColumn columntghTrim03EcartPrixVentePrixRevientTotalNiv06;

            private global::System.Data.DataColumn columntghTrim04EcartPrixVentePrixRevientTotalNiv06;

            private global::System.Data.DataColumn columntghTotalGenEcartPrixVentePrixRevientNiv06;

            private global::System.Data.DataColumn columntghTotalGenEcartPrixVentePrixRevientNiv07;

            private global::System.Data.DataColumn columntgiTrim01HourMinChaineNiv00;

            private global::System.Data.DataColumn columntgiTrim02HourMinChaineNiv00;

            private global::System.Data.DataColumn columntgiTrim03HourMinChaineNiv00;

            private global::System.Data.DataColumn columntgiTrim04HourMinChaineNiv00;

            private global::System.Data.DataColumn columntgiTotalGenHourMinChaineNiv00;

            private global::System.Data.DataColumn columntgiTrim01HourMinChaineNiv01;

            private global::System.Data.DataColumn columntgiTrim02HourMinChaineNiv01;

            private global::System.Data.DataColumn columntgiTrim03HourMinChaineNiv01;

            private global::System.Data.DataColumn columntgiTrim04HourMinChaineNiv01;

            private global::System.Data.DataColumn columntgiTotalGenHourMinChaineNiv01;

            private global::System.Data.DataColumn columntgiTrim01HourMinChaineNiv02;

            private global::System.Data.DataColumn columntgiTrim02HourMinChaineNiv02;

            private global::System.Data.DataColumn columntgiTrim03HourMinChaineNiv02;

            private global::System.Data.DataColumn columntgiTrim04HourMinChaineNiv02;

            private global::System.Data.DataColumn columntgiTotalGenHourMinChaineNiv02;

            private global::System.Data.DataColumn columntgiTrim01HourMinChaineNiv03;

            private global::System.Data.DataColumn columntgiTrim02HourMinChaineNiv03;

            private global::System.Data.DataColumn columntgiTrim03HourMinChaineNiv03;

            private global::System.Data.DataColumn columntgiTrim04HourMinChaineNiv03;

            private global::System.Data.DataColumn columntgiTotalGenHourMinChaineNiv03;

            private global::System.Data.DataColumn columntgiTrim01HourMinChaineNiv04;

            private global::System.Data.DataColumn columntgiTrim02HourMinChaineNiv04;

            private global::System.Data.DataColumn columntgiTrim03HourMinChaineNiv04;

            private global::System.Data.DataColumn columntgiTrim04HourMinChaineNiv04;

            private global::System.Data.DataColumn columntgiTotalGenHourMinChaineNiv04;

            private global::System.Data.DataColumn columntgiTrim01HourMinChaineNiv05;

            private global::System.Data.DataColumn columntgiTrim02HourMinChaineNiv05;

            private global::System.Data.DataColumn columntgiTrim03HourMinChaineNiv05;

            private global::System.Data.DataColumn columntgiTrim04HourMinChaineNiv05;

            private global::System.Data.DataColumn columntgiTotalGenHourMinChaineNiv05;

            private global::System.Data.DataColumn columntgiTrim01HourMinChaineNiv06;

            private global::System.Data.DataColumn columntgiTrim02HourMinChaineNiv06;

            private global::System.Data.DataColumn columntgiTrim03HourMinChaineNiv06;

            private global::System.Data.DataColumn columntgiTrim04HourMinChaineNiv06;

            private global::System.Data.DataColumn columntgiTotalGenHourMinChaineNiv06;

            private global::System.Data.DataColumn columntgiTrim01HourMinChaineNiv07;

            private global::System.Data.DataColumn columntgiTrim02HourMinChaineNiv07;

            private global::System.Data.DataColumn columntgiTrim03HourMinChaineNiv07;

            private global::System.Data.DataColumn columntgiTrim04HourMinChaineNiv07;

            private global::System.Data.DataColumn columntgiTotalGenHourMinChaineNiv07;

            private global::System.Data.DataColumn columntgiTrim01PrixVenteTotalNiv00;

            private global::System.Data.DataColumn columntgiTrim02PrixVenteTotalNiv00;

            private global::System.Data.DataColumn columntgiTrim03PrixVenteTotalNiv00;

            private global::System.Data.DataColumn columntgiTrim04PrixVenteTotalNiv00;

            private global::System.Data.DataColumn columntgiTotalGenPrixVenteNiv00;

            private global::System.Data.DataColumn columntgiTrim01PrixVenteTotalNiv01;

            private global::System.Data.DataColumn columntgiTrim02PrixVenteTotalNiv01;

            private global::System.Data.DataColumn columntgiTrim03PrixVenteTotalNiv01;

            private global::System.Data.DataColumn columntgiTrim04PrixVenteTotalNiv01;

            private global::System.Data.DataColumn columntgiTotalGenPrixVenteNiv01;

            private global::System.Data.DataColumn columntgiTrim01PrixVenteTotalNiv02;

            private global::System.Data.DataColumn columntgiTrim02PrixVenteTotalNiv02;

            private global::System.Data.DataColumn columntgiTrim03PrixVenteTotalNiv02;

            private global::System.Data.DataColumn columntgiTrim04PrixVenteTotalNiv02;

            private global::System.Data.DataColumn columntgiTotalGenPrixVenteNiv02;

            private global::System.Data.DataColumn columntgiTrim01PrixVenteTotalNiv03;

            private global::System.Data.DataColumn columntgiTrim02PrixVenteTotalNiv03;

            private global::System.Data.DataColumn columntgiTrim03PrixVenteTotalNiv03;

            private global::System.Data.DataColumn columntgiTrim04PrixVenteTotalNiv03;

            private global::System.Data.DataColumn columntgiTotalGenPrixVenteNiv03;

            private global::System.Data.DataColumn columntgiTrim01PrixVenteTotalNiv04;

            private global::System.Data.DataColumn columntgiTrim02PrixVenteTotalNiv04;

            private global::System.Data.DataColumn columntgiTrim03PrixVenteTotalNiv04;

            private global::System.Data.DataColumn columntgiTrim04PrixVenteTotalNiv04;

            private global::System.Data.DataColumn columntgiTotalGenPrixVenteNiv04;

            private global::System.Data.DataColumn columntgiTrim01PrixVenteTotalNiv05;

            private global::System.Data.DataColumn columntgiTrim02PrixVenteTotalNiv05;

            private global::System.Data.DataColumn columntgiTrim03PrixVenteTotalNiv05;

            private global::System.Data.DataColumn columntgiTrim04PrixVenteTotalNiv05;

            private global::System.Data.DataColumn columntgiTotalGenPrixVenteNiv05;

            private global::System.Data.DataColumn columntgiTrim01PrixVenteTotalNiv06;

            private global::System.Data.DataColumn columntgiTrim02PrixVenteTotalNiv06;

            private global::System.Data.DataColumn columntgiTrim03PrixVenteTotalNiv06;

            private global::System.Data.DataColumn columntgiTrim04PrixVenteTotalNiv06;

            private global::System.Data.DataColumn columntgiTotalGenPrixVenteNiv06;

            private global::System.Data.DataColumn columntgiTotalGenPrixVenteNiv07;

            private global::System.Data.DataColumn columntgiTrim01PrixRevientTotalNiv00;

            private global::System.Data.DataColumn columntgiTrim02PrixRevientTotalNiv00;

            private global::System.Data.DataColumn columntgiTrim03PrixRevientTotalNiv00;

            private global::System.Data.DataColumn columntgiTrim04PrixRevientTotalNiv00;

            private global::System.Data.DataColumn columntgiTotalGenPrixRevientNiv00;

            private global::System.Data.DataColumn columntgiTrim01PrixRevientTotalNiv01;

            private global::System.Data.DataColumn columntgiTrim02PrixRevientTotalNiv01;

            private global::System.Data.DataColumn columntgiTrim03PrixRevientTotalNiv01;

            private global::System.Data.DataColumn columntgiTrim04PrixRevientTotalNiv01;

            private global::System.Data.DataColumn columntgiTotalGenPrixRevientNiv01;

            private global::System.Data.DataColumn columntgiTrim01PrixRevientTotalNiv02;

            private global::System.Data.DataColumn columntgiTrim02PrixRevientTotalNiv02;

            private global::System.Data.DataColumn columntgiTrim03PrixRevientTotalNiv02;

            private global::System.Data.DataColumn columntgiTrim04PrixRevientTotalNiv02;

            private global::System.Data.DataColumn columntgiTotalGenPrixRevientNiv02;

            private global::System.Data.DataColumn columntgiTrim01PrixRevientTotalNiv03;

            private global::System.Data.DataColumn columntgiTrim02PrixRevientTotalNiv03;

            private global::System.Data.DataColumn columntgiTrim03PrixRevientTotalNiv03;

            private global::System.Data.DataColumn columntgiTrim04PrixRevientTotalNiv03;

            private global::System.Data.DataColumn columntgiTotalGenPrixRevientNiv03;

            private global::System.Data.DataColumn columntgiTrim01PrixRevientTotalNiv04;

            private global::System.Data.DataColumn columntgiTrim02PrixRevientTotalNiv04;

            private global::System.Data.DataColumn columntgiTrim03PrixRevientTotalNiv04;

            private global::System.Data.DataColumn columntgiTrim04PrixRevientTotalNiv04;

            private global::System.Data.DataColumn columntgiTotalGenPrixRevientNiv04;

            private global::System.Data.DataColumn columntgiTrim01PrixRevientTotalNiv05;

            private global::System.Data.DataColumn columntgiTrim02PrixRevientTotalNiv05;

            private global::System.Data.DataColumn columntgiTrim03PrixRevientTotalNiv05;

            private global::System.Data.DataColumn columntgiTrim04PrixRevientTotalNiv05;

            private global::System.Data.DataColumn columntgiTotalGenPrixRevientNiv05;

            private global::System.Data.DataColumn columntgiTrim01PrixRevientTotalNiv06;

            private global::System.Data.DataColumn columntgiTrim02PrixRevientTotalNiv06;

            private global::System.Data.DataColumn columntgiTrim03PrixRevientTotalNiv06;

            private global::System.Data.DataColumn columntgiTrim04PrixRevientTotalNiv06;

            private global::System.Data.DataColumn columntgiTotalGenPrixRevientNiv06;

            private global::System.Data.DataColumn columntgiTotalGenPrixRevientNiv07;

            private global::System.Data.DataColumn columntgiTrim01EcartPrixVentePrixRevientTotalNiv00;

            private global::System.Data.DataColumn columntgiTrim02EcartPrixVentePrixRevientTotalNiv00;

            private global::System.Data.DataColumn columntgiTrim03EcartPrixVentePrixRevientTotalNiv00;

            private global::System.Data.DataColumn columntgiTrim04EcartPrixVentePrixRevientTotalNiv00;

            private global::System.Data.DataColumn columntgiTotalGenEcartPrixVentePrixRevientNiv00;

            private global::System.Data.DataColumn columntgiTrim01EcartPrixVentePrixRevientTotalNiv01;

            private global::System.Data.DataColumn columntgiTrim02EcartPrixVentePrixRevientTotalNiv01;

            private global::System.Data.DataColumn columntgiTrim03EcartPrixVentePrixRevientTotalNiv01;

            private global::System.Data.DataColumn columntgiTrim04EcartPrixVentePrixRevientTotalNiv01;

            private global::System.Data.DataColumn columntgiTotalGenEcartPrixVentePrixRevientNiv01;

            private global::System.Data.DataColumn columntgiTrim01EcartPrixVentePrixRevientTotalNiv02;

            private global::System.Data.DataColumn columntgiTrim02EcartPrixVentePrixRevientTotalNiv02;

            private global::System.Data.DataColumn columntgiTrim03EcartPrixVentePrixRevientTotalNiv02;

            private global::System.Data.DataColumn columntgiTrim04EcartPrixVentePrixRevientTotalNiv02;

            private global::System.Data.DataColumn columntgiTotalGenEcartPrixVentePrixRevientNiv02;

            private global::System.Data.DataColumn columntgiTrim01EcartPrixVentePrixRevientTotalNiv03;

            private global::System.Data.DataColumn columntgiTrim02EcartPrixVentePrixRevientTotalNiv03;

            private global::System.Data.DataColumn columntgiTrim03EcartPrixVentePrixRevientTotalNiv03;

            private global::System.Data.DataColumn columntgiTrim04EcartPrixVentePrixRevientTotalNiv03;

            private global::System.Data.DataColumn columntgiTotalGenEcartPrixVentePrixRevientNiv03;

            private global::System.Data.DataColumn columntgiTrim01EcartPrixVentePrixRevientTotalNiv04;

            private global::System.Data.DataColumn columntgiTrim02EcartPrixVentePrixRevientTotalNiv04;

            private global::System.Data.DataColumn columntgiTrim03EcartPrixVentePrixRevientTotalNiv04;

            private global::System.Data.DataColumn columntgiTrim04EcartPrixVentePrixRevientTotalNiv04;

            private global::System.Data.DataColumn columntgiTotalGenEcartPrixVentePrixRevientNiv04;

            private global::System.Data.DataColumn columntgiTrim01EcartPrixVentePrixRevientTotalNiv05;

            private global::System.Data.DataColumn columntgiTrim02EcartPrixVentePrixRevientTotalNiv05;

            private global::System.Data.DataColumn columntgiTrim03EcartPrixVentePrixRevientTotalNiv05;

            private global::System.Data.DataColumn columntgiTrim04EcartPrixVentePrixRevientTotalNiv05;

            private global::System.Data.DataColumn columntgiTotalGenEcartPrixVentePrixRevientNiv05;

            private global::System.Data.DataColumn columntgiTrim01EcartPrixVentePrixRevientTotalNiv06;

            private global::System.Data.DataColumn columntgiTrim02EcartPrixVentePrixRevientTotalNiv06;

            private global::System.Data.DataColumn columntgiTrim03EcartPrixVentePrixRevientTotalNiv06;

            private global::System.Data.DataColumn columntgiTrim04EcartPrixVentePrixRevientTotalNiv06;

            private global::System.Data.DataColumn columntgiTotalGenEcartPrixVentePrixRevientNiv06;

            private global::System.Data.DataColumn columntgiTotalGenEcartPrixVentePrixRevientNiv07;

            private global::System.Data.DataColumn columntgjTrim01HourMinChaineNiv00;

            private global::System.Data.DataColumn columntgjTrim02HourMinChaineNiv00;

            private global::System.Data.DataColumn columntgjTrim03HourMinChaineNiv00;

            private global::System.Data.DataColumn columntgjTrim04HourMinChaineNiv00;

            private global::System.Data.DataColumn columntgjTotalGenHourMinChaineNiv00;

            private global::System.Data.DataColumn columntgjTrim01HourMinChaineNiv01;

            private global::System.Data.DataColumn columntgjTrim02HourMinChaineNiv01;

            private global::System.Data.DataColumn columntgjTrim03HourMinChaineNiv01;

            private global::System.Data.DataColumn columntgjTrim04HourMinChaineNiv01;

            private global::System.Data.DataColumn columntgjTotalGenHourMinChaineNiv01;

            private global::System.Data.DataColumn columntgjTrim01HourMinChaineNiv02;

            private global::System.Data.DataColumn columntgjTrim02HourMinChaineNiv02;

            private global::System.Data.DataColumn columntgjTrim03HourMinChaineNiv02;

            private global::System.Data.DataColumn columntgjTrim04HourMinChaineNiv02;

            private global::System.Data.DataColumn columntgjTotalGenHourMinChaineNiv02;

            private global::System.Data.DataColumn columntgjTrim01HourMinChaineNiv03;

            private global::System.Data.DataColumn columntgjTrim02HourMinChaineNiv03;

            private global::System.Data.DataColumn columntgjTrim03HourMinChaineNiv03;

            private global::System.Data.DataColumn columntgjTrim04HourMinChaineNiv03;

            private global::System.Data.DataColumn columntgjTotalGenHourMinChaineNiv03;

            private global::System.Data.DataColumn columntgjTrim01HourMinChaineNiv04;

            private global::System.Data.DataColumn columntgjTrim02HourMinChaineNiv04;

            private global::System.Data.DataColumn columntgjTrim03HourMinChaineNiv04;

            private global::System.Data.DataColumn columntgjTrim04HourMinChaineNiv04;

            private global::System.Data.DataColumn columntgjTotalGenHourMinChaineNiv04;

            private global::System.Data.DataColumn columntgjTrim01HourMinChaineNiv05;

            private global::System.Data.DataColumn columntgjTrim02HourMinChaineNiv05;

            private global::System.Data.DataColumn columntgjTrim03HourMinChaineNiv05;

            private global::System.Data.DataColumn columntgjTrim04HourMinChaineNiv05;

            private global::System.Data.DataColumn columntgjTotalGenHourMinChaineNiv05;

            private global::System.Data.DataColumn columntgjTrim01HourMinChaineNiv06;

            private global::System.Data.DataColumn columntgjTrim02HourMinChaineNiv06;

            private global::System.Data.DataColumn columntgjTrim03HourMinChaineNiv06;

            private global::System.Data.DataColumn columntgjTrim04HourMinChaineNiv06;

            private global::System.Data.DataColumn columntgjTotalGenHourMinChaineNiv06;

            private global::System.Data.DataColumn columntgjTrim01HourMinChaineNiv07;

            private global::System.Data.DataColumn columntgjTrim02HourMinChaineNiv07;

            private global::System.Data.DataColumn columntgjTrim03HourMinChaineNiv07;

            private global::System.Data.DataColumn columntgjTrim04HourMinChaineNiv07;

            private global::System.Data.DataColumn columntgjTotalGenHourMinChaineNiv07;

            private global::System.Data.DataColumn columntgjTrim01PrixVenteTotalNiv00;

            private global::System.Data.DataColumn columntgjTrim02PrixVenteTotalNiv00;

            private global::System.Data.DataColumn columntgjTrim03PrixVenteTotalNiv00;

            private global::System.Data.DataColumn columntgjTrim04PrixVenteTotalNiv00;

            private global::System.Data.DataColumn columntgjTotalGenPrixVenteNiv00;

            private global::System.Data.DataColumn columntgjTrim01PrixVenteTotalNiv01;

            private global::System.Data.DataColumn columntgjTrim02PrixVenteTotalNiv01;

            private global::System.Data.DataColumn columntgjTrim03PrixVenteTotalNiv01;

            private global::System.Data.DataColumn columntgjTrim04PrixVenteTotalNiv01;

            private global::System.Data.DataColumn columntgjTotalGenPrixVenteNiv01;

            private global::System.Data.DataColumn columntgjTrim01PrixVenteTotalNiv02;

            private global::System.Data.DataColumn columntgjTrim02PrixVenteTotalNiv02;

            private global::System.Data.DataColumn columntgjTrim03PrixVenteTotalNiv02;

            private global::System.Data.DataColumn columntgjTrim04PrixVenteTotalNiv02;

            private global::System.Data.DataColumn columntgjTotalGenPrixVenteNiv02;

            private global::System.Data.DataColumn columntgjTrim01PrixVenteTotalNiv03;

            private global::System.Data.DataColumn columntgjTrim02PrixVenteTotalNiv03;

            private global::System.Data.DataColumn columntgjTrim03PrixVenteTotalNiv03;

            private global::System.Data.DataColumn columntgjTrim04PrixVenteTotalNiv03;

            private global::System.Data.DataColumn columntgjTotalGenPrixVenteNiv03;

            private global::System.Data.DataColumn columntgjTrim01PrixVenteTotalNiv04;

            private global::System.Data.DataColumn columntgjTrim02PrixVenteTotalNiv04;

            private global::System.Data.DataColumn columntgjTrim03PrixVenteTotalNiv04;

            private global::System.Data.DataColumn columntgjTrim04PrixVenteTotalNiv04;

            private global::System.Data.DataColumn columntgjTotalGenPrixVenteNiv04;

            private global::System.Data.DataColumn columntgjTrim01PrixVenteTotalNiv05;

            private global::System.Data.DataColumn columntgjTrim02PrixVenteTotalNiv05;

            private global::System.Data.DataColumn columntgjTrim03PrixVenteTotalNiv05;

            private global::System.Data.DataColumn columntgjTrim04PrixVenteTotalNiv05;

            private global::System.Data.DataColumn columntgjTotalGenPrixVenteNiv05;

            private global::System.Data.DataColumn columntgjTrim01PrixVenteTotalNiv06;

            private global::System.Data.DataColumn columntgjTrim02PrixVenteTotalNiv06;

            private global::System.Data.DataColumn columntgjTrim03PrixVenteTotalNiv06;

            private global::System.Data.DataColumn columntgjTrim04PrixVenteTotalNiv06;

            private global::System.Data.DataColumn columntgjTotalGenPrixVenteNiv06;

            private global::System.Data.DataColumn columntgjTotalGenPrixVenteNiv07;

            private global::System.Data.DataColumn columntgjTrim01PrixRevientTotalNiv00;

            private global::System.Data.DataColumn columntgjTrim02PrixRevientTotalNiv00;

            private global::System.Data.DataColumn columntgjTrim03PrixRevientTotalNiv00;

            private global::System.Data.DataColumn columntgjTrim04PrixRevientTotalNiv00;

            private global::System.Data.DataColumn columntgjTotalGenPrixRevientNiv00;

            private global::System.Data.DataColumn columntgjTrim01PrixRevientTotalNiv01;

            private global::System.Data.DataColumn columntgjTrim02PrixRevientTotalNiv01;

            private global::System.Data.DataColumn columntgjTrim03PrixRevientTotalNiv01;

            private global::System.Data.DataColumn columntgjTrim04PrixRevientTotalNiv01;

            private global::System.Data.DataColumn columntgjTotalGenPrixRevientNiv01;

            private global::System.Data.DataColumn columntgjTrim01PrixRevientTotalNiv02;

            private global::System.Data.DataColumn columntgjTrim02PrixRevientTotalNiv02;

            private global::System.Data.DataColumn columntgjTrim03PrixRevientTotalNiv02;

            private global::System.Data.DataColumn columntgjTrim04PrixRevientTotalNiv02;

            private global::System.Data.DataColumn columntgjTotalGenPrixRevientNiv02;

            private global::System.Data.DataColumn columntgjTrim01PrixRevientTotalNiv03;

            private global::System.Data.DataColumn columntgjTrim02PrixRevientTotalNiv03;

            private global::System.Data.DataColumn columntgjTrim03PrixRevientTotalNiv03;

            private global::System.Data.DataColumn columntgjTrim04PrixRevientTotalNiv03;

            private global::System.Data.DataColumn columntgjTotalGenPrixRevientNiv03;

            private global::System.Data.DataColumn columntgjTrim01PrixRevientTotalNiv04;

            private global::System.Data.DataColumn columntgjTrim02PrixRevientTotalNiv04;

            private global::System.Data.DataColumn columntgjTrim03PrixRevientTotalNiv04;

            private global::System.Data.DataColumn columntgjTrim04PrixRevientTotalNiv04;

            private global::System.Data.DataColumn columntgjTotalGenPrixRevientNiv04;

            private global::System.Data.DataColumn columntgjTrim01PrixRevientTotalNiv05;

            private global::System.Data.DataColumn columntgjTrim02PrixRevientTotalNiv05;

            private global::System.Data.DataColumn columntgjTrim03PrixRevientTotalNiv05;

            private global::System.Data.DataColumn columntgjTrim04PrixRevientTotalNiv05;

            private global::System.Data.DataColumn columntgjTotalGenPrixRevientNiv05;

            private global::System.Data.DataColumn columntgjTrim01PrixRevientTotalNiv06;

            private global::System.Data.DataColumn columntgjTrim02PrixRevientTotalNiv06;

            private global::System.Data.DataColumn columntgjTrim03PrixRevientTotalNiv06;

            private global::System.Data.DataColumn columntgjTrim04PrixRevientTotalNiv06;

            private global::System.Data.DataColumn columntgjTotalGenPrixRevientNiv06;

            private global::System.Data.DataColumn columntgjTotalGenPrixRevientNiv07;

            private global::System.Data.DataColumn columntgjTrim01EcartPrixVentePrixRevientTotalNiv00;

            private global::System.Data.DataColumn columntgjTrim02EcartPrixVentePrixRevientTotalNiv00;

            private global::System.Data.DataColumn columntgjTrim03EcartPrixVentePrixRevientTotalNiv00;

            private global::System.Data.DataColumn columntgjTrim04EcartPrixVentePrixRevientTotalNiv00;

            private global::System.Data.DataColumn columntgjTotalGenEcartPrixVentePrixRevientNiv00;

            private global::System.Data.DataColumn columntgjTrim01EcartPrixVentePrixRevientTotalNiv01;

            private global::System.Data.DataColumn columntgjTrim02EcartPrixVentePrixRevientTotalNiv01;

            private global::System.Data.DataColumn columntgjTrim03EcartPrixVentePrixRevientTotalNiv01;

            private global::System.Data.DataColumn columntgjTrim04EcartPrixVentePrixRevientTotalNiv01;

            private global::System.Data.DataColumn columntgjTotalGenEcartPrixVentePrixRevientNiv01;

            private global::System.Data.DataColumn columntgjTrim01EcartPrixVentePrixRevientTotalNiv02;

            private global::System.Data.DataColumn columntgjTrim02EcartPrixVentePrixRevientTotalNiv02;

            private global::System.Data.DataColumn columntgjTrim03EcartPrixVentePrixRevientTotalNiv02;

            private global::System.Data.DataColumn columntgjTrim04EcartPrixVentePrixRevientTotalNiv02;

            private global::System.Data.DataColumn columntgjTotalGenEcartPrixVentePrixRevientNiv02;

            private global::System.Data.DataColumn columntgjTrim01EcartPrixVentePrixRevientTotalNiv03;

            private global::System.Data.DataColumn columntgjTrim02EcartPrixVentePrixRevientTotalNiv03;

            private global::System.Data.DataColumn columntgjTrim03EcartPrixVentePrixRevientTotalNiv03;

            private global::System.Data.DataColumn columntgjTrim04EcartPrixVentePrixRevientTotalNiv03;

            private global::System.Data.DataColumn columntgjTotalGenEcartPrixVentePrixRevientNiv03;

            private global::System.Data.DataColumn columntgjTrim01EcartPrixVentePrixRevientTotalNiv04;

            private global::System.Data.DataColumn columntgjTrim02EcartPrixVentePrixRevientTotalNiv04;

            private global::System.Data.DataColumn columntgjTrim03EcartPrixVentePrixRevientTotalNiv04;

            private global::System.Data.DataColumn columntgjTrim04EcartPrixVentePrixRevientTotalNiv04;

            private global::System.Data.DataColumn columntgjTotalGenEcartPrixVentePrixRevientNiv04;

            private global::System.Data.DataColumn columntgjTrim01EcartPrixVentePrixRevientTotalNiv05;

            private global::System.Data.DataColumn columntgjTrim02EcartPrixVentePrixRevientTotalNiv05;

            private global::System.Data.DataColumn columntgjTrim03EcartPrixVentePrixRevientTotalNiv05;

            private global::System.Data.DataColumn columntgjTrim04EcartPrixVentePrixRevientTotalNiv05;

            private global::System.Data.DataColumn columntgjTotalGenEcartPrixVentePrixRevientNiv05;

            private global::System.Data.DataColumn columntgjTrim01EcartPrixVentePrixRevientTotalNiv06;

            private global::System.Data.DataColumn columntgjTrim02EcartPrixVentePrixRevientTotalNiv06;

            private global::System.Data.DataColumn columntgjTrim03EcartPrixVentePrixRevientTotalNiv06;

            private global::System.Data.DataColumn columntgjTrim04EcartPrixVentePrixRevientTotalNiv06;

            private global::System.Data.DataColumn columntgjTotalGenEcartPrixVentePrixRevientNiv06;

            private global::System.Data.DataColumn columntgjTotalGenEcartPrixVentePrixRevientNiv07;
        }
    }
}
