#pragma warning disable 1591

namespace BillingDAO.DataSets {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class dsTempBudgAct04_04 : global::System.Data.DataSet {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class viewTempBudgAct04_04DataTable : global::System.Data.TypedTableBase<viewTempBudgAct04_04Row> {
            
            private global::System.Data.DataColumn columntbqNoPoste;
            
            private global::System.Data.DataColumn columntbqNoEnreg;
            
            private global::System.Data.DataColumn columntbqCodeApplication;
            
            private global::System.Data.DataColumn columntbqCodeEntite;
            
            private global::System.Data.DataColumn columntbqCodeDossier;
            
            private global::System.Data.DataColumn columntbqLibelleEntite;
            
            private global::System.Data.DataColumn columntbqLibelleDossier;
            
            private global::System.Data.DataColumn columntbqDateDebFrm;
            
            private global::System.Data.DataColumn columntbqDateFinFrm;
            
            private global::System.Data.DataColumn columntbqMois01HourMinChaineTotal;
            
            private global::System.Data.DataColumn columntbqMois02HourMinChaineTotal;
            
            private global::System.Data.DataColumn columntbqMois03HourMinChaineTotal;
            
            private global::System.Data.DataColumn columntbqTotalGenHourMinChaineTotal;
            
            private global::System.Data.DataColumn columntbqMois01PrixVenteTotal;
            
            private global::System.Data.DataColumn columntbqMois01PrixRevientTotal;
            
            private global::System.Data.DataColumn columntbqMois01EcartPrixVentePrixRevientTotal;
            
            private global::System.Data.DataColumn columntbqMois02PrixVenteTotal;
            
            private global::System.Data.DataColumn columntbqMois02PrixRevientTotal;
            
            private global::System.Data.DataColumn columntbqMois02EcartPrixVentePrixRevientTotal;
            
            private global::System.Data.DataColumn columntbqMois03PrixVenteTotal;
            
            private global::System.Data.DataColumn columntbqMois03PrixRevientTotal;
            
            private global::System.Data.DataColumn columntbqMois03EcartPrixVentePrixRevientTotal;
            
            private global::System.Data.DataColumn columntbqTotalGenPrixVenteTotal;
            
            private global::System.Data.DataColumn columntbqTotalGenPrixRevientTotal;
            
            private global::System.Data.DataColumn columntbqTotalGenEcartPrixVentePrixRevientTotal;
            
            private global::System.Data.DataColumn columntbqTotalGenPrixVenteTotGen;
            
            private global::System.Data.DataColumn columntbqTotalGenPrixRevientTotGen;
            
            private global::System.Data.DataColumn columntbqTotalGenEcartPrixVentePrixRevientTotGen;
            
            private global::System.Data.DataColumn columntbqMois01Nom;
            
            private global::System.Data.DataColumn columntbqMois01Annee;
            
            private global::System.Data.DataColumn columntbqMois02Nom;
            
            private global::System.Data.DataColumn columntbqMois02Annee;
            
            private global::System.Data.DataColumn columntbqMois03Nom;
            
            private global::System.Data.DataColumn columntbqMois03Annee;
            
            private global::System.Data.DataColumn columntgaTotalGenHourMinChaineNiv00;
            
            private global::System.Data.DataColumn columntgaTotalGenHourMinChaineNiv01;
            
            private global::System.Data.DataColumn columntgaTotalGenHourMinChaineNiv02;
            
            private global::System.Data.DataColumn columntgaMois01HourMinChaineNiv03;
            
            private global::System.Data.DataColumn columntgaMois02HourMinChaineNiv03;
            
            private global::System.Data.DataColumn columntgaMois03HourMinChaineNiv03;
            
            private global::System.Data.DataColumn columntgaTotalGenHourMinChaineNiv03;
            
            private global::System.Data.DataColumn columntgaMois01HourMinChaineNiv04;
            
            private global::System.Data.DataColumn columntgaMois02HourMinChaineNiv04;
            
            private global::System.Data.DataColumn columntgaMois03HourMinChaineNiv04;
            
            private global::System.Data.DataColumn columntgaTotalGenHourMinChaineNiv04;
            
            private global::System.Data.DataColumn columntgaMois01HourMinChaineNiv05;
            
            private global::System.Data.DataColumn columntgaMois02HourMinChaineNiv05;
            
            private global::System.Data.DataColumn columntgaMois03HourMinChaineNiv05;
            
            private global::System.Data.DataColumn columntgaTotalGenHourMinChaineNiv05;
            
            private global::System.Data.DataColumn columntgaMois01HourMinChaineNiv06;
            
            private global::System.Data.DataColumn columntgaMois02HourMinChaineNiv06;
            
            private global::System.Data.DataColumn columntgaMois03HourMinChaineNiv06;
            
            private global::System.Data.DataColumn columntgaTotalGenHourMinChaineNiv06;
            
            private global::System.Data.DataColumn columntgaTotalGenHourMinChaineNiv07;
            
            private global::System.Data.DataColumn columntgaTotalGenPrixVenteNiv00;
            
            private global::System.Data.DataColumn columntgaTotalGenPrixVenteNiv01;
            
            private global::System.Data.DataColumn columntgaTotalGenPrixVenteNiv02;
            
            private global::System.Data.DataColumn columntgaMois01PrixVenteTotalNiv03;
            
            private global::System.Data.DataColumn columntgaMois02PrixVenteTotalNiv03;
            
            private global::System.Data.DataColumn columntgaMois03PrixVenteTotalNiv03;
            
            private global::System.Data.DataColumn columntgaTotalGenPrixVenteNiv03;
            
            private global::System.Data.DataColumn columntgaMois01PrixVenteTotalNiv04;
            
            private global::System.Data.DataColumn columntgaMois02PrixVenteTotalNiv04;
            
