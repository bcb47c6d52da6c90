/*
 * Saves, reads and deletes a print setting for each print destination as a three-line ".Inc" text
 * file under clsGenel._pathAna, and builds a one-row label report from a single production record.
 * Each file is named after the YazdirmaYerleri value. Its lines are, in order, the printer name,
 * the template path and a "Y"/"N" preview flag; dosyaYaz writes them in that order and dosyaOku
 * reads them back in the same order. etiketYazdir loads a .repx template when given a path, or
 * else builds a blank A4 report with three bands, then binds it to a new dtsEtiket data set and
 * renders it before returning.
 */
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.Parameters;
using DevExpress.XtraReports.UI;
using MyLibrary;
using System;
using System.Collections.Generic;

namespace TORLEZO.Uretim
{
    public class Yazdirma
    {
        public string Yazici { get; set; }
        public string SablonYolu { get; set; }
        public bool YazdirmadanOnceEkrandaGoster { get; set; }
    }
    public class YazdirmaIslemi
    {
        /// <summary>
        /// Lazy creates the shared instance on the first read of Instance; the public constructor
        /// still lets callers create separate instances.
        /// </summary>
        private static readonly Lazy<YazdirmaIslemi> lazy = new Lazy<YazdirmaIslemi>(() => new YazdirmaIslemi());

        /// <summary>
        /// Programdaki her yerden singleton ile ulaşılabilmesi için.
        /// </summary>
        public static YazdirmaIslemi Instance { get { return lazy.Value; } }
        public YazdirmaIslemi()
        {

        }
        /// <summary>
        /// Returns null when the destination has no setting file, so callers treat null as "nothing
        /// configured". For MarinasyonYazdirma the path read is the main path plus
        /// "\MarinasyonYazdirma.Inc".
        /// </summary>
        public Yazdirma dosyaOku(YazdirmaYerleri yazdirmaYerleri, bool pismisDoner = false)
        {
            Yazdirma yazdirma = null;
            var f = new System.IO.FileInfo(clsGenel._pathAna + "\\" + yazdirmaYerleri.ToString() + ".Inc");
            if (f.Exists)
            {
                yazdirma = new Yazdirma();
                using (var sw = new System.IO.StreamReader(clsGenel._pathAna + "\\" + yazdirmaYerleri.ToString() + ".Inc"))
                {
                    yazdirma.Yazici = sw.ReadLine();
                    yazdirma.SablonYolu = sw.ReadLine();
                    // Replaces every "Etiket2" in the stored template path with "PD" for this call
                    // only; the file itself is left unchanged.
                    if (pismisDoner)
                        yazdirma.SablonYolu = yazdirma.SablonYolu.Replace("Etiket2", "PD");
                    // Only an exact "Y" gives true. A missing third line makes ReadLine return
                    // null, which also gives false.
                    yazdirma.YazdirmadanOnceEkrandaGoster = sw.ReadLine() == "Y";
                    sw.Close();
                }
            }
            return yazdirma;
        }
        /// <summary>
        /// After this call, dosyaOku returns null for the destination until dosyaYaz is called
        /// again.
        /// </summary>
        public void dosyaSil(YazdirmaYerleri yazdirmaYerleri)
        {
            var f = new System.IO.FileInfo(clsGenel._pathAna + "\\" + yazdirmaYerleri.ToString() + ".Inc");
            if (f.Exists)
                f.Delete();
        }
        /// <summary>
        /// On success mesaj is overwritten with a fixed confirmation. On failure it keeps whatever
        /// ListToTxtFile put into it.
        /// </summary>
        public void dosyaYaz(YazdirmaYerleri yazdirmaYerleri, Yazdirma yazdirma, out string mesaj)
        {
            List<string> TxtFile = new List<string>();
            TxtFile.Add(yazdirma.Yazici);
            TxtFile.Add(yazdirma.SablonYolu);
            TxtFile.Add(yazdirma.YazdirmadanOnceEkrandaGoster ? "Y" : "N");
            // Concatenating the enum uses its member name, which gives the same path that dosyaOku
            // and dosyaSil build.
            if (MyTools.Instance.ListToTxtFile(clsGenel._pathAna + "\\" + yazdirmaYerleri + ".Inc", TxtFile, out mesaj))
            {
                mesaj = "Parametreler Oluşturuldu.";
            }
        }

        /// <summary>
        /// Builds a single dtEtiket row from one record, passing UretimMiktari in two columns. When
        /// SiparisTarihi is DateTime.MinValue it is treated as unset and the current time is used;
        /// the last column is always six months after whichever date is chosen.
        /// </summary>
        public XtraReport etiketYazdir(string fileName, UretimClass _uretim, string personel)
        {
            dtsEtiket dtsEtiket = new dtsEtiket();

            dtsEtiket.dtEtiket.AdddtEtiketRow(_uretim.MalzemeBilgisi, _uretim.UretimMiktari, _uretim.Birim, _uretim.UretimMiktari, _uretim.Barkod, _uretim.CariBilgisi, DateTime.Now, personel, _uretim.SiparisTarihi == DateTime.MinValue ? DateTime.Now : _uretim.SiparisTarihi, _uretim.SiparisTarihi == DateTime.MinValue ? DateTime.Now.AddMonths(6) : _uretim.SiparisTarihi.AddMonths(6));


            DevExpress.XtraReports.UI.DetailBand detail = new DevExpress.XtraReports.UI.DetailBand();
            DevExpress.XtraReports.UI.TopMarginBand topMargin = new DevExpress.XtraReports.UI.TopMarginBand();

            DevExpress.XtraReports.UI.BottomMarginBand bottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            DevExpress.XtraReports.UI.XtraReport report = String.IsNullOrEmpty(fileName) ? new DevExpress.XtraReports.UI.XtraReport() : DevExpress.XtraReports.UI.XtraReport.FromFile(fileName, true);
            // Bands and A4 paper are set only for a blank report. A loaded template keeps its own
            // layout, and the three band objects are then left unused.
            if (String.IsNullOrEmpty(fileName))
            {
                detail.HeightF = 100;
                detail.Name = "Detail";
                detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
                detail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
                topMargin.HeightF = 100;
                topMargin.Name = "TopMargin";
                topMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
                topMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
                bottomMargin.HeightF = 100;
                bottomMargin.Name = "BottomMargin";
                bottomMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
                bottomMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;

                report.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] { detail, topMargin, bottomMargin });
                report.PaperKind = System.Drawing.Printing.PaperKind.A4;
                report.Version = "15.2";
            }

            dtsEtiket.DataSetName = "dtsEtiket";
            dtsEtiket.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // DataMember ties the report's rows to the dtEtiket table of the data set.
            report.DataMember = "dtEtiket";
            report.DataSource = dtsEtiket;
            report.ShowPrintMarginsWarning = false;
            // The document is rendered here, so the caller can print or preview the returned
            // report without building it first.
            report.CreateDocument();
            return report;
        }

        /// <summary>
        /// Member names are used as file and folder names, so renaming a member disconnects any
        /// setting file or template folder saved under the old name.
        /// </summary>
        public enum YazdirmaYerleri
        {
            MarinasyonYazdirma,
            SiyirmaIslemBarkodu,
            DonerIslemBarkodu,
            KofteIslemBarkodu,
            EtBarkodu
        }
    }
}
