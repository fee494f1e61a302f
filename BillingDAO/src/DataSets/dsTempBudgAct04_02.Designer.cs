#pragma warning disable 1591

namespace BillingDAO.DataSets {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class dsTempBudgAct04_02 : global::System.Data.DataSet {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class viewTempBudgAct04_02DataTable : global::System.Data.TypedTableBase<viewTempBudgAct04_02Row> {
            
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
            
            private global::System.Data.DataColumn columntbqMois04HourMinChaineTotal;
            
            private global::System.Data.DataColumn columntbqMois05HourMinChaineTotal;
            
            private global::System.Data.DataColumn columntbqMois06HourMinChaineTotal;
            
            private global::System.Data.DataColumn columntbqMois07HourMinChaineTotal;
            
            private global::System.Data.DataColumn columntbqMois08HourMinChaineTotal;
            
            private global::System.Data.DataColumn columntbqMois09HourMinChaineTotal;
            
            private global::System.Data.DataColumn columntbqMois10HourMinChaineTotal;
            
            private global::System.Data.DataColumn columntbqMois11HourMinChaineTotal;
            
            private global::System.Data.DataColumn columntbqMois12HourMinChaineTotal;
            
            private global::System.Data.DataColumn columntbqTotalGenHourMinChaineTotal;
            
            private global::System.Data.DataColumn columntbqMois01Nom;
            
            private global::System.Data.DataColumn columntbqMois01Annee;
            
            private global::System.Data.DataColumn columntbqMois02Nom;
            
            private global::System.Data.DataColumn columntbqMois02Annee;
            
            private global::System.Data.DataColumn columntbqMois03Nom;
            
            private global::System.Data.DataColumn columntbqMois03Annee;
            
            private global::System.Data.DataColumn columntbqMois04Nom;
            
            private global::System.Data.DataColumn columntbqMois04Annee;
            
            private global::System.Data.DataColumn columntbqMois05Nom;
            
            private global::System.Data.DataColumn columntbqMois05Annee;
            
            private global::System.Data.DataColumn columntbqMois06Nom;
            
            private global::System.Data.DataColumn columntbqMois06Annee;
            
            private global::System.Data.DataColumn columntbqMois07Nom;
            
            private global::System.Data.DataColumn columntbqMois07Annee;
            
            private global::System.Data.DataColumn columntbqMois08Nom;
            
            private global::System.Data.DataColumn columntbqMois08Annee;
            
            private global::System.Data.DataColumn columntbqMois09Nom;
            
            private global::System.Data.DataColumn columntbqMois09Annee;
            
            private global::System.Data.DataColumn columntbqMois10Nom;
            
            private global::System.Data.DataColumn columntbqMois10Annee;
            
            private global::System.Data.DataColumn columntbqMois11Nom;
            
            private global::System.Data.DataColumn columntbqMois11Annee;
            
            private global::System.Data.DataColumn columntbqMois12Nom;
            
            private global::System.Data.DataColumn columntbqMois12Annee;
            
            private global::System.Data.DataColumn columntgaTotalGenHourMinChaineNiv00;
            
            private global::System.Data.DataColumn columntgaTotalGenHourMinChaineNiv01;
            
            private global::System.Data.DataColumn columntgaTotalGenHourMinChaineNiv02;
            
            private global::System.Data.DataColumn columntgaMois01HourMinChaineNiv03;
            
            private global::System.Data.DataColumn columntgaMois02HourMinChaineNiv03;
            
            private global::System.Data.DataColumn columntgaMois03HourMinChaineNiv03;
            
            private global::System.Data.DataColumn columntgaMois04HourMinChaineNiv03;
            
            private global::System.Data.DataColumn columntgaMois05HourMinChaineNiv03;
            
            private global::System.Data.DataColumn columntgaMois06HourMinChaineNiv03;
            
            private global::System.Data.DataColumn columntgaMois07HourMinChaineNiv03;
            
            private global::System.Data.DataColumn columntgaMois08HourMinChaineNiv03;
            
            private global::System.Data.DataColumn columntgaMois09HourMinChaineNiv03;
            
            private global::System.Data.DataColumn columntgaMois10HourMinChaineNiv03;
            
            private global::System.Data.DataColumn columntgaMois11HourMinChaineNiv03;
            
            private global::System.Data.DataColumn columntgaMois12HourMinChaineNiv03;
            
            private global::System.Data.DataColumn columntgaTotalGenHourMinChaineNiv03;
            
            private global::System.Data.DataColumn columntgaMois01HourMinChaineNiv04;
            
