/*
 * Public nullable fields and a Clone that copies them. The integer and string fields sharing the
 * suffixes Ddl, Mic, ColResponsable and ColCollaborateur are stored separately, and nothing keeps
 * them in step.
 */
using System;

namespace BillingDAO.Tables
{

	public class TableDevisLMMission
	{
	
		public Nullable<int> vlDmmNoEnreg;
		public Nullable<int> vlDmmNoEnregDdl;
		public string vszDmmRefGuidDdl;
		public Nullable<int> vlDmmNoEnregMic;
		public string vszDmmRefGuidMic;
		public Nullable<int> vlDmmNoEnregColResponsable;
		public string vszDmmRefGuidColResponsable;
		public Nullable<int> vlDmmNoEnregColCollaborateur;
		public string vszDmmRefGuidColCollaborateur;
		public Nullable<DateTime> vDmmDateCreationMissionInFacturation;
		public Nullable<DateTime> vDmmDateCreationMissionInPRIBEREL;
		/// <summary>
		/// These are doubles with binary rounding. vlfDmmPrixVenteTotalHTSansRemise -
		/// vlfDmmPrixVenteTotalHTAvecRemise yields null if either one is unset.
		/// </summary>
		public Nullable<double> vlfDmmPrixVenteTotalHTAvecRemise;
		public Nullable<double> vlfDmmPrixVenteTotalHTSansRemise;
		public Nullable<double> vlfDmmRemiseTotalHTCategorieRC;
		public Nullable<double> vlfDmmRemiseTotalHTCategorieRF;
		public Nullable<double> vlfDmmPrixRevientTotalHTCategorieTP;
		public string vszDmmGuid;
		public Nullable<DateTime> vDmmTimeStamp;
		public TableDevisLMMission Clone()
		{
			return (TableDevisLMMission) MemberwiseClone();
		}
	}
}
