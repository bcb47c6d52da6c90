// Stand-in for the DevExpress report renderer and designer: a plain report that lays the rows of its
// bound table out as text, a template file of its own (.repx: which table, which fields), a small
// designer dialog, a preview window and printing through System.Drawing.Printing.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace DevExpress.XtraPrinting
{
    public enum TextAlignment { TopLeft, MiddleLeft, MiddleCenter }

    public class PaddingInfo
    {
        public PaddingInfo(int left, int right, int top, int bottom, float dpi) { }
    }
}

namespace DevExpress.XtraReports.Parameters
{
    /// <summary>Only named by a using; nothing else of this namespace is used.</summary>
    public class Parameter { }
}

namespace DevExpress.XtraReports.UI
{
    public class Band
    {
        public float HeightF { get; set; }
        public string Name { get; set; }
        public XtraPrinting.PaddingInfo Padding { get; set; }
        public XtraPrinting.TextAlignment TextAlignment { get; set; }
    }

    public class DetailBand : Band { }
    public class TopMarginBand : Band { }
    public class BottomMarginBand : Band { }

    public class XtraReport
    {
        private const string TabloAnahtari = "TABLO=";
        private const string AlanAnahtari = "ALAN=";

        public List<Band> Bands { get; } = new List<Band>();
        public PaperKind PaperKind { get; set; }
        public string Version { get; set; }
        public object DataSource { get; set; }
        public string DataMember { get; set; }
        public bool ShowPrintMarginsWarning { get; set; }

        /// <summary>The template file the report was loaded from, or where the designer saved it.</summary>
        public string FileName { get; internal set; }
        /// <summary>The fields the template shows; all fields of the table when empty.</summary>
        public List<string> Fields { get; } = new List<string>();
        /// <summary>The document built by CreateDocument: one text page per row of the table.</summary>
        public List<string> Pages { get; } = new List<string>();

        /// <summary>
        /// Reads this stub's own line format, TABLO= for the table and one ALAN= line per field,
        /// and ignores loadState and every other line. DevExpress .repx files hold a full
        /// serialized layout and do not load here.
        /// </summary>
        public static XtraReport FromFile(string path, bool loadState)
        {
            var report = new XtraReport { FileName = path };
            foreach (var satir in File.ReadAllLines(path))
            {
                if (satir.StartsWith(TabloAnahtari)) report.DataMember = satir.Substring(TabloAnahtari.Length);
                else if (satir.StartsWith(AlanAnahtari)) report.Fields.Add(satir.Substring(AlanAnahtari.Length));
            }
            return report;
        }

        public void SaveLayout(string path)
        {
            var satirlar = new List<string> { TabloAnahtari + DataMember };
            satirlar.AddRange(Fields.Select(f => AlanAnahtari + f));
            File.WriteAllLines(path, satirlar);
            FileName = path;
        }

        internal DataTable Tablo()
        {
            if (DataSource is DataTable dt) return dt;
            var ds = DataSource as DataSet;
            if (ds == null || ds.Tables.Count == 0) return null;
            return !string.IsNullOrEmpty(DataMember) && ds.Tables.Contains(DataMember) ? ds.Tables[DataMember] : ds.Tables[0];
        }

        public void CreateDocument()
        {
            Pages.Clear();
            var tablo = Tablo();
            if (tablo == null) return;
            // Template fields missing from the table are skipped. For example, Fields ADI and XYZ
            // over a table with columns ADI and TUTAR give each row a page holding only "ADI:
            // value". With no fields, both columns are listed.
            var alanlar = Fields.Count > 0 ? Fields.Where(tablo.Columns.Contains).ToList()
                : tablo.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToList();
            foreach (DataRow satir in tablo.Rows)
            {
                var sayfa = new StringBuilder();
                foreach (var alan in alanlar)
                    sayfa.AppendLine(alan + ": " + Convert.ToString(satir[alan]));
                Pages.Add(sayfa.ToString());
            }
        }

    }