            private global::System.Data.DataColumn columntgaMois03PrixVenteTotalNiv04;
            
            private global::System.Data.DataColumn columntgaTotalGenPrixVenteNiv04;
            
            private global::System.Data.DataColumn columntgaMois01PrixVenteTotalNiv05;
            
            private global::System.Data.DataColumn columntgaMois02PrixVenteTotalNiv05;
            
            private global::System.Data.DataColumn columntgaMois03PrixVenteTotalNiv05;
            
            private global::System.Data.DataColumn columntgaTotalGenPrixVenteNiv05;
            
            private global::System.Data.DataColumn columntgaMois01PrixVenteTotalNiv06;
            
            private global::System.Data.DataColumn columntgaMois02PrixVenteTotalNiv06;
            
            private global::System.Data.DataColumn columntgaMois03PrixVenteTotalNiv06;
            
            private global::System.Data.DataColumn columntgaTotalGenPrixVenteNiv06;
            
            private global::System.Data.DataColumn columntgaTotalGenPrixVenteNiv07;
            
            private global::System.Data.DataColumn columntgaTotalGenPrixRevientNiv00;
            
            private global::System.Data.DataColumn columntgaTotalGenPrixRevientNiv01;
            
            private global::System.Data.DataColumn columntgaTotalGenPrixRevientNiv02;
            
            private global::System.Data.DataColumn columntgaMois01PrixRevientTotalNiv03;
            
            private global::System.Data.DataColumn columntgaMois02PrixRevientTotalNiv03;
            
            private global::System.Data.DataColumn columntgaMois03PrixRevientTotalNiv03;
            
            private global::System.Data.DataColumn columntgaTotalGenPrixRevientNiv03;
            
            private global::System.Data.DataColumn columntgaMois01PrixRevientTotalNiv04;
            
            private global::System.Data.DataColumn columntgaMois02PrixRevientTotalNiv04;
            
            private global::System.Data.DataColumn columntgaMois03PrixRevientTotalNiv04;
            
            private global::System.Data.DataColumn columntgaTotalGenPrixRevientNiv04;
            
            private global::System.Data.DataColumn columntgaMois01PrixRevientTotalNiv05;
            
            private global::System.Data.DataColumn columntgaMois02PrixRevientTotalNiv05;
            
            private global::System.Data.DataColumn columntgaMois03PrixRevientTotalNiv05;
            
            private global::System.Data.DataColumn columntgaTotalGenPrixRevientNiv05;
            
            private global::System.Data.DataColumn columntgaMois01PrixRevientTotalNiv06;
            
            private global::System.Data.DataColumn columntgaMois02PrixRevientTotalNiv06;
            
            private global::System.Data.DataColumn columntgaMois03PrixRevientTotalNiv06;
            
            private global::System.Data.DataColumn columntgaTotalGenPrixRevientNiv06;
            
            private global::System.Data.DataColumn columntgaTotalGenPrixRevientNiv07;
            
            private global::System.Data.DataColumn columntgaTotalGenEcartPrixVentePrixRevientNiv00;
            
            private global::System.Data.DataColumn columntgaTotalGenEcartPrixVentePrixRevientNiv01;
            
            private global::System.Data.DataColumn columntgaTotalGenEcartPrixVentePrixRevientNiv02;
            
            private global::System.Data.DataColumn columntgaMois01EcartPrixVentePrixRevientTotalNiv03;
            
            private global::System.Data.DataColumn columntgaMois02EcartPrixVentePrixRevientTotalNiv03;
            
            private global::System.Data.DataColumn columntgaMois03EcartPrixVentePrixRevientTotalNiv03;
            
            private global::System.Data.DataColumn columntgaTotalGenEcartPrixVentePrixRevientNiv03;
            
            private global::System.Data.DataColumn columntgaMois01EcartPrixVentePrixRevientTotalNiv04;
            
            private global::System.Data.DataColumn columntgaMois02EcartPrixVentePrixRevientTotalNiv04;
            
            private global::System.Data.DataColumn columntgaMois03EcartPrixVentePrixRevientTotalNiv04;
            
            private global::System.Data.DataColumn columntgaTotalGenEcartPrixVentePrixRevientNiv04;
            
            private global::System.Data.DataColumn columntgaMois01EcartPrixVentePrixRevientTotalNiv05;
            
            private global::System.Data.DataColumn columntgaMois02EcartPrixVentePrixRevientTotalNiv05;
            
            private global::System.Data.DataColumn columntgaMois03EcartPrixVentePrixRevientTotalNiv05;
            
            private global::System.Data.DataColumn columntgaTotalGenEcartPrixVentePrixRevientNiv05;
            
            private global::System.Data.DataColumn columntgaMois01EcartPrixVentePrixRevientTotalNiv06;
            
            private global::System.Data.DataColumn columntgaMois02EcartPrixVentePrixRevientTotalNiv06;
            
            private global::System.Data.DataColumn columntgaMois03EcartPrixVentePrixRevientTotalNiv06;
            
            private global::System.Data.DataColumn columntgaTotalGenEcartPrixVentePrixRevientNiv06;
            
            private global::System.Data.DataColumn columntgaTotalGenEcartPrixVentePrixRevientNiv07;
            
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
            
            private global::System.Data.DataColumn columntgbMois01HourMinChaineNiv00;
            
            private global::System.Data.DataColumn columntgbMois02HourMinChaineNiv00;
            
            private global::System.Data.DataColumn columntgbMois03HourMinChaineNiv00;
            
            private global::System.Data.DataColumn columntgbTotalGenHourMinChaineNiv00;
            
            private global::System.Data.DataColumn columntgbMois01HourMinChaineNiv01;
            
            private global::System.Data.DataColumn columntgbMois02HourMinChaineNiv01;
            
