/*
 * Shows a maximized picker of large buttons, one per active material record from a firm-specific
 * SQL query, and hands the clicked row back through VeriBilgisi when the form closes. IstenenVeri
 * is read at Load, defaults to Uretilen, and chooses the query. ButonlariOlustur places a red
 * KAPAT button, then blue data buttons in a grid inside scrRoll. btnData_Click copies the button's
 * Tag row into VeriBilgisi and closes the form. LotLariGetirCarili works separately: it totals one
 * account's lot rows with G_C 0 and G_C 1 into clsCariliLot entries and keeps those with a
 * positive KalanMiktar.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MyLibrary;

namespace TORLEZO.KofteMenusu.Paketleme
{
    public partial class frmVeriSecimi : DevExpress.XtraEditors.XtraForm
    {
        public int CariID { get; set; }

        /// <summary>
        /// Uretilen selects materials whose OZELKODU1 is 'KH'. Uretilecek selects 'KF' or 'PD' with
        /// an empty OZELKODU2.
        /// </summary>
        public enum TipSecimi
        {
            Uretilen = 0,
            Uretilecek = 1
        }
        public TipSecimi IstenenVeri { get; set; }
        /// <summary>
        /// Stays null when the form is closed with KAPAT, unless the caller set it before showing
        /// the form.
        /// </summary>
        public DataRow VeriBilgisi { get; set; }
        public clsCariliLot MalzemeVeriBilgisi { get; set; }
        public frmVeriSecimi()
        {
            InitializeComponent();
        }

        private void frmVeriSecimi_Load(object sender, EventArgs e)
        {
            string sqlText = "";
            if (IstenenVeri == TipSecimi.Uretilen)
            {
                // The LEFT JOIN with ISNULL gives 0 stock for materials that have no stock rows.
                // Column indexes 2 (description), 3 (summed stock) and 4 (unit code) are read by
                // ButonlariOlustur. ORDER BY 3 sorts by ACIKLAMASI.
                sqlText = $"SELECT MZ.ID, MZ.KODU, ACIKLAMASI, ISNULL(SUM(ST.[BIRIM ADET]), 0), MB.KODU, OZELKODU1 FROM LANRERO_{clsGenel.IstasyonBilgileri.FirmaKodu}_MALZEME AS MZ LEFT OUTER JOIN LANRERO_VW_{clsGenel.IstasyonBilgileri.FirmaKodu}_STOK AS ST ON MZ.ID = ST.ITEM_ID LEFT OUTER JOIN LANRERO_{clsGenel.IstasyonBilgileri.FirmaKodu}_MALZEME_BIRIMI AS MB ON MZ.ANABIRIM_ID = MB.ID WHERE DURUMU = 0 AND OZELKODU1 IN ('KH') GROUP BY MZ.ID, MZ.KODU, ACIKLAMASI, MB.KODU, OZELKODU1 ORDER BY 3";
            }
            else
            {
                // Differs from the other query only in its OZELKODU1 and OZELKODU2 filter, so the
                // button code can read both results the same way.
                sqlText = $"SELECT MZ.ID, MZ.KODU, ACIKLAMASI, ISNULL(SUM(ST.[BIRIM ADET]), 0), MB.KODU, OZELKODU1 FROM LANRERO_{clsGenel.IstasyonBilgileri.FirmaKodu}_MALZEME AS MZ LEFT OUTER JOIN LANRERO_VW_{clsGenel.IstasyonBilgileri.FirmaKodu}_STOK AS ST ON MZ.ID = ST.ITEM_ID LEFT OUTER JOIN LANRERO_{clsGenel.IstasyonBilgileri.FirmaKodu}_MALZEME_BIRIMI AS MB ON MZ.ANABIRIM_ID = MB.ID WHERE DURUMU = 0 AND OZELKODU1 IN ('KF', 'PD') AND OZELKODU2 = '' GROUP BY MZ.ID, MZ.KODU, ACIKLAMASI, MB.KODU, OZELKODU1 ORDER BY 3";
            }
            ButonlariOlustur(sqlText);
        }
        private void ButonlariOlustur(string sqlText)
        {
            int XEkseni = 355;
            int YEkseni = 30;
            int sayac = 2;
            // KAPAT takes the first grid slot at (20, 30). That is why the first data button
            // starts at X 355 with sayac already at 2.
            KapatButonu();
            // Any error from the call is written into MyConnect.Instance.exp rather than read
            // here.
            foreach (DataRow drow in MyConnect.Instance.ExecuteReader(clsGenel.MyConnect, sqlText, CommandType.Text, 60, out MyConnect.Instance.exp).Rows)
            {
                DevExpress.XtraEditors.SimpleButton simpleButton = new DevExpress.XtraEditors.SimpleButton();
                // Keeps the whole DataRow on the button so btnData_Click can return it without
                // another query.
                simpleButton.Tag = drow;

                simpleButton.Appearance.Font = new Font(@"Tahoma", 15, FontStyle.Bold);
                simpleButton.Appearance.Options.UseFont = true;
                simpleButton.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
                simpleButton.Location = new Point(XEkseni, YEkseni);
                simpleButton.LookAndFeel.SkinMaskColor = Color.Blue;
                simpleButton.LookAndFeel.SkinMaskColor2 = Color.Blue;
                simpleButton.LookAndFeel.UseDefaultLookAndFeel = false;
                // Every button, KAPAT included, has this name. The click handler finds its row
                // through sender and Tag, not by Name.
                simpleButton.Name = "btnData";
                simpleButton.Size = new Size(300, 100);
                // Example: a row with "KOFTE", 1234.5 and "KG" shows "KOFTE" on one line and
                // "1,234.50 KG" on the next. The number uses the current culture's "N" format.
                simpleButton.Text = drow[2]._ToString() + System.Environment.NewLine + drow[3]._ToDoubleR().ToString("N") + " " + drow[4]._ToString();
                simpleButton.Click += new EventHandler(btnData_Click);
                scrRoll.Controls.Add(simpleButton);
                // Each slot is 335 pixels wide and each row 130 pixels tall. With a width of 800,
                // the first data button sits in slot 2 and the check 3 × 335 = 1005 > 800 wraps
                // the next button to X 20. The following check, 2 × 335 = 670, keeps the button
                // after that at X 355, so two buttons fit per row.
                if ((sayac + 1) * 335 > groupControl2.Width)
                {
                    sayac = 1;
                    XEkseni = 20;
                    YEkseni += 130;
                }
                else
                {
                    sayac++;
                    XEkseni += 335;
                }
            }
        }
        private void KapatButonu()
        {
            DevExpress.XtraEditors.SimpleButton simpleButton = new DevExpress.XtraEditors.SimpleButton();

            simpleButton.Appearance.Font = new Font(@"Tahoma", 15, FontStyle.Bold);
            simpleButton.Appearance.Options.UseFont = true;
            simpleButton.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            simpleButton.Location = new Point(20, 30);
            simpleButton.LookAndFeel.SkinMaskColor = Color.Red;
            simpleButton.LookAndFeel.SkinMaskColor2 = Color.Red;
            simpleButton.LookAndFeel.UseDefaultLookAndFeel = false;
            simpleButton.Name = "btnData";
            simpleButton.Size = new Size(300, 100);
            simpleButton.Text = "KAPAT";
            simpleButton.Click += new EventHandler(btnKapat_Click);
            scrRoll.Controls.Add(simpleButton);
        }
        private void btnKapat_Click(object sender, EventArgs e) => this.Close();
        private void btnData_Click(object sender, EventArgs e)
        {
            // Only data buttons subscribe to this handler, so sender is always one whose Tag holds
            // a DataRow.
            VeriBilgisi = ((sender as DevExpress.XtraEditors.SimpleButton).Tag as DataRow);
            this.Close();
        }

        /// <summary>
        /// The CariID parameter hides the form's CariID property, so only the argument filters the
        /// rows. An AmbarId of 0 or less drops the warehouse filter.
        /// </summary>
        internal List<clsCariliLot> LotLariGetirCarili(int AmbarId, int CariID)
        {
            List<clsCariliLot> result = new List<clsCariliLot>();
            // Sums G_C 0 rows per lot. These rows fill GirisMiktar, and SKT is left at
            // DateTime.MinValue.
            string sqlText = $"SELECT AMBAR, LOT_NO, SUM([ANA MİKTAR]) MİKTAR, [ANA BİRİM], '', AMBAR_ID, [LOT CARİSİ], LOT_CARI_ID, ITEM_ID, KODU, ACIKLAMASI FROM dbo.vw_LotListesiCarili{clsGenel.IstasyonBilgileri.FirmaKodu} where LOT_CARI_ID = {CariID} {(AmbarId > 0 ? $"AND AMBAR_ID={AmbarId}" : "")} AND G_C = 0 GROUP BY AMBAR, LOT_NO, [ANA BİRİM], AMBAR_ID, G_C, [LOT CARİSİ], LOT_CARI_ID, ITEM_ID, KODU, ACIKLAMASI";
            foreach (DataRow item in MyConnect.Instance.ExecuteReader(clsGenel.MyConnect, sqlText, CommandType.Text, 60, out MyConnect.Instance.exp).Rows)
                result.Add(new clsCariliLot()
                {
                    AmbarBilgileri = item[0]._ToString(),
                    LotNo = item[1]._ToString(),
                    GirisMiktar = item[2]._ToDoubleR(),
                    Birim = item[3]._ToString(),
                    SKT = DateTime.MinValue,
                    AMBAR_ID = item[5]._ToIntegerR(),
                    CikisMiktar = 0,
                    LotCarisi = item[6]._ToString(),
                    LotCariID = item[7]._ToIntegerR(),
                    Item_Id = item[8]._ToIntegerR(),
                    UrunKodu = item[9]._ToString(),
                    Aciklamasi = item[10]._ToString()
                });
            // Sums G_C 1 rows and skips TUR 12. These rows fill CikisMiktar. They are merged into
            // the first list by lot number, warehouse and item.
            sqlText = $"SELECT AMBAR, LOT_NO, SUM([ANA MİKTAR]) MİKTAR, [ANA BİRİM], '', AMBAR_ID, [LOT CARİSİ], LOT_CARI_ID, ITEM_ID FROM dbo.vw_LotListesiCarili{clsGenel.IstasyonBilgileri.FirmaKodu} where LOT_CARI_ID = {CariID} {(AmbarId > 0 ? $"AND AMBAR_ID={AmbarId}" : "")} AND G_C = 1 AND TUR <> 12 GROUP BY AMBAR, LOT_NO, [ANA BİRİM], AMBAR_ID, G_C, [LOT CARİSİ], LOT_CARI_ID, ITEM_ID";
            // When more than one entry from the first query shares a key, only the first match
            // receives the amount. Entries added here have no UrunKodu or Aciklamasi.
            foreach (DataRow item in MyConnect.Instance.ExecuteReader(clsGenel.MyConnect, sqlText, CommandType.Text, 60, out MyConnect.Instance.exp).Rows)
            {
                // Lots are matched on lot number, warehouse and item. A lot with outgoing rows but
                // no incoming row is added with GirisMiktar 0.
                if (result.Where(x => x.LotNo == item[1]._ToString() && x.AMBAR_ID == item[5]._ToIntegerR() && x.Item_Id == item[8]._ToIntegerR()).ToList().Count == 0)
                    result.Add(new clsCariliLot()
                    {
                        AmbarBilgileri = item[0]._ToString(),
                        LotNo = item[1]._ToString(),
                        GirisMiktar = 0,
                        Birim = item[3]._ToString(),
                        SKT = item[4]._ToDateTimeR(),
                        AMBAR_ID = item[5]._ToIntegerR(),
                        CikisMiktar = item[2]._ToDoubleR(),
                        LotCarisi = item[6]._ToString(),
                        LotCariID = item[7]._ToIntegerR(),
                        Item_Id = item[8]._ToIntegerR()
                    });
                else
                    result.Where(x => x.LotNo == item[1]._ToString() && x.AMBAR_ID == item[5]._ToIntegerR() && x.Item_Id == item[8]._ToIntegerR()).First().CikisMiktar += item[2]._ToDoubleR();
            }
            // Example: GirisMiktar 10 with CikisMiktar 0 gives 10, so the lot is kept. A lot whose
            // two totals add to 0 or less is dropped.
            return result.Where(x => x.KalanMiktar > 0).ToList();
        }
        public class clsCariliLot
        {
            /// <summary>
            /// Not set by the code here. It starts as false.
            /// </summary>
            public bool Sec { get; set; }
            public string LotCarisi { get; set; }
            public int LotCariID { get; set; }
            public int AMBAR_ID { get; set; }
            public int Item_Id { get; set; }
            public string AmbarBilgileri { get; set; }
            public double GirisMiktar { get; set; }
            public double CikisMiktar { get; set; }
            public DateTime SKT { get; set; }
            public string UrunKodu { get; set; }
            public string Aciklamasi { get; set; }
            public string LotNo { get; set; }
            /// <summary>
            /// Adds the two totals after converting each to decimal. It is computed fresh on every
            /// read, so changing CikisMiktar updates it at once.
            /// </summary>
            public decimal KalanMiktar { get { return GirisMiktar._ToDecimalR() + CikisMiktar._ToDecimalR(); } }
            public string Birim { get; set; }
        }
    }
}
