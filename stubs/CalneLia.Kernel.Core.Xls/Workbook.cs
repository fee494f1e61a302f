// Stand-in for the maker's CalneLia.Kernel.Core.Xls library (Excel workbooks): only the members this project calls.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace CalneLia.Kernel.Core.Xls
{
    /// <summary>
    /// An .xlsx workbook: a new one has one sheet whose cells are written by row and column (from 0)
    /// and saved as an Office Open XML package; an existing one is opened to read its sheets.
    /// </summary>
    public class Workbook
    {
        private static readonly XNamespace Main = "http://schemas.openxmlformats.org/spreadsheetml/2006/main";
        private readonly SortedDictionary<uint, SortedDictionary<uint, object>> cells = new SortedDictionary<uint, SortedDictionary<uint, object>>();
        private readonly List<Worksheet> sheets = new List<Worksheet>();

        public Workbook()
        {
            sheets.Add(new Worksheet("Sheet1"));
        }

        public Workbook(string path)
        {
            using (ZipArchive zip = ZipFile.OpenRead(path))
            {
                ZipArchiveEntry entry = zip.GetEntry("xl/workbook.xml");
                if (entry == null) throw new InvalidDataException("Not an Excel workbook: " + path);
                using (Stream s = entry.Open())
                {
                    foreach (XElement sheet in XDocument.Load(s).Descendants(Main + "sheet"))
                        sheets.Add(new Worksheet((string)sheet.Attribute("name")));
                }
            }
        }

        public int WorksheetCount { get { return sheets.Count; } }

        public Worksheet CurrentSheet { get { return sheets.FirstOrDefault(); } }

        public void WriteCellValue(uint row, uint column, string value) { Set(row, column, value ?? ""); }
        public void WriteCellValue(uint row, uint column, double value) { Set(row, column, value); }
        public void WriteCellValue(uint row, uint column, bool value) { Set(row, column, value); }

        private void Set(uint row, uint column, object value)
        {
            if (!cells.TryGetValue(row, out SortedDictionary<uint, object> line))
                cells[row] = line = new SortedDictionary<uint, object>();
            line[column] = value;
        }

        public void Save(string path)
        {
            if (File.Exists(path)) File.Delete(path);
            using (ZipArchive zip = ZipFile.Open(path, ZipArchiveMode.Create))
            {
                Write(zip, "[Content_Types].xml",
                    "<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?><Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\">" +
                    "<Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/><Default Extension=\"xml\" ContentType=\"application/xml\"/>" +
                    "<Override PartName=\"/xl/workbook.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.sheet.main+xml\"/>" +
                    "<Override PartName=\"/xl/worksheets/sheet1.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.worksheet+xml\"/></Types>");
                Write(zip, "_rels/.rels",
                    "<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?><Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\">" +
                    "<Relationship Id=\"rId1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/officeDocument\" Target=\"xl/workbook.xml\"/></Relationships>");
                Write(zip, "xl/workbook.xml",
                    "<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?><workbook xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\" xmlns:r=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships\">" +
                    "<sheets><sheet name=\"" + Escape(CurrentSheet.Name) + "\" sheetId=\"1\" r:id=\"rId1\"/></sheets></workbook>");
                Write(zip, "xl/_rels/workbook.xml.rels",
                    "<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?><Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\">" +
                    "<Relationship Id=\"rId1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/worksheet\" Target=\"worksheets/sheet1.xml\"/></Relationships>");
                var sb = new StringBuilder("<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?><worksheet xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\"><sheetData>");
                foreach (KeyValuePair<uint, SortedDictionary<uint, object>> line in cells)
                {
                    sb.Append("<row r=\"").Append(line.Key + 1).Append("\">");
                    foreach (KeyValuePair<uint, object> cell in line.Value)
                    {
                        string reference = ColumnName(cell.Key) + (line.Key + 1).ToString(CultureInfo.InvariantCulture);
                        if (cell.Value is double d)
                            sb.Append("<c r=\"").Append(reference).Append("\"><v>").Append(d.ToString("R", CultureInfo.InvariantCulture)).Append("</v></c>");
                        else if (cell.Value is bool b)
                            sb.Append("<c r=\"").Append(reference).Append("\" t=\"b\"><v>").Append(b ? "1" : "0").Append("</v></c>");
                        else
                            sb.Append("<c r=\"").Append(reference).Append("\" t=\"inlineStr\"><is><t xml:space=\"preserve\">").Append(Escape((string)cell.Value)).Append("</t></is></c>");
                    }
                    sb.Append("</row>");
                }
                sb.Append("</sheetData></worksheet>");
                Write(zip, "xl/worksheets/sheet1.xml", sb.ToString());
            }
        }

        public void Close()
        {
            cells.Clear();
        }

        private static string ColumnName(uint column)
        {
            string name = "";
            uint n = column + 1;
            while (n > 0)
            {
                uint m = (n - 1) % 26;
                name = (char)('A' + m) + name;
                n = (n - 1) / 26;
            }
            return name;
        }

        private static string Escape(string text)
        {
            return System.Security.SecurityElement.Escape(text ?? "");
        }

        private static void Write(ZipArchive zip, string name, string content)
        {
            using (var writer = new StreamWriter(zip.CreateEntry(name).Open(), new UTF8Encoding(false)))
                writer.Write(content);
        }
    }
}
