/*
 * Runs a production screen: a row picked from the order list plus a recipe fill the header labels,
 * the unit combo and the consumption grid, and the produced amount, typed or read from a scale,
 * rescales the grid amounts. Saving writes a production slip, prints its label, then writes a
 * consumption slip. A serial scale is read asynchronously: the click opens a port and its
 * DataReceived handler later delivers one line, while a network scale is read during the click.
 * serialPort1 feeds the header amount and serialPort2 the focused grid row, and both handlers
 * share trimMetni. lblMalzeme.Tag holds the product ID, and 0 there means no recipe is loaded.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraReports.UI;
using MyLibrary;
using TORLEZO.Cihaz;
using TORLEZO.Uretim;
using static MyLibrary.MyConnect;
using static MyLibrary.MyExtension;

namespace TORLEZO.KofteMenusu
{
	public partial class frmKofte : XtraForm
	{
		/// <summary>
		/// Trim setting of the serial device opened last; both DataReceived handlers read it, so it
		/// is set before Open.
		/// </summary>
		private string trimMetni;
		/// <summary>
		/// Order row chosen in btnStokIcinUret_Click; EkraniTemizle sets it back to null.
		/// </summary>
		private DataRowView gelenSiparis = null;
		public frmKofte()
		{
			InitializeComponent();
		}
		/// <summary>
		/// Device choice: one registered device is used directly, several make the user pick in
		/// frmCihazlar, and none opens the device screen. For a serial device the click ends right
		/// after Open and the amount arrives later in serialPort1_DataReceived.
		/// </summary>
		private void btnTerazidenKiloAl_Click(object sender, EventArgs e)
		{
			List<CihazModal> cihazListe = clsCihazlar.Instance.cihazListesi();
			if (cihazListe.Count > 0)
			{
				CihazModal model = null;
				if (cihazListe.Count == 1)
				{
					//1 tane varsa direk alınacak
					model = cihazListe[0];
				}
				else
				{
					//birinden fazla cihaz varsa kullanıcıya sorulacak
					frmCihazlar frm = new frmCihazlar();
					frm.Secim = true;
					frm.ShowDialog();
					if (frm.Model != null)
					{
						model = frm.Model;
					}
					else
					{
						MessageBox.Show("Cihaz Seçimi Yapılmamıştır.", "KULLANICI BİLGİSİ", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						return;
					}
				}

				// Any non-zero device type is read over its IP address and port instead.
				if (model.CIHAZ_TIPI == 0)
				{
					//serial port
					try
					{
						trimMetni = model.TRIMLEME;
						serialPort1.PortName = model.PORT;
						serialPort1.BaudRate = model.BAUND_HIZI;
						serialPort1.DataBits = model.VERI_HIZI;
						// If the port is still open from an earlier press that got no line yet,
						// Open throws and the error box is shown.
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
						// The raw reading is trimmed by MiktarGetir, put in the text box, and the
						// consumption amounts are rescaled from it.
						txtUretimMiktar.Text = clsCihazlar.Instance.MiktarGetir(clsIpTerazi.Instance.GetValue(model.IP_ADRES, model.IP_PORT), model.TRIMLEME).ToString();
						SarflariDuzenle();
					}
					catch (Exception ex)
					{
						MessageBox.Show("Terazi Bağlantı Hatası: " + ex.Message, "KULLANICI BİLGİSİ", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
			}
			else
			{
				MessageBox.Show("Sisteme tanımlı cihaz bulunamadı.\nCihaz ekranına yönlendiriliyorsunuz.", "KULLANICI BİLGİSİ", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				frmCihazlar frmCihazlar = new frmCihazlar();
				frmCihazlar.ShowDialog();
			}
		}
		/// <summary>
		/// Sets each row's column 5 to produced amount × column 9 / column 8. Example: produced 20,
		/// column 9 2.5, column 8 10 gives 20 × 2.5 / 10 = 5. With no data source RowCount is 0 and
		/// nothing changes; a zero in column 8 gives infinity or NaN, since double division does
		/// not throw.
		/// </summary>
		private void SarflariDuzenle()
		{
			double uretilecekMiktar = txtUretimMiktar.Text._StringToDouble();
			int rowCount = gridView1.RowCount;
			for (int i = 0; i < rowCount; i++)
			{
				double miktarKG = gridView1.GetRowCellValue(i, gridView1.Columns[8])._ToDoubleR();
				double miktarBirimAdet = gridView1.GetRowCellValue(i, gridView1.Columns[9])._ToDoubleR();

				gridView1.SetRowCellValue(i, gridView1.Columns[5], uretilecekMiktar * miktarBirimAdet / miktarKG);
			}
		}
		/// <summary>
		/// Raised on a serial port worker thread, so the text box and grid are written on the UI
		/// thread. The port is closed after one line, so each button press gives one reading.
		/// </summary>
		private void serialPort1_DataReceived(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
		{
			string value = serialPort1.ReadLine();
			BeginInvoke((MethodInvoker)delegate
			{
				txtUretimMiktar.Text = clsCihazlar.Instance.MiktarGetir(value, trimMetni).ToString();
				SarflariDuzenle();
			});
			// The delegate uses only the captured string, so closing here does not affect it even
			// if the delegate has not run yet.
			serialPort1.Close();
		}
		/// <summary>
		/// Header row columns: 0 product name, 1 product ID, 2 default unit ID, 3 a flag kept in
		/// txtUretimMiktar.Tag. An empty result throws at Rows[0].
		/// </summary>
		private void EkraniDoldur(int receteID)
		{
			DataTable dt = clsKofte.Instance.ReceteBaslikBilgisi(receteID);
			lblMalzeme.Text = dt.Rows[0][0]._ToString();
			lblMalzeme.Tag = dt.Rows[0][1]._ToIntegerR();
			txtUretimMiktar.Tag = dt.Rows[0][3]._ToBooleanR();
			cmbBirim.DataSource = clsKofte.Instance.MalzemeBirimSeti(dt.Rows[0][1]._ToIntegerR());
			cmbBirim.DisplayMember = "KODU";
			cmbBirim.ValueMember = "ID";
			// Selecting by value needs DataSource and ValueMember set first, hence this order.
			cmbBirim.SelectedValue = dt.Rows[0][2]._ToIntegerR();
			// Grid columns are used by index across this class: 0 item ID, 1 unit ID, 2 and 3
			// multipliers, 4 item name, 5 amount, 8 and 9 scaling inputs, 10 a flag that drops the
			// row from the stock check and the save.
			gridControl1.DataSource = clsKofte.Instance.ReceteSatirBilgisi(receteID, 0);
			for (int i = 0; i < gridView1.Columns.Count; i++)
			{
				// Only columns 5 and 7 stay editable; column 7 is hidden below, so on screen
				// column 5 is the only editable one.
				switch (i)
				{
					case 5:
						continue;
					case 7:
						continue;
				}
				gridView1.Columns[i].OptionsColumn.AllowEdit = false;
				gridView1.Columns[i].OptionsColumn.ReadOnly = true;
			}
			gridView1.Columns[0].Visible = gridView1.Columns[1].Visible = gridView1.Columns[2].Visible = gridView1.Columns[3].Visible = false;
			gridView1.Columns[5].AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			gridView1.Columns[5].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			gridView1.Columns[5].DisplayFormat.FormatString = "{0:n}";
			// btnTarti disables typing, so column 5 changes only through its TART button or
			// SarflariDuzenle.
			gridView1.Columns[5].ColumnEdit = btnTarti;
			gridView1.Columns[7].Visible = false;
			gridView1.Columns[8].Visible = false;
			gridView1.Columns[9].Visible = false;
			gridView1.Columns[10].Visible = false;
			gridView1.Columns[11].Visible = false;
			gridView1.BestFitColumns();
		}
		/// <summary>
		/// Same device choice as the header button, but the reading goes into column 5 of the
		/// focused row and other rows are not rescaled.
		/// </summary>
		private void BtnTarti_ButtonClick(object sender, ButtonPressedEventArgs e)
		{
			List<CihazModal> cihazListe = clsCihazlar.Instance.cihazListesi();
			if (cihazListe.Count > 0)
			{
				CihazModal model = null;
				if (cihazListe.Count == 1)
				{
					//1 tane varsa direk alınacak
					model = cihazListe[0];
				}
				else
				{
					//birinden fazla cihaz varsa kullanıcıya sorulacak
					frmCihazlar frm = new frmCihazlar();
					frm.Secim = true;
					frm.ShowDialog();
					if (frm.Model != null)
					{
						model = frm.Model;
					}
					else
					{
						MessageBox.Show("Cihaz Seçimi Yapılmamıştır.", "KULLANICI BİLGİSİ", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						return;
					}
				}
				if (model.CIHAZ_TIPI == 0)
				{
					//serial port
					try
					{
						trimMetni = model.TRIMLEME;
						serialPort2.PortName = model.PORT;
						serialPort2.BaudRate = model.BAUND_HIZI;
						serialPort2.DataBits = model.VERI_HIZI;
						serialPort2.Open();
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
						gridView1.SetFocusedRowCellValue(gridView1.Columns[5], clsCihazlar.Instance.MiktarGetir(clsIpTerazi.Instance.GetValue(model.IP_ADRES, model.IP_PORT), model.TRIMLEME));
					}
					catch (Exception ex)
					{
						MessageBox.Show("Terazi Bağlantı Hatası: " + ex.Message, "KULLANICI BİLGİSİ", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
			}
			else
			{
				MessageBox.Show("Sisteme tanımlı cihaz bulunamadı.\nCihaz ekranına yönlendiriliyorsunuz.", "KULLANICI BİLGİSİ", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				frmCihazlar frmCihazlar = new frmCihazlar();
				frmCihazlar.ShowDialog();
			}
		}
		private void serialPort2_DataReceived(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
		{
			string value = serialPort2.ReadLine();
			// The row written is the one focused when the line arrives, not when the button was
			// pressed.
			BeginInvoke((MethodInvoker)delegate { gridView1.SetFocusedRowCellValue(gridView1.Columns[5], clsCihazlar.Instance.MiktarGetir(value, trimMetni)); });
			serialPort2.Close();
		}
		/// <summary>
		/// Order matters: the production slip is saved and its label printed before the consumption
		/// slip, and the two are cross-linked through EK20 only when both saves return a positive
		/// ID. If the consumption save fails, the production slip is cancelled and the screen is not
		/// cleared.
		/// </summary>
		private void btnUretimiKaydet_Click(object sender, EventArgs e)
		{
			// Tag is 0 before any recipe is loaded and after EkraniTemizle.
			if (lblMalzeme.Tag._ToIntegerR() == 0)
			{
				MessageBox.Show("Üretim için reçete seçilmemiştir.", "KULLANICI BİLGİSİ", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			if (txtUretimMiktar.Text._StringToDecimal() == 0)
			{
				MessageBox.Show("Üretim miktarı girilmemiştir.", "KULLANICI BİLGİSİ", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			//1- Sarf miktarı girilmemiş varsa uyarı mesajı ver
			bool hataVar = false;
			for (int i = 0; i < gridView1.RowCount; i++)
			{
				// One zero row is enough to ask once; zero rows are later left out of the
				// consumption slip.
				if (gridView1.GetRowCellValue(i, gridView1.Columns[5])._ToDecimalR() == 0)
				{
					hataVar = true;
					break;
				}
			}
			if (hataVar && MessageBox.Show("Sarf miktarı girilmeyen satırlar mevcuttur.\nİşleme devam etmek istiyor musunuz?", "KULLANICI BİLGİSİ", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
				return;
			//2- Negatif stok kontrolü
			string hata = string.Empty;
			if (!NegatifStokKontrolu(out hata))
			{
				MessageBox.Show(hata, "KULLANICI BİLGİSİ", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			// A recipe unit that is not in the item's unit list leaves the unit combo empty.
			if (!(cmbBirim.SelectedItem is DataRowView))
			{
				MessageBox.Show("Üretim birimi seçilmemiştir.", "KULLANICI BİLGİSİ", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			//3- Üretim kayıdı girilir
			string barkod = PaketBarkoduGetir();
			List<UretimClass> uretilenler = new List<UretimClass>();
			DataRowView drv = cmbBirim.SelectedItem as DataRowView;
			// Unit row columns: 1 unit code, 2 and 3 multipliers.
			uretilenler.Add(new UretimClass
			{
				Birim = drv[1]._ToString(),
				BirimID = cmbBirim.SelectedValue._ToIntegerR(),
				CariID = 0,
				CariBilgisi = lblMusteriBilgisi.Text,
				Carpan1 = drv[2]._ToDoubleR(),
				Carpan2 = drv[3]._ToDoubleR(),
				EskiCariID = 0,
				DepoStok = false,
				EskiLot = "",
				Gui = Guid.NewGuid().ToString(),
				UrunID = lblMalzeme.Tag._ToIntegerR(),
				MalzemeBilgisi = lblMalzeme.Text,
				UretimMiktari = txtUretimMiktar.Text._StringToDouble(),
				BarkodBas = "",
				Barkod = barkod,
				SiparisTarihi = lblSiparisTarihi.Text._ToDateTimeR()
			});

			// FisKaydet returns the new slip ID; zero or less leaves everything as it is, with no
			// message.
			int uretimFisID = clsKofte.Instance.FisKaydet(clsKofte.FisTipi.Uretim, uretilenler, true);
			if (uretimFisID > 0)
			{
				//Üretim için barkod basımı
				Yazdirma yaz = YazdirmaIslemi.Instance.dosyaOku(YazdirmaIslemi.YazdirmaYerleri.KofteIslemBarkodu, false);
				// With no saved print setting the print list form is shown so the user can choose.
				if (yaz == null)
				{
					//Yazdırma ayarı tanımlanmamış ise tekrar gösterilecek
					frmYazdirmaListesi frm = new frmYazdirmaListesi(uretilenler, YazdirmaIslemi.YazdirmaYerleri.KofteIslemBarkodu);
					frm.ShowDialog();
				}
				else
				{
					Yazdirma(yaz.SablonYolu, yaz.Yazici, yaz.YazdirmadanOnceEkrandaGoster, uretilenler[0]);
				}
				// The same list is reused for the consumption lines.
				uretilenler.Clear();
				//Sarflar eklenir
				int rowCount = gridView1.RowCount;
				for (int i = 0; i < rowCount; i++)
				{
					// Flagged rows are skipped here just as in NegatifStokKontrolu.
					if (gridView1.GetRowCellValue(i, gridView1.Columns[10])._ToBooleanR())
						continue;
					double miktar = gridView1.GetRowCellValue(i, gridView1.Columns[5])._ToDoubleR();
					if (miktar <= 0) continue;
					uretilenler.Add(new UretimClass
					{
						UrunID = gridView1.GetRowCellValue(i, gridView1.Columns[0])._ToIntegerR(),
						BirimID = gridView1.GetRowCellValue(i, gridView1.Columns[1])._ToIntegerR(),
						Carpan1 = gridView1.GetRowCellValue(i, gridView1.Columns[2])._ToDoubleR(),
						Carpan2 = gridView1.GetRowCellValue(i, gridView1.Columns[3])._ToDoubleR(),
						UretimMiktari = gridView1.GetRowCellValue(i, gridView1.Columns[5])._ToDoubleR(),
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
				}
				// Rows whose amount is zero or less were skipped, so this list can be empty.
				int sarflarFisID = clsKofte.Instance.FisKaydet(clsKofte.FisTipi.Sarf, uretilenler, true);
				if (sarflarFisID > 0)
				{
					// EK20 of each slip stores the ID of its partner, linking production and
					// consumption both ways.
					MyConnect.Instance.ExecuteNonQuery(clsGenel.MyConnect, $"UPDATE LANRERO_{clsGenel.IstasyonBilgileri.FirmaKodu}_FBASLIK SET EK20 = '{sarflarFisID}' WHERE ID = {uretimFisID}");
					MyConnect.Instance.ExecuteNonQuery(clsGenel.MyConnect, $"UPDATE LANRERO_{clsGenel.IstasyonBilgileri.FirmaKodu}_FBASLIK SET EK20 = '{uretimFisID}' WHERE ID = {sarflarFisID}");
					EkraniTemizle();
				}
				else
				{
					// Without its consumption the production slip is cancelled, so saving again
					// does not record the production twice.
					MyConnect.Instance.ExecuteNonQuery(clsGenel.MyConnect, $"UPDATE LANRERO_{clsGenel.IstasyonBilgileri.FirmaKodu}_FBASLIK SET IPTAL_EDEN = @IPTAL_EDEN WHERE ID = @ID", CommandType.Text, 60,
						new KomutArgumanlari { Parametre = clsGenel.User.R_ID, ParametreAdi = "@IPTAL_EDEN" }, new KomutArgumanlari { Parametre = uretimFisID, ParametreAdi = "@ID" });
				}
			}
		}
		/// <summary>
		/// Returns true only when no row asks for more than the summed stock of its item; msg
		/// collects one line per short row. The same item on several rows is checked with the amounts
		/// of its rows before, so together they cannot pass its stock.
		/// </summary>
		private bool NegatifStokKontrolu(out string msg)
		{
			StringBuilder sb = new StringBuilder();
			Dictionary<int, decimal> istenenler = new Dictionary<int, decimal>();
			for (int i = 0; i < gridView1.RowCount; i++)
			{
				if (!gridView1.GetRowCellValue(i, gridView1.Columns[10])._ToBooleanR())
				{
					// One query per row, summing the item's stock over the whole stock view.
					decimal depoMiktar = MyConnect.Instance.ExecuteScalar_Decimal(clsGenel.MyConnect, $"select SUM([BIRIM ADET]) from LANRERO_VW_{clsGenel.IstasyonBilgileri.FirmaKodu}_STOK WHERE ITEM_ID = {gridView1.GetRowCellValue(i, gridView1.Columns[0])._ToIntegerR()}");
					int itemID = gridView1.GetRowCellValue(i, gridView1.Columns[0])._ToIntegerR();
					istenenler.TryGetValue(itemID, out decimal oncekiler);
					istenenler[itemID] = oncekiler + gridView1.GetRowCellValue(i, gridView1.Columns[5])._ToDecimalR();
					if (istenenler[itemID] > depoMiktar)
					{
						// The message reports the item's stock, with three decimals, not the
						// excess amount.
						sb.AppendLine(gridView1.GetRowCellDisplayText(i, gridView1.Columns[4]) + " ürününün depo miktarından " + depoMiktar.ToString("N3") + " fazla tüketemezsiniz.");
					}
				}
			}
			msg = sb.ToString();
			// An empty message means every row passed.
			return  msg._ToStringIsEmpty();
		}
		/// <summary>
		/// Builds a label report from the template for one production line, then previews it or
		/// sends it to the named printer; only printing errors are caught and shown.
		/// </summary>
		private void Yazdirma(string sablonYolu, string yazici, bool ekrandaGoster, UretimClass uret)
		{
			var rapor = YazdirmaIslemi.Instance.etiketYazdir(sablonYolu, uret, clsGenel.User.Unvan);
			if (ekrandaGoster)
			{
				rapor.ShowRibbonPreview();
			}
			else
			{
				try
				{
					new ReportPrintTool(rapor, false).Print(yazici);
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message);
				}
			}
		}
		/// <summary>
		/// Resetting Tag to 0 lets the screen close without a prompt and blocks saving until a new
		/// recipe is loaded.
		/// </summary>
		private void EkraniTemizle()
		{
			gridControl1.DataSource = null;
			gelenSiparis = null;
			lblMalzeme.Tag = 0;
			lblSiparisTarihi.Text = lblMusteriBilgisi.Text =
			lblMalzeme.Text = "----------------";
			txtUretimMiktar.Text = "0";
			// Called after the data source is cleared, so it finds no rows and only reads the "0".
			SarflariDuzenle();
			cmbBirim.DataSource = null;
			cmbBirim.Text = "";

		}
		/// <summary>
		/// Builds the package code as two-digit year, month, day and a four-digit sequence from the
		/// stored procedure. Example: month 3 becomes "03", sequence 37 becomes "0037"; a sequence
		/// above 9999 is not cut, so the code gets longer.
		/// </summary>
		private string PaketBarkoduGetir()
		{
			DateTime tarih = DateTime.Now._ToDateTimeOnly();
			int siraNo = MyConnect.Instance.ExecuteScalar_Int(clsGenel.MyConnect, "sp_PAKET_NO_" + clsGenel.IstasyonBilgileri.FirmaKodu, CommandType.StoredProcedure,
					sqlArguman: new KomutArgumanlari[]
				  {
						new KomutArgumanlari { Parametre = tarih, ParametreAdi = "@TARIH" },
						new KomutArgumanlari { Parametre = string.Empty, ParametreAdi = "@SIRA_NO" }
				  });
			return tarih.Year.ToString().Substring(2) + tarih.Month.ToString().PadLeft(2, '0') + tarih.Day.ToString().PadLeft(2, '0') + siraNo.ToString().PadLeft(4, '0');

		}
		private void btnUretimiKapat_Click(object sender, EventArgs e)
		{
			// Confirmation is asked only while a recipe is loaded.
			if (lblMalzeme.Tag._ToIntegerR() > 0)
			{
				if (MessageBox.Show("Üretim işleminiz kaydedilmeyecektir.\nOnaylıyor musunuz?", "KULLANICI BİLGİSİ", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
					return;
			}
			Close();

		}

		/// <summary>
		/// Order row columns: 2 product ID, 4 delivery date, 5 customer, 7 quantity. Cancelling
		/// either dialog leaves the screen unchanged.
		/// </summary>
		private void btnStokIcinUret_Click(object sender, EventArgs e)
		{
			frmGonderilmemisVeUretilmemisSiparisler frm = new frmGonderilmemisVeUretilmemisSiparisler();
			frm.uretimTipi = frmGonderilmemisVeUretilmemisSiparisler.UretimTipi.RecetedenUretim;
			frm.ShowDialog();
			if (frm.SatirBilgisi != null)
			{
				//bir ürün seçilmiştir.
				frmKofteReceteleri frmR = new frmKofteReceteleri();
				frmR.UrunID = frm.SatirBilgisi[2]._ToIntegerR();
				frmR.ShowDialog();
				if (frmR.ReceteID > 0)
				{
					//bir reçete seçilmiş
					lblSiparisTarihi.Text = frm.SatirBilgisi[4]._ToString();
					lblMusteriBilgisi.Text = frm.SatirBilgisi[5]._ToString();
					// The quantity is set before EkraniDoldur and SarflariDuzenle, so the new grid
					// is scaled with it.
					txtUretimMiktar.Text = frm.SatirBilgisi[7]._ToString();
					gelenSiparis = frm.SatirBilgisi;
					EkraniDoldur(frmR.ReceteID);
					SarflariDuzenle();
				}
			}
		}

		private void txtUretimMiktar_KeyDown(object sender, KeyEventArgs e)
		{
			// Only Enter rescales; typing alone leaves the grid amounts unchanged.
			if (e.KeyCode == Keys.Return)
			{
				SarflariDuzenle();
			}
		}
	}
}