            private global::System.Data.DataColumn columntgbMois03HourMinChaineNiv01;
            
            private global::System.Data.DataColumn columntgbTotalGenHourMinChaineNiv01;
            
            private global::System.Data.DataColumn columntgbMois01HourMinChaineNiv02;
            
            private global::System.Data.DataColumn columntgbMois02HourMinChaineNiv02;
            
            private global::System.Data.DataColumn columntgbMois03HourMinChaineNiv02;
            
            private global::System.Data.DataColumn columntgbTotalGenHourMinChaineNiv02;
            
            private global::System.Data.DataColumn columntgbMois01HourMinChaineNiv03;
            
            private global::System.Data.DataColumn columntgbMois02HourMinChaineNiv03;
            
            private global::System.Data.DataColumn columntgbMois03HourMinChaineNiv03;
            
            private global::System.Data.DataColumn columntgbTotalGenHourMinChaineNiv03;
            
            private global::System.Data.DataColumn columntgbMois01HourMinChaineNiv04;
            
            private global::System.Data.DataColumn columntgbMois02HourMinChaineNiv04;
            
            private global::System.Data.DataColumn columntgbMois03HourMinChaineNiv04;
            
            private global::System.Data.DataColumn columntgbTotalGenHourMinChaineNiv04;
            
            private global::System.Data.DataColumn columntgbMois01HourMinChaineNiv05;
            
            private global::System.Data.DataColumn columntgbMois02HourMinChaineNiv05;
            
            private global::System.Data.DataColumn columntgbMois03HourMinChaineNiv05;
            
            private global::System.Data.DataColumn columntgbTotalGenHourMinChaineNiv05;
            
            private global::System.Data.DataColumn columntgbMois01HourMinChaineNiv06;
            
            private global::System.Data.DataColumn columntgbMois02HourMinChaineNiv06;
            
            private global::System.Data.DataColumn columntgbMois03HourMinChaineNiv06;
            
            private global::System.Data.DataColumn columntgbTotalGenHourMinChaineNiv06;
            
            private global::System.Data.DataColumn columntgbMois01HourMinChaineNiv07;
            
            private global::System.Data.DataColumn columntgbMois02HourMinChaineNiv07;
            
            private global::System.Data.DataColumn columntgbMois03HourMinChaineNiv07;
            
            private global::System.Data.DataColumn columntgbTotalGenHourMinChaineNiv07;
            
            private global::System.Data.DataColumn columntgbMois01PrixVenteTotalNiv00;
            
            private global::System.Data.DataColumn columntgbMois02PrixVenteTotalNiv00;
            
            private global::System.Data.DataColumn columntgbMois03PrixVenteTotalNiv00;
            
            private global::System.Data.DataColumn columntgbTotalGenPrixVenteNiv00;
            
            private global::System.Data.DataColumn columntgbMois01PrixVenteTotalNiv01;
            
            private global::System.Data.DataColumn columntgbMois02PrixVenteTotalNiv01;
            
            private global::System.Data.DataColumn columntgbMois03PrixVenteTotalNiv01;
            
            private global::System.Data.DataColumn columntgbTotalGenPrixVenteNiv01;
            
            private global::System.Data.DataColumn columntgbMois01PrixVenteTotalNiv02;
            
            private global::System.Data.DataColumn columntgbMois02PrixVenteTotalNiv02;
            
            private global::System.Data.DataColumn columntgbMois03PrixVenteTotalNiv02;
            
            private global::System.Data.DataColumn columntgbTotalGenPrixVenteNiv02;
            
            private global::System.Data.DataColumn columntgbMois01PrixVenteTotalNiv03;
            
            private global::System.Data.DataColumn columntgbMois02PrixVenteTotalNiv03;
            
            private global::System.Data.DataColumn columntgbMois03PrixVenteTotalNiv03;
            
            private global::System.Data.DataColumn columntgbTotalGenPrixVenteNiv03;
            
            private global::System.Data.DataColumn columntgbMois01PrixVenteTotalNiv04;
            
            private global::System.Data.DataColumn columntgbMois02PrixVenteTotalNiv04;
            
            private global::System.Data.DataColumn columntgbMois03PrixVenteTotalNiv04;
            
            private global::System.Data.DataColumn columntgbTotalGenPrixVenteNiv04;
            
            private global::System.Data.DataColumn columntgbMois01PrixVenteTotalNiv05;
            
            private global::System.Data.DataColumn columntgbMois02PrixVenteTotalNiv05;
            
            private global::System.Data.DataColumn columntgbMois03PrixVenteTotalNiv05;
            
            private global::System.Data.DataColumn columntgbTotalGenPrixVenteNiv05;
            
            private global::System.Data.DataColumn columntgbMois01PrixVenteTotalNiv06;
            
            private global::System.Data.DataColumn columntgbMois02PrixVenteTotalNiv06;
            
            private global::System.Data.DataColumn columntgbMois03PrixVenteTotalNiv06;
            
            private global::System.Data.DataColumn columntgbTotalGenPrixVenteNiv06;
            
            private global::System.Data.DataColumn columntgbTotalGenPrixVenteNiv07;
            
            private global::System.Data.DataColumn columntgbMois01PrixRevientTotalNiv00;
            
            private global::System.Data.DataColumn columntgbMois02PrixRevientTotalNiv00;
            
            private global::System.Data.DataColumn columntgbMois03PrixRevientTotalNiv00;
            
            private global::System.Data.DataColumn columntgbTotalGenPrixRevientNiv00;
            
            private global::System.Data.DataColumn columntgbMois01PrixRevientTotalNiv01;
            
            private global::System.Data.DataColumn columntgbMois02PrixRevientTotalNiv01;
            
            private global::System.Data.DataColumn columntgbMois03PrixRevientTotalNiv01;
            
