/*
 * Lists the .repx label templates in a per-location subfolder of the program's Etiket folder and
 * lets the user create, edit, preview and delete them, or pick one with a printer as the
 * auto-print setting. That setting is a small text file named after the YazdirmaYerleri value:
 * YazdirmaIslemi.dosyaYaz writes it, dosyaOku reads it when the form loads, and dosyaSil removes
 * it. For previewing or printing, an Uretim is copied into a dtsUretim dataset as one dtUretim row
 * plus a row for each entering and each leaving item, and bound with dtUretim as the data member.
 * The list is rebuilt after the designer closes and after a delete.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MyLibrary;
using DevExpress.XtraReports.UI;

namespace TORLEZO.SiyirmaGirisi
{
    public partial class frmYazdirmaListesi : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Production data used only when previewing; CreateReport binds an empty dataset instead.
        /// </summary>
        private Uretim _uretim;
        /// <summary>
        /// Chooses both the Etiket subfolder that is listed and the .Inc settings file that is
        /// read, written and deleted.
        /// </summary>
        private YazdirmaIslemi.YazdirmaYerleri _yazdirmaYerleri;
        public frmYazdirmaListesi(Uretim uretim, YazdirmaIslemi.YazdirmaYerleri yazdirmaYerleri)
        {
            InitializeComponent();
            _uretim = uretim;
            _yazdirmaYerleri = yazdirmaYerleri;
        }

        /// <summary>
        /// Also called directly with null arguments after the designer closes and after a delete,
        /// so it must rebuild everything from scratch; both Clear calls keep a reload from
        /// duplicating entries.
        /// </summary>
        private void frmYazdirmaListesi_Load(object sender, EventArgs e)
        {
            cmbYazici.Items.Clear();
            foreach (var installedPrinter in System.Drawing.Printing.PrinterSettings.InstalledPrinters)
            {
                cmbYazici.Items.Add(installedPrinter);
            }

            // A null result means no settings file exists; the checkbox then keeps its current
            // state.
            var yz = YazdirmaIslemi.Instance.dosyaOku(_yazdirmaYerleri);
            if (yz != null)
            {
                cmbYazici.Text = yz.Yazici;
                // The handler is detached while Checked is set, because otherwise loading would
                // rewrite the settings file and show a message box on every load.
                chkSecilenOtomatik.CheckedChanged -= chkSecilenOtomatik_CheckedChanged;
                chkSecilenOtomatik.Checked = true;
                chkSecilenOtomatik.CheckedChanged += chkSecilenOtomatik_CheckedChanged;
            }

            listView1.Items.Clear();
            new clsGenel().KlasorKontrol(clsGenel._pathAna + "\\Etiket\\" + _yazdirmaYerleri.ToString());
            // Only files whose extension is exactly ".repx" are listed; the comparison is
            // case-sensitive, so ".REPX" is skipped.
            foreach (var dosya in MyTools.Instance.FizikselDosyalariGetir(clsGenel._pathAna + "\\Etiket\\" + _yazdirmaYerleri.ToString()))
            {
                FileInfo blg = new FileInfo(dosya.DosyaYolu);
                if (blg.Extension == ".repx")
                {
                    // The displayed name drops backslashes and the ".repx" text; for example a
                    // DosyaAdi of "\Etiket1.repx" shows as "Etiket1", and the icon key matches the
                    // single image in the image list.
                    ListViewItem itm = new ListViewItem(dosya.DosyaAdi.Replace("\\", "").Replace(".repx", ""), "icn32_Report.png");
                    // The full path in Tag is what preview, edit, delete and the auto-print
                    // setting all read back.
                    itm.Tag = dosya.DosyaYolu;
                    listView1.Items.Add(itm);
                }
            }
        }

        private void btnKapat_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnYeniRapor_Click(object sender, EventArgs e)
        {
            CreateReport("");
        }

        /// <summary>
        /// An empty fileName starts a blank report; otherwise the given .repx file is loaded for
        /// editing.
        /// </summary>
        void CreateReport(string fileName)
        {
            DetailBand Detail = new DetailBand();
            TopMarginBand TopMargin = new TopMarginBand();
            BottomMarginBand BottomMargin = new BottomMarginBand();

            // This dataset has no rows, so the designer sees only the schema for binding fields.
            dtsUretim data = new dtsUretim();

            var report = string.IsNullOrEmpty(fileName) ? new XtraReport() : XtraReport.FromFile(fileName, true);
            if (string.IsNullOrEmpty(fileName))
            {
                // A blank report gets Detail, TopMargin and BottomMargin bands, each 100 units
                // high with zero padding, on A4 paper.
                Detail.HeightF = 100F;
                Detail.Name = "Detail";
                Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
                Detail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;

                TopMargin.HeightF = 100F;
                TopMargin.Name = "TopMargin";
                TopMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
                TopMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;

                BottomMargin.HeightF = 100F;
                BottomMargin.Name = "BottomMargin";
                BottomMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
                BottomMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;

                report.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
                                                Detail,
                                                TopMargin,
                                                BottomMargin});
                report.PaperKind = System.Drawing.Printing.PaperKind.A4;
                report.Version = "15.2";
            }
            data.DataSetName = "dtsUretim";
            data.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;

            report.DataSource = data;

            report.DataMember = "dtUretim";
            // The designer dialog is modal, so the list reload below runs only after it closes and
            // shows any file saved from it.
            report.ShowDesignerDialog();
            frmYazdirmaListesi_Load(null, null);
        }


        /// <summary>
        /// Builds the report the same way as YazdirmaIslemi.etiketYazdir, but opens it in the
        /// ribbon preview dialog instead of returning it.
        /// </summary>
        void PreviewReport(string fileName)
        {
            dtsUretim data = new dtsUretim();
            // FireHesabi is computed here, at the moment the row is added, from the current
            // Girenler and Cikanlar.
            data.dtUretim.AdddtUretimRow(_uretim.UretimZamani, _uretim.Personel, _uretim.FireHesabi);
            _uretim.Girenler.ForEach(x => { data.dtGirenler.AdddtGirenlerRow(x.Urun, x.Miktar); });
            _uretim.Cikanlar.ForEach(x => { data.dtCikanlar.AdddtCikanlarRow(x.Urun, x.Miktar); });


            DetailBand Detail = new DetailBand();
            TopMarginBand TopMargin = new TopMarginBand();
            BottomMarginBand BottomMargin = new BottomMarginBand();

            var report = string.IsNullOrEmpty(fileName) ? new XtraReport() : XtraReport.FromFile(fileName, true);
            if (string.IsNullOrEmpty(fileName))
            {
                Detail.HeightF = 100F;
                Detail.Name = "Detail";
                Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
                Detail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;

                TopMargin.HeightF = 100F;
                TopMargin.Name = "TopMargin";
                TopMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
                TopMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;

                BottomMargin.HeightF = 100F;
                BottomMargin.Name = "BottomMargin";
                BottomMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
                BottomMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;

                report.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
                                                Detail,
                                                TopMargin,
                                                BottomMargin});
                report.PaperKind = System.Drawing.Printing.PaperKind.A4;
                report.Version = "15.2";
            }
            data.DataSetName = "dtsUretim";
            data.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;

            report.DataMember = "dtUretim";
            report.DataSource = data;

            report.ShowRibbonPreviewDialog();
        }

        private void listView1_DoubleClick(object sender, EventArgs e)
        {
            if (listView1.SelectedItems.Count > 0)
            {
                // Double-click previews only the first selected template.
                PreviewReport(listView1.SelectedItems[0].Tag._ToString());
            }
        }

        private void dtYeniRapor_Click(object sender, EventArgs e)
        {
            CreateReport("");
        }

        private void dtRaporuGuncelle_Click(object sender, EventArgs e)
        {
            if (listView1.SelectedItems.Count > 0)
            {
                CreateReport(listView1.SelectedItems[0].Tag._ToString());
            }
        }

        private void dtSecileniSil_Click(object sender, EventArgs e)
        {
            if (listView1.SelectedItems.Count > 0)
            {
                // The template file is removed from disk, then the list is reloaded so it
                // disappears from view.
                System.IO.File.Delete(listView1.SelectedItems[0].Tag._ToString());
                frmYazdirmaListesi_Load(null, null);
            }
        }

        /// <summary>
        /// Both checkboxes raise this handler, so toggling the on-screen preview option also
        /// rewrites the settings file while auto-print is checked, or deletes it while auto-print
        /// is unchecked.
        /// </summary>
        private void chkSecilenOtomatik_CheckedChanged(object sender, EventArgs e)
        {
            if (chkSecilenOtomatik.Checked)
            {
                // Without a selected template nothing is written and the box stays checked.
                if (listView1.SelectedItems.Count == 0)
                {
                    MessageBox.Show("Şablon Seçiniz", "KULLANICI BİLGİSİ", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                string msj;
                YazdirmaIslemi.Instance.dosyaYaz(_yazdirmaYerleri, new Yazdirma()
                {
                    SablonYolu = listView1.SelectedItems[0].Tag._ToString(),
                    Yazici = cmbYazici.Text,
                    YazdirmadanOnceEkrandaGoster = chkBarkodEkrandaGosterilsin.Checked
                }, out msj);
                // msj holds either the success text set by dosyaYaz or the message returned by the
                // file write.
                MessageBox.Show(msj, "KULLANICI BİLGİSİ", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                YazdirmaIslemi.Instance.dosyaSil(_yazdirmaYerleri);
            }
        }
    }

    public class Uretim
    {
        public DateTime UretimZamani { get; set; }
        public string Personel { get; set; }
        /// <summary>
        /// Percentage from the Hesapla-marked quantities, (1 - entering / leaving) * 100; for
        /// example 80 entering and 100 leaving give (1 - 0.8) * 100 = 20, while 100 entering and 80
        /// leaving give -25.
        /// </summary>
        public decimal FireHesabi
        {
            get
            {
                // A zero total on either side returns 0, which also keeps the division from
                // dividing by zero.
                if (Girenler.Where(x => x.Hesapla).Sum(x => x.Miktar) == 0) return 0;
                if (Cikanlar.Where(x => x.Hesapla).Sum(x => x.Miktar) == 0) return 0;
                return (1 - (Girenler.Where(x => x.Hesapla).Sum(x => x.Miktar) /
                    (Cikanlar.Where(x => x.Hesapla).Sum(x => x.Miktar)))) * 100;
            }
        }
        public List<Islemler> Girenler { get; set; }
        public List<Islemler> Cikanlar { get; set; }
    }

    public class Islemler
    {
        public bool Hesapla { get; set; }
        public string Urun { get; set; }
        public decimal Miktar { get; set; }
    }

    public class Yazdirma
    {
        public string Yazici { get; set; }
        public string SablonYolu { get; set; }
        public bool YazdirmadanOnceEkrandaGoster { get; set; }
    }

    public class YazdirmaIslemi
    {
        /// <summary>
        /// Lazy builds the single YazdirmaIslemi once, on the first read of Instance.
        /// </summary>
        private static readonly Lazy<YazdirmaIslemi> lazy = new Lazy<YazdirmaIslemi>(() => new YazdirmaIslemi());

        public static YazdirmaIslemi Instance { get { return lazy.Value; } }

        /// <summary>
        /// The member name is used as text both for the Etiket subfolder and for the .Inc file
        /// name, so renaming it changes both paths.
        /// </summary>
        public enum YazdirmaYerleri { UretimIslemiBarkodu }

        /// <summary>
        /// Returns null when the file does not exist; callers must check for that.
        /// </summary>
        public Yazdirma dosyaOku(YazdirmaYerleri yazdirmaYerleri)
        {
            Yazdirma yz = null;
            // The file name is the enum member name plus ".Inc", in the program folder where
            // dosyaYaz writes it.
            if (new System.IO.FileInfo(clsGenel._pathAna + "\\" + yazdirmaYerleri.ToString() + ".Inc").Exists)
            {
                yz = new Yazdirma();
                using (System.IO.StreamReader sr = new System.IO.StreamReader(clsGenel._pathAna + "\\" + yazdirmaYerleri.ToString() + ".Inc"))
                {
                    // Lines are read in the order dosyaYaz writes them: printer, template path,
                    // then the preview flag.
                    yz.Yazici = sr.ReadLine();
                    yz.SablonYolu = sr.ReadLine();
                    // Only the exact text "Y" means true; a missing third line gives null and
                    // therefore false.
                    yz.YazdirmadanOnceEkrandaGoster = sr.ReadLine() == "Y";
                    sr.Close();
                }
            }
            return yz;
        }

        public void dosyaSil(YazdirmaYerleri yazdirmaYerleri)
        {
            // Same file as dosyaOku. Does nothing when the file is absent.
            System.IO.FileInfo blg = new System.IO.FileInfo(clsGenel._pathAna + "\\" + yazdirmaYerleri.ToString() + ".Inc");
            if (blg.Exists)
            {
                blg.Delete();
            }
        }

        /// <summary>
        /// Writes three lines in the fixed order dosyaOku expects, with the flag stored as "Y" or
        /// "N".
        /// </summary>
        public void dosyaYaz(YazdirmaYerleri yazdirmaYerleri, Yazdirma yazdirma, out string mesaj)
        {
            List<string> lst = new List<string>();
            lst.Add(yazdirma.Yazici);
            lst.Add(yazdirma.SablonYolu);
            lst.Add(yazdirma.YazdirmadanOnceEkrandaGoster ? "Y" : "N");
            // On success the message from ListToTxtFile is replaced with the fixed success text;
            // on failure its own message is returned unchanged.
            if (MyLibrary.MyTools.Instance.ListToTxtFile(clsGenel._pathAna + "\\" + yazdirmaYerleri.ToString() + ".Inc", lst, out mesaj))
            {
                mesaj = "Parametreler Oluşturuldu.";
            }
        }


        /// <summary>
        /// Fills a dataset from the Uretim, loads the given template or builds a blank A4 report,
        /// binds it, and returns it with its document already generated.
        /// </summary>
        public DevExpress.XtraReports.UI.XtraReport etiketYazdir(string fileName, Uretim _uretim)
        {
            dtsUretim data = new dtsUretim();
            data.dtUretim.AdddtUretimRow(_uretim.UretimZamani, _uretim.Personel, _uretim.FireHesabi);
            _uretim.Girenler.ForEach(x => { data.dtGirenler.AdddtGirenlerRow(x.Urun, x.Miktar); });
            _uretim.Cikanlar.ForEach(x => { data.dtCikanlar.AdddtCikanlarRow(x.Urun, x.Miktar); });

            DetailBand Detail = new DetailBand();
            TopMarginBand TopMargin = new TopMarginBand();
            BottomMarginBand BottomMargin = new BottomMarginBand();

            var report = string.IsNullOrEmpty(fileName) ? new XtraReport() : XtraReport.FromFile(fileName, true);
            if (string.IsNullOrEmpty(fileName))
            {
                Detail.HeightF = 100F;
                Detail.Name = "Detail";
                Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
                Detail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;

                TopMargin.HeightF = 100F;
                TopMargin.Name = "TopMargin";
                TopMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
                TopMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;

                BottomMargin.HeightF = 100F;
                BottomMargin.Name = "BottomMargin";
                BottomMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
                BottomMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;

                report.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
                                                Detail,
                                                TopMargin,
                                                BottomMargin});
                report.PaperKind = System.Drawing.Printing.PaperKind.A4;
                report.Version = "15.2";
            }
            data.DataSetName = "dtsUretim";
            data.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;

            report.DataMember = "dtUretim";
            report.DataSource = data;

            // The pages are generated here, so the caller gets a report whose document is ready to
            // print or show.
            report.CreateDocument();

            return report;

        }
    }
}
