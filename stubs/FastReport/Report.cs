// Stand-in for the FastReport report renderer, written for this project (Integrador CT-e).
// It is not FastReport: it keeps only the members src/ calls. Load reads the .frx (XML) and its
// data connections; Prepare reads the XML file named by XmlFile= in the first connection string
// and lays its values out as text lines; Export, Show and Print put those lines in a PDF, in a
// modal preview window or on a printer.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using FastReport.Export.Pdf;

namespace FastReport
{
    public class DataConnection
    {
        public string Name { get; set; }
        public string ConnectionString { get; set; }
    }

    public class Dictionary
    {
        private readonly List<DataConnection> connections = new List<DataConnection>();

        public List<DataConnection> Connections { get { return connections; } }
    }

    public class PrintSettings
    {
        public bool ShowDialog { get; set; } = true;
        public string Printer { get; set; } = "";
        public int Copies { get; set; } = 1;
    }

    public class Report
    {
        private const int LineWidth = 100;
        private string fileName = "";
        private string title = "";
        private List<string> lines;

        public Dictionary Dictionary { get; } = new Dictionary();
        public PrintSettings PrintSettings { get; } = new PrintSettings();

        /// <summary>
        /// FastReport's Load reads the whole report definition. This stub takes only the root's
        /// ReportName and the elements that carry a ConnectionString attribute, and it drops any
        /// lines already prepared.
        /// </summary>
        public void Load(string fileName)
        {
            this.fileName = LocalPath(fileName);
            XmlDocument doc = new XmlDocument();
            using (FileStream s = File.OpenRead(this.fileName))
                doc.Load(s);
            title = doc.DocumentElement.GetAttribute("ReportName");
            Dictionary.Connections.Clear();
            foreach (XmlElement e in doc.SelectNodes("//*[@ConnectionString]"))
                Dictionary.Connections.Add(new DataConnection { Name = e.GetAttribute("Name"), ConnectionString = e.GetAttribute("ConnectionString") });
            lines = null;
        }