            private global::System.Data.DataColumn columntgbTotalGenPrixRevientNiv01;
            
            private global::System.Data.DataColumn columntgbMois01PrixRevientTotalNiv02;
            
            private global::System.Data.DataColumn columntgbMois02PrixRevientTotalNiv02;
            
            private global::System.Data.DataColumn columntgbMois03PrixRevientTotalNiv02;
            
            private global::System.Data.DataColumn columntgbTotalGenPrixRevientNiv02;
            
            private global::System.Data.DataColumn columntgbMois01PrixRevientTotalNiv03;
            
            private global::System.Data.DataColumn columntgbMois02PrixRevientTotalNiv03;
            
            private global::System.Data.DataColumn columntgbMois03PrixRevientTotalNiv03;
            
            private global::System.Data.DataColumn columntgbTotalGenPrixRevientNiv03;
            
            private global::System.Data.DataColumn columntgbMois01PrixRevientTotalNiv04;
            
            private global::System.Data.DataColumn columntgbMois02PrixRevientTotalNiv04;
            
            private global::System.Data.DataColumn columntgbMois03PrixRevientTotalNiv04;
            
            private global::System.Data.DataColumn columntgbTotalGenPrixRevientNiv04;
            
            private global::System.Data.DataColumn columntgbMois01PrixRevientTotalNiv05;
            
            private global::System.Data.DataColumn columntgbMois02PrixRevientTotalNiv05;
            
            private global::System.Data.DataColumn columntgbMois03PrixRevientTotalNiv05;
            
            private global::System.Data.DataColumn columntgbTotalGenPrixRevientNiv05;
            
            private global::System.Data.DataColumn columntgbMois01PrixRevientTotalNiv06;
            
            private global::System.Data.DataColumn columntgbMois02PrixRevientTotalNiv06;
            
            private global::System.Data.DataColumn columntgbMois03PrixRevientTotalNiv06;
            
            private global::System.Data.DataColumn columntgbTotalGenPrixRevientNiv06;
            
            private global::System.Data.DataColumn columntgbTotalGenPrixRevientNiv07;
            
            private global::System.Data.DataColumn columntgbMois01EcartPrixVentePrixRevientTotalNiv00;
            
            private global::System.Data.DataColumn columntgbMois02EcartPrixVentePrixRevientTotalNiv00;
            
            private global::System.Data.DataColumn columntgbMois03EcartPrixVentePrixRevientTotalNiv00;
            
            private global::System.Data.DataColumn columntgbTotalGenEcartPrixVentePrixRevientNiv00;
            
            private global::System.Data.DataColumn columntgbMois01EcartPrixVentePrixRevientTotalNiv01;
            
            private global::System.Data.DataColumn columntgbMois02EcartPrixVentePrixRevientTotalNiv01;
            
            private global::System.Data.DataColumn columntgbMois03EcartPrixVentePrixRevientTotalNiv01;
            
            private global::System.Data.DataColumn columntgbTotalGenEcartPrixVentePrixRevientNiv01;
            
            private global::System.Data.DataColumn columntgbMois01EcartPrixVentePrixRevientTotalNiv02;
            
            private global::System.Data.DataColumn columntgbMois02EcartPrixVentePrixRevientTotalNiv02;
            
            private global::System.Data.DataColumn columntgbMois03EcartPrixVentePrixRevientTotalNiv02;
            
            private global::System.Data.DataColumn columntgbTotalGenEcartPrixVentePrixRevientNiv02;
            
            private global::System.Data.DataColumn columntgbMois01EcartPrixVentePrixRevientTotalNiv03;
            
            private global::System.Data.DataColumn columntgbMois02EcartPrixVentePrixRevientTotalNiv03;
            
            private global::System.Data.DataColumn columntgbMois03EcartPrixVentePrixRevientTotalNiv03;
            
            private global::System.Data.DataColumn columntgbTotalGenEcartPrixVentePrixRevientNiv03;
            
            private global::System.Data.DataColumn columntgbMois01EcartPrixVentePrixRevientTotalNiv04;
            
            private global::System.Data.DataColumn columntgbMois02EcartPrixVentePrixRevientTotalNiv04;
            
            private global::System.Data.DataColumn columntgbMois03EcartPrixVentePrixRevientTotalNiv04;
            
            private global::System.Data.DataColumn columntgbTotalGenEcartPrixVentePrixRevientNiv04;
            
            private global::System.Data.DataColumn columntgbMois01EcartPrixVentePrixRevientTotalNiv05;
            
            private global::System.Data.DataColumn columntgbMois02EcartPrixVentePrixRevientTotalNiv05;
            
            private global::System.Data.DataColumn columntgbMois03EcartPrixVentePrixRevientTotalNiv05;
            
            private global::System.Data.DataColumn columntgbTotalGenEcartPrixVentePrixRevientNiv05;
            
            private global::System.Data.DataColumn columntgbMois01EcartPrixVentePrixRevientTotalNiv06;
            
            private global::System.Data.DataColumn columntgbMois02EcartPrixVentePrixRevientTotalNiv06;
            
            private global::System.Data.DataColumn columntgbMois03EcartPrixVentePrixRevientTotalNiv06;
            
            private global::System.Data.DataColumn columntgbTotalGenEcartPrixVentePrixRevientNiv06;
            
            private global::System.Data.DataColumn columntgbTotalGenEcartPrixVentePrixRevientNiv07;
            
            private global::System.Data.DataColumn columntgrMois01HourMinChaineNiv00;
            
            private global::System.Data.DataColumn columntgrMois02HourMinChaineNiv00;
            
            private global::System.Data.DataColumn columntgrMois03HourMinChaineNiv00;
            
            private global::System.Data.DataColumn columntgrTotalGenHourMinChaineNiv00;
            
