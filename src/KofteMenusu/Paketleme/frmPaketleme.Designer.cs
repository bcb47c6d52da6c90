namespace TORLEZO.KofteMenusu.Paketleme
{
    partial class frmPaketleme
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPaketleme));
            this.groupControl3 = new DevExpress.XtraEditors.GroupControl();
            this.lblKofteHarci = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnKofteHarci = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.cmbBirim = new System.Windows.Forms.ComboBox();
            this.btnTerazidenKiloAl = new DevExpress.XtraEditors.SimpleButton();
            this.btnUretimiKaydet = new DevExpress.XtraEditors.SimpleButton();
            this.txtUretimMiktar = new DevExpress.XtraEditors.TextEdit();
            this.label3 = new System.Windows.Forms.Label();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.lblUretilecekUrun = new System.Windows.Forms.Label();
            this.btnUretilecekUrun = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl4 = new DevExpress.XtraEditors.GroupControl();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.btnUretimiKapat = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl5 = new DevExpress.XtraEditors.GroupControl();
            this.lblCari = new System.Windows.Forms.Label();
            this.btnCariIslemler = new DevExpress.XtraEditors.SimpleButton();
            this.splitContainerControl6 = new DevExpress.XtraEditors.SplitContainerControl();
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).BeginInit();
            this.groupControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtUretimMiktar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).BeginInit();
            this.groupControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl5)).BeginInit();
            this.groupControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl6)).BeginInit();
            this.splitContainerControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupControl3
            // 
            this.groupControl3.Controls.Add(this.lblKofteHarci);
            this.groupControl3.Controls.Add(this.label1);
            this.groupControl3.Controls.Add(this.btnKofteHarci);
            this.groupControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl3.Location = new System.Drawing.Point(0, 0);
            this.groupControl3.Name = "groupControl3";
            this.groupControl3.Size = new System.Drawing.Size(385, 131);
            this.groupControl3.TabIndex = 14;
            this.groupControl3.Text = "KULLANILACAK HARÇ";
            // 
            // lblKofteHarci
            // 
            this.lblKofteHarci.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblKofteHarci.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lblKofteHarci.Location = new System.Drawing.Point(125, 20);
            this.lblKofteHarci.Name = "lblKofteHarci";
            this.lblKofteHarci.Size = new System.Drawing.Size(258, 90);
            this.lblKofteHarci.TabIndex = 12;
            this.lblKofteHarci.Text = "-------------";
            this.lblKofteHarci.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(125, 110);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(258, 19);
            this.label1.TabIndex = 12;
            this.label1.Text = "DEPO STOK: {0} ADET";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnKofteHarci
            // 
            this.btnKofteHarci.Appearance.Font = new System.Drawing.Font("Tahoma", 15F, System.Drawing.FontStyle.Bold);
            this.btnKofteHarci.Appearance.Options.UseFont = true;
            this.btnKofteHarci.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnKofteHarci.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnKofteHarci.ImageOptions.Image")));
            this.btnKofteHarci.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.btnKofteHarci.Location = new System.Drawing.Point(2, 20);
            this.btnKofteHarci.Name = "btnKofteHarci";
            this.btnKofteHarci.Size = new System.Drawing.Size(123, 109);
            this.btnKofteHarci.TabIndex = 11;
            this.btnKofteHarci.Text = "KÖFTE\r\nHARCI";
            this.btnKofteHarci.Click += new System.EventHandler(this.btnKofteHarci_Click);
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.cmbBirim);
            this.groupControl1.Controls.Add(this.btnTerazidenKiloAl);
            this.groupControl1.Controls.Add(this.btnUretimiKaydet);
            this.groupControl1.Controls.Add(this.txtUretimMiktar);
            this.groupControl1.Controls.Add(this.label3);
            this.groupControl1.Location = new System.Drawing.Point(14, 375);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(385, 131);
            this.groupControl1.TabIndex = 15;
            this.groupControl1.Text = "ÜRETİLEN ÜRÜN";
            // 
            // cmbBirim
            // 
            this.cmbBirim.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBirim.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.cmbBirim.FormattingEnabled = true;
            this.cmbBirim.Location = new System.Drawing.Point(23, 87);
            this.cmbBirim.Name = "cmbBirim";
            this.cmbBirim.Size = new System.Drawing.Size(100, 27);
            this.cmbBirim.TabIndex = 16;
            // 
            // btnTerazidenKiloAl
            // 
            this.btnTerazidenKiloAl.Appearance.Font = new System.Drawing.Font("Tahoma", 15F, System.Drawing.FontStyle.Bold);
            this.btnTerazidenKiloAl.Appearance.Options.UseFont = true;
            this.btnTerazidenKiloAl.Location = new System.Drawing.Point(147, 23);
            this.btnTerazidenKiloAl.Name = "btnTerazidenKiloAl";
            this.btnTerazidenKiloAl.Size = new System.Drawing.Size(225, 46);
            this.btnTerazidenKiloAl.TabIndex = 13;
            this.btnTerazidenKiloAl.Text = "TERAZİDEN KİLO AL";
            this.btnTerazidenKiloAl.Click += new System.EventHandler(this.btnTerazidenKiloAl_Click);
            // 
            // btnUretimiKaydet
            // 
            this.btnUretimiKaydet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUretimiKaydet.Appearance.Font = new System.Drawing.Font("Tahoma", 15F, System.Drawing.FontStyle.Bold);
            this.btnUretimiKaydet.Appearance.Options.UseFont = true;
            this.btnUretimiKaydet.Location = new System.Drawing.Point(147, 75);
            this.btnUretimiKaydet.Name = "btnUretimiKaydet";
            this.btnUretimiKaydet.Size = new System.Drawing.Size(225, 46);
            this.btnUretimiKaydet.TabIndex = 14;
            this.btnUretimiKaydet.Text = "ÜRET";
            this.btnUretimiKaydet.Click += new System.EventHandler(this.btnUretimiKaydet_Click);
            // 
            // txtUretimMiktar
            // 
            this.txtUretimMiktar.Location = new System.Drawing.Point(23, 55);
            this.txtUretimMiktar.Name = "txtUretimMiktar";
            this.txtUretimMiktar.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.txtUretimMiktar.Properties.Appearance.Options.UseFont = true;
            this.txtUretimMiktar.Properties.Mask.EditMask = "n";
            this.txtUretimMiktar.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtUretimMiktar.Size = new System.Drawing.Size(100, 26);
            this.txtUretimMiktar.TabIndex = 12;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.label3.Location = new System.Drawing.Point(5, 23);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(136, 29);
            this.label3.TabIndex = 11;
            this.label3.Text = "ÜRETİLEN KG";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.lblUretilecekUrun);
            this.groupControl2.Controls.Add(this.btnUretilecekUrun);
            this.groupControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl2.Location = new System.Drawing.Point(0, 0);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(385, 116);
            this.groupControl2.TabIndex = 14;
            this.groupControl2.Text = "ÜRETİLECEK ÜRÜN";
            // 
            // lblUretilecekUrun
            // 
            this.lblUretilecekUrun.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblUretilecekUrun.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lblUretilecekUrun.Location = new System.Drawing.Point(125, 20);
            this.lblUretilecekUrun.Name = "lblUretilecekUrun";
            this.lblUretilecekUrun.Size = new System.Drawing.Size(258, 94);
            this.lblUretilecekUrun.TabIndex = 12;
            this.lblUretilecekUrun.Text = "-------------";
            this.lblUretilecekUrun.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnUretilecekUrun
            // 
            this.btnUretilecekUrun.Appearance.Font = new System.Drawing.Font("Tahoma", 15F, System.Drawing.FontStyle.Bold);
            this.btnUretilecekUrun.Appearance.Options.UseFont = true;
            this.btnUretilecekUrun.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnUretilecekUrun.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnUretilecekUrun.ImageOptions.Image")));
            this.btnUretilecekUrun.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.btnUretilecekUrun.Location = new System.Drawing.Point(2, 20);
            this.btnUretilecekUrun.Name = "btnUretilecekUrun";
            this.btnUretilecekUrun.Size = new System.Drawing.Size(123, 94);
            this.btnUretilecekUrun.TabIndex = 11;
            this.btnUretilecekUrun.Text = "ÜRÜN\r\nSEÇİMİ";
            this.btnUretilecekUrun.Click += new System.EventHandler(this.btnUretilecekUrun_Click);
            // 
            // groupControl4
            // 
            this.groupControl4.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControl4.Controls.Add(this.gridControl1);
            this.groupControl4.Location = new System.Drawing.Point(403, 12);
            this.groupControl4.Name = "groupControl4";
            this.groupControl4.Size = new System.Drawing.Size(668, 547);
            this.groupControl4.TabIndex = 14;
            this.groupControl4.Text = "ÜRETİLEN PAKETLER";
            // 
            // gridControl1
            // 
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.Font = new System.Drawing.Font("Calibri", 12F);
            this.gridControl1.Location = new System.Drawing.Point(2, 20);
            this.gridControl1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemComboBox1});
            this.gridControl1.Size = new System.Drawing.Size(664, 525);
            this.gridControl1.TabIndex = 4;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Appearance.FocusedRow.Font = new System.Drawing.Font("Calibri", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.gridView1.Appearance.FocusedRow.Options.UseFont = true;
            this.gridView1.Appearance.FooterPanel.Font = new System.Drawing.Font("Calibri", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.gridView1.Appearance.FooterPanel.ForeColor = System.Drawing.Color.Red;
            this.gridView1.Appearance.FooterPanel.Options.UseFont = true;
            this.gridView1.Appearance.FooterPanel.Options.UseForeColor = true;
            this.gridView1.Appearance.HeaderPanel.Font = new System.Drawing.Font("Calibri", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.gridView1.Appearance.HeaderPanel.Options.UseFont = true;
            this.gridView1.Appearance.Row.Font = new System.Drawing.Font("Calibri", 20F);
            this.gridView1.Appearance.Row.Options.UseFont = true;
            this.gridView1.Appearance.SelectedRow.Font = new System.Drawing.Font("Calibri", 20F, System.Drawing.FontStyle.Bold);
            this.gridView1.Appearance.SelectedRow.Options.UseFont = true;
            this.gridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsBehavior.ReadOnly = true;
            this.gridView1.OptionsView.ShowFooter = true;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // repositoryItemComboBox1
            // 
            this.repositoryItemComboBox1.AutoHeight = false;
            this.repositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
            // 
            // btnUretimiKapat
            // 
            this.btnUretimiKapat.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUretimiKapat.Appearance.Font = new System.Drawing.Font("Tahoma", 15F, System.Drawing.FontStyle.Bold);
            this.btnUretimiKapat.Appearance.Options.UseFont = true;
            this.btnUretimiKapat.Location = new System.Drawing.Point(12, 505);
            this.btnUretimiKapat.Name = "btnUretimiKapat";
            this.btnUretimiKapat.Size = new System.Drawing.Size(387, 54);
            this.btnUretimiKapat.TabIndex = 16;
            this.btnUretimiKapat.Text = "KAPAT";
            this.btnUretimiKapat.Click += new System.EventHandler(this.btnUretimiKapat_Click);
            // 
            // groupControl5
            // 
            this.groupControl5.Controls.Add(this.lblCari);
            this.groupControl5.Controls.Add(this.btnCariIslemler);
            this.groupControl5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl5.Location = new System.Drawing.Point(0, 0);
            this.groupControl5.Name = "groupControl5";
            this.groupControl5.Size = new System.Drawing.Size(385, 100);
            this.groupControl5.TabIndex = 14;
            this.groupControl5.Text = "CARİ BİLGİSİ";
            // 
            // lblCari
            // 
            this.lblCari.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCari.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lblCari.Location = new System.Drawing.Point(125, 20);
            this.lblCari.Name = "lblCari";
            this.lblCari.Size = new System.Drawing.Size(258, 78);
            this.lblCari.TabIndex = 12;
            this.lblCari.Text = "-------------";
            this.lblCari.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnCariIslemler
            // 
            this.btnCariIslemler.Appearance.Font = new System.Drawing.Font("Tahoma", 15F, System.Drawing.FontStyle.Bold);
            this.btnCariIslemler.Appearance.Options.UseFont = true;
            this.btnCariIslemler.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnCariIslemler.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnCariIslemler.ImageOptions.Image")));
            this.btnCariIslemler.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.btnCariIslemler.Location = new System.Drawing.Point(2, 20);
            this.btnCariIslemler.Name = "btnCariIslemler";
            this.btnCariIslemler.Size = new System.Drawing.Size(123, 78);
            this.btnCariIslemler.TabIndex = 11;
            this.btnCariIslemler.Text = "CARİ\r\nSEÇİMİ";
            this.btnCariIslemler.Click += new System.EventHandler(this.btnCariIslemler_Click);
            // 
            // splitContainerControl6
            // 
            this.splitContainerControl6.Horizontal = false;
            this.splitContainerControl6.Location = new System.Drawing.Point(12, 12);
            this.splitContainerControl6.Name = "splitContainerControl6";
            this.splitContainerControl6.Panel1.Controls.Add(this.groupControl3);
            this.splitContainerControl6.Panel1.Text = "Panel1";
            this.splitContainerControl6.Panel2.Controls.Add(this.splitContainerControl1);
            this.splitContainerControl6.Panel2.Text = "Panel2";
            this.splitContainerControl6.Size = new System.Drawing.Size(385, 357);
            this.splitContainerControl6.SplitterPosition = 131;
            this.splitContainerControl6.TabIndex = 6;
            this.splitContainerControl6.Text = "splitContainerControl5";
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl1.Horizontal = false;
            this.splitContainerControl1.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl1.Name = "splitContainerControl1";
            this.splitContainerControl1.Panel1.Controls.Add(this.groupControl5);
            this.splitContainerControl1.Panel1.Text = "Panel1";
            this.splitContainerControl1.Panel2.Controls.Add(this.groupControl2);
            this.splitContainerControl1.Panel2.Text = "Panel2";
            this.splitContainerControl1.Size = new System.Drawing.Size(385, 221);
            this.splitContainerControl1.TabIndex = 2;
            this.splitContainerControl1.Text = "splitContainerControl1";
            // 
            // serialPort1
            // 
            this.serialPort1.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.serialPort1_DataReceived);
            // 
            // frmPaketleme
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1083, 567);
            this.Controls.Add(this.splitContainerControl6);
            this.Controls.Add(this.btnUretimiKapat);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.groupControl4);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("frmPaketleme.IconOptions.Icon")));
            this.IconOptions.Image = global::TORLEZO.Properties.Resources.icn128;
            this.Name = "frmPaketleme";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PAKETLEME";
            this.Load += new System.EventHandler(this.frmPaketleme_Load);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
            this.groupControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtUretimMiktar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).EndInit();
            this.groupControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl5)).EndInit();
            this.groupControl5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl6)).EndInit();
            this.splitContainerControl6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private DevExpress.XtraEditors.GroupControl groupControl3;
        private DevExpress.XtraEditors.SimpleButton btnKofteHarci;
        private System.Windows.Forms.Label lblKofteHarci;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private System.Windows.Forms.ComboBox cmbBirim;
        private DevExpress.XtraEditors.SimpleButton btnTerazidenKiloAl;
        private DevExpress.XtraEditors.SimpleButton btnUretimiKaydet;
        private DevExpress.XtraEditors.TextEdit txtUretimMiktar;
        private System.Windows.Forms.Label label3;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private System.Windows.Forms.Label lblUretilecekUrun;
        private DevExpress.XtraEditors.SimpleButton btnUretilecekUrun;
        private DevExpress.XtraEditors.GroupControl groupControl4;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
        private DevExpress.XtraEditors.SimpleButton btnUretimiKapat;
        private DevExpress.XtraEditors.GroupControl groupControl5;
        private System.Windows.Forms.Label lblCari;
        private DevExpress.XtraEditors.SimpleButton btnCariIslemler;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl6;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private System.IO.Ports.SerialPort serialPort1;
    }
}
