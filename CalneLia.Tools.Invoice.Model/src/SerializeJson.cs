/*
 * Serializes one Invoice with Json.NET, indented, into a file in code page 1252, replacing any
 * existing content; CreateFileJson does the whole write in one call.
 */
using System.IO;
using System.Text;

using CalneLia.Kernel.Invoices.Models.Invoice;

namespace CalneLia.Tools.Invoice.Model
{
	// Use C# class to create Json object on file, with logical attributes.

	public class SerializeJson
	{
		private string PathFileNameDatasInvoiceJson { get; set; }
		private CalneLia.Kernel.Invoices.Models.Invoice.Invoice Invoice { get; set; }
		private StreamWriter StreamWriter { get; set; }

		public SerializeJson(CalneLia.Kernel.Invoices.Models.Invoice.Invoice invoice, string pathFileNameDatasInvoiceJson)
		{
			this.Invoice = invoice;
			this.PathFileNameDatasInvoiceJson = pathFileNameDatasInvoiceJson;
		}
		/// <summary>
		/// Opens, writes and closes the file each time, so calling it again rewrites the file with
		/// the invoice's current state.
		/// </summary>
		public void CreateFileJson()
		{
			this.StreamWriter = new StreamWriter(this.PathFileNameDatasInvoiceJson, false, Encoding.GetEncoding(1252));
			this.StreamWriter.Write(Newtonsoft.Json.JsonConvert.SerializeObject(Invoice, Newtonsoft.Json.Formatting.Indented));
			this.StreamWriter.Close();
		}
	}
}
