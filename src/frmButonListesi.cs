using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace TORLEZO
{
    /// <summary>
    /// A touch screen of big buttons, laid out like the pickers of Kayit and Paketleme: 300x100
    /// buttons on a 335-pixel grid, rows 130 pixels apart, wrapping at the group's width.
    /// </summary>
    public class frmButonListesi : XtraForm
    {
        protected readonly GroupControl groupControl2 = new GroupControl();
        protected readonly XtraScrollableControl scrRoll = new XtraScrollableControl();

        /// <summary>
        /// baslik is the window title. The group caption defaults to "KAYIT LİSTESİ", and
        /// subclasses overwrite it.
        /// </summary>
        public frmButonListesi(string baslik)
        {
            groupControl2.Dock = DockStyle.Fill;
            groupControl2.Text = "KAYIT LİSTESİ";
            scrRoll.Dock = DockStyle.Fill;
            groupControl2.Controls.Add(scrRoll);
            Controls.Add(groupControl2);
            ClientSize = new Size(800, 450);
            IconOptions.Image = global::TORLEZO.Properties.Resources.icn128;
            StartPosition = FormStartPosition.CenterScreen;
            Text = baslik;
            WindowState = FormWindowState.Maximized;
        }

        /// <summary>
        /// Static so forms that are not button lists, such as frmGiris, can build the same button.
        /// tag is what the click handler reads back.
        /// </summary>
        internal static SimpleButton Buton(string metin, Color renk, object tag, EventHandler tiklama)
        {
            SimpleButton btnData = new SimpleButton();
            btnData.Tag = tag;
            btnData.Appearance.Font = new Font("Tahoma", 15F, FontStyle.Bold);
            btnData.Appearance.Options.UseFont = true;
            btnData.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            btnData.LookAndFeel.SkinMaskColor = renk;
            btnData.LookAndFeel.SkinMaskColor2 = renk;
            // The skin mask colours take effect only with the default look and feel turned off.
            btnData.LookAndFeel.UseDefaultLookAndFeel = false;
            btnData.Name = "btnData";
            btnData.Size = new Size(300, 100);
            btnData.Text = metin;
            btnData.Click += tiklama;
            return btnData;
        }

        protected SimpleButton KapatButonu()
        {
            return Buton("KAPAT", Color.Red, null, (s, e) => Close());
        }

        protected void ButonlariOlustur(IEnumerable<SimpleButton> butonlar)
        {
            scrRoll.Controls.Clear();
            // The first button goes at (20, 30). kolon counts the buttons placed in the current
            // row.
            int x = 20, y = 30, kolon = 1;
            foreach (SimpleButton buton in butonlar)
            {
                buton.Location = new Point(x, y);
                scrRoll.Controls.Add(buton);
                // The check runs after a button is placed, so a row always holds at least one.
                // With a group 1000 pixels wide, 2*335 fits and 3*335 = 1005 does not, so two
                // buttons go per row. The width is read only here, so a later resize does not
                // reflow the buttons.
                if ((kolon + 1) * 335 > groupControl2.Width)
                {
                    kolon = 1;
                    x = 20;
                    y += 130;
                }
                else
                {
                    ++kolon;
                    x += 335;
                }
            }
        }
    }
}