            private global::System.Data.DataColumn columntgaMois02HourMinChaineNiv04;
            
            private global::System.Data.DataColumn columntgaMois03HourMinChaineNiv04;
            
            private global::System.Data.DataColumn columntgaMois04HourMinChaineNiv04;
            
            private global::System.Data.DataColumn columntgaMois05HourMinChaineNiv04;
            
            private global::System.Data.DataColumn columntgaMois06HourMinChaineNiv04;
            
            private global::System.Data.DataColumn columntgaMois07HourMinChaineNiv04;
            
            private global::System.Data.DataColumn columntgaMois08HourMinChaineNiv04;
            
            private global::System.Data.DataColumn columntgaMois09HourMinChaineNiv04;
            
            private global::System.Data.DataColumn columntgaMois10HourMinChaineNiv04;
            
            private global::System.Data.DataColumn columntgaMois11HourMinChaineNiv04;
            
            private global::System.Data.DataColumn columntgaMois12HourMinChaineNiv04;
            
            private global::System.Data.DataColumn columntgaTotalGenHourMinChaineNiv04;
            
            private global::System.Data.DataColumn columntgaMois01HourMinChaineNiv05;
            
            private global::System.Data.DataColumn columntgaMois02HourMinChaineNiv05;
            
            private global::System.Data.DataColumn columntgaMois03HourMinChaineNiv05;
            
            private global::System.Data.DataColumn columntgaMois04HourMinChaineNiv05;
            
            private global::System.Data.DataColumn columntgaMois05HourMinChaineNiv05;
            
            private global::System.Data.DataColumn columntgaMois06HourMinChaineNiv05;
            
            private global::System.Data.DataColumn columntgaMois07HourMinChaineNiv05;
            
            private global::System.Data.DataColumn columntgaMois08HourMinChaineNiv05;
            
            private global::System.Data.DataColumn columntgaMois09HourMinChaineNiv05;
            
            private global::System.Data.DataColumn columntgaMois10HourMinChaineNiv05;
            
            private global::System.Data.DataColumn columntgaMois11HourMinChaineNiv05;
            
            private global::System.Data.DataColumn columntgaMois12HourMinChaineNiv05;
            
            private global::System.Data.DataColumn columntgaTotalGenHourMinChaineNiv05;
            
            private global::System.Data.DataColumn columntgaMois01HourMinChaineNiv06;
            
            private global::System.Data.DataColumn columntgaMois02HourMinChaineNiv06;
            
            private global::System.Data.DataColumn columntgaMois03HourMinChaineNiv06;
            
            private global::System.Data.DataColumn columntgaMois04HourMinChaineNiv06;
            
            private global::System.Data.DataColumn columntgaMois05HourMinChaineNiv06;
            
            private global::System.Data.DataColumn columntgaMois06HourMinChaineNiv06;
            
            private global::System.Data.DataColumn columntgaMois07HourMinChaineNiv06;
            
            private global::System.Data.DataColumn columntgaMois08HourMinChaineNiv06;
            
            private global::System.Data.DataColumn columntgaMois09HourMinChaineNiv06;
            
            private global::System.Data.DataColumn columntgaMois10HourMinChaineNiv06;
            
            private global::System.Data.DataColumn columntgaMois11HourMinChaineNiv06;
            
            private global::System.Data.DataColumn columntgaMois12HourMinChaineNiv06;
            
            private global::System.Data.DataColumn columntgaTotalGenHourMinChaineNiv06;
            
            private global::System.Data.DataColumn columntgaTotalGenHourMinChaineNiv07;
            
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
            
            private global::System.Data.DataColumn columntgbMois04HourMinChaineNiv00;
            
            private global::System.Data.DataColumn columntgbMois05HourMinChaineNiv00;
            
            private global::System.Data.DataColumn columntgbMois06HourMinChaineNiv00;
            
            private global::System.Data.DataColumn columntgbMois07HourMinChaineNiv00;
            
            private global::System.Data.DataColumn columntgbMois08HourMinChaineNiv00;
            
            private global::System.Data.DataColumn columntgbMois09HourMinChaineNiv00;
            
            private global::System.Data.DataColumn columntgbMois10HourMinChaineNiv00;
            
            private global::System.Data.DataColumn columntgbMois11HourMinChaineNiv00;
            
            private global::System.Data.DataColumn columntgbMois12HourMinChaineNiv00;
            
            private global::System.Data.DataColumn columntgbTotalGenHourMinChaineNiv00;
            
            private global::System.Data.DataColumn columntgbMois01HourMinChaineNiv01;
            
