/*
 * A dialog that lists the .repx label templates in the Etiket subfolder of one print destination
 * and lets the user create, edit, delete or preview them with the production records passed in. It
 * also switches automatic printing for that destination on or off. Load fills the printer list,
 * reads the saved setting through YazdirmaIslemi and reloads the template list; designing and
 * deleting call Load again so the list matches the folder. Ticking either checkbox saves the
 * selected template, the printer and the preview flag through dosyaYaz, while clearing the
 * automatic checkbox deletes the setting. The file also declares the UretimClass record that
 * carries production data.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraReports.UI;
using MyLibrary;
using System.IO;
using DevExpress.XtraReports;

namespace TORLEZO.Uretim
{
    public partial class frmYazdirmaListesi : DevExpress.XtraEditors.XtraForm
    {

        /// <summary>
        /// Records given by the caller; only PreviewReport reads them.
        /// </summary>
        private List<UretimClass> _uretim;
        YazdirmaIslemi.YazdirmaYerleri _yazdirmaYerleri;
        public frmYazdirmaListesi(List<UretimClass> uretim, YazdirmaIslemi.YazdirmaYerleri yazdirmaYerleri)
        {
            InitializeComponent();
            _uretim = uretim;
            _yazdirmaYerleri = yazdirmaYerleri;
        }


        /// <summary>
        /// Also called directly with null arguments after designing or deleting, to refresh the
        /// view. Both lists are cleared first, so repeated calls do not add duplicates.
        /// </summary>
        private void frmYazdirmaListesi_Load(object sender, EventArgs e)
        {
            cmbYazici.Items.Clear();
            foreach (var item in System.Drawing.Printing.PrinterSettings.InstalledPrinters)
            {
                cmbYazici.Items.Add(item);
            }
            // When a setting exists, only the printer name and the automatic checkbox are
            // restored; the saved template is not reselected in the list.
            var y = YazdirmaIslemi.Instance.dosyaOku(_yazdirmaYerleri);
            if (y != null)
            {
                cmbYazici.Text = y.Yazici;
                // The handler is detached while the box is ticked, so that restoring the state
                // does not write the setting again or show a message.
                chkSecilenOtomatik.CheckedChanged -= chkSecilenOtomatik_CheckedChanged;
                chkSecilenOtomatik.Checked = true;
                chkSecilenOtomatik.CheckedChanged += chkSecilenOtomatik_CheckedChanged;
            }

            listView1.Items.Clear();
            clsGenel g = new clsGenel();
            g.KlasorKontrol(clsGenel._pathAna + @"\Etiket\" + _yazdirmaYerleri);
            var f = MyTools.Instance.FizikselDosyalariGetir(clsGenel._pathAna + @"\Etiket\" + _yazdirmaYerleri);
            if (f != null)
            {
                foreach (var item in f)
                {
                    // The comparison is case-sensitive, so only files whose extension is exactly
                    // ".repx" are listed.
                    if (new FileInfo(item.DosyaYolu).Extension == ".repx")
                    {
                        // The label drops backslashes and ".repx", so "Koli.repx" shows as "Koli".
                        // The Tag keeps the full path that preview, edit and delete use.
                        ListViewItem listViewItem = new ListViewItem(item.DosyaAdi.Replace(@"\", "").Replace(".repx", ""), "icn32_Report.png");
                        listViewItem.Tag = item.DosyaYolu;
                        listView1.Items.Add(listViewItem);
                    }
                }

            }
        }

        private void btnKapat_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnYeniRapor_Click(object sender, EventArgs e)
        {
            CreateReport("");
        }

        /// <summary>
        /// An empty fileName opens the designer on a blank A4 report; any other value opens that
        /// template. The data source is an empty dtsEtiket, and the list is reloaded after the
        /// designer closes so that newly saved files appear.
        /// </summary>
        void CreateReport(string fileName)
        {
            DetailBand detail = new DetailBand();
            TopMarginBand topMargin = new TopMarginBand();

            BottomMarginBand bottomMargin = new BottomMarginBand();
            dtsEtiket dtsEtiket = new dtsEtiket();
            XtraReport report = String.IsNullOrEmpty(fileName) ? new XtraReport() : XtraReport.FromFile(fileName, true);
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

                report.Bands.AddRange(new Band[] { detail, topMargin, bottomMargin });
                report.PaperKind = System.Drawing.Printing.PaperKind.A4;
                report.Version = "15.2";
            }


            dtsEtiket.DataSetName = "dtsEtiket";
            dtsEtiket.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            report.DataSource = dtsEtiket;
            report.ShowDesignerDialog();
            frmYazdirmaListesi_Load(null, null);
        }


        /// <summary>
        /// Fills dtBaslik with one empty row, dtEtiket with one row per record, and dtEtiketToplam
        /// with per-material totals, then shows the report in a preview window.
        /// </summary>
        void PreviewReport(string fileName)
        {
            dtsEtiket dtsEtiket = new dtsEtiket();

            dtsEtiket.dtBaslik.AdddtBaslikRow("");
            _uretim.ForEach(x =>
            {
                // The current user's Unvan is used as the personnel value; the dates follow the
                // same rule as in etiketYazdir.
                dtsEtiket.dtEtiket.AdddtEtiketRow(x.MalzemeBilgisi, x.UretimMiktari, x.Birim, x.UretimMiktari, x.Barkod, x.CariBilgisi, DateTime.Now, clsGenel.User.Unvan, x.SiparisTarihi == DateTime.MinValue ? DateTime.Now : x.SiparisTarihi, x.SiparisTarihi == DateTime.MinValue ? DateTime.Now.AddMonths(6) : x.SiparisTarihi.AddMonths(6));
            });
            // Groups records by distinct (MalzemeBilgisi, Birim) pairs and sums UretimMiktari for
            // each. For example, records of the same material with 5 kg and 3 kg, plus 2 pieces,
            // give two rows: 8 kg and 2 pieces.
            _uretim.Select(x => new { x.MalzemeBilgisi, x.Birim }).Distinct().ToList().ForEach(x => dtsEtiket.dtEtiketToplam.AdddtEtiketToplamRow(x.MalzemeBilgisi, _uretim.Where(y => y.MalzemeBilgisi == x.MalzemeBilgisi && y.Birim == x.Birim).Sum(z => z.UretimMiktari), x.Birim));


            DetailBand detail = new DetailBand();
            TopMarginBand topMargin = new TopMarginBand();
            BottomMarginBand bottomMargin = new BottomMarginBand();

            XtraReport report = String.IsNullOrEmpty(fileName) ? new XtraReport() : XtraReport.FromFile(fileName, true);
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

                report.Bands.AddRange(new Band[] { detail, topMargin, bottomMargin });
                report.PaperKind = System.Drawing.Printing.PaperKind.A4;
                report.Version = "15.2";
            }

            dtsEtiket.DataSetName = "dtsEtiket";
            dtsEtiket.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // Unlike etiketYazdir, DataMember is not set here, so a loaded template keeps whatever
            // DataMember it has.
            report.DataSource = dtsEtiket;
            report.ShowRibbonPreviewDialog();
        }

        private void listView1_DoubleClick(object sender, EventArgs e)
        {
            if (listView1.SelectedItems.Count > 0)
            {
                // Only the first selected item is previewed; with nothing selected the
                // double-click does nothing.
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
                // Deletes the template file immediately. The destination's .Inc setting is not
                // changed, even if it points to this template.
                File.Delete(listView1.SelectedItems[0].Tag._ToString());
                frmYazdirmaListesi_Load(null, null);
            }
        }

        /// <summary>
        /// Shared by both checkboxes. While the automatic box is ticked, toggling the preview box
        /// rewrites the setting with the new flag; while it is clear, either change deletes the
        /// setting.
        /// </summary>
        private void chkSecilenOtomatik_CheckedChanged(object sender, EventArgs e)
        {
            if (chkSecilenOtomatik.Checked)
            {
                // Without a selected template the method warns and returns, leaving the box ticked
                // with nothing saved.
                if (listView1.SelectedItems.Count == 0)
                {
                    MessageBox.Show("Şablon Seçiniz", "KULLANICI BİLGİSİ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                string mesaj = "";
                // The printer comes from the combo text, which stays empty if no printer was
                // chosen.
                YazdirmaIslemi.Instance.dosyaYaz(_yazdirmaYerleri, new Yazdirma() { SablonYolu = listView1.SelectedItems[0].Tag._ToString(), Yazici = cmbYazici.Text, YazdirmadanOnceEkrandaGoster = chkBarkodEkrandaGosterilsin.Checked }, out mesaj);

                MessageBox.Show(mesaj, "KULLANICI BİLGİSİ", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
                YazdirmaIslemi.Instance.dosyaSil(_yazdirmaYerleri);
        }
    }

    public class UretimClass
    {
        public string Gui { get; set; }
        public int UrunID { get; set; }
        public int BirimID { get; set; }
        public int CariID { get; set; }
        public string CariBilgisi { get; set; }
        public string MalzemeBilgisi { get; set; }
        public double UretimMiktari { get; set; }
        public string Birim { get; set; }
        public string Barkod { get; set; }
        public object BarkodBas { get; set; }
        public double Carpan1 { get; set; }
        public double Carpan2 { get; set; }
        public bool DepoStok { get; set; }

        public int EskiCariID { get; set; }
        public string EskiLot { get; set; }
        /// <summary>
        /// DateTime.MinValue counts as "no order date" in both label builders, which then use the
        /// current time instead.
        /// </summary>
        public DateTime SiparisTarihi { get; set; }
    }
    public class clsToplam
    {
        public int ID { get; set; }
        public string UrunBilgisi { get; set; }
        public int UrunAdedi { get; set; }
        public decimal UrunMiktar { get; set; }
    }
}
