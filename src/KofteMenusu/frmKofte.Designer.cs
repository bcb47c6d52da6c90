namespace TORLEZO.KofteMenusu
{
	partial class frmKofte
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmKofte));
			DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
			this.lblMalzeme = new System.Windows.Forms.Label();
			this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
			this.cmbBirim = new System.Windows.Forms.ComboBox();
			this.btnUretimiKapat = new DevExpress.XtraEditors.SimpleButton();
			this.btnTerazidenKiloAl = new DevExpress.XtraEditors.SimpleButton();
			this.btnUretimiKaydet = new DevExpress.XtraEditors.SimpleButton();
			this.txtUretimMiktar = new DevExpress.XtraEditors.TextEdit();
			this.btnStokIcinUret = new DevExpress.XtraEditors.SimpleButton();
			this.label3 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
			this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
			this.gridControl1 = new DevExpress.XtraGrid.GridControl();
			this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.btnTarti = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
			this.serialPort2 = new System.IO.Ports.SerialPort(this.components);
			this.lblMusteriBilgisi = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.lblSiparisTarihi = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
			this.groupControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtUretimMiktar.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
			this.groupControl2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnTarti)).BeginInit();
			this.SuspendLayout();
			// 
			// lblMalzeme
			// 
			this.lblMalzeme.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.lblMalzeme.Location = new System.Drawing.Point(285, 52);
			this.lblMalzeme.Name = "lblMalzeme";
			this.lblMalzeme.Size = new System.Drawing.Size(238, 69);
			this.lblMalzeme.TabIndex = 11;
			this.lblMalzeme.Text = "----------------";
			this.lblMalzeme.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// groupControl1
			// 
			this.groupControl1.Controls.Add(this.cmbBirim);
			this.groupControl1.Controls.Add(this.btnUretimiKapat);
			this.groupControl1.Controls.Add(this.btnTerazidenKiloAl);
			this.groupControl1.Controls.Add(this.btnUretimiKaydet);
			this.groupControl1.Controls.Add(this.txtUretimMiktar);
			this.groupControl1.Controls.Add(this.btnStokIcinUret);
			this.groupControl1.Controls.Add(this.label3);
			this.groupControl1.Controls.Add(this.label1);
			this.groupControl1.Controls.Add(this.lblMalzeme);
			this.groupControl1.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupControl1.Location = new System.Drawing.Point(0, 0);
			this.groupControl1.Name = "groupControl1";
			this.groupControl1.Size = new System.Drawing.Size(1022, 128);
			this.groupControl1.TabIndex = 12;
			this.groupControl1.Text = "MARİNASYON BİLGİSİ";
			// 
			// cmbBirim
			// 
			this.cmbBirim.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbBirim.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.cmbBirim.FormattingEnabled = true;
			this.cmbBirim.Location = new System.Drawing.Point(547, 87);
			this.cmbBirim.Name = "cmbBirim";
			this.cmbBirim.Size = new System.Drawing.Size(100, 27);
			this.cmbBirim.TabIndex = 16;
			// 
			// btnUretimiKapat
			// 
			this.btnUretimiKapat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnUretimiKapat.Appearance.Font = new System.Drawing.Font("Tahoma", 15F, System.Drawing.FontStyle.Bold);
			this.btnUretimiKapat.Appearance.Options.UseFont = true;
			this.btnUretimiKapat.Location = new System.Drawing.Point(838, 75);
			this.btnUretimiKapat.Name = "btnUretimiKapat";
			this.btnUretimiKapat.Size = new System.Drawing.Size(179, 46);
			this.btnUretimiKapat.TabIndex = 15;
			this.btnUretimiKapat.Text = "KAPAT";
			this.btnUretimiKapat.Click += new System.EventHandler(this.btnUretimiKapat_Click);
			// 
			// btnTerazidenKiloAl
			// 
			this.btnTerazidenKiloAl.Appearance.Font = new System.Drawing.Font("Tahoma", 15F, System.Drawing.FontStyle.Bold);
			this.btnTerazidenKiloAl.Appearance.Options.UseFont = true;
			this.btnTerazidenKiloAl.Location = new System.Drawing.Point(671, 23);
			this.btnTerazidenKiloAl.Name = "btnTerazidenKiloAl";
			this.btnTerazidenKiloAl.Size = new System.Drawing.Size(137, 98);
			this.btnTerazidenKiloAl.TabIndex = 13;
			this.btnTerazidenKiloAl.Text = "TERAZİDEN\r\nKİLO AL";
			this.btnTerazidenKiloAl.Click += new System.EventHandler(this.btnTerazidenKiloAl_Click);
			// 
			// btnUretimiKaydet
			// 
			this.btnUretimiKaydet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnUretimiKaydet.Appearance.Font = new System.Drawing.Font("Tahoma", 15F, System.Drawing.FontStyle.Bold);
			this.btnUretimiKaydet.Appearance.Options.UseFont = true;
			this.btnUretimiKaydet.Location = new System.Drawing.Point(838, 23);
			this.btnUretimiKaydet.Name = "btnUretimiKaydet";
			this.btnUretimiKaydet.Size = new System.Drawing.Size(179, 46);
			this.btnUretimiKaydet.TabIndex = 14;
			this.btnUretimiKaydet.Text = "İŞLEMİ BİTİR";
			this.btnUretimiKaydet.Click += new System.EventHandler(this.btnUretimiKaydet_Click);
			// 
			// txtUretimMiktar
			// 
			this.txtUretimMiktar.Location = new System.Drawing.Point(547, 55);
			this.txtUretimMiktar.Name = "txtUretimMiktar";
			this.txtUretimMiktar.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.txtUretimMiktar.Properties.Appearance.Options.UseFont = true;
			this.txtUretimMiktar.Properties.Mask.EditMask = "n";
			this.txtUretimMiktar.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
			this.txtUretimMiktar.Size = new System.Drawing.Size(100, 26);
			this.txtUretimMiktar.TabIndex = 12;
			this.txtUretimMiktar.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtUretimMiktar_KeyDown);
			// 
			// btnStokIcinUret
			// 
			this.btnStokIcinUret.Appearance.Font = new System.Drawing.Font("Tahoma", 15F, System.Drawing.FontStyle.Bold);
			this.btnStokIcinUret.Appearance.Options.UseFont = true;
			this.btnStokIcinUret.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnStokIcinUret.ImageOptions.Image")));
			this.btnStokIcinUret.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
			this.btnStokIcinUret.Location = new System.Drawing.Point(9, 21);
			this.btnStokIcinUret.Name = "btnStokIcinUret";
			this.btnStokIcinUret.Size = new System.Drawing.Size(225, 98);
			this.btnStokIcinUret.TabIndex = 10;
			this.btnStokIcinUret.Text = "STOK\r\nİÇİN ÜRET";
			this.btnStokIcinUret.Click += new System.EventHandler(this.btnStokIcinUret_Click);
			// 
			// label3
			// 
			this.label3.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.label3.Location = new System.Drawing.Point(529, 23);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(136, 29);
			this.label3.TabIndex = 11;
			this.label3.Text = "ÜRETİLEN KG";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.label1.Location = new System.Drawing.Point(285, 23);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(238, 29);
			this.label1.TabIndex = 11;
			this.label1.Text = "ÜRETİLECEK ÜRÜN";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// serialPort1
			// 
			this.serialPort1.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.serialPort1_DataReceived);
			// 
			// groupControl2
			// 
			this.groupControl2.Controls.Add(this.gridControl1);
			this.groupControl2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupControl2.Location = new System.Drawing.Point(0, 128);
			this.groupControl2.Name = "groupControl2";
			this.groupControl2.Size = new System.Drawing.Size(1022, 253);
			this.groupControl2.TabIndex = 13;
			this.groupControl2.Text = "SARF EDİLECEK ÜRÜNLER";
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
			this.btnTarti});
			this.gridControl1.Size = new System.Drawing.Size(1018, 231);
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
			this.gridView1.OptionsView.ShowFooter = true;
			this.gridView1.OptionsView.ShowGroupPanel = false;
			// 
			// btnTarti
			// 
			this.btnTarti.AutoHeight = false;
			this.btnTarti.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "TART", -1, true, true, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
			this.btnTarti.Name = "btnTarti";
			this.btnTarti.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.btnTarti.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.BtnTarti_ButtonClick);
			// 
			// serialPort2
			// 
			this.serialPort2.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.serialPort2_DataReceived);
			// 
			// lblMusteriBilgisi
			// 
			this.lblMusteriBilgisi.AutoSize = true;
			this.lblMusteriBilgisi.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.lblMusteriBilgisi.Location = new System.Drawing.Point(232, 157);
			this.lblMusteriBilgisi.Name = "lblMusteriBilgisi";
			this.lblMusteriBilgisi.Size = new System.Drawing.Size(79, 19);
			this.lblMusteriBilgisi.TabIndex = 11;
			this.lblMusteriBilgisi.Text = "----------";
			this.lblMusteriBilgisi.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.label4.Location = new System.Drawing.Point(62, 157);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(164, 19);
			this.label4.TabIndex = 11;
			this.label4.Text = "MÜŞTERİ BİLGİSİ: ";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblSiparisTarihi
			// 
			this.lblSiparisTarihi.AutoSize = true;
			this.lblSiparisTarihi.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.lblSiparisTarihi.Location = new System.Drawing.Point(232, 131);
			this.lblSiparisTarihi.Name = "lblSiparisTarihi";
			this.lblSiparisTarihi.Size = new System.Drawing.Size(79, 19);
			this.lblSiparisTarihi.TabIndex = 11;
			this.lblSiparisTarihi.Text = "----------";
			this.lblSiparisTarihi.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.label2.Location = new System.Drawing.Point(62, 131);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(147, 19);
			this.label2.TabIndex = 11;
			this.label2.Text = "TESLİM TARİHİ: ";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// frmKofte
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1022, 381);
			this.Controls.Add(this.groupControl2);
			this.Controls.Add(this.lblMusteriBilgisi);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.lblSiparisTarihi);
			this.Controls.Add(this.groupControl1);
			this.Controls.Add(this.label2);
			this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("frmKofte.IconOptions.Icon")));
			this.IconOptions.Image = global::TORLEZO.Properties.Resources.icn128;
			this.Name = "frmKofte";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "KÖFTE YAPIMI";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
			this.groupControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtUretimMiktar.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
			this.groupControl2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnTarti)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		private System.Windows.Forms.Label lblMalzeme;
		private DevExpress.XtraEditors.GroupControl groupControl1;
		private DevExpress.XtraEditors.TextEdit txtUretimMiktar;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label1;
		private DevExpress.XtraEditors.SimpleButton btnTerazidenKiloAl;
		private System.IO.Ports.SerialPort serialPort1;
		private DevExpress.XtraEditors.SimpleButton btnUretimiKapat;
		private DevExpress.XtraEditors.SimpleButton btnUretimiKaydet;
		private DevExpress.XtraEditors.GroupControl groupControl2;
		private DevExpress.XtraGrid.GridControl gridControl1;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
		private System.Windows.Forms.ComboBox cmbBirim;
		private System.IO.Ports.SerialPort serialPort2;
		private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit btnTarti;
		private System.Windows.Forms.Label lblMusteriBilgisi;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label lblSiparisTarihi;
		private System.Windows.Forms.Label label2;
		private DevExpress.XtraEditors.SimpleButton btnStokIcinUret;
	}
}