            private global::System.Data.DataColumn columntgbMois02HourMinChaineNiv01;
            
            private global::System.Data.DataColumn columntgbMois03HourMinChaineNiv01;
            
            private global::System.Data.DataColumn columntgbMois04HourMinChaineNiv01;
            
            private global::System.Data.DataColumn columntgbMois05HourMinChaineNiv01;
            
            private global::System.Data.DataColumn columntgbMois06HourMinChaineNiv01;
            
            private global::System.Data.DataColumn columntgbMois07HourMinChaineNiv01;
            
            private global::System.Data.DataColumn columntgbMois08HourMinChaineNiv01;
            
            private global::System.Data.DataColumn columntgbMois09HourMinChaineNiv01;
            
            private global::System.Data.DataColumn columntgbMois10HourMinChaineNiv01;
            
            private global::System.Data.DataColumn columntgbMois11HourMinChaineNiv01;
            
            private global::System.Data.DataColumn columntgbMois12HourMinChaineNiv01;
            
            private global::System.Data.DataColumn columntgbTotalGenHourMinChaineNiv01;
            
            private global::System.Data.DataColumn columntgbMois01HourMinChaineNiv02;
            
            private global::System.Data.DataColumn columntgbMois02HourMinChaineNiv02;
            
            private global::System.Data.DataColumn columntgbMois03HourMinChaineNiv02;
            
            private global::System.Data.DataColumn columntgbMois04HourMinChaineNiv02;
            
            private global::System.Data.DataColumn columntgbMois05HourMinChaineNiv02;
            
            private global::System.Data.DataColumn columntgbMois06HourMinChaineNiv02;
            
            private global::System.Data.DataColumn columntgbMois07HourMinChaineNiv02;
            
            private global::System.Data.DataColumn columntgbMois08HourMinChaineNiv02;
            
            private global::System.Data.DataColumn columntgbMois09HourMinChaineNiv02;
            
            private global::System.Data.DataColumn columntgbMois10HourMinChaineNiv02;
            
            private global::System.Data.DataColumn columntgbMois11HourMinChaineNiv02;
            
            private global::System.Data.DataColumn columntgbMois12HourMinChaineNiv02;
            
            private global::System.Data.DataColumn columntgbTotalGenHourMinChaineNiv02;
            
            private global::System.Data.DataColumn columntgbMois01HourMinChaineNiv03;
            
            private global::System.Data.DataColumn columntgbMois02HourMinChaineNiv03;
            
            private global::System.Data.DataColumn columntgbMois03HourMinChaineNiv03;
            
            private global::System.Data.DataColumn columntgbMois04HourMinChaineNiv03;
            
            private global::System.Data.DataColumn columntgbMois05HourMinChaineNiv03;
            
            private global::System.Data.DataColumn columntgbMois06HourMinChaineNiv03;
            
            private global::System.Data.DataColumn columntgbMois07HourMinChaineNiv03;
            
            private global::System.Data.DataColumn columntgbMois08HourMinChaineNiv03;
            
            private global::System.Data.DataColumn columntgbMois09HourMinChaineNiv03;
            
            private global::System.Data.DataColumn columntgbMois10HourMinChaineNiv03;
            
            private global::System.Data.DataColumn columntgbMois11HourMinChaineNiv03;
            
            private global::System.Data.DataColumn columntgbMois12HourMinChaineNiv03;
            
            private global::System.Data.DataColumn columntgbTotalGenHourMinChaineNiv03;
            
            private global::System.Data.DataColumn columntgbMois01HourMinChaineNiv04;
            
            private global::System.Data.DataColumn columntgbMois02HourMinChaineNiv04;
            
            private global::System.Data.DataColumn columntgbMois03HourMinChaineNiv04;
            
            private global::System.Data.DataColumn columntgbMois04HourMinChaineNiv04;
            
            private global::System.Data.DataColumn columntgbMois05HourMinChaineNiv04;
            
            private global::System.Data.DataColumn columntgbMois06HourMinChaineNiv04;
            
            private global::System.Data.DataColumn columntgbMois07HourMinChaineNiv04;
            
            private global::System.Data.DataColumn columntgbMois08HourMinChaineNiv04;
            
            private global::System.Data.DataColumn columntgbMois09HourMinChaineNiv04;
            
            private global::System.Data.DataColumn columntgbMois10HourMinChaineNiv04;
            
            private global::System.Data.DataColumn columntgbMois11HourMinChaineNiv04;
            