            private global::System.Data.DataColumn columntgrMois01HourMinChaineNiv01;
            
            private global::System.Data.DataColumn columntgrMois02HourMinChaineNiv01;
            
            private global::System.Data.DataColumn columntgrMois03HourMinChaineNiv01;
            
            private global::System.Data.DataColumn columntgrTotalGenHourMinChaineNiv01;
            
            private global::System.Data.DataColumn columntgrMois01HourMinChaineNiv02;
            
            private global::System.Data.DataColumn columntgrMois02HourMinChaineNiv02;
            
            private global::System.Data.DataColumn columntgrMois03HourMinChaineNiv02;
            
            private global::System.Data.DataColumn columntgrTotalGenHourMinChaineNiv02;
            
            private global::System.Data.DataColumn columntgrMois01HourMinChaineNiv03;
            
            private global::System.Data.DataColumn columntgrMois02HourMinChaineNiv03;
            
            private global::System.Data.DataColumn columntgrMois03HourMinChaineNiv03;
            
            private global::System.Data.DataColumn columntgrTotalGenHourMinChaineNiv03;
            
            private global::System.Data.DataColumn columntgrMois01HourMinChaineNiv04;
            
            private global::System.Data.DataColumn columntgrMois02HourMinChaineNiv04;
            
            private global::System.Data.DataColumn columntgrMois03HourMinChaineNiv04;
            
            private global::System.Data.DataColumn columntgrTotalGenHourMinChaineNiv04;
            
            private global::System.Data.DataColumn columntgrMois01HourMinChaineNiv05;
            
            private global::System.Data.DataColumn columntgrMois02HourMinChaineNiv05;
            
            private global::System.Data.DataColumn columntgrMois03HourMinChaineNiv05;
            
            private global::System.Data.DataColumn columntgrTotalGenHourMinChaineNiv05;
            
            private global::System.Data.DataColumn columntgrMois01HourMinChaineNiv06;
            
            private global::System.Data.DataColumn columntgrMois02HourMinChaineNiv06;
            
            private global::System.Data.DataColumn columntgrMois03HourMinChaineNiv06;
            
            private global::System.Data.DataColumn columntgrTotalGenHourMinChaineNiv06;
            
            private global::System.Data.DataColumn columntgrMois01HourMinChaineNiv07;
            
            private global::System.Data.DataColumn columntgrMois02HourMinChaineNiv07;
            
            private global::System.Data.DataColumn columntgrMois03HourMinChaineNiv07;
            
            private global::System.Data.DataColumn columntgrTotalGenHourMinChaineNiv07;
            
            private global::System.Data.DataColumn columntgrMois01PrixVenteTotalNiv00;
            
            private global::System.Data.DataColumn columntgrMois02PrixVenteTotalNiv00;
            
            private global::System.Data.DataColumn columntgrMois03PrixVenteTotalNiv00;
            
            private global::System.Data.DataColumn columntgrTotalGenPrixVenteNiv00;
            
            private global::System.Data.DataColumn columntgrMois01PrixVenteTotalNiv01;
            
            private global::System.Data.DataColumn columntgrMois02PrixVenteTotalNiv01;
            
            private global::System.Data.DataColumn columntgrMois03PrixVenteTotalNiv01;
            
            private global::System.Data.DataColumn columntgrTotalGenPrixVenteNiv01;
            
            private global::System.Data.DataColumn columntgrMois01PrixVenteTotalNiv02;
            
            private global::System.Data.DataColumn columntgrMois02PrixVenteTotalNiv02;
            
            private global::System.Data.DataColumn columntgrMois03PrixVenteTotalNiv02;
            
            private global::System.Data.DataColumn columntgrTotalGenPrixVenteNiv02;
            
            private global::System.Data.DataColumn columntgrMois01PrixVenteTotalNiv03;
            
            private global::System.Data.DataColumn columntgrMois02PrixVenteTotalNiv03;
            
            private global::System.Data.DataColumn columntgrMois03PrixVenteTotalNiv03;
            
            private global::System.Data.DataColumn columntgrTotalGenPrixVenteNiv03;
            
            private global::System.Data.DataColumn columntgrMois01PrixVenteTotalNiv04;
            
            private global::System.Data.DataColumn columntgrMois02PrixVenteTotalNiv04;
            
            private global::System.Data.DataColumn columntgrMois03PrixVenteTotalNiv04;
            
            private global::System.Data.DataColumn columntgrTotalGenPrixVenteNiv04;
            
            private global::System.Data.DataColumn columntgrMois01PrixVenteTotalNiv05;
            
            private global::System.Data.DataColumn columntgrMois02PrixVenteTotalNiv05;
            
            private global::System.Data.DataColumn columntgrMois03PrixVenteTotalNiv05;
            
            private global::System.Data.DataColumn columntgrTotalGenPrixVenteNiv05;
            
            private global::System.Data.DataColumn columntgrMois01PrixVenteTotalNiv06;
            
            private global::System.Data.DataColumn columntgrMois02PrixVenteTotalNiv06;
            
            private global::System.Data.DataColumn columntgrMois03PrixVenteTotalNiv06;
            
            private global::System.Data.DataColumn columntgrTotalGenPrixVenteNiv06;
            
            private global::System.Data.DataColumn columntgrTotalGenPrixVenteNiv07;
            
            private global::System.Data.DataColumn columntgrMois01PrixRevientTotalNiv00;
            
            private global::System.Data.DataColumn columntgrMois02PrixRevientTotalNiv00;
            
            private global::System.Data.DataColumn columntgrMois03PrixRevientTotalNiv00;
            
            private global::System.Data.DataColumn columntgrTotalGenPrixRevientNiv00;
            
            private global::System.Data.DataColumn columntgrMois01PrixRevientTotalNiv01;
            
