/*
 * Reads and writes a list of logged error records, each holding timestamps, build revision, user,
 * message, stack trace and script context. Exceptions is a list of Exception entries plus two root
 * attributes. LoadFrom peeks at the first line to choose between the XML reader and a
 * tab-separated text log parser, and both readers append to the current list rather than replacing
 * it. Optional value-type fields pair with a Specified flag that their property setters raise, so
 * elements that were never assigned are left out of the XML. SaveAs serializes the items and then
 * adds the root attributes in a second pass.
 */
using System;
using System.Collections.Generic;
using System.Text;

using System.IO;
using System.Text.RegularExpressions;

using System.Xml;
using System.Xml.Serialization;

using LanvaFen.Tools;

namespace LanvaFen.Gui.ExceptionsLog {
    public class Exception  {		
		/// <summary>
		/// The lower-case field and its dateSpecified companion follow the XmlSerializer Specified
		/// naming pattern: the element is written only when the flag is true, and reading sets the
		/// flag when the element is present.
		/// </summary>
		[XmlElement(ElementName="Date", IsNullable=false, DataType="dateTime", Form=System.Xml.Schema.XmlSchemaForm.None)]
		public System.DateTime date;
		[XmlIgnore]
		public bool dateSpecified;
				
		[XmlElement(ElementName="ExecutableRevision", IsNullable=false, DataType="int", Form=System.Xml.Schema.XmlSchemaForm.None)]
		public int executableRevision;
		[XmlIgnore]
		public bool executableRevisionSpecified;
				
		[XmlElement(ElementName="ExecutableDate", IsNullable=false, DataType="dateTime", Form=System.Xml.Schema.XmlSchemaForm.None)]
		public System.DateTime executableDate;
		[XmlIgnore]public bool executableDateSpecified;
				
		[XmlElement(ElementName="Catched", IsNullable=false, DataType="boolean", Form=System.Xml.Schema.XmlSchemaForm.None)]
		public bool catched;
		[XmlIgnore]
		public bool catchedSpecified;
				
		
		/// <summary>
		/// Assign through this property rather than the field so that dateSpecified becomes true;
		/// writing date directly leaves the element out of the saved XML.
		/// </summary>
		[XmlIgnore]
		public System.DateTime Date  {
            get {
                return date;
            }
            set {
                date = value;
                dateSpecified = true;
            }
        }
		[XmlIgnore]
		public int ExecutableRevision  {
            get {
                return executableRevision;
            }
            set {
                executableRevision = value;
                executableRevisionSpecified = true;
            }
        }
		[XmlIgnore]
		public System.DateTime ExecutableDate  {
            get {
                return executableDate;
            }
            set {
                executableDate = value;
                executableDateSpecified = true;
            }
        }
		[XmlIgnore]
		public bool Catched  {
            get {
                return catched;
            }
            set {
                catched = value;
                catchedSpecified = true;
            }
        }
		/// <summary>
		/// String members have no Specified flag; a null value simply produces no element.
		/// </summary>
		[XmlElement(ElementName="User", IsNullable=false, DataType="string", Form=System.Xml.Schema.XmlSchemaForm.None)]
		public string User { get; set; }
		
		[XmlElement(ElementName="Message", IsNullable=false, DataType="string", Form=System.Xml.Schema.XmlSchemaForm.None)]
        public string Message { get; set; }
		
				
		[XmlElement(ElementName="StackTrace", IsNullable=false, DataType="string", Form=System.Xml.Schema.XmlSchemaForm.None)]
		public string StackTrace { get; set; }

		[XmlElement(ElementName = "EditorName", IsNullable = false, DataType = "string", Form = System.Xml.Schema.XmlSchemaForm.None)]
		public string EditorName { get; set; }
		
		[XmlElement(ElementName="ScriptEntryMethod", IsNullable=false, DataType="string", Form=System.Xml.Schema.XmlSchemaForm.None)]
		public string ScriptEntryMethod { get; set; }
		
        [XmlElement(ElementName = "ScriptLastCalledMethod", IsNullable = false, DataType = "string", Form = System.Xml.Schema.XmlSchemaForm.None)]
		public string ScriptLastCalledMethod { get; set; }
		