            private global::System.Data.DataColumn columntgbMois12HourMinChaineNiv04;
            
            private global::System.Data.DataColumn columntgbTotalGenHourMinChaineNiv04;
            
            private global::System.Data.DataColumn columntgbMois01HourMinChaineNiv05;
            
            private global::System.Data.DataColumn columntgbMois02HourMinChaineNiv05;
            
            private global::System.Data.DataColumn columntgbMois03HourMinChaineNiv05;
            
            private global::System.Data.DataColumn columntgbMois04HourMinChaineNiv05;
            
            private global::System.Data.DataColumn columntgbMois05HourMinChaineNiv05;
            
            private global::System.Data.DataColumn columntgbMois06HourMinChaineNiv05;
            
            private global::System.Data.DataColumn columntgbMois07HourMinChaineNiv05;
            
            private global::System.Data.DataColumn columntgbMois08HourMinChaineNiv05;
            
            private global::System.Data.DataColumn columntgbMois09HourMinChaineNiv05;
            
            private global::System.Data.DataColumn columntgbMois10HourMinChaineNiv05;
            
            private global::System.Data.DataColumn columntgbMois11HourMinChaineNiv05;
            
            private global::System.Data.DataColumn columntgbMois12HourMinChaineNiv05;
            
            private global::System.Data.DataColumn columntgbTotalGenHourMinChaineNiv05;
            
            private global::System.Data.DataColumn columntgbMois01HourMinChaineNiv06;
            
            private global::System.Data.DataColumn columntgbMois02HourMinChaineNiv06;
            
            private global::System.Data.DataColumn columntgbMois03HourMinChaineNiv06;
            
            private global::System.Data.DataColumn columntgbMois04HourMinChaineNiv06;
            
            private global::System.Data.DataColumn columntgbMois05HourMinChaineNiv06;
            
            private global::System.Data.DataColumn columntgbMois06HourMinChaineNiv06;
            
            private global::System.Data.DataColumn columntgbMois07HourMinChaineNiv06;
            
            private global::System.Data.DataColumn columntgbMois08HourMinChaineNiv06;
            
            private global::System.Data.DataColumn columntgbMois09HourMinChaineNiv06;
            
            private global::System.Data.DataColumn columntgbMois10HourMinChaineNiv06;
            
            private global::System.Data.DataColumn columntgbMois11HourMinChaineNiv06;
            
            private global::System.Data.DataColumn columntgbMois12HourMinChaineNiv06;
            
            private global::System.Data.DataColumn columntgbTotalGenHourMinChaineNiv06;
            
            private global::System.Data.DataColumn columntgbMois01HourMinChaineNiv07;
            
            private global::System.Data.DataColumn columntgbMois02HourMinChaineNiv07;
            
            private global::System.Data.DataColumn columntgbMois03HourMinChaineNiv07;
            
            private global::System.Data.DataColumn columntgbMois04HourMinChaineNiv07;
            
            private global::System.Data.DataColumn columntgbMois05HourMinChaineNiv07;
            
            private global::System.Data.DataColumn columntgbMois06HourMinChaineNiv07;
            
            private global::System.Data.DataColumn columntgbMois07HourMinChaineNiv07;
            
            private global::System.Data.DataColumn columntgbMois08HourMinChaineNiv07;
            
            private global::System.Data.DataColumn columntgbMois09HourMinChaineNiv07;
            
            private global::System.Data.DataColumn columntgbMois10HourMinChaineNiv07;
            
            private global::System.Data.DataColumn columntgbMois11HourMinChaineNiv07;
            
            private global::System.Data.DataColumn columntgbMois12HourMinChaineNiv07;
            
            private global::System.Data.DataColumn columntgbTotalGenHourMinChaineNiv07;
            
            private global::System.Data.DataColumn columntgrMois01HourMinChaineNiv00;
            
            private global::System.Data.DataColumn columntgrMois02HourMinChaineNiv00;
            
            private global::System.Data.DataColumn columntgrMois03HourMinChaineNiv00;
            
            private global::System.Data.DataColumn columntgrMois04HourMinChaineNiv00;
            
            private global::System.Data.DataColumn columntgrMois05HourMinChaineNiv00;
            
            private global::System.Data.DataColumn columntgrMois06HourMinChaineNiv00;
            
            private global::System.Data.DataColumn columntgrMois07HourMinChaineNiv00;
            
            private global::System.Data.DataColumn columntgrMois08HourMinChaineNiv00;
            
            private global::System.Data.DataColumn columntgrMois09HourMinChaineNiv00;
            
