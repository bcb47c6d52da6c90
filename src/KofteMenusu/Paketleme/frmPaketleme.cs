/*
 * Records packaged output at a workstation. The operator picks the mix to consume, the product to
 * make and optionally an account, then types the weight or reads it from a serial or network
 * scale. Each press of the produce button builds a package with a daily sequential barcode, adds
 * it to the session list shown in the grid and prints its label. For products other than type PD
 * it also saves a production voucher and a consumption voucher that point to each other. The
 * session list is shared by the grid, the stock label and the save handler, and the product must
 * be chosen before saving because that choice fills the unit list.
 */
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using MyLibrary;
using TORLEZO.Cihaz;
using TORLEZO.Kayit;
using TORLEZO.Uretim;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace TORLEZO.KofteMenusu.Paketleme
{
    public partial class frmPaketleme : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Row chosen as the mix to consume. Column 0 is used as the item ID, column 2 as the
        /// display name, column 3 as the stock quantity and column 4 as the text shown after it.
        /// </summary>
        public DataRow SarfVeriBilgisi { get; set; }
        /// <summary>
        /// Row chosen as the product. Column 0 is its item ID, column 2 its name, and column 5
        /// decides the path in the save handler: "PD" means label only, and anything else means
        /// vouchers are saved.
        /// </summary>
        public DataRow UretimVeriBilgisi { get; set; }
        /// <summary>
        /// Only column 2 of the chosen account is used, as display text on the label and package.
        /// The packages still carry account ID 0.
        /// </summary>
        public DataRow CariVeriBilgisi { get; set; }
        /// <summary>
        /// Packages made in this form session. It is the grid's data source, and its summed amounts
        /// are subtracted from the mix stock shown on screen.
        /// </summary>
        List<UretimClass> uretilenler = new List<UretimClass>();
        /// <summary>
        /// The selected scale's trim text, kept in a field because the serial data arrives later in
        /// a separate handler.
        /// </summary>
        string trimMetni;
        public frmPaketleme()
        {
            InitializeComponent();
        }

        private void btnKofteHarci_Click(object sender, EventArgs e)
        {
            frmVeriSecimi frm = new frmVeriSecimi();
            frm.IstenenVeri = frmVeriSecimi.TipSecimi.Uretilen;
            frm.ShowDialog();
            if (frm.VeriBilgisi != null)
            {
                // Choosing a mix refreshes the stock line at once.
                lblKofteHarci.Text = frm.VeriBilgisi[2]._ToString();
                SarfVeriBilgisi = frm.VeriBilgisi;
                StokYaz();
            }
        }

        /// <summary>
        /// Shows remaining stock as the row's stock value minus everything packaged this session.
        /// For example, 50 in stock with packages of 12.5 and 7.5 gives 30, formatted with the "N"
        /// format. It does nothing until a mix is chosen.
        /// </summary>
        private void StokYaz()
        {
            if (SarfVeriBilgisi != null)
            {
                label1.Text = String.Format("DEPO STOK: {0} {1}", 
                    (SarfVeriBilgisi[3]._ToDoubleR() - uretilenler.Sum(x => x.UretimMiktari)).ToString("N"),
                    SarfVeriBilgisi[4]._ToString());
            }
        }

        private void btnUretilecekUrun_Click(object sender, EventArgs e)
        {
            frmVeriSecimi frm = new frmVeriSecimi();
            frm.IstenenVeri = frmVeriSecimi.TipSecimi.Uretilecek;
            frm.ShowDialog();
            if (frm.VeriBilgisi != null)
            {
                UretimVeriBilgisi = frm.VeriBilgisi;
                lblUretilecekUrun.Text = frm.VeriBilgisi[2]._ToString();
                lblUretilecekUrun.Tag = frm.VeriBilgisi;
                // The unit list comes from the chosen product's unit set. The save handler later
                // reads columns 2 and 3 of the selected unit row as multipliers.
                cmbBirim.DataSource = clsKofte.Instance.MalzemeBirimSeti(frm.VeriBilgisi[0]._ToIntegerR());
                cmbBirim.DisplayMember = "KODU";
                cmbBirim.ValueMember = "ID";
                cmbBirim.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Checks run in order: product chosen, then mix chosen unless the product type is PD, then
        /// a non-zero amount, then enough mix stock. Each check stops at the first failure with a
        /// warning.
        /// </summary>
        private void btnUretimiKaydet_Click(object sender, EventArgs e)
        {
            if (UretimVeriBilgisi == null)
            {
                MessageBox.Show("Üretilecek ürün seçilmemiştir.", "KULLANICI BİLGİSİ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (SarfVeriBilgisi == null && UretimVeriBilgisi[5].ToString() != "PD")
            {
                MessageBox.Show("Sarf edilecek ürün seçilmemiştir.", "KULLANICI BİLGİSİ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (txtUretimMiktar.Text._StringToDecimal() == 0)
            {
                MessageBox.Show("Üretim miktarı girilmemiştir.", "KULLANICI BİLGİSİ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            StringBuilder hatali = new StringBuilder();
            if (SarfVeriBilgisi != null)
            {
                // Without a mix, which only the PD product type allows past the checks above, no
                // stock is checked.
                decimal depoStok = MyConnect.Instance.ExecuteScalar_Decimal(clsGenel.MyConnect, 
                    $"select SUM([BIRIM ADET]) from LANRERO_VW_{clsGenel.IstasyonBilgileri.FirmaKodu}_STOK WHERE ITEM_ID = {SarfVeriBilgisi[0]._ToIntegerR()}",
                    System.Data.CommandType.Text, 60, out MyConnect.Instance.exp);

                // The entered amount is compared directly with the summed stock of the mix. For
                // example, entering 12.5 against a stock of 10 adds an error line and nothing is
                // saved.
                if (txtUretimMiktar.Text._StringToDecimal() > depoStok)
                {
                    hatali.AppendLine(SarfVeriBilgisi[2]._ToString() + " ürününün depo miktarından " + depoStok.ToString("N3") + " fazla tüketemezsiniz.");
                }
            }
            if (!hatali.ToString()._ToStringIsEmpty())
            {
                MessageBox.Show(hatali.ToString(), "KULLANICI BİLGİSİ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The barcode is taken from a sequence before anything is saved, and the voucher line
            // and the session entry share it.
            string barkod = PaketBarkoduGetir();
            // Voucher lines for this package. The same list is later cleared and reused for the
            // consumption line.
            List<UretimClass> fisSatirlari = new List<UretimClass>();
            DataRowView drv = cmbBirim.SelectedItem as DataRowView;
            fisSatirlari.Add(
                new UretimClass()
                {
                    Birim = cmbBirim.Text,
                    BirimID = cmbBirim.SelectedValue._ToIntegerR(),
                    CariID = 0,
                    CariBilgisi = CariVeriBilgisi == null ? "" : CariVeriBilgisi[2]._ToString(),
                    Carpan1 = drv[2]._ToDoubleR(),
                    Carpan2 = drv[3]._ToDoubleR(),
                    EskiCariID = 0,
                    DepoStok = false,
                    EskiLot = "",
                    Gui = Guid.NewGuid().ToString(),
                    UrunID = UretimVeriBilgisi[0]._ToIntegerR(),
                    MalzemeBilgisi = UretimVeriBilgisi[2]._ToString(),
                    UretimMiktari = txtUretimMiktar.Text._StringToDouble(),
                    BarkodBas = "",
                    Barkod = barkod,
                    SiparisTarihi = DateTime.Now,
                });

            // A separate but equal object goes into the session list. It carries its own Gui and
            // is independent of the voucher line list.
            uretilenler.Add(
                new UretimClass()
                {
                    Birim = cmbBirim.Text,
                    BirimID = cmbBirim.SelectedValue._ToIntegerR(),
                    CariID = 0,
                    CariBilgisi = CariVeriBilgisi == null ? "" : CariVeriBilgisi[2]._ToString(),
                    Carpan1 = drv[2]._ToDoubleR(),
                    Carpan2 = drv[3]._ToDoubleR(),
                    EskiCariID = 0,
                    DepoStok = false,
                    EskiLot = "",
                    Gui = Guid.NewGuid().ToString(),
                    UrunID = UretimVeriBilgisi[0]._ToIntegerR(),
                    MalzemeBilgisi = UretimVeriBilgisi[2]._ToString(),
                    UretimMiktari = txtUretimMiktar.Text._StringToDouble(),
                    BarkodBas = "",
                    Barkod = barkod,
                    SiparisTarihi = DateTime.Now,
                });
            SatirlariDuzenle();

            // PD products only get a label. No voucher is saved, and the package stays in the
            // session list.
            if ((lblUretilecekUrun.Tag as DataRow)[5].ToString() == "PD")
            {
                Yazdirma yaz = YazdirmaIslemi.Instance.dosyaOku(YazdirmaIslemi.YazdirmaYerleri.KofteIslemBarkodu, true);
                if (yaz == null)
                {
                    // With no print setting found, the print list form takes over the printing,
                    // and the handler ends here.
                    frmYazdirmaListesi frmYaz = new frmYazdirmaListesi(fisSatirlari, YazdirmaIslemi.YazdirmaYerleri.KofteIslemBarkodu);
                    frmYaz.ShowDialog();
                    return;
                }
                else
                {
                    Yazdirma(yaz.SablonYolu, yaz.Yazici, yaz.YazdirmadanOnceEkrandaGoster, fisSatirlari[0]);
                }
            }
            else
            {
                // The production voucher is saved first, so that its ID can later be linked to the
                // consumption voucher. If it fails, which means an ID of 0 or less, nothing is
                // printed and no consumption is recorded.
                int uretimFisID = clsKofte.Instance.FisKaydet(clsKofte.FisTipi.Uretim, fisSatirlari, false); //fiş başlığı hazırlanır
                if (uretimFisID > 0)
                {
                    // The label is printed once the production voucher has been saved and before
                    // the consumption voucher is saved.
                    Yazdirma yaz = YazdirmaIslemi.Instance.dosyaOku(YazdirmaIslemi.YazdirmaYerleri.KofteIslemBarkodu, false);
                    if (yaz == null)
                    {
                        frmYazdirmaListesi frmYaz = new frmYazdirmaListesi(fisSatirlari, YazdirmaIslemi.YazdirmaYerleri.KofteIslemBarkodu);
                        frmYaz.ShowDialog();
                    }
                    else
                    {
                        Yazdirma(yaz.SablonYolu, yaz.Yazici, yaz.YazdirmadanOnceEkrandaGoster, fisSatirlari[0]);
                    }
                    fisSatirlari.Clear();
                    // The consumption is posted in the mix item's main unit, the one with ANABIRIM
                    // = 1. This query can use the mix row because the checks above require a mix
                    // for every non-PD product.
                    int birimID = MyConnect.Instance.ExecuteScalar_Int(clsGenel.MyConnect, $"SELECT ID FROM LANRERO_{clsGenel.IstasyonBilgileri.FirmaKodu}_MALZEME_BIRIMI WHERE ANABIRIM = 1 AND ITEM_ID = {SarfVeriBilgisi[0]._ToIntegerR()}",
                        System.Data.CommandType.Text, 60, out MyConnect.Instance.exp);
                    // The consumption line uses the same amount as production, with both
                    // multipliers at 1. So packaging 12.5 consumes 12.5 of the mix in its main
                    // unit.
                    fisSatirlari.Add(
                        new UretimClass()
                        {
                            UrunID = SarfVeriBilgisi[0]._ToIntegerR(),
                            BirimID = birimID,
                            Carpan1 = 1,
                            Carpan2 = 1,
                            UretimMiktari = txtUretimMiktar.Text._StringToDouble(),
                            Birim = "",
                            CariID = 0,
                            CariBilgisi = "",
                            EskiCariID = 0,
                            DepoStok = false,
                            EskiLot = "",
                            Gui = Guid.NewGuid().ToString(),
                            MalzemeBilgisi = "",
                            BarkodBas = "",
                            Barkod = "",
                        });
                    int sarflarFisID = clsKofte.Instance.FisKaydet(clsKofte.FisTipi.Sarf, fisSatirlari, false); //fiş başlığı hazırlanır
                    if (sarflarFisID > 0)
                    {
                        // This links the two vouchers by storing the consumption voucher's ID in
                        // field EK20 of the production voucher header. If the consumption save
                        // fails, the production voucher is cancelled.
                        MyConnect.Instance.ExecuteNonQuery(clsGenel.MyConnect, $"UPDATE LANRERO_{clsGenel.IstasyonBilgileri.FirmaKodu}_FBASLIK SET EK20 = '{sarflarFisID}' WHERE ID = {uretimFisID}",
                            System.Data.CommandType.Text, 60, out MyConnect.Instance.exp);
                    }
                    else
                    {
                        // The production voucher is cancelled by setting the canceller field to
                        // the current user's R_ID, through parameters.
                        MyConnect.Instance.ExecuteNonQuery(clsGenel.MyConnect, $"UPDATE LANRERO_{clsGenel.IstasyonBilgileri.FirmaKodu}_FBASLIK SET IPTAL_EDEN = @IPTAL_EDEN WHERE ID = @ID", System.Data.CommandType.Text, 60,
                            new MyConnect.KomutArgumanlari { Parametre = clsGenel.User.R_ID, ParametreAdi = "@IPTAL_EDEN" }, new MyConnect.KomutArgumanlari { Parametre = uretimFisID, ParametreAdi = "@ID" });
                        // Resetting the ID makes the block below drop the package from the session
                        // list.
                        uretimFisID = 0;
                    }
                }
                // A package whose vouchers were not saved leaves the session list again.
                if (uretimFisID <= 0)
                {
                    // Removes the entry added earlier in this same call, which is the last one in
                    // the list.
                    uretilenler.RemoveAt(uretilenler.Count - 1);
                    SatirlariDuzenle();
                }
            }
        }

        /// <summary>
        /// Binds the session list to the grid and shapes its columns. It ends by refreshing the
        /// stock line, so every change to the list goes through here.
        /// </summary>
        void SatirlariDuzenle()
        {
            gridControl1.DataSource = uretilenler;

            // Columns are addressed by position, so these captions assume the grid creates columns
            // from UretimClass in an order where positions 5 to 8 are material, amount, unit and
            // barcode.
            gridView1.Columns[5].Caption = "Malzeme";
            gridView1.Columns[6].Caption = "Miktar";
            gridView1.Columns[7].Caption = "Birim";
            gridView1.Columns[8].Caption = "Barkod";
            // Summaries are cleared before being added because this runs after every package, and
            // repeated adds would stack footers.
            gridView1.Columns[5].Summary.Clear();
            gridView1.Columns[6].Summary.Clear();

            gridView1.Columns[5].Summary.Add(DevExpress.Data.SummaryItemType.Count, gridView1.Columns[5].FieldName, "{0}");
            gridView1.Columns[6].Summary.Add(DevExpress.Data.SummaryItemType.Sum, gridView1.Columns[6].FieldName, "{0}");

            // Every column except positions 5 to 8 is hidden.
            for (int i = 0; i < gridView1.Columns.Count; i++)
            {
                if (i != 5 && i != 6 && i != 7 && i != 8)
                {
                    gridView1.Columns[i].Visible = false;
                }
            }

            gridView1.BestFitColumns();
            StokYaz();
        }
        /// <summary>
        /// Builds the label report for one package with the current user's title. It either opens a
        /// preview or prints directly to the named printer. Only direct printing is wrapped, and
        /// its errors are shown in a message box.
        /// </summary>
        void Yazdirma(string sablonYolu, string yazici, bool ekrandaGoster, UretimClass uret)
        {
            XtraReport report = YazdirmaIslemi.Instance.etiketYazdir(sablonYolu, uret, clsGenel.User.Unvan);
            if (ekrandaGoster)
            {
                report.ShowRibbonPreview();
            }
            else
            {
                try
                {
                    ReportPrintTool printTool = new ReportPrintTool(report, false);
                    printTool.Print(yazici);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Builds the barcode from the date as two year digits, two month digits and two day
        /// digits, followed by the sequence the stored procedure returns for that day. The sequence
        /// is left-padded to four digits, so 15 becomes 0015 and the barcode is ten characters
        /// long. Sequences above 9999 are not cut and make it longer.
        /// </summary>
        string PaketBarkoduGetir()
        {
            DateTime gun = DateTime.Now._ToDateTimeOnly();
            int siraGun = MyConnect.Instance.ExecuteScalar_Int(clsGenel.MyConnect, "sp_PAKET_NO_" + clsGenel.IstasyonBilgileri.FirmaKodu, System.Data.CommandType.StoredProcedure, 60, out MyConnect.Instance.exp,
                new MyConnect.KomutArgumanlari { Parametre = gun, ParametreAdi = "@TARIH" },
                new MyConnect.KomutArgumanlari { Parametre = string.Empty, ParametreAdi = "@SIRA_NO" }
                );
            return gun.Year.ToString().Substring(2) + gun.Month.ToString().PadLeft(2, '0') + gun.Day.ToString().PadLeft(2, '0') + siraGun.ToString().PadLeft(4, '0');
        }

        private void btnCariIslemler_Click(object sender, EventArgs e)
        {
            TORLEZO.Kayit.frmVeriSecimi frm = new TORLEZO.Kayit.frmVeriSecimi();
            frm.IstenenVeri = TORLEZO.Kayit.frmVeriSecimi.TipSecimi.Cari;
            frm.ShowDialog();
            if (frm.VeriBilgisi != null)
            {
                CariVeriBilgisi = frm.VeriBilgisi;
                lblCari.Text = frm.VeriBilgisi[2]._ToString();
            }
        }

        private void btnUretimiKapat_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void frmPaketleme_Load(object sender, EventArgs e)
        {
            // Splitter positions are set from the runtime heights. At the designer height of 357
            // the first split lands at 119, and the inner panel at 221 splits at 110 through
            // integer division.
            splitContainerControl6.SplitterPosition = splitContainerControl6.Height / 3;
            splitContainerControl1.SplitterPosition = splitContainerControl1.Height / 2;
        }

        /// <summary>
        /// Chooses a scale: a single registered device is used directly, and several devices open
        /// the device form in selection mode. Type 0 reads through the serial port, where the value
        /// arrives later in the data handler. Any other type reads synchronously over the network
        /// from its IP address and port.
        /// </summary>
        private void btnTerazidenKiloAl_Click(object sender, EventArgs e)
        {
            var chz = clsCihazlar.Instance.cihazListesi();
            if (chz.Count > 0)
            {
                CihazModal secilen = null;
                if (chz.Count == 1)
                {
                    secilen = chz[0];
                }
                else
                {
                    // Closing the device form without a choice leaves its Model null, which
                    // cancels the reading.
                    frmCihazlar frm = new frmCihazlar();
                    frm.Secim = true;
                    frm.ShowDialog();
                    if (frm.Model != null)
                    {
                        secilen = frm.Model;
                    }
                    else
                    {
                        MessageBox.Show("Cihaz Seçimi Yapılmamıştır.", "KULLANICI BİLGİSİ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
                if (secilen.CIHAZ_TIPI == 0)
                {
                    try
                    {
                        trimMetni = secilen.TRIMLEME;
                        serialPort1.PortName = secilen.PORT;
                        serialPort1.BaudRate = secilen.BAUND_HIZI;
                        serialPort1.DataBits = secilen.VERI_HIZI;
                        // The port stays open until the first line is received. Pressing the
                        // button again while it is still open shows a connection error.
                        serialPort1.Open();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Terazi Bağlantı Hatası: " + ex.Message, "KULLANICI BİLGİSİ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    try
                    {
                        // The raw network reading goes through the same trim handling as serial
                        // readings.
                        txtUretimMiktar.Text = clsCihazlar.Instance.MiktarGetir(clsIpTerazi.Instance.GetValue(secilen.IP_ADRES, secilen.IP_PORT), secilen.TRIMLEME).ToString();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Terazi Bağlantı Hatası: " + ex.Message, "KULLANICI BİLGİSİ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            else
            {
                MessageBox.Show("Sisteme tanımlı cihaz bulunamadı." + "\n" +
                    "Cihaz ekranına yönlendiriliyorsunuz.", "KULLANICI BİLGİSİ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // With no devices, the device form opens in normal mode for setup, and no reading
                // is taken this time.
                frmCihazlar frm = new frmCihazlar();
                frm.ShowDialog();
            }
        }

        private void serialPort1_DataReceived(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
        {
            // This handler runs on the serial port's worker thread, so the text box is set on the
            // UI thread. It reads one line, applies the device's trim text, and closes the port,
            // so each button press takes exactly one reading.
            string value = serialPort1.ReadLine();
            // The line is read into a local before the port closes, so the queued delegate works
            // on that copy and does not touch the port.
            BeginInvoke((MethodInvoker)delegate { txtUretimMiktar.Text = clsCihazlar.Instance.MiktarGetir(value, trimMetni).ToString(); });
            serialPort1.Close();
        }
    }
}
