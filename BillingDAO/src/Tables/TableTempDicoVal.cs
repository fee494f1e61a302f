/*
 * Holds the same sequence of field types as TableDicoVal, from its two strings through the date,
 * preceded by two strings and an integer. All fields are public and nullable, and Clone copies
 * them member-wise.
 */
using System;

namespace BillingDAO.Tables
{

	public class TableTempDicoVal
	{
	
		public string vszTcvNoPoste;
		public Nullable<int> vlTcvNoEnreg;
		public string vszTcvCodeApplication;
		public string vszTcvDcvCle;
		public string vszTcvDcvVar;
		public Nullable<int> vlTcvDcvTt;
		public string vszTcvDcvValC;
		public Nullable<int> vlTcvDcvValE;
		public Nullable<int> viTcvDcvValB;
		public Nullable<double> vlfTcvDcvValM;
		public Nullable<double> vlfTcvDcvValR;
		public Nullable<DateTime> vTtcvDcvValeurDate;
		public TableTempDicoVal Clone()
		{
			return (TableTempDicoVal) MemberwiseClone();
		}
	}
}