            private global::System.Data.DataColumn columntgrMois10HourMinChaineNiv00;
            
            private global::System.Data.DataColumn columntgrMois11HourMinChaineNiv00;
            
            private global::System.Data.DataColumn columntgrMois12HourMinChaineNiv00;
            
            private global::System.Data.DataColumn columntgrTotalGenHourMinChaineNiv00;
            
            private global::System.Data.DataColumn columntgrMois01HourMinChaineNiv01;
            
            private global::System.Data.DataColumn columntgrMois02HourMinChaineNiv01;
            
            private global::System.Data.DataColumn columntgrMois03HourMinChaineNiv01;
            
            private global::System.Data.DataColumn columntgrMois04HourMinChaineNiv01;
            
            private global::System.Data.DataColumn columntgrMois05HourMinChaineNiv01;
            
            private global::System.Data.DataColumn columntgrMois06HourMinChaineNiv01;
            
            private global::System.Data.DataColumn columntgrMois07HourMinChaineNiv01;
            
            private global::System.Data.DataColumn columntgrMois08HourMinChaineNiv01;
            
            private global::System.Data.DataColumn columntgrMois09HourMinChaineNiv01;
            
            private global::System.Data.DataColumn columntgrMois10HourMinChaineNiv01;
            
            private global::System.Data.DataColumn columntgrMois11HourMinChaineNiv01;
            
            private global::System.Data.DataColumn columntgrMois12HourMinChaineNiv01;
            
            private global::System.Data.DataColumn columntgrTotalGenHourMinChaineNiv01;
            
            private global::System.Data.DataColumn columntgrMois01HourMinChaineNiv02;
            
            private global::System.Data.DataColumn columntgrMois02HourMinChaineNiv02;
            
            private global::System.Data.DataColumn columntgrMois03HourMinChaineNiv02;
            
            private global::System.Data.DataColumn columntgrMois04HourMinChaineNiv02;
            
            private global::System.Data.DataColumn columntgrMois05HourMinChaineNiv02;
            
            private global::System.Data.DataColumn columntgrMois06HourMinChaineNiv02;
            
            private global::System.Data.DataColumn columntgrMois07HourMinChaineNiv02;
            
            private global::System.Data.DataColumn columntgrMois08HourMinChaineNiv02;
            
            private global::System.Data.DataColumn columntgrMois09HourMinChaineNiv02;
            
            private global::System.Data.DataColumn columntgrMois10HourMinChaineNiv02;
            
            private global::System.Data.DataColumn columntgrMois11HourMinChaineNiv02;
            
            private global::System.Data.DataColumn columntgrMois12HourMinChaineNiv02;
            
            private global::System.Data.DataColumn columntgrTotalGenHourMinChaineNiv02;
            
            private global::System.Data.DataColumn columntgrMois01HourMinChaineNiv03;
            
            private global::System.Data.DataColumn columntgrMois02HourMinChaineNiv03;
            
            private global::System.Data.DataColumn columntgrMois03HourMinChaineNiv03;
            
            private global::System.Data.DataColumn columntgrMois04HourMinChaineNiv03;
            
            private global::System.Data.DataColumn columntgrMois05HourMinChaineNiv03;
            
            private global::System.Data.DataColumn columntgrMois06HourMinChaineNiv03;
            
            private global::System.Data.DataColumn columntgrMois07HourMinChaineNiv03;
            
            private global::System.Data.DataColumn columntgrMois08HourMinChaineNiv03;
            
            private global::System.Data.DataColumn columntgrMois09HourMinChaineNiv03;
            
            private global::System.Data.DataColumn columntgrMois10HourMinChaineNiv03;
            
            private global::System.Data.DataColumn columntgrMois11HourMinChaineNiv03;
            
            private global::System.Data.DataColumn columntgrMois12HourMinChaineNiv03;
            
            private global::System.Data.DataColumn columntgrTotalGenHourMinChaineNiv03;
            
            private global::System.Data.DataColumn columntgrMois01HourMinChaineNiv04;
            
            private global::System.Data.DataColumn columntgrMois02HourMinChaineNiv04;
            
            private global::System.Data.DataColumn columntgrMois03HourMinChaineNiv04;
            
            private global::System.Data.DataColumn columntgrMois04HourMinChaineNiv04;
            
            private global::System.Data.DataColumn columntgrMois05HourMinChaineNiv04;
            
            private global::System.Data.DataColumn columntgrMois06HourMinChaineNiv04;
            
            private global::System.Data.DataColumn columntgrMois07HourMinChaineNiv04;
            
