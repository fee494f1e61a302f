/*
 * Two string fields come first, then typed value fields of string, int, double and DateTime, plus
 * a member-wise Clone. The class does not tie vlDcvTypeVariableNumero to which value field is
 * filled.
 */
using System;

namespace BillingDAO.Tables
{

	public class TableDicoVal
	{
	
		public string vszDcvClef;
		public string vszDcvVariable;
		public Nullable<int> vlDcvTypeVariableNumero;
		public string vszDcvValeurChaine;
		public Nullable<int> vlDcvValeurInt;
		public Nullable<int> viDcvValeurSmallInt;
		public Nullable<double> vlfDcvValeurRealMonnaie;
		public Nullable<double> vlfDcvValeurRealReel;
		public Nullable<DateTime> vDcvValeurDate;
		public TableDicoVal Clone()
		{
			return (TableDicoVal) MemberwiseClone();
		}
	}
}
