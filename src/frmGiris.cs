/*
 * Shows a password-only login dialog. GİRİŞ, or Enter through AcceptButton, looks the typed text
 * up with clsKullanicilar.Instance.KullaniciGirisi. A match is kept in clsGenel.User and the
 * dialog ends with OK. A miss shows a warning and the form stays open for another try. KAPAT, or
 * the close box, ends the modal dialog with Cancel, so a caller of ShowDialog should go on only
 * when the result is OK.
 */
using DevExpress.XtraEditors;
using System;
using System.Drawing;
using System.Windows.Forms;
using TORLEZO.Parametreler;

namespace TORLEZO
{
    /// <summary>
    /// Login by password. A known password sets clsGenel.User and closes with OK.
    /// </summary>
    public class frmGiris : XtraForm
    {
        private readonly TextBox txtSifre = new TextBox();

        public frmGiris()
        {
            Text = "KULLANICI GİRİŞİ";
            IconOptions.Image = global::TORLEZO.Properties.Resources.icn128;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(660, 220);
            Label lblSifre = new Label() { Text = "ŞİFRE", Font = new Font("Tahoma", 15F, FontStyle.Bold), Location = new Point(20, 30), Size = new Size(300, 32), TextAlign = ContentAlignment.MiddleRight };
            txtSifre.Font = new Font("Tahoma", 15F);
            txtSifre.Location = new Point(340, 30);
            txtSifre.Size = new Size(300, 32);
            txtSifre.PasswordChar = '*';
            SimpleButton btnKapat = frmButonListesi.Buton("KAPAT", Color.Red, null, (s, e) => Close());
            btnKapat.Location = new Point(20, 90);
            SimpleButton btnGiris = frmButonListesi.Buton("GİRİŞ", Color.Blue, null, BtnGiris_Click);
            btnGiris.Location = new Point(340, 90);
            AcceptButton = btnGiris;
            Controls.AddRange(new Control[] { lblSifre, txtSifre, btnKapat, btnGiris });
        }

        private void BtnGiris_Click(object sender, EventArgs e)
        {
            clsKullanici kullanici = clsKullanicilar.Instance.KullaniciGirisi(txtSifre.Text);
            // A null result is the only failure case. The box is cleared and focused again so the
            // next attempt starts empty.
            if (kullanici == null)
            {
                MessageBox.Show("Şifre hatalı.", "KULLANICI BİLGİSİ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtSifre.Text = "";
                txtSifre.Focus();
                return;
            }
            // User is set before the dialog result, so it is already in place when ShowDialog
            // returns OK.
            clsGenel.User = kullanici;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