            private global::System.Data.DataColumn columntgrMois08HourMinChaineNiv04;
            
            private global::System.Data.DataColumn columntgrMois09HourMinChaineNiv04;
            
            private global::System.Data.DataColumn columntgrMois10HourMinChaineNiv04;
            
            private global::System.Data.DataColumn columntgrMois11HourMinChaineNiv04;
            
            private global::System.Data.DataColumn columntgrMois12HourMinChaineNiv04;
            
            private global::System.Data.DataColumn columntgrTotalGenHourMinChaineNiv04;
            
            private global::System.Data.DataColumn columntgrMois01HourMinChaineNiv05;
            
            private global::System.Data.DataColumn columntgrMois02HourMinChaineNiv05;
            
            private global::System.Data.DataColumn columntgrMois03HourMinChaineNiv05;
            
            private global::System.Data.DataColumn columntgrMois04HourMinChaineNiv05;
            
            private global::System.Data.DataColumn columntgrMois05HourMinChaineNiv05;
            
            private global::System.Data.DataColumn columntgrMois06HourMinChaineNiv05;
            
            private global::System.Data.DataColumn columntgrMois07HourMinChaineNiv05;
            
            private global::System.Data.DataColumn columntgrMois08HourMinChaineNiv05;
            
            private global::System.Data.DataColumn columntgrMois09HourMinChaineNiv05;
            
            private global::System.Data.DataColumn columntgrMois10HourMinChaineNiv05;
            
            private global::System.Data.DataColumn columntgrMois11HourMinChaineNiv05;
            
            private global::System.Data.DataColumn columntgrMois12HourMinChaineNiv05;
            
            private global::System.Data.DataColumn columntgrTotalGenHourMinChaineNiv05;
            
            private global::System.Data.DataColumn columntgrMois01HourMinChaineNiv06;
            
            private global::System.Data.DataColumn columntgrMois02HourMinChaineNiv06;
            
            private global::System.Data.DataColumn columntgrMois03HourMinChaineNiv06;
            
            private global::System.Data.DataColumn columntgrMois04HourMinChaineNiv06;
            
            private global::System.Data.DataColumn columntgrMois05HourMinChaineNiv06;
            
            private global::System.Data.DataColumn columntgrMois06HourMinChaineNiv06;
            
            private global::System.Data.DataColumn columntgrMois07HourMinChaineNiv06;
            
            private global::System.Data.DataColumn columntgrMois08HourMinChaineNiv06;
            
            private global::System.Data.DataColumn columntgrMois09HourMinChaineNiv06;
            
            private global::System.Data.DataColumn columntgrMois10HourMinChaineNiv06;
            
            private global::System.Data.DataColumn columntgrMois11HourMinChaineNiv06;
            
            private global::System.Data.DataColumn columntgrMois12HourMinChaineNiv06;
            
            private global::System.Data.DataColumn columntgrTotalGenHourMinChaineNiv06;
            
            private global::System.Data.DataColumn columntgrMois01HourMinChaineNiv07;
            
            private global::System.Data.DataColumn columntgrMois02HourMinChaineNiv07;
            
            private global::System.Data.DataColumn columntgrMois03HourMinChaineNiv07;
            
            private global::System.Data.DataColumn columntgrMois04HourMinChaineNiv07;
            
            private global::System.Data.DataColumn columntgrMois05HourMinChaineNiv07;
            
            private global::System.Data.DataColumn columntgrMois06HourMinChaineNiv07;
            
            private global::System.Data.DataColumn columntgrMois07HourMinChaineNiv07;
            
            private global::System.Data.DataColumn columntgrMois08HourMinChaineNiv07;
            
            private global::System.Data.DataColumn columntgrMois09HourMinChaineNiv07;
            
            private global::System.Data.DataColumn columntgrMois10HourMinChaineNiv07;
            
            private global::System.Data.DataColumn columntgrMois11HourMinChaineNiv07;
            
            private global::System.Data.DataColumn columntgrMois12HourMinChaineNiv07;
            
            private global::System.Data.DataColumn columntgrTotalGenHourMinChaineNiv07;
            
            private global::System.Data.DataColumn columntgdMois01HourMinChaineNiv00;
            
            private global::System.Data.DataColumn columntgdMois02HourMinChaineNiv00;
            
            private global::System.Data.DataColumn columntgdMois03HourMinChaineNiv00;
            
            private global::System.Data.DataColumn columntgdMois04HourMinChaineNiv00;
            
            private global::System.Data.DataColumn columntgdMois05HourMinChaineNiv00;
            