    public static class XtraReportPreviewExtensions
    {
        private static Form Onizleme(XtraReport report)
        {
            if (report.Pages.Count == 0) report.CreateDocument();
            var form = new Form { Text = "ÖNİZLEME", Width = 600, Height = 500, StartPosition = FormStartPosition.CenterScreen };
            form.Controls.Add(new TextBox
            {
                Multiline = true, ReadOnly = true, Dock = DockStyle.Fill, ScrollBars = ScrollBars.Both,
                Font = new Font(FontFamily.GenericMonospace, 11F),
                Text = string.Join(Environment.NewLine + new string('-', 40) + Environment.NewLine, report.Pages)
            });
            return form;
        }

        public static void ShowRibbonPreview(this XtraReport report) { Onizleme(report).Show(); }

        public static void ShowRibbonPreviewDialog(this XtraReport report)
        {
            using (var form = Onizleme(report)) form.ShowDialog();
        }
    }

    public static class XtraReportDesignerExtensions
    {
        /// <summary>
        /// Lists the data source's tables and fields; KAYDET writes the chosen table and fields to the
        /// template file (the file the report came from, the path typed in, or one chosen in a dialog).
        /// </summary>
        public static void ShowDesignerDialog(this XtraReport report)
        {
            var ds = report.DataSource as DataSet;
            using (var form = new Form { Text = "RAPOR TASARIMI", Width = 500, Height = 450, StartPosition = FormStartPosition.CenterScreen })
            {
                var tablolar = new ComboBox { Dock = DockStyle.Top, DropDownStyle = ComboBoxStyle.DropDownList };
                var alanlar = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };
                var yol = new TextBox { Dock = DockStyle.Bottom, Text = report.FileName ?? "" };
                var kaydet = new Button { Dock = DockStyle.Bottom, Text = "KAYDET", Height = 36 };
                if (ds != null)
                    foreach (DataTable t in ds.Tables) tablolar.Items.Add(t.TableName);
                tablolar.SelectedIndexChanged += (s, e) =>
                {
                    alanlar.Items.Clear();
                    foreach (DataColumn c in ds.Tables[tablolar.Text].Columns)
                        alanlar.Items.Add(c.ColumnName, report.Fields.Contains(c.ColumnName));
                };
                var secili = report.Tablo();
                if (secili != null) tablolar.SelectedItem = secili.TableName;
                kaydet.Click += (s, e) =>
                {
                    if (string.IsNullOrWhiteSpace(yol.Text))
                        using (var dialog = new SaveFileDialog { Filter = "Rapor (*.repx)|*.repx", DefaultExt = "repx" })
                        {
                            if (dialog.ShowDialog(form) != DialogResult.OK) return;
                            yol.Text = dialog.FileName;
                        }
                    report.DataMember = tablolar.Text;
                    report.Fields.Clear();
                    report.Fields.AddRange(alanlar.CheckedItems.Cast<string>());
                    report.SaveLayout(yol.Text);
                    form.Close();
                };
                form.Controls.Add(alanlar);
                form.Controls.Add(tablolar);
                form.Controls.Add(yol);
                form.Controls.Add(kaydet);
                form.ShowDialog();
            }
        }
    }

    public class ReportPrintTool
    {
        private readonly XtraReport _report;

        /// <summary>
        /// showMarginsWarning is ignored in this stub.
        /// </summary>
        public ReportPrintTool(XtraReport report, bool showMarginsWarning) { _report = report; }

        /// <summary>Prints the document's pages on the named printer.</summary>
        public void Print(string printerName)
        {
            if (!PrinterSettings.InstalledPrinters.Cast<string>().Contains(printerName))
                throw new InvalidOperationException("Yazıcı bulunamadı: " + printerName);
            if (_report.Pages.Count == 0) _report.CreateDocument();
            using (var belge = new PrintDocument())
            {
                belge.PrinterSettings.PrinterName = printerName;
                int sayfa = 0;
                belge.PrintPage += (s, e) =>
                {
                    using (var font = new Font(FontFamily.GenericMonospace, 10F))
                        e.Graphics.DrawString(_report.Pages.Count > 0 ? _report.Pages[sayfa] : "", font, Brushes.Black, e.MarginBounds);
                    e.HasMorePages = ++sayfa < _report.Pages.Count;
                };
                belge.Print();
            }
        }

    }
}