        /// <summary>
        /// FastReport fills the designed bands from its data sources. This stub reads only the
        /// first connection's XmlFile and lists the whole document element by element, without the
        /// report's bands, expressions or formatting.
        /// </summary>
        public void Prepare()
        {
            if (Dictionary.Connections.Count == 0)
                throw new InvalidOperationException("The report " + fileName + " has no data connection.");
            string xmlFile = LocalPath(Setting(Dictionary.Connections[0].ConnectionString, "XmlFile"));
            if (xmlFile == "")
                throw new InvalidOperationException("The data connection names no XmlFile.");
            if (!Path.IsPathRooted(xmlFile))
                xmlFile = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(fileName)), xmlFile);
            XmlDocument data = new XmlDocument();
            using (FileStream s = File.OpenRead(xmlFile))
                data.Load(s);
            lines = new List<string>();
            if (title != "")
            {
                lines.Add(title);
                lines.Add("");
            }
            AddLines(data.DocumentElement, 0);
        }

        public void Export(PDFExport export, string fileName)
        {
            if (lines == null)
                Prepare();
            export.Export(lines, LocalPath(fileName));
        }

        /// <summary>
        /// FastReport shows its preview window with page view, zoom, print and export. This stub
        /// shows the lines in a read-only monospace text box inside a modal form.
        /// </summary>
        public void Show()
        {
            if (lines == null)
                Prepare();
            using (Form form = new Form())
            using (TextBox text = new TextBox())
            {
                form.Text = title != "" ? title : Path.GetFileNameWithoutExtension(fileName);
                form.Size = new Size(800, 600);
                form.StartPosition = FormStartPosition.CenterScreen;
                text.Multiline = true;
                text.ReadOnly = true;
                text.WordWrap = false;
                text.ScrollBars = ScrollBars.Both;
                text.Dock = DockStyle.Fill;
                text.Font = new Font(FontFamily.GenericMonospace, 9f);
                text.Text = string.Join("\r\n", lines);
                form.Controls.Add(text);
                form.ShowDialog();
            }
        }

        /// <summary>
        /// FastReport prints the report pages as designed. This stub draws the text lines in
        /// 9-point monospace within the page margins and honours Copies by printing the whole
        /// document again for each copy.
        /// </summary>
        public void Print()
        {
            if (lines == null)
                Prepare();
            using (PrintDocument doc = new PrintDocument())
            {
                doc.DocumentName = title != "" ? title : Path.GetFileNameWithoutExtension(fileName);
                if (!string.IsNullOrEmpty(PrintSettings.Printer) && PrintSettings.Printer.Trim() != "")
                    doc.PrinterSettings.PrinterName = PrintSettings.Printer;
                if (PrintSettings.ShowDialog)
                {
                    using (PrintDialog dialog = new PrintDialog())
                    {
                        dialog.Document = doc;
                        if (dialog.ShowDialog() != DialogResult.OK)
                            return;
                    }
                }
                int next = 0;
                doc.BeginPrint += (s, e) => next = 0;
                doc.PrintPage += (s, e) =>
                {
                    using (Font font = new Font(FontFamily.GenericMonospace, 9f))
                    {
                        float height = font.GetHeight(e.Graphics);
                        float y = e.MarginBounds.Top;
                        while (next < lines.Count && y + height <= e.MarginBounds.Bottom)
                        {
                            e.Graphics.DrawString(lines[next], font, Brushes.Black, e.MarginBounds.Left, y);
                            y += height;
                            next++;
                        }
                        e.HasMorePages = next < lines.Count;
                    }
                };
                for (int i = 0; i < Math.Max(1, PrintSettings.Copies); i++)
                    doc.Print();
            }
        }

        // One line per leaf element ("name: value"), a heading line per element with children,
        // one line per attribute; indented by depth and cut to LineWidth characters.
        private void AddLines(XmlElement element, int depth)
        {
            string indent = new string(' ', 2 * depth);
            bool leaf = true;
            foreach (XmlNode child in element.ChildNodes)
                if (child is XmlElement)
                    leaf = false;
            AddLine(leaf ? indent + element.LocalName + ": " + element.InnerText.Trim() : indent + element.LocalName);
            foreach (XmlAttribute attribute in element.Attributes)
                if (attribute.Name != "xmlns" && attribute.Prefix != "xmlns")
                    AddLine(indent + "  " + attribute.LocalName + ": " + attribute.Value);
            foreach (XmlNode child in element.ChildNodes)
                if (child is XmlElement)
                    AddLines((XmlElement)child, depth + 1);
        }

        private void AddLine(string line)
        {
            line = line.Replace("\r\n", " ").Replace('\r', ' ').Replace('\n', ' ').Replace('\t', ' ');
            while (line.Length > LineWidth)
            {
                lines.Add(line.Substring(0, LineWidth));
                line = "    " + line.Substring(LineWidth);
            }
            lines.Add(line);
        }

        // The value of Key= in a connection string such as XsdFile=;XmlFile="C:\x\Dacte.xml".
        private static string Setting(string connectionString, string key)
        {
            List<string> parts = new List<string>();
            StringBuilder part = new StringBuilder();
            bool quoted = false;
            foreach (char c in connectionString ?? "")
            {
                if (c == '"')
                    quoted = !quoted;
                if (c == ';' && !quoted)
                {
                    parts.Add(part.ToString());
                    part.Clear();
                }
                else
                    part.Append(c);
            }
            parts.Add(part.ToString());
            foreach (string p in parts)
            {
                int eq = p.IndexOf('=');
                if (eq > 0 && p.Substring(0, eq).Trim().Equals(key, StringComparison.OrdinalIgnoreCase))
                    return p.Substring(eq + 1).Trim().Trim('"');
            }
            return "";
        }

        // The callers build Windows paths (StartupPath + @"\Report\Dacte.frx"); elsewhere use '/'.
        private static string LocalPath(string path)
        {
            return Path.DirectorySeparatorChar == '\\' ? path : path.Replace('\\', Path.DirectorySeparatorChar);
        }
    }
}