            private global::System.Data.DataColumn columntgrMois02PrixRevientTotalNiv01;
            
            private global::System.Data.DataColumn columntgrMois03PrixRevientTotalNiv01;
            
            private global::System.Data.DataColumn columntgrTotalGenPrixRevientNiv01;
            
            private global::System.Data.DataColumn columntgrMois01PrixRevientTotalNiv02;
            
            private global::System.Data.DataColumn columntgrMois02PrixRevientTotalNiv02;
            
            private global::System.Data.DataColumn columntgrMois03PrixRevientTotalNiv02;
            
            private global::System.Data.DataColumn columntgrTotalGenPrixRevientNiv02;
            
            private global::System.Data.DataColumn columntgrMois01PrixRevientTotalNiv03;
            
            private global::System.Data.DataColumn columntgrMois02PrixRevientTotalNiv03;
            
            private global::System.Data.DataColumn columntgrMois03PrixRevientTotalNiv03;
            
            private global::System.Data.DataColumn columntgrTotalGenPrixRevientNiv03;
            
            private global::System.Data.DataColumn columntgrMois01PrixRevientTotalNiv04;
            
            private global::System.Data.DataColumn columntgrMois02PrixRevientTotalNiv04;
            
            private global::System.Data.DataColumn columntgrMois03PrixRevientTotalNiv04;
            
            private global::System.Data.DataColumn columntgrTotalGenPrixRevientNiv04;
            
            private global::System.Data.DataColumn columntgrMois01PrixRevientTotalNiv05;
            
            private global::System.Data.DataColumn columntgrMois02PrixRevientTotalNiv05;
            
            private global::System.Data.DataColumn columntgrMois03PrixRevientTotalNiv05;
            
            private global::System.Data.DataColumn columntgrTotalGenPrixRevientNiv05;
            
            private global::System.Data.DataColumn columntgrMois01PrixRevientTotalNiv06;
            
            private global::System.Data.DataColumn columntgrMois02PrixRevientTotalNiv06;
            
            private global::System.Data.DataColumn columntgrMois03PrixRevientTotalNiv06;
            
            private global::System.Data.DataColumn columntgrTotalGenPrixRevientNiv06;
            
            private global::System.Data.DataColumn columntgrTotalGenPrixRevientNiv07;
            
            private global::System.Data.DataColumn columntgrMois01EcartPrixVentePrixRevientTotalNiv00;
            
            private global::System.Data.DataColumn columntgrMois02EcartPrixVentePrixRevientTotalNiv00;
            
            private global::System.Data.DataColumn columntgrMois03EcartPrixVentePrixRevientTotalNiv00;
            
            private global::System.Data.DataColumn columntgrTotalGenEcartPrixVentePrixRevientNiv00;
            
            private global::System.Data.DataColumn columntgrMois01EcartPrixVentePrixRevientTotalNiv01;
            
            private global::System.Data.DataColumn columntgrMois02EcartPrixVentePrixRevientTotalNiv01;
            
            private global::System.Data.DataColumn columntgrMois03EcartPrixVentePrixRevientTotalNiv01;
            
            private global::System.Data.DataColumn columntgrTotalGenEcartPrixVentePrixRevientNiv01;
            
            private global::System.Data.DataColumn columntgrMois01EcartPrixVentePrixRevientTotalNiv02;
            
            private global::System.Data.DataColumn columntgrMois02EcartPrixVentePrixRevientTotalNiv02;
            
            private global::System.Data.DataColumn columntgrMois03EcartPrixVentePrixRevientTotalNiv02;
            
            private global::System.Data.DataColumn columntgrTotalGenEcartPrixVentePrixRevientNiv02;
            
            private global::System.Data.DataColumn columntgrMois01EcartPrixVentePrixRevientTotalNiv03;
            
            private global::System.Data.DataColumn columntgrMois02EcartPrixVentePrixRevientTotalNiv03;
            
            private global::System.Data.DataColumn columntgrMois03EcartPrixVentePrixRevientTotalNiv03;
            
            private global::System.Data.DataColumn columntgrTotalGenEcartPrixVentePrixRevientNiv03;
            
            private global::System.Data.DataColumn columntgrMois01EcartPrixVentePrixRevientTotalNiv04;
            
            private global::System.Data.DataColumn columntgrMois02EcartPrixVentePrixRevientTotalNiv04;
            
            private global::System.Data.DataColumn columntgrMois03EcartPrixVentePrixRevientTotalNiv04;
            
            private global::System.Data.DataColumn columntgrTotalGenEcartPrixVentePrixRevientNiv04;
            
            private global::System.Data.DataColumn columntgrMois01EcartPrixVentePrixRevientTotalNiv05;
            
            private global::System.Data.DataColumn columntgrMois02EcartPrixVentePrixRevientTotalNiv05;
            
            private global::System.Data.DataColumn columntgrMois03EcartPrixVentePrixRevientTotalNiv05;
            
            private global::System.Data.DataColumn columntgrTotalGenEcartPrixVentePrixRevientNiv05;
            
            private global::System.Data.DataColumn columntgrMois01EcartPrixVentePrixRevientTotalNiv06;
            
            private global::System.Data.DataColumn columntgrMois02EcartPrixVentePrixRevientTotalNiv06;
            
            private global::System.Data.DataColumn columntgrMois03EcartPrixVentePrixRevientTotalNiv06;
            
            private global::System.Data.DataColumn columntgrTotalGenEcartPrixVentePrixRevientNiv06;
            
            private global::System.Data.DataColumn columntgrTotalGenEcartPrixVentePrixRevientNiv07;
            
            private global::System.Data.DataColumn columntgdMois01HourMinChaineNiv00;
            
            private global::System.Data.DataColumn columntgdMois02HourMinChaineNiv00;
            