		[XmlElement(ElementName="Id", IsNullable=false, DataType="string", Form=System.Xml.Schema.XmlSchemaForm.None)]
		public string Id { get; set; }
		
		[XmlElement(ElementName="Coolid", IsNullable=false, DataType="string", Form=System.Xml.Schema.XmlSchemaForm.None)]
		public string Coolid { get; set; }		
    }

    /// <summary>
    /// Serialized under an Exceptions root; the Coolid and Site attributes are read and written by
    /// hand in LoadFromXmlFile and SaveAs.
    /// </summary>
    [XmlRoot("Exceptions")]
	public class Exceptions : List<Exception> {
        [XmlAttribute(AttributeName = "Coolid")]
		public string Coolid { get; set; }                
        [XmlAttribute("Site")]
		public string Site { get; set; }

        public Exceptions() {
        }

        /// <summary>
        /// Copies the given entries into the new list; Coolid and Site start null.
        /// </summary>
        public Exceptions(IEnumerable<Exception> lst) : base(lst) {
        }

        /// <summary>
        /// Throws for a null path or a missing file, then reads one line to pick a parser; an empty
        /// file counts as text and adds no entries.
        /// </summary>
        public void LoadFrom(string file) {
            if (file == null) { throw new ArgumentNullException("file"); }
            if (!File.Exists(file)) { throw new ArgumentException("File does not exists"); }

            bool isxml = false;

            FileStream fs = null;
            StreamReader sr = null;

            try {
                fs = new FileStream(file, FileMode.Open, FileAccess.Read);
                // The chosen loader reopens the file, so this reader is closed in finally before
                // dispatch.
                sr = new StreamReader(fs, Encoding.GetEncoding("iso-8859-1"));

                string first_line = sr.ReadLine();                
                // Only an XML declaration at the very start of the first line marks the file as
                // XML; XML without one goes to the text parser.
                isxml = (first_line != null) && (first_line.StartsWith("<?xml"));
            }
            finally {
                if (sr != null) { sr.Close(); }
                if (fs != null) { fs.Close(); }
            }

            if (isxml) {
                LoadFromXmlFile(file);
            }
            else  {
                LoadFromTxtFile(file);
            }
        }