            private global::System.Data.DataColumn columntgdMois06HourMinChaineNiv00;
            
            private global::System.Data.DataColumn columntgdMois07HourMinChaineNiv00;
            
            private global::System.Data.DataColumn columntgdMois08HourMinChaineNiv00;
            
            private global::System.Data.DataColumn columntgdMois09HourMinChaineNiv00;
            
            private global::System.Data.DataColumn columntgdMois10HourMinChaineNiv00;
            
            private global::System.Data.DataColumn columntgdMois11HourMinChaineNiv00;
            
            private global::System.Data.DataColumn columntgdMois12HourMinChaineNiv00;
            
            private global::System.Data.DataColumn columntgdTotalGenHourMinChaineNiv00;
            
            private global::System.Data.DataColumn columntgdMois01HourMinChaineNiv01;
            
            private global::System.Data.DataColumn columntgdMois02HourMinChaineNiv01;
            
            private global::System.Data.DataColumn columntgdMois03HourMinChaineNiv01;
            
            private global::System.Data.DataColumn columntgdMois04HourMinChaineNiv01;
            
            private global::System.Data.DataColumn columntgdMois05HourMinChaineNiv01;
            
            private global::System.Data.DataColumn columntgdMois06HourMinChaineNiv01;
            
            private global::System.Data.DataColumn columntgdMois07HourMinChaineNiv01;
            
            private global::System.Data.DataColumn columntgdMois08HourMinChaineNiv01;
            
            private global::System.Data.DataColumn columntgdMois09HourMinChaineNiv01;
            
            private global::System.Data.DataColumn columntgdMois10HourMinChaineNiv01;
            
            private global::System.Data.DataColumn columntgdMois11HourMinChaineNiv01;
            
            private global::System.Data.DataColumn columntgdMois12HourMinChaineNiv01;
            
            private global::System.Data.DataColumn columntgdTotalGenHourMinChaineNiv01;
            
            private global::System.Data.DataColumn columntgdMois01HourMinChaineNiv02;
            
            private global::System.Data.DataColumn columntgdMois02HourMinChaineNiv02;
            
            private global::System.Data.DataColumn columntgdMois03HourMinChaineNiv02;
            
            private global::System.Data.DataColumn columntgdMois04HourMinChaineNiv02;
            
            private global::System.Data.DataColumn columntgdMois05HourMinChaineNiv02;
            
            private global::System.Data.DataColumn columntgdMois06HourMinChaineNiv02;
            
            private global::System.Data.DataColumn columntgdMois07HourMinChaineNiv02;
            
            private global::System.Data.DataColumn columntgdMois08HourMinChaineNiv02;
            
            private global::System.Data.DataColumn columntgdMois09HourMinChaineNiv02;
            
            private global::System.Data.DataColumn columntgdMois10HourMinChaineNiv02;
            
            private global::System.Data.DataColumn columntgdMois11HourMinChaineNiv02;
            
            private global::System.Data.DataColumn columntgdMois12HourMinChaineNiv02;
            
            private global::System.Data.DataColumn columntgdTotalGenHourMinChaineNiv02;
            
            private global::System.Data.DataColumn columntgdMois01HourMinChaineNiv03;
            
            private global::System.Data.DataColumn columntgdMois02HourMinChaineNiv03;
            
            private global::System.Data.DataColumn columntgdMois03HourMinChaineNiv03;
            
            private global::System.Data.DataColumn columntgdMois04HourMinChaineNiv03;
            
            private global::System.Data.DataColumn columntgdMois05HourMinChaineNiv03;
            
            private global::System.Data.DataColumn columntgdMois06HourMinChaineNiv03;
            
            private global::System.Data.DataColumn columntgdMois07HourMinChaineNiv03;
            
            private global::System.Data.DataColumn columntgdMois08HourMinChaineNiv03;
            
            private global::System.Data.DataColumn columntgdMois09HourMinChaineNiv03;
            
            private global::System.Data.DataColumn columntgdMois10HourMinChaineNiv03;
            
            private global::System.Data.DataColumn columntgdMois11HourMinChaineNiv03;
            
            private global::System.Data.DataColumn columntgdMois12HourMinChaineNiv03;
            
            private global::System.Data.DataColumn columntgdTotalGenHourMinChaineNiv03;
            
            private global::System.Data.DataColumn columntgdMois01HourMinChaineNiv04;
            
            private global::System.Data.DataColumn columntgdMois02HourMinChaineNiv04;
            
            private global::System.Data.DataColumn columntgdMois03HourMinChaineNiv04;
            