            private global::System.Data.DataColumn columntgdMois03HourMinChaineNiv00;
            
            private global::System.Data.DataColumn columntgdTotalGenHourMinChaineNiv00;
            
            private global::System.Data.DataColumn columntgdMois01HourMinChaineNiv01;
            
            private global::System.Data.DataColumn columntgdMois02HourMinChaineNiv01;
            
            private global::System.Data.DataColumn columntgdMois03HourMinChaineNiv01;
            
            private global::System.Data.DataColumn columntgdTotalGenHourMinChaineNiv01;
            
            private global::System.Data.DataColumn columntgdMois01HourMinChaineNiv02;
            
            private global::System.Data.DataColumn columntgdMois02HourMinChaineNiv02;
            
            private global::System.Data.DataColumn columntgdMois03HourMinChaineNiv02;
            
            private global::System.Data.DataColumn columntgdTotalGenHourMinChaineNiv02;
            
            private global::System.Data.DataColumn columntgdMois01HourMinChaineNiv03;
            
            private global::System.Data.DataColumn columntgdMois02HourMinChaineNiv03;
            
            private global::System.Data.DataColumn columntgdMois03HourMinChaineNiv03;
            
            private global::System.Data.DataColumn columntgdTotalGenHourMinChaineNiv03;
            
            private global::System.Data.DataColumn columntgdMois01HourMinChaineNiv04;
            
            private global::System.Data.DataColumn columntgdMois02HourMinChaineNiv04;
            
            private global::System.Data.DataColumn columntgdMois03HourMinChaineNiv04;
            
            private global::System.Data.DataColumn columntgdTotalGenHourMinChaineNiv04;
            
            private global::System.Data.DataColumn columntgdMois01HourMinChaineNiv05;
            
            private global::System.Data.DataColumn columntgdMois02HourMinChaineNiv05;
            
            private global::System.Data.DataColumn columntgdMois03HourMinChaineNiv05;
            
            private global::System.Data.DataColumn columntgdTotalGenHourMinChaineNiv05;
            
            private global::System.Data.DataColumn columntgdMois01HourMinChaineNiv06;
            
            private global::System.Data.DataColumn columntgdMois02HourMinChaineNiv06;
            
            private global::System.Data.DataColumn columntgdMois03HourMinChaineNiv06;
            
            private global::System.Data.DataColumn columntgdTotalGenHourMinChaineNiv06;
            
            private global::System.Data.DataColumn columntgdMois01HourMinChaineNiv07;
            
            private global::System.Data.DataColumn columntgdMois02HourMinChaineNiv07;
            
            private global::System.Data.DataColumn columntgdMois03HourMinChaineNiv07;
            
            private global::System.Data.DataColumn columntgdTotalGenHourMinChaineNiv07;
            
            private global::System.Data.DataColumn columntgdMois01PrixVenteTotalNiv00;
            
            private global::System.Data.DataColumn columntgdMois02PrixVenteTotalNiv00;
            
            private global::System.Data.DataColumn columntgdMois03PrixVenteTotalNiv00;
            
            private global::System.Data.DataColumn columntgdTotalGenPrixVenteNiv00;
            
            private global::System.Data.DataColumn columntgdMois01PrixVenteTotalNiv01;
            
            private global::System.Data.DataColumn columntgdMois02PrixVenteTotalNiv01;
            
            private global::System.Data.DataColumn columntgdMois03PrixVenteTotalNiv01;
            
            private global::System.Data.DataColumn columntgdTotalGenPrixVenteNiv01;
            
            private global::System.Data.DataColumn columntgdMois01PrixVenteTotalNiv02;
            
            private global::System.Data.DataColumn columntgdMois02PrixVenteTotalNiv02;
            
            private global::System.Data.DataColumn columntgdMois03PrixVenteTotalNiv02;
            
            private global::System.Data.DataColumn columntgdTotalGenPrixVenteNiv02;
            
            private global::System.Data.DataColumn columntgdMois01PrixVenteTotalNiv03;
            
            private global::System.Data.DataColumn columntgdMois02PrixVenteTotalNiv03;
            
            private global::System.Data.DataColumn columntgdMois03PrixVenteTotalNiv03;
            
            private global::System.Data.DataColumn columntgdTotalGenPrixVenteNiv03;
            
            private global::System.Data.DataColumn columntgdMois01PrixVenteTotalNiv04;
            
            private global::System.Data.DataColumn columntgdMois02PrixVenteTotalNiv04;
            
            private global::System.Data.DataColumn columntgdMois03PrixVenteTotalNiv04;
            
            private global::System.Data.DataColumn columntgdTotalGenPrixVenteNiv04;
            
            private global::System.Data.DataColumn columntgdMois01PrixVenteTotalNiv05;
            
            private global::System.Data.DataColumn columntgdMois02PrixVenteTotalNiv05;
            
            private global::System.Data.DataColumn columntgdMois03PrixVenteTotalNiv05;
            
            private global::System.Data.DataColumn columntgdTotalGenPrixVenteNiv05;
            
            private global::System.Data.DataColumn columntgdMois01PrixVenteTotalNiv06;
            
            private global::System.Data.DataColumn columntgdMois02PrixVenteTotalNiv06;
            
            private global::System.Data.DataColumn columntgdMois03PrixVenteTotalNiv06;
            
            private global::System.Data.DataColumn columntgdTotalGenPrixVenteNiv06;
            
            private global::System.Data.DataColumn columntgdTotalGenPrixVenteNiv07;
            
            private global::System.Data.DataColumn columntgdMois01PrixRevientTotalNiv00;
            
            private global::System.Data.DataColumn columntgdMois02PrixRevientTotalNiv00;
            
            private global::System.Data.DataColumn columntgdMois03PrixRevientTotalNiv00;
            
