/*
 * Runs a four-page first-run setup wizard. The user accepts the agreement, enters SQL Server
 * credentials and picks a database, then chooses a company and a warehouse, which are saved as
 * station settings. wc_Kurulum_NextClick validates each forward step and sets e.Handled to keep
 * the wizard on the current page when a check fails. The connection string from the database page
 * is stored in clsGenel.MyConnect and reused by the company and warehouse queries, so those pages
 * depend on that step. Each lookup list gets a placeholder row with ID 0, so zero means nothing is
 * selected.
 */
using MyLibrary;
using System;
using System.Data;
using System.Windows.Forms;
using static MyLibrary.MyConnect;

namespace TORLEZO.IlkKurulum
{
    public partial class frmIlkKurulum : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Adds the back-button and database-list handlers on top of the NextClick handler that
        /// InitializeComponent wires.
        /// </summary>
        public frmIlkKurulum()
        {
            InitializeComponent();
            wc_Kurulum.PrevClick += Wc_Kurulum_PrevClick;
            cmbVeritabani2.GotFocus += CmbVeritabani2_GotFocus;
        }

        /// <summary>
        /// Refills the database list each time the combo gains focus, so it reflects the
        /// credentials typed at that moment. It connects to master because no database has been
        /// chosen yet, and it leaves out the four system databases.
        /// </summary>
        private void CmbVeritabani2_GotFocus(object sender, System.EventArgs e)
        {
            cmbVeritabani2.Items.Clear();
            if (MyLibrary.MyConnect.Instance.ConnectionControl(MasterGetir2(), out MyLibrary.MyConnect.Instance.exp) == true)
                foreach (DataRow item in MyLibrary.MyConnect.Instance.ExecuteReader(MasterGetir2(), "SELECT name FROM SYS.databases WHERE name not in ('master','tempdb','model','msdb') order by 1", CommandType.Text, 60, out MyLibrary.MyConnect.Instance.exp).Rows)
                {
                    cmbVeritabani2.Items.Add(item[0]._ToString());
                }
            else
            {
                // When the connection fails, focus moves back to the user box before the error is
                // shown.
                txtUser2.Focus();
                MessageBox.Show("Veritabanı Bağlantısı Hatalı.\nHata Kodu: " + MyLibrary.MyConnect.Instance.exp.Message, "KULLANICI BİLGİSİ", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Every back click is marked handled, so the wizard never returns to an earlier page.
        /// </summary>
        void Wc_Kurulum_PrevClick(object sender, DevExpress.XtraWizard.WizardCommandButtonClickEventArgs e)
        {
            e.Handled = true;
        }
        /// <summary>
        /// The port is added after a comma only when its text does not convert to 0. For example,
        /// server srv with port 1433 gives Data Source=srv, 1433.
        /// </summary>
        private string MasterGetir2()
        { return $"Data Source={txtServer2.Text}{((txtServerPort2.Text._ToIntegerR() == 0) ? "" : ", " + txtServerPort2.Text)};Initial Catalog=master;Persist Security Info=True;  connection timeout=1024; User ID={txtUser2.Text};Password={txtPass2.Text}"; }
        /// <summary>
        /// Same shape as MasterGetir2, but it targets the database picked in cmbVeritabani2. This
        /// is the string kept for the later pages.
        /// </summary>
        private string BaglantiGetir2()
        {
            return $"Data Source={txtServer2.Text}{((txtServerPort2.Text._ToIntegerR() == 0) ? "" : ", " + txtServerPort2.Text)};Initial Catalog={cmbVeritabani2.Text};Persist Security Info=True;  connection timeout=1024; User ID={txtUser2.Text};Password={txtPass2.Text}";
        }

        private void wc_Kurulum_NextClick(object sender, DevExpress.XtraWizard.WizardCommandButtonClickEventArgs e)
        {
            #region SÖZLEŞME KONTROLU
            // Handled stays false only when the agreement box is ticked; otherwise the wizard
            // stays on the welcome page.
            if (e.Page == pgKarsilama)
            {
                if (chkSozlesme.Checked == true)
                    e.Handled = false;
                else
                {
                    MessageBox.Show("Kullanıcı Lisans Sözleşmesini Okuyup Onaylayın.", "KULLANICI BİLGİSİ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    e.Handled = true;
                }
            }
            #endregion
            #region MASTER BAĞLANTI BİLGİLERİ
            else if (e.Page == pgMasterDepoBilgisi)
            {
                // The string is stored before the connection test, so clsGenel.MyConnect holds it
                // even if the test fails.
                clsGenel.MyConnect = BaglantiGetir2();
                if (MyLibrary.MyConnect.Instance.ConnectionControl(clsGenel.MyConnect, out MyLibrary.MyConnect.Instance.exp) == true)
                {
                    #region FIRMA BİLGİSİ
                    DataTable dt = MyConnect.Instance.ExecuteReader(clsGenel.MyConnect, @"SELECT ID, '(' + KODU + ') ' + FIRMA_UNVANI AS FRM FROM LANRERO_FIRMALAR", CommandType.Text, 60, out MyLibrary.MyConnect.Instance.exp);
                    // The placeholder row at index 0 with ID 0 marks the unselected state.
                    DataRow dr = dt.NewRow(); dr[0] = 0; dr[1] = "SEÇİNİZ";
                    dt.Rows.InsertAt(dr, 0);
                    cmbFirmaBilgisi.DataSource = dt;
                    cmbFirmaBilgisi.DisplayMember = "FRM";
                    cmbFirmaBilgisi.ValueMember = "ID";
                    #endregion
                }
                else
                {
                    e.Handled = true;
                    MessageBox.Show("Veritabanı Bağlantı Bilgileri Hatalı.\nHata Kodu: " + MyLibrary.MyConnect.Instance.exp.Message, "KULLANICI BİLGİSİ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            #endregion

            #region İŞLETME BİLGİSİ
            else if (e.Page == pgIsletmeBilgisi)
            {
                // Zero here means the warehouse placeholder row is still selected.
                if (cmbAmbarBilgisi.SelectedValue._ToIntegerR() == 0)
                {
                    e.Handled = true;
                    MessageBox.Show("ÜRETİM AMBARI SEÇİLMEMİŞTİR.", "KULLANICI BİLGİSİ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    Parametreler.clsIstasyonBilgisi clsIstasyon = new Parametreler.clsIstasyonBilgisi();
                    clsIstasyon.FirmaBilgisi = cmbFirmaBilgisi.Text;
                    // Takes the code from text such as (F01) ACME. Removing ( gives F01) ACME, and
                    // splitting on ) then trimming gives F01. The warehouse code is parsed the
                    // same way.
                    clsIstasyon.FirmaKodu = cmbFirmaBilgisi.Text.Replace("(", "").Split(')')[0].Trim();
                    clsIstasyon.FirmaID = cmbFirmaBilgisi.SelectedValue._ToIntegerR();
                    clsIstasyon.AmbarBilgisi = cmbAmbarBilgisi.Text;
                    clsIstasyon.AmbarKodu = cmbAmbarBilgisi.Text.Replace("(", "").Split(')')[0].Trim();
                    clsIstasyon.AmbarID = cmbAmbarBilgisi.SelectedValue._ToIntegerR();
                    // The station info is assigned before IsletmeBilgileriYaz is called; that call
                    // takes only the out error text.
                    clsGenel.IstasyonBilgileri = clsIstasyon;

                    if (Parametreler.clsIstasyonBilgileri.Instance.IsletmeBilgileriYaz(out string exp) == true)
                    {
                        MessageBox.Show("PARAMETRELER KAYDEDİLDİ", "KULLANICI BİLGİSİ", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        // A failed save keeps the user on the business page so they can retry.
                        e.Handled = true;
                        MessageBox.Show("KAYIT HATASI.\nHATA MESAJI: " + exp, "KULLANICI BİLGİSİ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
            #endregion
        }
        #region AMBAR BİLGİSİ
        /// <summary>
        /// Reloads the warehouses for the selected company, using the connection string set on the
        /// database page, and prepends the same ID 0 placeholder.
        /// </summary>
        private void cmbFirmaBilgisi_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataTable dt = MyConnect.Instance.ExecuteReader(clsGenel.MyConnect, $"SELECT ID, '(' + KODU + ') ' + ACIKLAMASI AS FRM FROM LANRERO_AMBARLAR WHERE FIRMA_ID = {cmbFirmaBilgisi.SelectedValue._ToIntegerR()}", CommandType.Text, 60, out MyLibrary.MyConnect.Instance.exp);
            DataRow dr = dt.NewRow(); dr[0] = 0; dr[1] = "SEÇİNİZ";
            dt.Rows.InsertAt(dr, 0);
            cmbAmbarBilgisi.DataSource = dt;
            cmbAmbarBilgisi.DisplayMember = "FRM";
            cmbAmbarBilgisi.ValueMember = "ID";
        }
        #endregion
    }
}
