/*
 * Builds a full-screen picker form that turns database rows into large tap-friendly buttons and
 * returns the row the user taps. The caller sets IstenenVeri before showing the form. On Load,
 * that choice picks a query, and ButonlariOlustur lays out one button per result row after a red
 * KAPAT button. Clicking a data button stores its row in VeriBilgisi and closes the form, so the
 * caller reads that property afterwards. LotLariGetirCarili separately builds per-lot remaining
 * quantities for one account from two grouped queries.
 */
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace TORLEZO.Kayit
{
    public partial class frmVeriSecimi : XtraForm
    {
        public int CariID { get; set; }
        /// <summary>
        /// Read only in the Load handler, so it must be set before the form is shown; if never set
        /// it holds MalzemeSiyrilacak, the enum's zero value.
        /// </summary>
        public TipSecimi IstenenVeri { get; set; }
        /// <summary>
        /// Holds the row behind the tapped button; closing with KAPAT leaves it unchanged, which is
        /// null unless the caller set it.
        /// </summary>
        public DataRow VeriBilgisi { get; set; }
        public clsCariliLot MalzemeVeriBilgisi { get; set; }

        public enum TipSecimi
        {
            MalzemeSiyrilacak,
            Cari,
            Recete
        }
        public frmVeriSecimi()
        {
            InitializeComponent();
        }
        private void frmVeriSecimi_Load(object sender, EventArgs e)
        {
            string sqlText = string.Empty;
            switch (IstenenVeri)
            {
                case TipSecimi.MalzemeSiyrilacak:
                    // ORDER BY 3 sorts on ACIKLAMASI, the third column, which ButonlariOlustur
                    // also uses as the button caption.
                    sqlText = $"SELECT ID, KODU, ACIKLAMASI FROM LANRERO_{clsGenel.IstasyonBilgileri.FirmaKodu}_MALZEME WHERE DURUMU = 0 AND OZELKODU1 IN ('K', 'A', 'Y') ORDER BY 3";
                    break;
                case TipSecimi.Cari:
                    sqlText = $"SELECT ID, KODU, ACIKLAMASI FROM LANRERO_{clsGenel.IstasyonBilgileri.FirmaKodu}_CARILER WHERE DURUMU = 0 AND OZELKODU1 = 'A' AND OZELKODU2 = 'Ü' ORDER BY 3";
                    break;
                case TipSecimi.Recete:
                    // The caption column comes from the joined material table, while ID and KODU
                    // come from the recipe header; this query has no ORDER BY, so button order is
                    // whatever the database returns.
                    sqlText = $"SELECT FB.ID, FB.KODU, MZ.ACIKLAMASI FROM LANRERO_{clsGenel.IstasyonBilgileri.FirmaKodu}_RECETE_B AS FB LEFT OUTER JOIN LANRERO_{clsGenel.IstasyonBilgileri.FirmaKodu}_MALZEME AS MZ ON FB.URUN_ID = MZ.ID WHERE FB.ACIKLAMASI = 'M' AND FB.DURUMU = 0";
                    break;
                default:
                    break;
            }
            ButonlariOlustur(sqlText);
        }
        private void ButonlariOlustur(string sqlText)
        {
            // The first data button starts in the second slot at x 355, counted as column 2,
            // because KapatButonu has already placed the close button in the first slot at x 20.
            var buttonX = 355;
            var buttonY = 30;
            var kolon = 2;
            KapatButonu();

            var dtbl = MyLibrary.MyConnect.Instance.ExecuteReader(clsGenel.MyConnect, sqlText, CommandType.Text, 60, out MyLibrary.MyConnect.Instance.exp);

            foreach (DataRow dr in dtbl.Rows)
            {
                DevExpress.XtraEditors.SimpleButton btnData = new DevExpress.XtraEditors.SimpleButton();
                // The row is kept on the button so BtnData_Click can hand it back without another
                // lookup.
                btnData.Tag = dr;
                btnData.Appearance.Font = new System.Drawing.Font("Tahoma", 15F, System.Drawing.FontStyle.Bold);
                btnData.Appearance.Options.UseFont = true;
                btnData.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
                btnData.Location = new System.Drawing.Point(buttonX, buttonY);
                btnData.LookAndFeel.SkinMaskColor = System.Drawing.Color.Blue;
                btnData.LookAndFeel.SkinMaskColor2 = System.Drawing.Color.Blue;
                btnData.LookAndFeel.UseDefaultLookAndFeel = false;
                btnData.Name = "btnData";
                btnData.Size = new System.Drawing.Size(300, 100);
                btnData.Text = dr[2]._ToString();
                btnData.Click += new System.EventHandler(this.BtnData_Click);
                scrRoll.Controls.Add(btnData);

                // Wraps when one more 335-pixel column would not fit the group box. With a width
                // of 800: after the first data button kolon is 2, 3*335 = 1005 > 800, so the next
                // button goes to x 20, y 160; then 2*335 = 670 fits, so x becomes 355 and kolon 2,
                // giving two buttons per row.
                if ((kolon + 1) * 335 > groupControl2.Width)
                {
                    kolon = 1;
                    buttonX = 20;
                    // Rows are 130 pixels apart for 100-pixel-high buttons, leaving a 30-pixel
                    // gap.
                    buttonY = buttonY + 130;
                }
                else
                {
                    ++kolon;
                    buttonX = buttonX + 335;
                }
            }
        }
        private void KapatButonu()
        {
            DevExpress.XtraEditors.SimpleButton btnData = new DevExpress.XtraEditors.SimpleButton();
            btnData.Appearance.Font = new System.Drawing.Font("Tahoma", 15F, System.Drawing.FontStyle.Bold);
            btnData.Appearance.Options.UseFont = true;
            btnData.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            btnData.Location = new System.Drawing.Point(20, 30);
            btnData.LookAndFeel.SkinMaskColor = System.Drawing.Color.Red;
            btnData.LookAndFeel.SkinMaskColor2 = System.Drawing.Color.Red;
            btnData.LookAndFeel.UseDefaultLookAndFeel = false;
            btnData.Name = "btnData";
            btnData.Size = new System.Drawing.Size(300, 100);
            btnData.Text = "KAPAT";
            btnData.Click += new EventHandler(this.BtnKapat_Click);
            scrRoll.Controls.Add(btnData);
        }

        private void BtnKapat_Click(object sender, EventArgs e)
        {
            Close();
        }
        private void BtnData_Click(object sender, EventArgs e)
        {
            // Works for every data button because each one carries its DataRow in Tag; the KAPAT
            // button uses a different handler.
            VeriBilgisi = (sender as DevExpress.XtraEditors.SimpleButton).Tag as DataRow;
            Close();
        }

        /// <summary>
        /// Uses its CariID parameter, not the form property. Lots are first built from the G_C = 0
        /// rows, which set GirisMiktar, and then matched with the G_C = 1 rows (TUR other than 12),
        /// which add to CikisMiktar. An AmbarId of 0 or less drops the warehouse filter.
        /// </summary>
        internal List<clsCariliLot> LotLariGetirCarili(int AmbarId, int CariID)
        {
            List<clsCariliLot> lstL = new List<clsCariliLot>();
            string sql = $"SELECT AMBAR, LOT_NO, SUM([ANA MİKTAR]) MİKTAR, [ANA BİRİM], '', AMBAR_ID, [LOT CARİSİ], LOT_CARI_ID, ITEM_ID, KODU, ACIKLAMASI FROM dbo.vw_LotListesiCarili{clsGenel.IstasyonBilgileri.FirmaKodu} where LOT_CARI_ID = {CariID} {(AmbarId > 0 ? $"AND AMBAR_ID={AmbarId}" : "")} AND G_C = 0 GROUP BY AMBAR, LOT_NO, [ANA BİRİM], AMBAR_ID, G_C, [LOT CARİSİ], LOT_CARI_ID, ITEM_ID, KODU, ACIKLAMASI";
            foreach (DataRow dr in MyLibrary.MyConnect.Instance.ExecuteReader(clsGenel.MyConnect, sql, CommandType.Text, 60, out MyLibrary.MyConnect.Instance.exp).Rows)
            {
                // SKT is set to DateTime.MinValue here because this query does not supply it.
                lstL.Add(new clsCariliLot() { AmbarBilgileri = dr[0]._ToString(), LotNo = dr[1]._ToString(), GirisMiktar = dr[2]._ToDoubleR(), Birim = dr[3]._ToString(), SKT = DateTime.MinValue, AMBAR_ID = dr[5]._ToIntegerR(), CikisMiktar = 0, LotCarisi = dr[6]._ToString(), LotCariID = dr[7]._ToIntegerR(), Item_Id = dr[8]._ToIntegerR(), UrunKodu = dr[9]._ToString(), Aciklamasi = dr[10]._ToString() });
            }
            sql = $"SELECT AMBAR, LOT_NO, SUM([ANA MİKTAR]) MİKTAR, [ANA BİRİM], '', AMBAR_ID, [LOT CARİSİ], LOT_CARI_ID, ITEM_ID FROM dbo.vw_LotListesiCarili{clsGenel.IstasyonBilgileri.FirmaKodu} where LOT_CARI_ID = {CariID} {(AmbarId > 0 ? $"AND AMBAR_ID={AmbarId}" : "")} AND G_C = 1 AND TUR <> 12 GROUP BY AMBAR, LOT_NO, [ANA BİRİM], AMBAR_ID, G_C, [LOT CARİSİ], LOT_CARI_ID, ITEM_ID";
            foreach (DataRow dr in MyLibrary.MyConnect.Instance.ExecuteReader(clsGenel.MyConnect, sql, CommandType.Text, 60, out MyLibrary.MyConnect.Instance.exp).Rows)
            {
                // Receipts and issues are matched by lot number, warehouse and item. An issue with
                // no matching receipt row becomes a lot with zero receipts.
                if (lstL.Where(x => x.LotNo == dr[1]._ToString() && x.AMBAR_ID == dr[5]._ToIntegerR() && x.Item_Id == dr[8]._ToIntegerR()).ToList().Count() == 0)
                {
                    lstL.Add(new clsCariliLot() { AmbarBilgileri = dr[0]._ToString(), LotNo = dr[1]._ToString(), GirisMiktar = 0, Birim = dr[3]._ToString(), SKT = dr[4]._ToDateTimeR(), AMBAR_ID = dr[5]._ToIntegerR(), CikisMiktar = dr[2]._ToDoubleR(), LotCarisi = dr[6]._ToString(), LotCariID = dr[7]._ToIntegerR(), Item_Id = dr[8]._ToIntegerR() });
                }
                else
                {
                    // Each issue group of the lot is added to its issue total.
                    lstL.Where(x => x.LotNo == dr[1]._ToString() && x.AMBAR_ID == dr[5]._ToIntegerR() && x.Item_Id == dr[8]._ToIntegerR()).First().CikisMiktar += dr[2]._ToDoubleR();
                }
            }
            // Only lots whose KalanMiktar is above zero are returned; lots that net to zero or
            // below are dropped.
            return lstL.Where(x => x.KalanMiktar > 0).ToList();
        }
        public class clsCariliLot
        {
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
            /// Adds GirisMiktar and CikisMiktar after converting each to decimal, so the result
            /// depends on the signs the queries return. For example, 10 and -4 give 6.
            /// </summary>
            public decimal KalanMiktar
            {
                get
                {
                    return GirisMiktar._ToDecimalR() + CikisMiktar._ToDecimalR();
                }
            }
            public string Birim { get; set; }
        }
    }
}