            private global::System.Data.DataColumn columntgdTotalGenPrixRevientNiv00;
            
            private global::System.Data.DataColumn columntgdMois01PrixRevientTotalNiv01;
            
            private global::System.Data.DataColumn columntgdMois02PrixRevientTotalNiv01;
            
            private global::System.Data.DataColumn columntgdMois03PrixRevientTotalNiv01;
            
            private global::System.Data.DataColumn columntgdTotalGenPrixRevientNiv01;
            
            private global::System.Data.DataColumn columntgdMois01PrixRevientTotalNiv02;
            
            private global::System.Data.DataColumn columntgdMois02PrixRevientTotalNiv02;
            
            private global::System.Data.DataColumn columntgdMois03PrixRevientTotalNiv02;
            
            private global::System.Data.DataColumn columntgdTotalGenPrixRevientNiv02;
            
            private global::System.Data.DataColumn columntgdMois01PrixRevientTotalNiv03;
            
            private global::System.Data.DataColumn columntgdMois02PrixRevientTotalNiv03;
            
            private global::System.Data.DataColumn columntgdMois03PrixRevientTotalNiv03;
            
            private global::System.Data.DataColumn columntgdTotalGenPrixRevientNiv03;
            
            private global::System.Data.DataColumn columntgdMois01PrixRevientTotalNiv04;
            
            private global::System.Data.DataColumn columntgdMois02PrixRevientTotalNiv04;
            
            private global::System.Data.DataColumn columntgdMois03PrixRevientTotalNiv04;
            
            private global::System.Data.DataColumn columntgdTotalGenPrixRevientNiv04;
            
            private global::System.Data.DataColumn columntgdMois01PrixRevientTotalNiv05;
            
            private global::System.Data.DataColumn columntgdMois02PrixRevientTotalNiv05;
            
            private global::System.Data.DataColumn columntgdMois03PrixRevientTotalNiv05;
            
            private global::System.Data.DataColumn columntgdTotalGenPrixRevientNiv05;
            
            private global::System.Data.DataColumn columntgdMois01PrixRevientTotalNiv06;
            
            private global::System.Data.DataColumn columntgdMois02PrixRevientTotalNiv06;
            
            private global::System.Data.DataColumn columntgdMois03PrixRevientTotalNiv06;
            
            private global::System.Data.DataColumn columntgdTotalGenPrixRevientNiv06;
            
            private global::System.Data.DataColumn columntgdTotalGenPrixRevientNiv07;
            
            private global::System.Data.DataColumn columntgdMois01EcartPrixVentePrixRevientTotalNiv00;
            
            private global::System.Data.DataColumn columntgdMois02EcartPrixVentePrixRevientTotalNiv00;
            
            private global::System.Data.DataColumn columntgdMois03EcartPrixVentePrixRevientTotalNiv00;
            
            private global::System.Data.DataColumn columntgdTotalGenEcartPrixVentePrixRevientNiv00;
            
            private global::System.Data.DataColumn columntgdMois01EcartPrixVentePrixRevientTotalNiv01;
            
            private global::System.Data.DataColumn columntgdMois02EcartPrixVentePrixRevientTotalNiv01;
            
            private global::System.Data.DataColumn columntgdMois03EcartPrixVentePrixRevientTotalNiv01;
            
            private global::System.Data.DataColumn columntgdTotalGenEcartPrixVentePrixRevientNiv01;
            
            private global::System.Data.DataColumn columntgdMois01EcartPrixVentePrixRevientTotalNiv02;
            
            private global::System.Data.DataColumn columntgdMois02EcartPrixVentePrixRevientTotalNiv02;
            
            private global::System.Data.DataColumn columntgdMois03EcartPrixVentePrixRevientTotalNiv02;
            
            private global::System.Data.DataColumn columntgdTotalGenEcartPrixVentePrixRevientNiv02;
            
            private global::System.Data.DataColumn columntgdMois01EcartPrixVentePrixRevientTotalNiv03;
            
            private global::System.Data.DataColumn columntgdMois02EcartPrixVentePrixRevientTotalNiv03;
            
            private global::System.Data.DataColumn columntgdMois03EcartPrixVentePrixRevientTotalNiv03;
            
            private global::System.Data.DataColumn columntgdTotalGenEcartPrixVentePrixRevientNiv03;
            
            private global::System.Data.DataColumn columntgdMois01EcartPrixVentePrixRevientTotalNiv04;
            
            private global::System.Data.DataColumn columntgdMois02EcartPrixVentePrixRevientTotalNiv04;
            
            private global::System.Data.DataColumn columntgdMois03EcartPrixVentePrixRevientTotalNiv04;
            
            private global::System.Data.DataColumn columntgdTotalGenEcartPrixVentePrixRevientNiv04;
            
            private global::System.Data.DataColumn columntgdMois01EcartPrixVentePrixRevientTotalNiv05;
            
            private global::System.Data.DataColumn columntgdMois02EcartPrixVentePrixRevientTotalNiv05;
            
            private global::System.Data.DataColumn columntgdMois03EcartPrixVentePrixRevientTotalNiv05;
            
            private global::System.Data.DataColumn columntgdTotalGenEcartPrixVentePrixRevientNiv05;
            
            private global::System.Data.DataColumn columntgdMois01EcartPrixVentePrixRevientTotalNiv06;
            
            private global::System.Data.DataColumn columntgdMois02EcartPrixVentePrixRevientTotalNiv06;
            
            private global::System.Data.DataColumn columntgdMois03EcartPrixVentePrixRevientTotalNiv06;
            
            private global::System.Data.DataColumn columntgdTotalGenEcartPrixVentePrixRevientNiv06;
            
            private global::System.Data.DataColumn columntgdTotalGenEcartPrixVentePrixRevientNiv07;
        }
    }
}

#pragma warning restore 1591