        /// <summary>
        /// Parses a line-oriented log where a header line starts each entry and the lines after it
        /// add to that entry, which is added to the list when the next header or the end of file is
        /// reached. Errors from DateTime.Parse, int.Parse or too few tab fields propagate, and
        /// entries already added stay in the list.
        /// </summary>
        public void LoadFromTxtFile(string file){
            FileStream fs = null;
            StreamReader sr = null;

            try {
                fs = new FileStream(file, FileMode.Open, FileAccess.Read);
                sr = new StreamReader(fs, Encoding.GetEncoding("iso-8859-1"));

                Exception exception = null;

                StringBuilder stackTrace = null;
                                
                string line = null;

                while ((line = sr.ReadLine()) != null){
                    // Lines indented by three spaces are stack-trace lines; this test runs before
                    // the header patterns, and such lines before the first header are dropped.
                    if (line.StartsWith("   ")){
                        if (exception != null){
                            if (stackTrace == null) {
                                stackTrace = new StringBuilder();
                            }

                            stackTrace.AppendLine(line);
                        }

                        continue;
                    }

                    /* nouveau log */
                    if (Regex.IsMatch(line, @"^\[\d\d/\d\d/\d\d - \d\d:\d\d:\d\d\]\t.*$")){
                        if (exception != null){
                            if (stackTrace != null) { exception.StackTrace = stackTrace.ToString(); }
                            this.Add(exception);

                            stackTrace = null;
                        }

                        // Bracketed header fields are timestamp, revision, executable date, caught
                        // flag, user and entry method, then either the editor alone (7 fields) or
                        // the last called method and the editor (8 fields); any other count sets
                        // neither.
                        string[] datas = line.Split('\t');
                        exception = new Exception();
                        exception.Id = Guid.NewGuid().ToString("N");
                        // Example: a first field of [01/02/03 - 04:05:06] loses its brackets and
                        // its dash separator, giving 01/02/03 04:05:06 for DateTime.Parse, which
                        // reads it using the current culture.
                        exception.Date = DateTime.Parse(datas[0].Substring(1, datas[0].Length - 2).Replace(" - ", " "));
                        exception.ExecutableRevision = int.Parse(datas[1]);
                        exception.ExecutableDate = DateTime.Parse(datas[2]);
                        if (datas[3] == "1") {
                            exception.Catched = true;
                        }
                        // Empty fields become null so the element is omitted on save.
                        exception.User = (string.IsNullOrEmpty(datas[4])) ? null : datas[4];
                        exception.ScriptEntryMethod = (string.IsNullOrEmpty(datas[5])) ? null : datas[5];
                        if (datas.Length == 7) {
                            exception.EditorName = (string.IsNullOrEmpty(datas[6])) ? null : datas[6];
                        }
                        else if (datas.Length == 8) {
                            exception.ScriptLastCalledMethod = (string.IsNullOrEmpty(datas[6])) ? null : datas[6];
                            exception.EditorName = (string.IsNullOrEmpty(datas[7])) ? null : datas[7];
                        }
                    }
                    else if (Regex.IsMatch(line, @"^\d\d/\d\d/\d\d\t.*$")) {
                        if (exception != null) {
                            if (stackTrace != null) { exception.StackTrace = stackTrace.ToString(); }
                            this.Add(exception);

                            stackTrace = null;
                        }

                        // Other header form: date and time in separate fields, then the user, the
                        // executable date and the first line of the message.
                        string[] datas = line.Split('\t');
                        exception = new Exception();
                        exception.Id = Guid.NewGuid().ToString("N");
                        exception.Date = DateTime.Parse(datas[0] + " " + datas[1]);
                        exception.User = datas[2];
                        // The value 01/01/2000 counts as no date, so ExecutableDate stays unset
                        // and unspecified.
                        if (datas[3] != "01/01/2000") {
                            exception.ExecutableDate = DateTime.Parse(datas[3]);
                        }
                        exception.Message = datas[4];
                    }
                    else if (exception != null) {                        
                        // Any other line extends the message, joined with the platform newline;
                        // such lines before the first header are ignored.
                        if (exception.Message == null) { exception.Message = line; }
                        else {
                            exception.Message = exception.Message + System.Environment.NewLine + line;
                        }
                    }
                }

                // The last entry has no following header to add it, so it is added here.
                if (exception != null){
                    if (stackTrace != null) { exception.StackTrace = stackTrace.ToString(); }
                    this.Add(exception);
                }
            }
            finally {
                if (sr != null) { sr.Close(); }
                if (fs != null) { fs.Close(); }
            }
        }

        /// <summary>
        /// Appends the deserialized items to this list without clearing it, then loads the file
        /// again as a DOM to read Coolid and Site from the root element; missing attributes become
        /// null and overwrite any earlier values.
        /// </summary>
        public void LoadFromXmlFile(string file) {
            Exceptions exs = (Exceptions) XmlHelper.Deserialize(file, typeof(Exceptions));
            XmlDocument doc = new XmlDocument();
            doc.Load(file);
            XmlElement root = doc.DocumentElement;
            this.Coolid = root.HasAttribute("Coolid") ? root.GetAttribute("Coolid") : null;
            this.Site = root.HasAttribute("Site") ? root.GetAttribute("Site") : null;
            this.AddRange(exs);
        }

        /// <summary>
        /// The file is written twice: first serialized, then reloaded so the Coolid and Site
        /// attributes can be appended to the root element and saved again.
        /// </summary>
        public void SaveAs(string file) {
            Console.WriteLine("Coolid : {0}", Coolid);

            XmlHelper.Serialize(file, this);
            
            XmlDocument doc = new XmlDocument();
            doc.Load(file);

            XmlAttribute xa = doc.CreateAttribute("Coolid");
            xa.Value = Coolid;
            // Coolid is appended even when it is null, while Site is appended only when it is set.
            doc.DocumentElement.Attributes.Append(xa);

            if (Site != null) {
                XmlAttribute xs = doc.CreateAttribute("Site");
                xs.Value = Site;
                doc.DocumentElement.Attributes.Append(xs);
            }

            doc.Save(file);
        }
    }
}