            private global::System.Data.DataColumn columntgdMois04HourMinChaineNiv04;
            
            private global::System.Data.DataColumn columntgdMois05HourMinChaineNiv04;
            
            private global::System.Data.DataColumn columntgdMois06HourMinChaineNiv04;
            
            private global::System.Data.DataColumn columntgdMois07HourMinChaineNiv04;
            
            private global::System.Data.DataColumn columntgdMois08HourMinChaineNiv04;
            
            private global::System.Data.DataColumn columntgdMois09HourMinChaineNiv04;
            
            private global::System.Data.DataColumn columntgdMois10HourMinChaineNiv04;
            
            private global::System.Data.DataColumn columntgdMois11HourMinChaineNiv04;
            
            private global::System.Data.DataColumn columntgdMois12HourMinChaineNiv04;
            
            private global::System.Data.DataColumn columntgdTotalGenHourMinChaineNiv04;
            
            private global::System.Data.DataColumn columntgdMois01HourMinChaineNiv05;
            
            private global::System.Data.DataColumn columntgdMois02HourMinChaineNiv05;
            
            private global::System.Data.DataColumn columntgdMois03HourMinChaineNiv05;
            
            private global::System.Data.DataColumn columntgdMois04HourMinChaineNiv05;
            
            private global::System.Data.DataColumn columntgdMois05HourMinChaineNiv05;
            
            private global::System.Data.DataColumn columntgdMois06HourMinChaineNiv05;
            
            private global::System.Data.DataColumn columntgdMois07HourMinChaineNiv05;
            
            private global::System.Data.DataColumn columntgdMois08HourMinChaineNiv05;
            
            private global::System.Data.DataColumn columntgdMois09HourMinChaineNiv05;
            
            private global::System.Data.DataColumn columntgdMois10HourMinChaineNiv05;
            
            private global::System.Data.DataColumn columntgdMois11HourMinChaineNiv05;
            
            private global::System.Data.DataColumn columntgdMois12HourMinChaineNiv05;
            
            private global::System.Data.DataColumn columntgdTotalGenHourMinChaineNiv05;
            
            private global::System.Data.DataColumn columntgdMois01HourMinChaineNiv06;
            
            private global::System.Data.DataColumn columntgdMois02HourMinChaineNiv06;
            
            private global::System.Data.DataColumn columntgdMois03HourMinChaineNiv06;
            
            private global::System.Data.DataColumn columntgdMois04HourMinChaineNiv06;
            
            private global::System.Data.DataColumn columntgdMois05HourMinChaineNiv06;
            
            private global::System.Data.DataColumn columntgdMois06HourMinChaineNiv06;
            
            private global::System.Data.DataColumn columntgdMois07HourMinChaineNiv06;
            
            private global::System.Data.DataColumn columntgdMois08HourMinChaineNiv06;
            
            private global::System.Data.DataColumn columntgdMois09HourMinChaineNiv06;
            
            private global::System.Data.DataColumn columntgdMois10HourMinChaineNiv06;
            
            private global::System.Data.DataColumn columntgdMois11HourMinChaineNiv06;
            
            private global::System.Data.DataColumn columntgdMois12HourMinChaineNiv06;
            
            private global::System.Data.DataColumn columntgdTotalGenHourMinChaineNiv06;
            
            private global::System.Data.DataColumn columntgdMois01HourMinChaineNiv07;
            
            private global::System.Data.DataColumn columntgdMois02HourMinChaineNiv07;
            
            private global::System.Data.DataColumn columntgdMois03HourMinChaineNiv07;
            
            private global::System.Data.DataColumn columntgdMois04HourMinChaineNiv07;
            
            private global::System.Data.DataColumn columntgdMois05HourMinChaineNiv07;
            
            private global::System.Data.DataColumn columntgdMois06HourMinChaineNiv07;
            
            private global::System.Data.DataColumn columntgdMois07HourMinChaineNiv07;
            
            private global::System.Data.DataColumn columntgdMois08HourMinChaineNiv07;
            
            private global::System.Data.DataColumn columntgdMois09HourMinChaineNiv07;
            
            private global::System.Data.DataColumn columntgdMois10HourMinChaineNiv07;
            
            private global::System.Data.DataColumn columntgdMois11HourMinChaineNiv07;
            
            private global::System.Data.DataColumn columntgdMois12HourMinChaineNiv07;
            
            private global::System.Data.DataColumn columntgdTotalGenHourMinChaineNiv07;
        }
    }
}

#pragma warning restore 1591
