namespace TORLEZO.SiparisListesi
{
    partial class frmSiparisSatirlari
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSiparisSatirlari));
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.scrRoll = new DevExpress.XtraEditors.XtraScrollableControl();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupControl2
            // 
            this.groupControl2.AllowTouchScroll = true;
            this.groupControl2.Controls.Add(this.scrRoll);
            this.groupControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl2.FireScrollEventOnMouseWheel = true;
            this.groupControl2.InvertTouchScroll = true;
            this.groupControl2.Location = new System.Drawing.Point(0, 0);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(800, 450);
            this.groupControl2.TabIndex = 1;
            this.groupControl2.Text = "KAYIT LİSTESİ";
            // 
            // scrRoll
            // 
            this.scrRoll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scrRoll.Location = new System.Drawing.Point(2, 20);
            this.scrRoll.Name = "scrRoll";
            this.scrRoll.Size = new System.Drawing.Size(796, 428);
            this.scrRoll.TabIndex = 0;
            // 
            // frmSiparisSatirlari
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.groupControl2);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("frmSiparisSatirlari.IconOptions.Icon")));
            this.IconOptions.Image = global::TORLEZO.Properties.Resources.icn128;
            this.Name = "frmSiparisSatirlari";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SEVKEDİLMEYİ BEKLEYEN SİPARİŞLER";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmSiparisSatirlari_Load);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.XtraScrollableControl scrRoll;
    }
}
