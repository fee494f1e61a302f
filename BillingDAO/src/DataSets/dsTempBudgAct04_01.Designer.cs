#pragma warning disable 1591

namespace BillingDAO.DataSets {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class dsTempBudgAct04_01 : global::System.Data.DataSet {
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class viewTempBudgAct04_01DataTable : global::System.Data.TypedTableBase<viewTempBudgAct04_01Row> {
            
            private global::System.Data.DataColumn columntgaNoPoste;
            
            private global::System.Data.DataColumn columntgaNoEnreg;
            
            private global::System.Data.DataColumn columntgaCodeApplication;
            
            private global::System.Data.DataColumn columntgaMois01HourMinChaineNiv00;
            
            private global::System.Data.DataColumn columntgaMois02HourMinChaineNiv00;
            
            private global::System.Data.DataColumn columntgaMois03HourMinChaineNiv00;
            
            private global::System.Data.DataColumn columntgaMois04HourMinChaineNiv00;
            
            private global::System.Data.DataColumn columntgaMois05HourMinChaineNiv00;
            
            private global::System.Data.DataColumn columntgaMois06HourMinChaineNiv00;
            
            private global::System.Data.DataColumn columntgaMois07HourMinChaineNiv00;
            
            private global::System.Data.DataColumn columntgaMois08HourMinChaineNiv00;
            
            private global::System.Data.DataColumn columntgaMois09HourMinChaineNiv00;
            
            private global::System.Data.DataColumn columntgaMois10HourMinChaineNiv00;
            
            private global::System.Data.DataColumn columntgaMois11HourMinChaineNiv00;
            
            private global::System.Data.DataColumn columntgaMois12HourMinChaineNiv00;
            
            private global::System.Data.DataColumn columntgaTotalGenHourMinChaineNiv00;
            
            private global::System.Data.DataColumn columntgaMois01HourMinChaineNiv01;
            
            private global::System.Data.DataColumn columntgaMois02HourMinChaineNiv01;
            
            private global::System.Data.DataColumn columntgaMois03HourMinChaineNiv01;
            
            private global::System.Data.DataColumn columntgaMois04HourMinChaineNiv01;
            
            private global::System.Data.DataColumn columntgaMois05HourMinChaineNiv01;
            
            private global::System.Data.DataColumn columntgaMois06HourMinChaineNiv01;
            
            private global::System.Data.DataColumn columntgaMois07HourMinChaineNiv01;
            
            private global::System.Data.DataColumn columntgaMois08HourMinChaineNiv01;
            
            private global::System.Data.DataColumn columntgaMois09HourMinChaineNiv01;
            
            private global::System.Data.DataColumn columntgaMois10HourMinChaineNiv01;
            
            private global::System.Data.DataColumn columntgaMois11HourMinChaineNiv01;
            
            private global::System.Data.DataColumn columntgaMois12HourMinChaineNiv01;
            
            private global::System.Data.DataColumn columntgaTotalGenHourMinChaineNiv01;
            
            private global::System.Data.DataColumn columntgaMois01HourMinChaineNiv02;
            
            private global::System.Data.DataColumn columntgaMois02HourMinChaineNiv02;
            
            private global::System.Data.DataColumn columntgaMois03HourMinChaineNiv02;
            
            private global::System.Data.DataColumn columntgaMois04HourMinChaineNiv02;
            
            private global::System.Data.DataColumn columntgaMois05HourMinChaineNiv02;
            
            private global::System.Data.DataColumn columntgaMois06HourMinChaineNiv02;
            
            private global::System.Data.DataColumn columntgaMois07HourMinChaineNiv02;
            
            private global::System.Data.DataColumn columntgaMois08HourMinChaineNiv02;
            
            private global::System.Data.DataColumn columntgaMois09HourMinChaineNiv02;
            
            private global::System.Data.DataColumn columntgaMois10HourMinChaineNiv02;
            
            private global::System.Data.DataColumn columntgaMois11HourMinChaineNiv02;
            
            private global::System.Data.DataColumn columntgaMois12HourMinChaineNiv02;
            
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
            
            private global::System.Data.DataColumn columntgaMois01HourMinChaineNiv07;
            
            private global::System.Data.DataColumn columntgaMois02HourMinChaineNiv07;
            
            private global::System.Data.DataColumn columntgaMois03HourMinChaineNiv07;
            
            private global::System.Data.DataColumn columntgaMois04HourMinChaineNiv07;
            
            private global::System.Data.DataColumn columntgaMois05HourMinChaineNiv07;
            
            private global::System.Data.DataColumn columntgaMois06HourMinChaineNiv07;
            
            private global::System.Data.DataColumn columntgaMois07HourMinChaineNiv07;
            
            private global::System.Data.DataColumn columntgaMois08HourMinChaineNiv07;
            
            private global::System.Data.DataColumn columntgaMois09HourMinChaineNiv07;
            
            private global::System.Data.DataColumn columntgaMois10HourMinChaineNiv07;
            
            private global::System.Data.DataColumn columntgaMois11HourMinChaineNiv07;
            
            private global::System.Data.DataColumn columntgaMois12HourMinChaineNiv07;
            
            private global::System.Data.DataColumn columntgaTotalGenHourMinChaineNiv07;
            
            private global::System.Data.DataColumn columntgaMois01HourMinChaineNiv08;
            
            private global::System.Data.DataColumn columntgaMois02HourMinChaineNiv08;
            
            private global::System.Data.DataColumn columntgaMois03HourMinChaineNiv08;
            
            private global::System.Data.DataColumn columntgaMois04HourMinChaineNiv08;
            
            private global::System.Data.DataColumn columntgaMois05HourMinChaineNiv08;
            
            private global::System.Data.DataColumn columntgaMois06HourMinChaineNiv08;
            
            private global::System.Data.DataColumn columntgaMois07HourMinChaineNiv08;
            
            private global::System.Data.DataColumn columntgaMois08HourMinChaineNiv08;
            
            private global::System.Data.DataColumn columntgaMois09HourMinChaineNiv08;
            
            private global::System.Data.DataColumn columntgaMois10HourMinChaineNiv08;
            
            private global::System.Data.DataColumn columntgaMois11HourMinChaineNiv08;
            
            private global::System.Data.DataColumn columntgaMois12HourMinChaineNiv08;
            
            private global::System.Data.DataColumn columntgaTotalGenHourMinChaineNiv08;
            
            private global::System.Data.DataColumn columntgaMois01PrixVenteTotalNiv00;
            
            private global::System.Data.DataColumn columntgaMois02PrixVenteTotalNiv00;
            
            private global::System.Data.DataColumn columntgaMois03PrixVenteTotalNiv00;
            
            private global::System.Data.DataColumn columntgaMois04PrixVenteTotalNiv00;
            
            private global::System.Data.DataColumn columntgaMois05PrixVenteTotalNiv00;
            
            private global::System.Data.DataColumn columntgaMois06PrixVenteTotalNiv00;
            
            private global::System.Data.DataColumn columntgaMois07PrixVenteTotalNiv00;
            
            private global::System.Data.DataColumn columntgaMois08PrixVenteTotalNiv00;
            
            private global::System.Data.DataColumn columntgaMois09PrixVenteTotalNiv00;
            
            private global::System.Data.DataColumn columntgaMois10PrixVenteTotalNiv00;
            
            private global::System.Data.DataColumn columntgaMois11PrixVenteTotalNiv00;
            
            private global::System.Data.DataColumn columntgaMois12PrixVenteTotalNiv00;
            
            private global::System.Data.DataColumn columntgaTotalGenPrixVenteNiv00;
            
            private global::System.Data.DataColumn columntgaMois01PrixVenteTotalNiv01;
            
            private global::System.Data.DataColumn columntgaMois02PrixVenteTotalNiv01;
            
            private global::System.Data.DataColumn columntgaMois03PrixVenteTotalNiv01;
            
            private global::System.Data.DataColumn columntgaMois04PrixVenteTotalNiv01;
            
            private global::System.Data.DataColumn columntgaMois05PrixVenteTotalNiv01;
            
            private global::System.Data.DataColumn columntgaMois06PrixVenteTotalNiv01;
            
            private global::System.Data.DataColumn columntgaMois07PrixVenteTotalNiv01;
            
            private global::System.Data.DataColumn columntgaMois08PrixVenteTotalNiv01;
            
            private global::System.Data.DataColumn columntgaMois09PrixVenteTotalNiv01;
            
            private global::System.Data.DataColumn columntgaMois10PrixVenteTotalNiv01;
            
            private global::System.Data.DataColumn columntgaMois11PrixVenteTotalNiv01;
            
            private global::System.Data.DataColumn columntgaMois12PrixVenteTotalNiv01;
            
            private global::System.Data.DataColumn columntgaTotalGenPrixVenteNiv01;
            
            private global::System.Data.DataColumn columntgaMois01PrixVenteTotalNiv02;
            
            private global::System.Data.DataColumn columntgaMois02PrixVenteTotalNiv02;
            
            private global::System.Data.DataColumn columntgaMois03PrixVenteTotalNiv02;
            
            private global::System.Data.DataColumn columntgaMois04PrixVenteTotalNiv02;
            
            private global::System.Data.DataColumn columntgaMois05PrixVenteTotalNiv02;
            
            private global::System.Data.DataColumn columntgaMois06PrixVenteTotalNiv02;
            
            private global::System.Data.DataColumn columntgaMois07PrixVenteTotalNiv02;
            
            private global::System.Data.DataColumn columntgaMois08PrixVenteTotalNiv02;
            
            private global::System.Data.DataColumn columntgaMois09PrixVenteTotalNiv02;
            
            private global::System.Data.DataColumn columntgaMois10PrixVenteTotalNiv02;
            
            private global::System.Data.DataColumn columntgaMois11PrixVenteTotalNiv02;
            
            private global::System.Data.DataColumn columntgaMois12PrixVenteTotalNiv02;
            
            private global::System.Data.DataColumn columntgaTotalGenPrixVenteNiv02;
            
            private global::System.Data.DataColumn columntgaMois01PrixVenteTotalNiv03;
            
            private global::System.Data.DataColumn columntgaMois02PrixVenteTotalNiv03;
            
            private global::System.Data.DataColumn columntgaMois03PrixVenteTotalNiv03;
            
            private global::System.Data.DataColumn columntgaMois04PrixVenteTotalNiv03;
            
            private global::System.Data.DataColumn columntgaMois05PrixVenteTotalNiv03;
            
            private global::System.Data.DataColumn columntgaMois06PrixVenteTotalNiv03;
            
            private global::System.Data.DataColumn columntgaMois07PrixVenteTotalNiv03;
            
            private global::System.Data.DataColumn columntgaMois08PrixVenteTotalNiv03;
            
            private global::System.Data.DataColumn columntgaMois09PrixVenteTotalNiv03;
            
            private global::System.Data.DataColumn columntgaMois10PrixVenteTotalNiv03;
            
            private global::System.Data.DataColumn columntgaMois11PrixVenteTotalNiv03;
            
            private global::System.Data.DataColumn columntgaMois12PrixVenteTotalNiv03;
            
            private global::System.Data.DataColumn columntgaTotalGenPrixVenteNiv03;
            
            private global::System.Data.DataColumn columntgaMois01PrixVenteTotalNiv04;
            
            private global::System.Data.DataColumn columntgaMois02PrixVenteTotalNiv04;
            
            private global::System.Data.DataColumn columntgaMois03PrixVenteTotalNiv04;
            
            private global::System.Data.DataColumn columntgaMois04PrixVenteTotalNiv04;
            
            private global::System.Data.DataColumn columntgaMois05PrixVenteTotalNiv04;
            
            private global::System.Data.DataColumn columntgaMois06PrixVenteTotalNiv04;
            
            private global::System.Data.DataColumn columntgaMois07PrixVenteTotalNiv04;
            
            private global::System.Data.DataColumn columntgaMois08PrixVenteTotalNiv04;
            
            private global::System.Data.DataColumn columntgaMois09PrixVenteTotalNiv04;
            
            private global::System.Data.DataColumn columntgaMois10PrixVenteTotalNiv04;
            
            private global::System.Data.DataColumn columntgaMois11PrixVenteTotalNiv04;
            
            private global::System.Data.DataColumn columntgaMois12PrixVenteTotalNiv04;
            
            private global::System.Data.DataColumn columntgaTotalGenPrixVenteNiv04;
            
            private global::System.Data.DataColumn columntgaMois01PrixVenteTotalNiv05;
            
            private global::System.Data.DataColumn columntgaMois02PrixVenteTotalNiv05;
            
            private global::System.Data.DataColumn columntgaMois03PrixVenteTotalNiv05;
            
            private global::System.Data.DataColumn columntgaMois04PrixVenteTotalNiv05;
            
            private global::System.Data.DataColumn columntgaMois05PrixVenteTotalNiv05;
            
            private global::System.Data.DataColumn columntgaMois06PrixVenteTotalNiv05;
            
            private global::System.Data.DataColumn columntgaMois07PrixVenteTotalNiv05;
            
            private global::System.Data.DataColumn columntgaMois08PrixVenteTotalNiv05;
            
            private global::System.Data.DataColumn columntgaMois09PrixVenteTotalNiv05;
            
            private global::System.Data.DataColumn columntgaMois10PrixVenteTotalNiv05;
            
            private global::System.Data.DataColumn columntgaMois11PrixVenteTotalNiv05;
            
            private global::System.Data.DataColumn columntgaMois12PrixVenteTotalNiv05;
            
            private global::System.Data.DataColumn columntgaTotalGenPrixVenteNiv05;
            
            private global::System.Data.DataColumn columntgaMois01PrixVenteTotalNiv06;
            
            private global::System.Data.DataColumn columntgaMois02PrixVenteTotalNiv06;
            
            private global::System.Data.DataColumn columntgaMois03PrixVenteTotalNiv06;
            
            private global::System.Data.DataColumn columntgaMois04PrixVenteTotalNiv06;
            
            private global::System.Data.DataColumn columntgaMois05PrixVenteTotalNiv06;
            
            private global::System.Data.DataColumn columntgaMois06PrixVenteTotalNiv06;
            
            private global::System.Data.DataColumn columntgaMois07PrixVenteTotalNiv06;
            
            private global::System.Data.DataColumn columntgaMois08PrixVenteTotalNiv06;
            
            private global::System.Data.DataColumn columntgaMois09PrixVenteTotalNiv06;
            
            private global::System.Data.DataColumn columntgaMois10PrixVenteTotalNiv06;
            
            private global::System.Data.DataColumn columntgaMois11PrixVenteTotalNiv06;
            
            private global::System.Data.DataColumn columntgaMois12PrixVenteTotalNiv06;
            
            private global::System.Data.DataColumn columntgaTotalGenPrixVenteNiv06;
            
            private global::System.Data.DataColumn columntgaMois01PrixVenteTotalNiv07;
            
            private global::System.Data.DataColumn columntgaMois02PrixVenteTotalNiv07;
            
            private global::System.Data.DataColumn columntgaMois03PrixVenteTotalNiv07;
            
            private global::System.Data.DataColumn columntgaMois04PrixVenteTotalNiv07;
            
            private global::System.Data.DataColumn columntgaMois05PrixVenteTotalNiv07;
            
            private global::System.Data.DataColumn columntgaMois06PrixVenteTotalNiv07;
            
            private global::System.Data.DataColumn columntgaMois07PrixVenteTotalNiv07;
            
            private global::System.Data.DataColumn columntgaMois08PrixVenteTotalNiv07;
            
            private global::System.Data.DataColumn columntgaMois09PrixVenteTotalNiv07;
            
            private global::System.Data.DataColumn columntgaMois10PrixVenteTotalNiv07;
            
            private global::System.Data.DataColumn columntgaMois11PrixVenteTotalNiv07;
            
            private global::System.Data.DataColumn columntgaMois12PrixVenteTotalNiv07;
            
            private global::System.Data.DataColumn columntgaTotalGenPrixVenteNiv07;
            
            private global::System.Data.DataColumn columntgaMois01PrixVenteTotalNiv08;
            
            private global::System.Data.DataColumn columntgaMois02PrixVenteTotalNiv08;
            
            private global::System.Data.DataColumn columntgaMois03PrixVenteTotalNiv08;
            
            private global::System.Data.DataColumn columntgaMois04PrixVenteTotalNiv08;
            
            private global::System.Data.DataColumn columntgaMois05PrixVenteTotalNiv08;
            
            private global::System.Data.DataColumn columntgaMois06PrixVenteTotalNiv08;
            
            private global::System.Data.DataColumn columntgaMois07PrixVenteTotalNiv08;
            
            private global::System.Data.DataColumn columntgaMois08PrixVenteTotalNiv08;
            
            private global::System.Data.DataColumn columntgaMois09PrixVenteTotalNiv08;
            
            private global::System.Data.DataColumn columntgaMois10PrixVenteTotalNiv08;
            
            private global::System.Data.DataColumn columntgaMois11PrixVenteTotalNiv08;
            
            private global::System.Data.DataColumn columntgaMois12PrixVenteTotalNiv08;
            
            private global::System.Data.DataColumn columntgaTotalGenPrixVenteNiv08;
            
            private global::System.Data.DataColumn columntgaMois01PrixRevientTotalNiv00;
            
            private global::System.Data.DataColumn columntgaMois02PrixRevientTotalNiv00;
            
            private global::System.Data.DataColumn columntgaMois03PrixRevientTotalNiv00;
            
            private global::System.Data.DataColumn columntgaMois04PrixRevientTotalNiv00;
            
            private global::System.Data.DataColumn columntgaMois05PrixRevientTotalNiv00;
            
            private global::System.Data.DataColumn columntgaMois06PrixRevientTotalNiv00;
            
            private global::System.Data.DataColumn columntgaMois07PrixRevientTotalNiv00;
            
            private global::System.Data.DataColumn columntgaMois08PrixRevientTotalNiv00;
            
            private global::System.Data.DataColumn columntgaMois09PrixRevientTotalNiv00;
            
            private global::System.Data.DataColumn columntgaMois10PrixRevientTotalNiv00;
            
            private global::System.Data.DataColumn columntgaMois11PrixRevientTotalNiv00;
            
            private global::System.Data.DataColumn columntgaMois12PrixRevientTotalNiv00;
            
            private global::System.Data.DataColumn columntgaTotalGenPrixRevientNiv00;
            
            private global::System.Data.DataColumn columntgaMois01PrixRevientTotalNiv01;
            
            private global::System.Data.DataColumn columntgaMois02PrixRevientTotalNiv01;
            
            private global::System.Data.DataColumn columntgaMois03PrixRevientTotalNiv01;
            
            private global::System.Data.DataColumn columntgaMois04PrixRevientTotalNiv01;
            
            private global::System.Data.DataColumn columntgaMois05PrixRevientTotalNiv01;
            
            private global::System.Data.DataColumn columntgaMois06PrixRevientTotalNiv01;
            
            private global::System.Data.DataColumn columntgaMois07PrixRevientTotalNiv01;
            
            private global::System.Data.DataColumn columntgaMois08PrixRevientTotalNiv01;
            
            private global::System.Data.DataColumn columntgaMois09PrixRevientTotalNiv01;
            
            private global::System.Data.DataColumn columntgaMois10PrixRevientTotalNiv01;
            
            private global::System.Data.DataColumn columntgaMois11PrixRevientTotalNiv01;
            
            private global::System.Data.DataColumn columntgaMois12PrixRevientTotalNiv01;
            
            private global::System.Data.DataColumn columntgaTotalGenPrixRevientNiv01;
            
            private global::System.Data.DataColumn columntgaMois01PrixRevientTotalNiv02;
            
            private global::System.Data.DataColumn columntgaMois02PrixRevientTotalNiv02;
            
            private global::System.Data.DataColumn columntgaMois03PrixRevientTotalNiv02;
            
            private global::System.Data.DataColumn columntgaMois04PrixRevientTotalNiv02;
            
            private global::System.Data.DataColumn columntgaMois05PrixRevientTotalNiv02;
            
            private global::System.Data.DataColumn columntgaMois06PrixRevientTotalNiv02;
            
            private global::System.Data.DataColumn columntgaMois07PrixRevientTotalNiv02;
            
            private global::System.Data.DataColumn columntgaMois08PrixRevientTotalNiv02;
            
            private global::System.Data.DataColumn columntgaMois09PrixRevientTotalNiv02;
            
            private global::System.Data.DataColumn columntgaMois10PrixRevientTotalNiv02;
            
            private global::System.Data.DataColumn columntgaMois11PrixRevientTotalNiv02;
            
            private global::System.Data.DataColumn columntgaMois12PrixRevientTotalNiv02;
            
            private global::System.Data.DataColumn columntgaTotalGenPrixRevientNiv02;
            
            private global::System.Data.DataColumn columntgaMois01PrixRevientTotalNiv03;
            
            private global::System.Data.DataColumn columntgaMois02PrixRevientTotalNiv03;
            
            private global::System.Data.DataColumn columntgaMois03PrixRevientTotalNiv03;
            
            private global::System.Data.DataColumn columntgaMois04PrixRevientTotalNiv03;
            
            private global::System.Data.DataColumn columntgaMois05PrixRevientTotalNiv03;
            
            private global::System.Data.DataColumn columntgaMois06PrixRevientTotalNiv03;
            
            private global::System.Data.DataColumn columntgaMois07PrixRevientTotalNiv03;
            
            private global::System.Data.DataColumn columntgaMois08PrixRevientTotalNiv03;
            
            private global::System.Data.DataColumn columntgaMois09PrixRevientTotalNiv03;
            
            private global::System.Data.DataColumn columntgaMois10PrixRevientTotalNiv03;
            
            private global::System.Data.DataColumn columntgaMois11PrixRevientTotalNiv03;
            
            private global::System.Data.DataColumn columntgaMois12PrixRevientTotalNiv03;
            
            private global::System.Data.DataColumn columntgaTotalGenPrixRevientNiv03;
            
            private global::System.Data.DataColumn columntgaMois01PrixRevientTotalNiv04;
            
            private global::System.Data.DataColumn columntgaMois02PrixRevientTotalNiv04;
            
            private global::System.Data.DataColumn columntgaMois03PrixRevientTotalNiv04;
            
            private global::System.Data.DataColumn columntgaMois04PrixRevientTotalNiv04;
            
            private global::System.Data.DataColumn columntgaMois05PrixRevientTotalNiv04;
            
            private global::System.Data.DataColumn columntgaMois06PrixRevientTotalNiv04;
            
            private global::System.Data.DataColumn columntgaMois07PrixRevientTotalNiv04;
            
            private global::System.Data.DataColumn columntgaMois08PrixRevientTotalNiv04;
            
            private global::System.Data.DataColumn columntgaMois09PrixRevientTotalNiv04;
            
            private global::System.Data.DataColumn columntgaMois10PrixRevientTotalNiv04;
            
            private global::System.Data.DataColumn columntgaMois11PrixRevientTotalNiv04;
            
            private global::System.Data.DataColumn columntgaMois12PrixRevientTotalNiv04;
            
            private global::System.Data.DataColumn columntgaTotalGenPrixRevientNiv04;
            
            private global::System.Data.DataColumn columntgaMois01PrixRevientTotalNiv05;
            
            private global::System.Data.DataColumn columntgaMois02PrixRevientTotalNiv05;
            
            private global::System.Data.DataColumn columntgaMois03PrixRevientTotalNiv05;
            
            private global::System.Data.DataColumn columntgaMois04PrixRevientTotalNiv05;
            
            private global::System.Data.DataColumn columntgaMois05PrixRevientTotalNiv05;
            
            private global::System.Data.DataColumn columntgaMois06PrixRevientTotalNiv05;
            
            private global::System.Data.DataColumn columntgaMois07PrixRevientTotalNiv05;
            
            private global::System.Data.DataColumn columntgaMois08PrixRevientTotalNiv05;
            
            private global::System.Data.DataColumn columntgaMois09PrixRevientTotalNiv05;
            
            private global::System.Data.DataColumn columntgaMois10PrixRevientTotalNiv05;
            
            private global::System.Data.DataColumn columntgaMois11PrixRevientTotalNiv05;
            
            private global::System.Data.DataColumn columntgaMois12PrixRevientTotalNiv05;
            
            private global::System.Data.DataColumn columntgaTotalGenPrixRevientNiv05;
            
            private global::System.Data.DataColumn columntgaMois01PrixRevientTotalNiv06;
            
            private global::System.Data.DataColumn columntgaMois02PrixRevientTotalNiv06;
            
            private global::System.Data.DataColumn columntgaMois03PrixRevientTotalNiv06;
            
            private global::System.Data.DataColumn columntgaMois04PrixRevientTotalNiv06;
            
            private global::System.Data.DataColumn columntgaMois05PrixRevientTotalNiv06;
            
            private global::System.Data.DataColumn columntgaMois06PrixRevientTotalNiv06;
            
            private global::System.Data.DataColumn columntgaMois07PrixRevientTotalNiv06;
            
            private global::System.Data.DataColumn columntgaMois08PrixRevientTotalNiv06;
            
            private global::System.Data.DataColumn columntgaMois09PrixRevientTotalNiv06;
            
            private global::System.Data.DataColumn columntgaMois10PrixRevientTotalNiv06;
            
            private global::System.Data.DataColumn columntgaMois11PrixRevientTotalNiv06;
            
            private global::System.Data.DataColumn columntgaMois12PrixRevientTotalNiv06;
            
            private global::System.Data.DataColumn columntgaTotalGenPrixRevientNiv06;
            
            private global::System.Data.DataColumn columntgaMois01PrixRevientTotalNiv07;
            
            private global::System.Data.DataColumn columntgaMois02PrixRevientTotalNiv07;
            
            private global::System.Data.DataColumn columntgaMois03PrixRevientTotalNiv07;
            
            private global::System.Data.DataColumn columntgaMois04PrixRevientTotalNiv07;
            
            private global::System.Data.DataColumn columntgaMois05PrixRevientTotalNiv07;
            
            private global::System.Data.DataColumn columntgaMois06PrixRevientTotalNiv07;
            
            private global::System.Data.DataColumn columntgaMois07PrixRevientTotalNiv07;
            
            private global::System.Data.DataColumn columntgaMois08PrixRevientTotalNiv07;
            
            private global::System.Data.DataColumn columntgaMois09PrixRevientTotalNiv07;
            
            private global::System.Data.DataColumn columntgaMois10PrixRevientTotalNiv07;
            
            private global::System.Data.DataColumn columntgaMois11PrixRevientTotalNiv07;
            
            private global::System.Data.DataColumn columntgaMois12PrixRevientTotalNiv07;
            
            private global::System.Data.DataColumn columntgaTotalGenPrixRevientNiv07;
            
            private global::System.Data.DataColumn columntgaMois01PrixRevientTotalNiv08;
            
            private global::System.Data.DataColumn columntgaMois02PrixRevientTotalNiv08;
            
            private global::System.Data.DataColumn columntgaMois03PrixRevientTotalNiv08;
            
            private global::System.Data.DataColumn columntgaMois04PrixRevientTotalNiv08;
            
            private global::System.Data.DataColumn columntgaMois05PrixRevientTotalNiv08;
            
            private global::System.Data.DataColumn columntgaMois06PrixRevientTotalNiv08;
            
            private global::System.Data.DataColumn columntgaMois07PrixRevientTotalNiv08;
            
            private global::System.Data.DataColumn columntgaMois08PrixRevientTotalNiv08;
            
            private global::System.Data.DataColumn columntgaMois09PrixRevientTotalNiv08;
            
            private global::System.Data.DataColumn columntgaMois10PrixRevientTotalNiv08;
            
            private global::System.Data.DataColumn columntgaMois11PrixRevientTotalNiv08;
            
            private global::System.Data.DataColumn columntgaMois12PrixRevientTotalNiv08;
            
            private global::System.Data.DataColumn columntgaTotalGenPrixRevientNiv08;
            
            private global::System.Data.DataColumn columntgaMois01DureeMinutesTotalNiv00;
            
            private global::System.Data.DataColumn columntgaMois02DureeMinutesTotalNiv00;
            
            private global::System.Data.DataColumn columntgaMois03DureeMinutesTotalNiv00;
            
            private global::System.Data.DataColumn columntgaMois04DureeMinutesTotalNiv00;
            
            private global::System.Data.DataColumn columntgaMois05DureeMinutesTotalNiv00;
            
            private global::System.Data.DataColumn columntgaMois06DureeMinutesTotalNiv00;
            
            private global::System.Data.DataColumn columntgaMois07DureeMinutesTotalNiv00;
            
            private global::System.Data.DataColumn columntgaMois08DureeMinutesTotalNiv00;
            
            private global::System.Data.DataColumn columntgaMois09DureeMinutesTotalNiv00;
            
            private global::System.Data.DataColumn columntgaMois10DureeMinutesTotalNiv00;
            
            private global::System.Data.DataColumn columntgaMois11DureeMinutesTotalNiv00;
            
            private global::System.Data.DataColumn columntgaMois12DureeMinutesTotalNiv00;
            
            private global::System.Data.DataColumn columntgaTotalGenDureeMinutesNiv00;
            
            private global::System.Data.DataColumn columntgaMois01DureeMinutesTotalNiv01;
            
            private global::System.Data.DataColumn columntgaMois02DureeMinutesTotalNiv01;
            
            private global::System.Data.DataColumn columntgaMois03DureeMinutesTotalNiv01;
            
            private global::System.Data.DataColumn columntgaMois04DureeMinutesTotalNiv01;
            
            private global::System.Data.DataColumn columntgaMois05DureeMinutesTotalNiv01;
            
            private global::System.Data.DataColumn columntgaMois06DureeMinutesTotalNiv01;
            
            private global::System.Data.DataColumn columntgaMois07DureeMinutesTotalNiv01;
            
            private global::System.Data.DataColumn columntgaMois08DureeMinutesTotalNiv01;
            
            private global::System.Data.DataColumn columntgaMois09DureeMinutesTotalNiv01;
            
            private global::System.Data.DataColumn columntgaMois10DureeMinutesTotalNiv01;
            
            private global::System.Data.DataColumn columntgaMois11DureeMinutesTotalNiv01;
            
            private global::System.Data.DataColumn columntgaMois12DureeMinutesTotalNiv01;
            
            private global::System.Data.DataColumn columntgaTotalGenDureeMinutesNiv01;
            
            private global::System.Data.DataColumn columntgaMois01DureeMinutesTotalNiv02;
            
            private global::System.Data.DataColumn columntgaMois02DureeMinutesTotalNiv02;
            
            private global::System.Data.DataColumn columntgaMois03DureeMinutesTotalNiv02;
            
            private global::System.Data.DataColumn columntgaMois04DureeMinutesTotalNiv02;
            
            private global::System.Data.DataColumn columntgaMois05DureeMinutesTotalNiv02;
            
            private global::System.Data.DataColumn columntgaMois06DureeMinutesTotalNiv02;
            
            private global::System.Data.DataColumn columntgaMois07DureeMinutesTotalNiv02;
            
            private global::System.Data.DataColumn columntgaMois08DureeMinutesTotalNiv02;
            
            private global::System.Data.DataColumn columntgaMois09DureeMinutesTotalNiv02;
            
            private global::System.Data.DataColumn columntgaMois10DureeMinutesTotalNiv02;
            
            private global::System.Data.DataColumn columntgaMois11DureeMinutesTotalNiv02;
            
            private global::System.Data.DataColumn columntgaMois12DureeMinutesTotalNiv02;
            
            private global::System.Data.DataColumn columntgaTotalGenDureeMinutesNiv02;
            
            private global::System.Data.DataColumn columntgaMois01DureeMinutesTotalNiv03;
            
            private global::System.Data.DataColumn columntgaMois02DureeMinutesTotalNiv03;
            
            private global::System.Data.DataColumn columntgaMois03DureeMinutesTotalNiv03;
            
            private global::System.Data.DataColumn columntgaMois04DureeMinutesTotalNiv03;
            
            private global::System.Data.DataColumn columntgaMois05DureeMinutesTotalNiv03;
            
            private global::System.Data.DataColumn columntgaMois06DureeMinutesTotalNiv03;
            
            private global::System.Data.DataColumn columntgaMois07DureeMinutesTotalNiv03;
            
            private global::System.Data.DataColumn columntgaMois08DureeMinutesTotalNiv03;
            
            private global::System.Data.DataColumn columntgaMois09DureeMinutesTotalNiv03;
            
            private global::System.Data.DataColumn columntgaMois10DureeMinutesTotalNiv03;
            
            private global::System.Data.DataColumn columntgaMois11DureeMinutesTotalNiv03;
            
            private global::System.Data.DataColumn columntgaMois12DureeMinutesTotalNiv03;
            
            private global::System.Data.DataColumn columntgaTotalGenDureeMinutesNiv03;
            
            private global::System.Data.DataColumn columntgaMois01DureeMinutesTotalNiv04;
            
            private global::System.Data.DataColumn columntgaMois02DureeMinutesTotalNiv04;
            
            private global::System.Data.DataColumn columntgaMois03DureeMinutesTotalNiv04;
            
            private global::System.Data.DataColumn columntgaMois04DureeMinutesTotalNiv04;
            
            private global::System.Data.DataColumn columntgaMois05DureeMinutesTotalNiv04;
            
            private global::System.Data.DataColumn columntgaMois06DureeMinutesTotalNiv04;
            
            private global::System.Data.DataColumn columntgaMois07DureeMinutesTotalNiv04;
            
            private global::System.Data.DataColumn columntgaMois08DureeMinutesTotalNiv04;
            
            private global::System.Data.DataColumn columntgaMois09DureeMinutesTotalNiv04;
            
            private global::System.Data.DataColumn columntgaMois10DureeMinutesTotalNiv04;
            
            private global::System.Data.DataColumn columntgaMois11DureeMinutesTotalNiv04;
            
            private global::System.Data.DataColumn columntgaMois12DureeMinutesTotalNiv04;
            
            private global::System.Data.DataColumn columntgaTotalGenDureeMinutesNiv04;
            
            private global::System.Data.DataColumn columntgaMois01DureeMinutesTotalNiv05;
            
            private global::System.Data.DataColumn columntgaMois02DureeMinutesTotalNiv05;
            
            private global::System.Data.DataColumn columntgaMois03DureeMinutesTotalNiv05;
            
            private global::System.Data.DataColumn columntgaMois04DureeMinutesTotalNiv05;
            
            private global::System.Data.DataColumn columntgaMois05DureeMinutesTotalNiv05;
            
            private global::System.Data.DataColumn columntgaMois06DureeMinutesTotalNiv05;
            
            private global::System.Data.DataColumn columntgaMois07DureeMinutesTotalNiv05;
            
            private global::System.Data.DataColumn columntgaMois08DureeMinutesTotalNiv05;
            
            private global::System.Data.DataColumn columntgaMois09DureeMinutesTotalNiv05;
            
            private global::System.Data.DataColumn columntgaMois10DureeMinutesTotalNiv05;
            
            private global::System.Data.DataColumn columntgaMois11DureeMinutesTotalNiv05;
            
            private global::System.Data.DataColumn columntgaMois12DureeMinutesTotalNiv05;
            
            private global::System.Data.DataColumn columntgaTotalGenDureeMinutesNiv05;
            
            private global::System.Data.DataColumn columntgaMois01DureeMinutesTotalNiv06;
            
            private global::System.Data.DataColumn columntgaMois02DureeMinutesTotalNiv06;
            
            private global::System.Data.DataColumn columntgaMois03DureeMinutesTotalNiv06;
            
            private global::System.Data.DataColumn columntgaMois04DureeMinutesTotalNiv06;
            
            private global::System.Data.DataColumn columntgaMois05DureeMinutesTotalNiv06;
            
            private global::System.Data.DataColumn columntgaMois06DureeMinutesTotalNiv06;
            
            private global::System.Data.DataColumn columntgaMois07DureeMinutesTotalNiv06;
            
            private global::System.Data.DataColumn columntgaMois08DureeMinutesTotalNiv06;
            
            private global::System.Data.DataColumn columntgaMois09DureeMinutesTotalNiv06;
            
            private global::System.Data.DataColumn columntgaMois10DureeMinutesTotalNiv06;
            
            private global::System.Data.DataColumn columntgaMois11DureeMinutesTotalNiv06;
            
            private global::System.Data.DataColumn columntgaMois12DureeMinutesTotalNiv06;
            
            private global::System.Data.DataColumn columntgaTotalGenDureeMinutesNiv06;
            
            private global::System.Data.DataColumn columntgaMois01DureeMinutesTotalNiv07;
            
            private global::System.Data.DataColumn columntgaMois02DureeMinutesTotalNiv07;
            
            private global::System.Data.DataColumn columntgaMois03DureeMinutesTotalNiv07;
            
            private global::System.Data.DataColumn columntgaMois04DureeMinutesTotalNiv07;
            
            private global::System.Data.DataColumn columntgaMois05DureeMinutesTotalNiv07;
            
            private global::System.Data.DataColumn columntgaMois06DureeMinutesTotalNiv07;
            
            private global::System.Data.DataColumn columntgaMois07DureeMinutesTotalNiv07;
            
            private global::System.Data.DataColumn columntgaMois08DureeMinutesTotalNiv07;
            
            private global::System.Data.DataColumn columntgaMois09DureeMinutesTotalNiv07;
            
            private global::System.Data.DataColumn columntgaMois10DureeMinutesTotalNiv07;
            
            private global::System.Data.DataColumn columntgaMois11DureeMinutesTotalNiv07;
            
            private global::System.Data.DataColumn columntgaMois12DureeMinutesTotalNiv07;
            
            private global::System.Data.DataColumn columntgaTotalGenDureeMinutesNiv07;
            
            private global::System.Data.DataColumn columntgaMois01DureeMinutesTotalNiv08;
            
            private global::System.Data.DataColumn columntgaMois02DureeMinutesTotalNiv08;
            
            private global::System.Data.DataColumn columntgaMois03DureeMinutesTotalNiv08;
            
            private global::System.Data.DataColumn columntgaMois04DureeMinutesTotalNiv08;
            
            private global::System.Data.DataColumn columntgaMois05DureeMinutesTotalNiv08;
            
            private global::System.Data.DataColumn columntgaMois06DureeMinutesTotalNiv08;
            
            private global::System.Data.DataColumn columntgaMois07DureeMinutesTotalNiv08;
            
            private global::System.Data.DataColumn columntgaMois08DureeMinutesTotalNiv08;
            
            private global::System.Data.DataColumn columntgaMois09DureeMinutesTotalNiv08;
            
            private global::System.Data.DataColumn columntgaMois10DureeMinutesTotalNiv08;
            
            private global::System.Data.DataColumn columntgaMois11DureeMinutesTotalNiv08;
            
            private global::System.Data.DataColumn columntgaMois12DureeMinutesTotalNiv08;
            
            private global::System.Data.DataColumn columntgaTotalGenDureeMinutesNiv08;
            
            private global::System.Data.DataColumn columntgaMois01HeureDecimaleTotalNiv00;
            
            private global::System.Data.DataColumn columntgaMois02HeureDecimaleTotalNiv00;
            
            private global::System.Data.DataColumn columntgaMois03HeureDecimaleTotalNiv00;
            
            private global::System.Data.DataColumn columntgaMois04HeureDecimaleTotalNiv00;
            
            private global::System.Data.DataColumn columntgaMois05HeureDecimaleTotalNiv00;
            
            private global::System.Data.DataColumn columntgaMois06HeureDecimaleTotalNiv00;
            
            private global::System.Data.DataColumn columntgaMois07HeureDecimaleTotalNiv00;
            
            private global::System.Data.DataColumn columntgaMois08HeureDecimaleTotalNiv00;
            
            private global::System.Data.DataColumn columntgaMois09HeureDecimaleTotalNiv00;
            
            private global::System.Data.DataColumn columntgaMois10HeureDecimaleTotalNiv00;
            
            private global::System.Data.DataColumn columntgaMois11HeureDecimaleTotalNiv00;
            
            private global::System.Data.DataColumn columntgaMois12HeureDecimaleTotalNiv00;
            
            private global::System.Data.DataColumn columntgaTotalGenHeureDecimaleNiv00;
            
            private global::System.Data.DataColumn columntgaMois01HeureDecimaleTotalNiv01;
            
            private global::System.Data.DataColumn columntgaMois02HeureDecimaleTotalNiv01;
            
            private global::System.Data.DataColumn columntgaMois03HeureDecimaleTotalNiv01;
            
            private global::System.Data.DataColumn columntgaMois04HeureDecimaleTotalNiv01;
            
            private global::System.Data.DataColumn columntgaMois05HeureDecimaleTotalNiv01;
            
            private global::System.Data.DataColumn columntgaMois06HeureDecimaleTotalNiv01;
            
            private global::System.Data.DataColumn columntgaMois07HeureDecimaleTotalNiv01;
            
            private global::System.Data.DataColumn columntgaMois08HeureDecimaleTotalNiv01;
            
            private global::System.Data.DataColumn columntgaMois09HeureDecimaleTotalNiv01;
            
            private global::System.Data.DataColumn columntgaMois10HeureDecimaleTotalNiv01;
            
            private global::System.Data.DataColumn columntgaMois11HeureDecimaleTotalNiv01;
            
            private global::System.Data.DataColumn columntgaMois12HeureDecimaleTotalNiv01;
            
            private global::System.Data.DataColumn columntgaTotalGenHeureDecimaleNiv01;
            
            private global::System.Data.DataColumn columntgaMois01HeureDecimaleTotalNiv02;
            
            private global::System.Data.DataColumn columntgaMois02HeureDecimaleTotalNiv02;
            
            private global::System.Data.DataColumn columntgaMois03HeureDecimaleTotalNiv02;
            
            private global::System.Data.DataColumn columntgaMois04HeureDecimaleTotalNiv02;
            
            private global::System.Data.DataColumn columntgaMois05HeureDecimaleTotalNiv02;
            
            private global::System.Data.DataColumn columntgaMois06HeureDecimaleTotalNiv02;
            
            private global::System.Data.DataColumn columntgaMois07HeureDecimaleTotalNiv02;
            
            private global::System.Data.DataColumn columntgaMois08HeureDecimaleTotalNiv02;
            
            private global::System.Data.DataColumn columntgaMois09HeureDecimaleTotalNiv02;
            
            private global::System.Data.DataColumn columntgaMois10HeureDecimaleTotalNiv02;
            
            private global::System.Data.DataColumn columntgaMois11HeureDecimaleTotalNiv02;
            
            private global::System.Data.DataColumn columntgaMois12HeureDecimaleTotalNiv02;
            
            private global::System.Data.DataColumn columntgaTotalGenHeureDecimaleNiv02;
            
            private global::System.Data.DataColumn columntgaMois01HeureDecimaleTotalNiv03;
            
            private global::System.Data.DataColumn columntgaMois02HeureDecimaleTotalNiv03;
            
            private global::System.Data.DataColumn columntgaMois03HeureDecimaleTotalNiv03;
            
            private global::System.Data.DataColumn columntgaMois04HeureDecimaleTotalNiv03;
            
            private global::System.Data.DataColumn columntgaMois05HeureDecimaleTotalNiv03;
            
            private global::System.Data.DataColumn columntgaMois06HeureDecimaleTotalNiv03;
            
            private global::System.Data.DataColumn columntgaMois07HeureDecimaleTotalNiv03;
            
            private global::System.Data.DataColumn columntgaMois08HeureDecimaleTotalNiv03;
            
            private global::System.Data.DataColumn columntgaMois09HeureDecimaleTotalNiv03;
            
            private global::System.Data.DataColumn columntgaMois10HeureDecimaleTotalNiv03;
            
            private global::System.Data.DataColumn columntgaMois11HeureDecimaleTotalNiv03;
            
            private global::System.Data.DataColumn columntgaMois12HeureDecimaleTotalNiv03;
            
            private global::System.Data.DataColumn columntgaTotalGenHeureDecimaleNiv03;
            
            private global::System.Data.DataColumn columntgaMois01HeureDecimaleTotalNiv04;
            
            private global::System.Data.DataColumn columntgaMois02HeureDecimaleTotalNiv04;
            
            private global::System.Data.DataColumn columntgaMois03HeureDecimaleTotalNiv04;
            
            private global::System.Data.DataColumn columntgaMois04HeureDecimaleTotalNiv04;
            
            private global::System.Data.DataColumn columntgaMois05HeureDecimaleTotalNiv04;
            
            private global::System.Data.DataColumn columntgaMois06HeureDecimaleTotalNiv04;
            
            private global::System.Data.DataColumn columntgaMois07HeureDecimaleTotalNiv04;
            
            private global::System.Data.DataColumn columntgaMois08HeureDecimaleTotalNiv04;
            
            private global::System.Data.DataColumn columntgaMois09HeureDecimaleTotalNiv04;
            
            private global::System.Data.DataColumn columntgaMois10HeureDecimaleTotalNiv04;
            
            private global::System.Data.DataColumn columntgaMois11HeureDecimaleTotalNiv04;
            
            private global::System.Data.DataColumn columntgaMois12HeureDecimaleTotalNiv04;
            
            private global::System.Data.DataColumn columntgaTotalGenHeureDecimaleNiv04;
            
            private global::System.Data.DataColumn columntgaMois01HeureDecimaleTotalNiv05;
            
            private global::System.Data.DataColumn columntgaMois02HeureDecimaleTotalNiv05;
            
            private global::System.Data.DataColumn columntgaMois03HeureDecimaleTotalNiv05;
            
            private global::System.Data.DataColumn columntgaMois04HeureDecimaleTotalNiv05;
            
            private global::System.Data.DataColumn columntgaMois05HeureDecimaleTotalNiv05;
            
            private global::System.Data.DataColumn columntgaMois06HeureDecimaleTotalNiv05;
            
            private global::System.Data.DataColumn columntgaMois07HeureDecimaleTotalNiv05;
            
            private global::System.Data.DataColumn columntgaMois08HeureDecimaleTotalNiv05;
            
            private global::System.Data.DataColumn columntgaMois09HeureDecimaleTotalNiv05;
            
            private global::System.Data.DataColumn columntgaMois10HeureDecimaleTotalNiv05;
            
            private global::System.Data.DataColumn columntgaMois11HeureDecimaleTotalNiv05;
            
            private global::System.Data.DataColumn columntgaMois12HeureDecimaleTotalNiv05;
            
            private global::System.Data.DataColumn columntgaTotalGenHeureDecimaleNiv05;
            
            private global::System.Data.DataColumn columntgaMois01HeureDecimaleTotalNiv06;
            
            private global::System.Data.DataColumn columntgaMois02HeureDecimaleTotalNiv06;
            
            private global::System.Data.DataColumn columntgaMois03HeureDecimaleTotalNiv06;
            
            private global::System.Data.DataColumn columntgaMois04HeureDecimaleTotalNiv06;
            
            private global::System.Data.DataColumn columntgaMois05HeureDecimaleTotalNiv06;
            
            private global::System.Data.DataColumn columntgaMois06HeureDecimaleTotalNiv06;
            
            private global::System.Data.DataColumn columntgaMois07HeureDecimaleTotalNiv06;
            
            private global::System.Data.DataColumn columntgaMois08HeureDecimaleTotalNiv06;
            
            private global::System.Data.DataColumn columntgaMois09HeureDecimaleTotalNiv06;
            
            private global::System.Data.DataColumn columntgaMois10HeureDecimaleTotalNiv06;
            
            private global::System.Data.DataColumn columntgaMois11HeureDecimaleTotalNiv06;
            
            private global::System.Data.DataColumn columntgaMois12HeureDecimaleTotalNiv06;
            
            private global::System.Data.DataColumn columntgaTotalGenHeureDecimaleNiv06;
            
            private global::System.Data.DataColumn columntgaMois01HeureDecimaleTotalNiv07;
            
            private global::System.Data.DataColumn columntgaMois02HeureDecimaleTotalNiv07;
            
            private global::System.Data.DataColumn columntgaMois03HeureDecimaleTotalNiv07;
            
            private global::System.Data.DataColumn columntgaMois04HeureDecimaleTotalNiv07;
            
            private global::System.Data.DataColumn columntgaMois05HeureDecimaleTotalNiv07;
            
            private global::System.Data.DataColumn columntgaMois06HeureDecimaleTotalNiv07;
            
            private global::System.Data.DataColumn columntgaMois07HeureDecimaleTotalNiv07;
            
            private global::System.Data.DataColumn columntgaMois08HeureDecimaleTotalNiv07;
            
            private global::System.Data.DataColumn columntgaMois09HeureDecimaleTotalNiv07;
            
            private global::System.Data.DataColumn columntgaMois10HeureDecimaleTotalNiv07;
            
            private global::System.Data.DataColumn columntgaMois11HeureDecimaleTotalNiv07;
            
            private global::System.Data.DataColumn columntgaMois12HeureDecimaleTotalNiv07;
            
            private global::System.Data.DataColumn columntgaTotalGenHeureDecimaleNiv07;
            
            private global::System.Data.DataColumn columntgaMois01HeureDecimaleTotalNiv08;
            
            private global::System.Data.DataColumn columntgaMois02HeureDecimaleTotalNiv08;
            
            private global::System.Data.DataColumn columntgaMois03HeureDecimaleTotalNiv08;
            
            private global::System.Data.DataColumn columntgaMois04HeureDecimaleTotalNiv08;
            
            private global::System.Data.DataColumn columntgaMois05HeureDecimaleTotalNiv08;
            
            private global::System.Data.DataColumn columntgaMois06HeureDecimaleTotalNiv08;
            
            private global::System.Data.DataColumn columntgaMois07HeureDecimaleTotalNiv08;
            
            private global::System.Data.DataColumn columntgaMois08HeureDecimaleTotalNiv08;
            
            private global::System.Data.DataColumn columntgaMois09HeureDecimaleTotalNiv08;
            
            private global::System.Data.DataColumn columntgaMois10HeureDecimaleTotalNiv08;
            
            private global::System.Data.DataColumn columntgaMois11HeureDecimaleTotalNiv08;
            
            private global::System.Data.DataColumn columntgaMois12HeureDecimaleTotalNiv08;
            
            private global::System.Data.DataColumn columntgaTotalGenHeureDecimaleNiv08;
            
            private global::System.Data.DataColumn columntgaMois01EcartPrixVentePrixRevientTotalNiv00;
            
            private global::System.Data.DataColumn columntgaMois02EcartPrixVentePrixRevientTotalNiv00;
            
            private global::System.Data.DataColumn columntgaMois03EcartPrixVentePrixRevientTotalNiv00;
            
            private global::System.Data.DataColumn columntgaMois04EcartPrixVentePrixRevientTotalNiv00;
            
            private global::System.Data.DataColumn columntgaMois05EcartPrixVentePrixRevientTotalNiv00;
            
            private global::System.Data.DataColumn columntgaMois06EcartPrixVentePrixRevientTotalNiv00;
            
            private global::System.Data.DataColumn columntgaMois07EcartPrixVentePrixRevientTotalNiv00;
            
            private global::System.Data.DataColumn columntgaMois08EcartPrixVentePrixRevientTotalNiv00;
            
            private global::System.Data.DataColumn columntgaMois09EcartPrixVentePrixRevientTotalNiv00;
            
            private global::System.Data.DataColumn columntgaMois10EcartPrixVentePrixRevientTotalNiv00;
            
            private global::System.Data.DataColumn columntgaMois11EcartPrixVentePrixRevientTotalNiv00;
            
            private global::System.Data.DataColumn columntgaMois12EcartPrixVentePrixRevientTotalNiv00;
            
            private global::System.Data.DataColumn columntgaTotalGenEcartPrixVentePrixRevientNiv00;
            
            private global::System.Data.DataColumn columntgaMois01EcartPrixVentePrixRevientTotalNiv01;
            
            private global::System.Data.DataColumn columntgaMois02EcartPrixVentePrixRevientTotalNiv01;
            
            private global::System.Data.DataColumn columntgaMois03EcartPrixVentePrixRevientTotalNiv01;
            
            private global::System.Data.DataColumn columntgaMois04EcartPrixVentePrixRevientTotalNiv01;
            
            private global::System.Data.DataColumn columntgaMois05EcartPrixVentePrixRevientTotalNiv01;
            
            private global::System.Data.DataColumn columntgaMois06EcartPrixVentePrixRevientTotalNiv01;
            
            private global::System.Data.DataColumn columntgaMois07EcartPrixVentePrixRevientTotalNiv01;
            
            private global::System.Data.DataColumn columntgaMois08EcartPrixVentePrixRevientTotalNiv01;
            
            private global::System.Data.DataColumn columntgaMois09EcartPrixVentePrixRevientTotalNiv01;
            
            private global::System.Data.DataColumn columntgaMois10EcartPrixVentePrixRevientTotalNiv01;
            
            private global::System.Data.DataColumn columntgaMois11EcartPrixVentePrixRevientTotalNiv01;
            
            private global::System.Data.DataColumn columntgaMois12EcartPrixVentePrixRevientTotalNiv01;
            
            private global::System.Data.DataColumn columntgaTotalGenEcartPrixVentePrixRevientNiv01;
            
            private global::System.Data.DataColumn columntgaMois01EcartPrixVentePrixRevientTotalNiv02;
            
            private global::System.Data.DataColumn columntgaMois02EcartPrixVentePrixRevientTotalNiv02;
            
            private global::System.Data.DataColumn columntgaMois03EcartPrixVentePrixRevientTotalNiv02;
            
            private global::System.Data.DataColumn columntgaMois04EcartPrixVentePrixRevientTotalNiv02;
            
            private global::System.Data.DataColumn columntgaMois05EcartPrixVentePrixRevientTotalNiv02;
            
            private global::System.Data.DataColumn columntgaMois06EcartPrixVentePrixRevientTotalNiv02;
            
            private global::System.Data.DataColumn columntgaMois07EcartPrixVentePrixRevientTotalNiv02;
            
            private global::System.Data.DataColumn columntgaMois08EcartPrixVentePrixRevientTotalNiv02;
            
            private global::System.Data.DataColumn columntgaMois09EcartPrixVentePrixRevientTotalNiv02;
            
            private global::System.Data.DataColumn columntgaMois10EcartPrixVentePrixRevientTotalNiv02;
            
            private global::System.Data.DataColumn columntgaMois11EcartPrixVentePrixRevientTotalNiv02;
            
            private global::System.Data.DataColumn columntgaMois12EcartPrixVentePrixRevientTotalNiv02;
            
            private global::System.Data.DataColumn columntgaTotalGenEcartPrixVentePrixRevientNiv02;
            
            private global::System.Data.DataColumn columntgaMois01EcartPrixVentePrixRevientTotalNiv03;
            
            private global::System.Data.DataColumn columntgaMois02EcartPrixVentePrixRevientTotalNiv03;
            
            private global::System.Data.DataColumn columntgaMois03EcartPrixVentePrixRevientTotalNiv03;
            
            private global::System.Data.DataColumn columntgaMois04EcartPrixVentePrixRevientTotalNiv03;
            
            private global::System.Data.DataColumn columntgaMois05EcartPrixVentePrixRevientTotalNiv03;
            
            private global::System.Data.DataColumn columntgaMois06EcartPrixVentePrixRevientTotalNiv03;
            
            private global::System.Data.DataColumn columntgaMois07EcartPrixVentePrixRevientTotalNiv03;
            
            private global::System.Data.DataColumn columntgaMois08EcartPrixVentePrixRevientTotalNiv03;
            
            private global::System.Data.DataColumn columntgaMois09EcartPrixVentePrixRevientTotalNiv03;
            
            private global::System.Data.DataColumn columntgaMois10EcartPrixVentePrixRevientTotalNiv03;
            
            private global::System.Data.DataColumn columntgaMois11EcartPrixVentePrixRevientTotalNiv03;
            
            private global::System.Data.DataColumn columntgaMois12EcartPrixVentePrixRevientTotalNiv03;
            
            private global::System.Data.DataColumn columntgaTotalGenEcartPrixVentePrixRevientNiv03;
            
            private global::System.Data.DataColumn columntgaMois01EcartPrixVentePrixRevientTotalNiv04;
            
            private global::System.Data.DataColumn columntgaMois02EcartPrixVentePrixRevientTotalNiv04;
            
            private global::System.Data.DataColumn columntgaMois03EcartPrixVentePrixRevientTotalNiv04;
            
            private global::System.Data.DataColumn columntgaMois04EcartPrixVentePrixRevientTotalNiv04;
            
            private global::System.Data.DataColumn columntgaMois05EcartPrixVentePrixRevientTotalNiv04;
            
            private global::System.Data.DataColumn columntgaMois06EcartPrixVentePrixRevientTotalNiv04;
            
            private global::System.Data.DataColumn columntgaMois07EcartPrixVentePrixRevientTotalNiv04;
            
            private global::System.Data.DataColumn columntgaMois08EcartPrixVentePrixRevientTotalNiv04;
            
            private global::System.Data.DataColumn columntgaMois09EcartPrixVentePrixRevientTotalNiv04;
            
            private global::System.Data.DataColumn columntgaMois10EcartPrixVentePrixRevientTotalNiv04;
            
            private global::System.Data.DataColumn columntgaMois11EcartPrixVentePrixRevientTotalNiv04;
            
            private global::System.Data.DataColumn columntgaMois12EcartPrixVentePrixRevientTotalNiv04;
            
            private global::System.Data.DataColumn columntgaTotalGenEcartPrixVentePrixRevientNiv04;
            
            private global::System.Data.DataColumn columntgaMois01EcartPrixVentePrixRevientTotalNiv05;
            
            private global::System.Data.DataColumn columntgaMois02EcartPrixVentePrixRevientTotalNiv05;
            
            private global::System.Data.DataColumn columntgaMois03EcartPrixVentePrixRevientTotalNiv05;
            
            private global::System.Data.DataColumn columntgaMois04EcartPrixVentePrixRevientTotalNiv05;
            
            private global::System.Data.DataColumn columntgaMois05EcartPrixVentePrixRevientTotalNiv05;
            
            private global::System.Data.DataColumn columntgaMois06EcartPrixVentePrixRevientTotalNiv05;
            
            private global::System.Data.DataColumn columntgaMois07EcartPrixVentePrixRevientTotalNiv05;
            
            private global::System.Data.DataColumn columntgaMois08EcartPrixVentePrixRevientTotalNiv05;
            
            private global::System.Data.DataColumn columntgaMois09EcartPrixVentePrixRevientTotalNiv05;
            
            private global::System.Data.DataColumn columntgaMois10EcartPrixVentePrixRevientTotalNiv05;
            
            private global::System.Data.DataColumn columntgaMois11EcartPrixVentePrixRevientTotalNiv05;
            
            private global::System.Data.DataColumn columntgaMois12EcartPrixVentePrixRevientTotalNiv05;
            
            private global::System.Data.DataColumn columntgaTotalGenEcartPrixVentePrixRevientNiv05;
            
            private global::System.Data.DataColumn columntgaMois01EcartPrixVentePrixRevientTotalNiv06;
            
            private global::System.Data.DataColumn columntgaMois02EcartPrixVentePrixRevientTotalNiv06;
            
            private global::System.Data.DataColumn columntgaMois03EcartPrixVentePrixRevientTotalNiv06;
            
            private global::System.Data.DataColumn columntgaMois04EcartPrixVentePrixRevientTotalNiv06;
            
            private global::System.Data.DataColumn columntgaMois05EcartPrixVentePrixRevientTotalNiv06;
            
            private global::System.Data.DataColumn columntgaMois06EcartPrixVentePrixRevientTotalNiv06;
            
            private global::System.Data.DataColumn columntgaMois07EcartPrixVentePrixRevientTotalNiv06;
            
            private global::System.Data.DataColumn columntgaMois08EcartPrixVentePrixRevientTotalNiv06;
            
            private global::System.Data.DataColumn columntgaMois09EcartPrixVentePrixRevientTotalNiv06;
            
            private global::System.Data.DataColumn columntgaMois10EcartPrixVentePrixRevientTotalNiv06;
            
            private global::System.Data.DataColumn columntgaMois11EcartPrixVentePrixRevientTotalNiv06;
            
            private global::System.Data.DataColumn columntgaMois12EcartPrixVentePrixRevientTotalNiv06;
            
            private global::System.Data.DataColumn columntgaTotalGenEcartPrixVentePrixRevientNiv06;
            
            private global::System.Data.DataColumn columntgaMois01EcartPrixVentePrixRevientTotalNiv07;
            
            private global::System.Data.DataColumn columntgaMois02EcartPrixVentePrixRevientTotalNiv07;
            
            private global::System.Data.DataColumn columntgaMois03EcartPrixVentePrixRevientTotalNiv07;
            
            private global::System.Data.DataColumn columntgaMois04EcartPrixVentePrixRevientTotalNiv07;
            
            private global::System.Data.DataColumn columntgaMois05EcartPrixVentePrixRevientTotalNiv07;
            
            private global::System.Data.DataColumn columntgaMois06EcartPrixVentePrixRevientTotalNiv07;
            
            private global::System.Data.DataColumn columntgaMois07EcartPrixVentePrixRevientTotalNiv07;
            
            private global::System.Data.DataColumn columntgaMois08EcartPrixVentePrixRevientTotalNiv07;
            
            private global::System.Data.DataColumn columntgaMois09EcartPrixVentePrixRevientTotalNiv07;
            
            private global::System.Data.DataColumn columntgaMois10EcartPrixVentePrixRevientTotalNiv07;
            
            private global::System.Data.DataColumn columntgaMois11EcartPrixVentePrixRevientTotalNiv07;
            
            private global::System.Data.DataColumn columntgaMois12EcartPrixVentePrixRevientTotalNiv07;
            
            private global::System.Data.DataColumn columntgaTotalGenEcartPrixVentePrixRevientNiv07;
            
            private global::System.Data.DataColumn columntgaMois01EcartPrixVentePrixRevientTotalNiv08;
            
            private global::System.Data.DataColumn columntgaMois02EcartPrixVentePrixRevientTotalNiv08;
            
            private global::System.Data.DataColumn columntgaMois03EcartPrixVentePrixRevientTotalNiv08;
            
            private global::System.Data.DataColumn columntgaMois04EcartPrixVentePrixRevientTotalNiv08;
            
            private global::System.Data.DataColumn columntgaMois05EcartPrixVentePrixRevientTotalNiv08;
            
            private global::System.Data.DataColumn columntgaMois06EcartPrixVentePrixRevientTotalNiv08;
            
            private global::System.Data.DataColumn columntgaMois07EcartPrixVentePrixRevientTotalNiv08;
            
            private global::System.Data.DataColumn columntgaMois08EcartPrixVentePrixRevientTotalNiv08;
            
            private global::System.Data.DataColumn columntgaMois09EcartPrixVentePrixRevientTotalNiv08;
            
            private global::System.Data.DataColumn columntgaMois10EcartPrixVentePrixRevientTotalNiv08;
            
            private global::System.Data.DataColumn columntgaMois11EcartPrixVentePrixRevientTotalNiv08;
            
            private global::System.Data.DataColumn columntgaMois12EcartPrixVentePrixRevientTotalNiv08;
            
            private global::System.Data.DataColumn columntgaTotalGenEcartPrixVentePrixRevientNiv08;
            
            private global::System.Data.DataColumn columntgtNoPoste;
            
            private global::System.Data.DataColumn columntgtNoEnreg;
            
            private global::System.Data.DataColumn columntgtCodeApplication;
            
            private global::System.Data.DataColumn columntgtLibelleRuptureNiv01;
            
            private global::System.Data.DataColumn columntgtLibelleRuptureNiv02;
            
            private global::System.Data.DataColumn columntgtLibelleRuptureNiv03;
            
            private global::System.Data.DataColumn columntgtLibelleRuptureNiv04;
            
            private global::System.Data.DataColumn columntgtLibelleRuptureNiv05;
            
            private global::System.Data.DataColumn columntgtLibelleRuptureNiv06;
            
            private global::System.Data.DataColumn columntgtLibelleRuptureNiv07;
            
            private global::System.Data.DataColumn columntgtLibelleRuptureNiv08;
            
            private global::System.Data.DataColumn columntgtLibelleRuptureNiv09;
            
            private global::System.Data.DataColumn columntgtLibelleCodeRuptureNiv01;
            
            private global::System.Data.DataColumn columntgtLibelleCodeRuptureNiv02;
            
            private global::System.Data.DataColumn columntgtLibelleCodeRuptureNiv03;
            
            private global::System.Data.DataColumn columntgtLibelleCodeRuptureNiv04;
            
            private global::System.Data.DataColumn columntgtLibelleCodeRuptureNiv05;
            
            private global::System.Data.DataColumn columntgtLibelleCodeRuptureNiv06;
            
            private global::System.Data.DataColumn columntgtLibelleCodeRuptureNiv07;
            
            private global::System.Data.DataColumn columntgtLibelleCodeRuptureNiv08;
            
            private global::System.Data.DataColumn columntgtLibelleCodeRuptureNiv09;
            
            private global::System.Data.DataColumn columntgtAffTotalBugdRealDiffNiv01;
            
            private global::System.Data.DataColumn columntgtAffTotalBugdRealDiffNiv02;
            
            private global::System.Data.DataColumn columntgtAffTotalBugdRealDiffNiv03;
            
            private global::System.Data.DataColumn columntgtAffTotalBugdRealDiffNiv04;
            
            private global::System.Data.DataColumn columntgtAffTotalBugdRealDiffNiv05;
            
            private global::System.Data.DataColumn columntgtAffTotalBugdRealDiffNiv06;
            
            private global::System.Data.DataColumn columntgtAffTotalBugdRealDiffNiv07;
            
            private global::System.Data.DataColumn columntgtAffTotalBugdRealDiffNiv08;
            
            private global::System.Data.DataColumn columntgtAffTotalBugdRealDiffNiv09;
            
            private global::System.Data.DataColumn columntgtAffTotalBugdRealNiv01;
            
            private global::System.Data.DataColumn columntgtAffTotalBugdRealNiv02;
            
            private global::System.Data.DataColumn columntgtAffTotalBugdRealNiv03;
            
            private global::System.Data.DataColumn columntgtAffTotalBugdRealNiv04;
            
            private global::System.Data.DataColumn columntgtAffTotalBugdRealNiv05;
            
            private global::System.Data.DataColumn columntgtAffTotalBugdRealNiv06;
            
            private global::System.Data.DataColumn columntgtAffTotalBugdRealNiv07;
            
            private global::System.Data.DataColumn columntgtAffTotalBugdRealNiv08;
            
            private global::System.Data.DataColumn columntgtAffTotalBugdRealNiv09;
            
            private global::System.Data.DataColumn columntbqNoPoste;
            
            private global::System.Data.DataColumn columntbqNoEnreg;
            
            private global::System.Data.DataColumn columntbqCodeApplication;
            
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
            
            private global::System.Data.DataColumn columntbqLibelleEntite;
            
            private global::System.Data.DataColumn columntbqLibelleDossier;
            
            private global::System.Data.DataColumn columntbqDateDebFrm;
            
            private global::System.Data.DataColumn columntbqDateFinFrm;
            
            private global::System.Data.DataColumn columntbqLibelleProduit;
            
            private global::System.Data.DataColumn columntbqCodeEntite;
            
            private global::System.Data.DataColumn columntbqCodeGroupe;
            
            private global::System.Data.DataColumn columntbqCodeDossier;
            
            private global::System.Data.DataColumn columntbqCodeMission;
            
            private global::System.Data.DataColumn columntbqCodeMillesime;
            
            private global::System.Data.DataColumn columntbqCodeProduit;
            
            private global::System.Data.DataColumn columntbqCodeCollabo;
            
            private global::System.Data.DataColumn columntbqCodeRespDossier;
            
            private global::System.Data.DataColumn columntbqCodeExpComptSign;
            
            private global::System.Data.DataColumn columntbqLibelleMission;
            
            private global::System.Data.DataColumn columntbqLibelleGroupe;
            
            private global::System.Data.DataColumn columntbqLibelleCollabo;
            
            private global::System.Data.DataColumn columntbqLibelleRespDossier;
            
            private global::System.Data.DataColumn columntbqLibelleExpComptSign;
            
            private global::System.Data.DataColumn columntbqLibelleEquipe;
            
            private global::System.Data.DataColumn columntbqLibelleOrigData01;
            
            private global::System.Data.DataColumn columntbqLibelleReduitOrigData01;
            
            private global::System.Data.DataColumn columntbqLibelleOrigData02;
            
            private global::System.Data.DataColumn columntbqLibelleReduitOrigData02;
            
            private global::System.Data.DataColumn columntbqLibelleMissionMillesime;
            
            private global::System.Data.DataColumn columntbqNoEnregMission;
            
            private global::System.Data.DataColumn columntbqOrderByOrigData01;
            
            private global::System.Data.DataColumn columntbqOrderByOrigData02;
            
            private global::System.Data.DataColumn columntbqOrigData;
            
            private global::System.Data.DataColumn columntbqTypeData;
            
            private global::System.Data.DataColumn columntbqActiviteNonFacturable;
            
            private global::System.Data.DataColumn columntbqActiviteNonPrevue;
            
            private global::System.Data.DataColumn columntbqMois01PrixVenteTotal;
            
            private global::System.Data.DataColumn columntbqMois01PrixRevientTotal;
            
            private global::System.Data.DataColumn columntbqMois01DureeMinutesTotal;
            
            private global::System.Data.DataColumn columntbqMois01HeureDecimaleTotal;
            
            private global::System.Data.DataColumn columntbqMois02PrixVenteTotal;
            
            private global::System.Data.DataColumn columntbqMois02PrixRevientTotal;
            
            private global::System.Data.DataColumn columntbqMois02DureeMinutesTotal;
            
            private global::System.Data.DataColumn columntbqMois02HeureDecimaleTotal;
            
            private global::System.Data.DataColumn columntbqMois03PrixVenteTotal;
            
            private global::System.Data.DataColumn columntbqMois03PrixRevientTotal;
            
            private global::System.Data.DataColumn columntbqMois03DureeMinutesTotal;
            
            private global::System.Data.DataColumn columntbqMois03HeureDecimaleTotal;
            
            private global::System.Data.DataColumn columntbqMois04PrixVenteTotal;
            
            private global::System.Data.DataColumn columntbqMois04PrixRevientTotal;
            
            private global::System.Data.DataColumn columntbqMois04DureeMinutesTotal;
            
            private global::System.Data.DataColumn columntbqMois04HeureDecimaleTotal;
            
            private global::System.Data.DataColumn columntbqMois05PrixVenteTotal;
            
            private global::System.Data.DataColumn columntbqMois05PrixRevientTotal;
            
            private global::System.Data.DataColumn columntbqMois05DureeMinutesTotal;
            
            private global::System.Data.DataColumn columntbqMois05HeureDecimaleTotal;
            
            private global::System.Data.DataColumn columntbqMois06PrixVenteTotal;
            
            private global::System.Data.DataColumn columntbqMois06PrixRevientTotal;
            
            private global::System.Data.DataColumn columntbqMois06DureeMinutesTotal;
            
            private global::System.Data.DataColumn columntbqMois06HeureDecimaleTotal;
            
            private global::System.Data.DataColumn columntbqMois07PrixVenteTotal;
            
            private global::System.Data.DataColumn columntbqMois07PrixRevientTotal;
            
            private global::System.Data.DataColumn columntbqMois07DureeMinutesTotal;
            
            private global::System.Data.DataColumn columntbqMois07HeureDecimaleTotal;
            
            private global::System.Data.DataColumn columntbqMois08PrixVenteTotal;
            
            private global::System.Data.DataColumn columntbqMois08PrixRevientTotal;
            
            private global::System.Data.DataColumn columntbqMois08DureeMinutesTotal;
            
            private global::System.Data.DataColumn columntbqMois08HeureDecimaleTotal;
            
            private global::System.Data.DataColumn columntbqMois09PrixVenteTotal;
            
            private global::System.Data.DataColumn columntbqMois09PrixRevientTotal;
            
            private global::System.Data.DataColumn columntbqMois09DureeMinutesTotal;
            
            private global::System.Data.DataColumn columntbqMois09HeureDecimaleTotal;
            
            private global::System.Data.DataColumn columntbqMois10PrixVenteTotal;
            
            private global::System.Data.DataColumn columntbqMois10PrixRevientTotal;
            
            private global::System.Data.DataColumn columntbqMois10DureeMinutesTotal;
            
            private global::System.Data.DataColumn columntbqMois10HeureDecimaleTotal;
            
            private global::System.Data.DataColumn columntbqMois11PrixVenteTotal;
            
            private global::System.Data.DataColumn columntbqMois11PrixRevientTotal;
            
            private global::System.Data.DataColumn columntbqMois11DureeMinutesTotal;
            
            private global::System.Data.DataColumn columntbqMois11HeureDecimaleTotal;
            
            private global::System.Data.DataColumn columntbqMois12PrixVenteTotal;
            
            private global::System.Data.DataColumn columntbqMois12PrixRevientTotal;
            
            private global::System.Data.DataColumn columntbqMois12DureeMinutesTotal;
            
            private global::System.Data.DataColumn columntbqMois12HeureDecimaleTotal;
            
            private global::System.Data.DataColumn columntbqTotalGenPrixVenteTotal;
            
            private global::System.Data.DataColumn columntbqTotalGenPrixRevientTotal;
            
            private global::System.Data.DataColumn columntbqTotalGenDureeMinutesTotal;
            
            private global::System.Data.DataColumn columntbqTotalGenHeureDecimaleTotal;
            
            private global::System.Data.DataColumn columntbqTotalGenHourMinChaineTotal;
            
            private global::System.Data.DataColumn columntbqTotalGenPrixRevientDosColl;
            
            private global::System.Data.DataColumn columntbqTotalGenPrixRevientTotGen;
            
            private global::System.Data.DataColumn columntbqTotalGenPrixRevientMisAct01;
            
            private global::System.Data.DataColumn columntbqTotalGenPrixRevientColl;
            
            private global::System.Data.DataColumn columntbqTotalGenPrixVenteDosColl;
            
            private global::System.Data.DataColumn columntbqTotalGenPrixVenteTotGen;
            
            private global::System.Data.DataColumn columntbqTotalGenPrixVenteMisAct01;
            
            private global::System.Data.DataColumn columntbqTotalGenPrixVenteColl;
            
            private global::System.Data.DataColumn columntbqMois01HourMinChaineDosColl;
            
            private global::System.Data.DataColumn columntbqMois02HourMinChaineDosColl;
            
            private global::System.Data.DataColumn columntbqMois03HourMinChaineDosColl;
            
            private global::System.Data.DataColumn columntbqMois04HourMinChaineDosColl;
            
            private global::System.Data.DataColumn columntbqMois05HourMinChaineDosColl;
            
            private global::System.Data.DataColumn columntbqMois06HourMinChaineDosColl;
            
            private global::System.Data.DataColumn columntbqMois07HourMinChaineDosColl;
            
            private global::System.Data.DataColumn columntbqMois08HourMinChaineDosColl;
            
            private global::System.Data.DataColumn columntbqMois09HourMinChaineDosColl;
            
            private global::System.Data.DataColumn columntbqMois10HourMinChaineDosColl;
            
            private global::System.Data.DataColumn columntbqMois11HourMinChaineDosColl;
            
            private global::System.Data.DataColumn columntbqMois12HourMinChaineDosColl;
            
            private global::System.Data.DataColumn columntbqTotalGenHourMinChaineDosColl;
            
            private global::System.Data.DataColumn columntbqMois01HourMinChaineTotGen;
            
            private global::System.Data.DataColumn columntbqMois02HourMinChaineTotGen;
            
            private global::System.Data.DataColumn columntbqMois03HourMinChaineTotGen;
            
            private global::System.Data.DataColumn columntbqMois04HourMinChaineTotGen;
            
            private global::System.Data.DataColumn columntbqMois05HourMinChaineTotGen;
            
            private global::System.Data.DataColumn columntbqMois06HourMinChaineTotGen;
            
            private global::System.Data.DataColumn columntbqMois07HourMinChaineTotGen;
            
            private global::System.Data.DataColumn columntbqMois08HourMinChaineTotGen;
            
            private global::System.Data.DataColumn columntbqMois09HourMinChaineTotGen;
            
            private global::System.Data.DataColumn columntbqMois10HourMinChaineTotGen;
            
            private global::System.Data.DataColumn columntbqMois11HourMinChaineTotGen;
            
            private global::System.Data.DataColumn columntbqMois12HourMinChaineTotGen;
            
            private global::System.Data.DataColumn columntbqTotalGenHourMinChaineTotGen;
            
            private global::System.Data.DataColumn columntbqMois01HourMinChaineMisAct01;
            
            private global::System.Data.DataColumn columntbqMois02HourMinChaineMisAct01;
            
            private global::System.Data.DataColumn columntbqMois03HourMinChaineMisAct01;
            
            private global::System.Data.DataColumn columntbqMois04HourMinChaineMisAct01;
            
            private global::System.Data.DataColumn columntbqMois05HourMinChaineMisAct01;
            
            private global::System.Data.DataColumn columntbqMois06HourMinChaineMisAct01;
            
            private global::System.Data.DataColumn columntbqMois07HourMinChaineMisAct01;
            
            private global::System.Data.DataColumn columntbqMois08HourMinChaineMisAct01;
            
            private global::System.Data.DataColumn columntbqMois09HourMinChaineMisAct01;
            
            private global::System.Data.DataColumn columntbqMois10HourMinChaineMisAct01;
            
            private global::System.Data.DataColumn columntbqMois11HourMinChaineMisAct01;
            
            private global::System.Data.DataColumn columntbqMois12HourMinChaineMisAct01;
            
            private global::System.Data.DataColumn columntbqTotalGenHourMinChaineMisAct01;
            
            private global::System.Data.DataColumn columntbqMois01HourMinChaineColl;
            
            private global::System.Data.DataColumn columntbqMois02HourMinChaineColl;
            
            private global::System.Data.DataColumn columntbqMois03HourMinChaineColl;
            
            private global::System.Data.DataColumn columntbqMois04HourMinChaineColl;
            
            private global::System.Data.DataColumn columntbqMois05HourMinChaineColl;
            
            private global::System.Data.DataColumn columntbqMois06HourMinChaineColl;
            
            private global::System.Data.DataColumn columntbqMois07HourMinChaineColl;
            
            private global::System.Data.DataColumn columntbqMois08HourMinChaineColl;
            
            private global::System.Data.DataColumn columntbqMois09HourMinChaineColl;
            
            private global::System.Data.DataColumn columntbqMois10HourMinChaineColl;
            
            private global::System.Data.DataColumn columntbqMois11HourMinChaineColl;
            
            private global::System.Data.DataColumn columntbqMois12HourMinChaineColl;
            
            private global::System.Data.DataColumn columntbqTotalGenHourMinChaineColl;
        }
    }
}

#pragma warning restore 1591
