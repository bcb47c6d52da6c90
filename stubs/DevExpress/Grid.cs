// Stand-in for the DevExpress grid (GridControl, GridView, GridColumn) over a DataGridView.
// Columns come from the bound DataTable or list in its order; a footer shows the column summaries.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    public class GridControl : Panel, ISupportInitialize
    {
        private object _dataSource;
        internal readonly DataGridView Tablo = new DataGridView();
        internal readonly Label Alt = new Label();

        public GridControl()
        {
            Tablo.Dock = DockStyle.Fill;
            Tablo.AutoGenerateColumns = false;
            Tablo.AllowUserToAddRows = false;
            Tablo.AllowUserToDeleteRows = false;
            Tablo.RowHeadersVisible = false;
            Tablo.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            Alt.Dock = DockStyle.Bottom;
            Alt.Height = 30;
            Controls.Add(Tablo);
            Controls.Add(Alt);
            Tablo.CellClick += Tablo_CellClick;
        }

        public LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new LookAndFeel.UserLookAndFeel();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public List<BaseView> ViewCollection { get; } = new List<BaseView>();
        public BaseView MainView { get; set; }

        /// <summary>Each assignment, even of the same list, shows the list's current rows.</summary>
        public object DataSource
        {
            get { return _dataSource; }
            set
            {
                // Rows are bound only when MainView is already a GridView at this moment. A view
                // assigned afterwards shows nothing until DataSource is set again, unlike
                // DevExpress.
                _dataSource = value;
                (MainView as GridView)?.Bagla(value);
            }
        }

        public void BeginInit() { }
        public void EndInit() { }

        private void Tablo_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            var view = MainView as GridView;
            if (view == null || e.RowIndex < 0 || e.ColumnIndex < 0) return;
            // Any click on a cell of a button-edit column raises ButtonClick, always with the
            // first editor button. DevExpress raises it only for a click on the button itself, and
            // passes that button.
            var column = view.Columns.FirstOrDefault(c => c.TabloKolonu == Tablo.Columns[e.ColumnIndex]);
            (column?.ColumnEdit as RepositoryItemButtonEdit)?.RaiseButtonClick(column.ColumnEdit);
        }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public class BaseView : Component, ISupportInitialize
    {
        public string Name { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum DrawFocusRectStyle { None, CellFocus, RowFocus }

    public class GridViewAppearances
    {
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();
        public AppearanceObject FooterPanel { get; } = new AppearanceObject();
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
        public AppearanceObject Row { get; } = new AppearanceObject();
        public AppearanceObject SelectedRow { get; } = new AppearanceObject();
    }

    public class GridOptionsView
    {
        public bool ShowFooter { get; set; }
        public bool ShowGroupPanel { get; set; } = true;
    }

    public class GridOptionsBehavior
    {
        public bool Editable { get; set; } = true;
        public bool ReadOnly { get; set; }
    }

    public class GridView : BaseView
    {
        private IList _rows = new object[0];

        public GridViewAppearances Appearance { get; } = new GridViewAppearances();
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public DrawFocusRectStyle FocusRectStyle { get; set; }
        public List<GridColumn> Columns { get; } = new List<GridColumn>();

        public GridControl GridControl { get; set; }

        public int RowCount { get { return _rows.Count; } }

        internal void Bagla(object dataSource)
        {
            var tablo = GridControl.Tablo;
            tablo.DataSource = null;
            // Columns are rebuilt on every bind, so captions, summaries, ColumnEdit and formats
            // set on earlier GridColumn objects are lost. DevExpress keeps existing columns across
            // a new DataSource.
            tablo.Columns.Clear();
            Columns.Clear();
            if (dataSource == null)
            {
                _rows = new object[0];
                AltBilgiYaz();
                return;
            }
            _rows = ListBindingHelper.GetList(dataSource) as IList ?? new object[0];
            foreach (PropertyDescriptor pd in ListBindingHelper.GetListItemProperties(dataSource))
            {
                var kolon = new DataGridViewTextBoxColumn { DataPropertyName = pd.Name, HeaderText = pd.Name, Name = pd.Name };
                kolon.ReadOnly = !OptionsBehavior.Editable || OptionsBehavior.ReadOnly || pd.IsReadOnly;
                tablo.Columns.Add(kolon);
                Columns.Add(new GridColumn(this, pd, kolon));
            }
            tablo.DataSource = new BindingSource(dataSource, null);
            AltBilgiYaz();
        }

        public object GetRowCellValue(int rowHandle, GridColumn column)
        {
            return rowHandle < 0 || rowHandle >= _rows.Count ? null : column.Ozellik.GetValue(_rows[rowHandle]);
        }

        public void SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            var ozellik = column.Ozellik;
            var tip = Nullable.GetUnderlyingType(ozellik.PropertyType) ?? ozellik.PropertyType;
            object deger = value == null ? null : tip.IsInstanceOfType(value) ? value : Convert.ChangeType(value, tip);
            ozellik.SetValue(_rows[rowHandle], deger ?? DBNull.Value);
            GridControl.Tablo.InvalidateRow(rowHandle);
            AltBilgiYaz();
        }

        public int FocusedRowHandle
        {
            get { return GridControl.Tablo.CurrentCell == null ? (RowCount > 0 ? 0 : -1) : GridControl.Tablo.CurrentCell.RowIndex; }
        }

        public void SetFocusedRowCellValue(GridColumn column, object value)
        {
            if (FocusedRowHandle >= 0) SetRowCellValue(FocusedRowHandle, column, value);
        }

        public string GetRowCellDisplayText(int rowHandle, GridColumn column)
        {
            object deger = GetRowCellValue(rowHandle, column);
            return deger is IFormattable f && !string.IsNullOrEmpty(column.DisplayFormat.FormatString)
                ? string.Format(column.DisplayFormat.FormatString, f)
                : Convert.ToString(deger);
        }

        public void BestFitColumns()
        {
            GridControl.Tablo.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.DisplayedCells);
        }

        /// <summary>Writes each column's Count and Sum summaries into the footer.</summary>
        internal void AltBilgiYaz()
        {
            var parcalar = new List<string>();
            foreach (var kolon in Columns)
                foreach (var ozet in kolon.Summary)
                {
                    object deger = ozet.SummaryType == SummaryItemType.Count
                        ? (object)_rows.Count
                        : Enumerable.Range(0, _rows.Count).Select(i => GetRowCellValue(i, kolon)).Sum(v => v is DBNull ? 0 : Convert.ToDecimal(v));
                    // All summaries share one footer line as "Caption: value" rather than sitting
                    // under their columns as in DevExpress. For example, a Sum with "{0:n2}" over
                    // 10 and 2.5 in column TUTAR gives "TUTAR: 12.50" under a culture with a point
                    // as decimal separator.
                    parcalar.Add(kolon.Caption + ": " + string.Format(ozet.DisplayFormat ?? "{0}", deger));
                }
            // Footer visibility is read only here, so a later change to ShowFooter takes effect on
            // the next bind or summary change.
            GridControl.Alt.Visible = OptionsView.ShowFooter;
            GridControl.Alt.Text = string.Join("    ", parcalar);
        }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        private readonly DataGridViewColumn _kolon;
        internal OptionsColumn(DataGridViewColumn kolon) { _kolon = kolon; }
        public bool AllowEdit { get { return !_kolon.ReadOnly; } set { _kolon.ReadOnly = !value; } }
        public bool ReadOnly { get { return _kolon.ReadOnly; } set { _kolon.ReadOnly = value; } }
    }

    public class GridSummaryItem
    {
        public SummaryItemType SummaryType { get; set; }
        public string FieldName { get; set; }
        public string DisplayFormat { get; set; }
    }

    public class GridColumnSummaryItemCollection : List<GridSummaryItem>
    {
        private readonly GridView _view;
        internal GridColumnSummaryItemCollection(GridView view) { _view = view; }

        public new void Clear()
        {
            base.Clear();
            _view.AltBilgiYaz();
        }

        public GridSummaryItem Add(SummaryItemType summaryType, string fieldName, string displayFormat)
        {
            var ozet = new GridSummaryItem { SummaryType = summaryType, FieldName = fieldName, DisplayFormat = displayFormat };
            base.Add(ozet);
            _view.AltBilgiYaz();
            return ozet;
        }
    }

    public class GridColumn
    {
        internal GridColumn(GridView view, PropertyDescriptor ozellik, DataGridViewColumn kolon)
        {
            Ozellik = ozellik;
            TabloKolonu = kolon;
            OptionsColumn = new OptionsColumn(kolon);
            Summary = new GridColumnSummaryItemCollection(view);
        }

        internal PropertyDescriptor Ozellik { get; }
        internal DataGridViewColumn TabloKolonu { get; }

        public string FieldName { get { return Ozellik.Name; } }
        public string Caption { get { return TabloKolonu.HeaderText; } set { TabloKolonu.HeaderText = value; } }
        public bool Visible { get { return TabloKolonu.Visible; } set { TabloKolonu.Visible = value; } }
        public OptionsColumn OptionsColumn { get; }
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public GridColumnSummaryItemCollection Summary { get; }
        public RepositoryItem ColumnEdit { get; set; }

        private FormatInfo _format;
        /// <summary>A "{0:n}" style format string becomes the column's cell format.</summary>
        public FormatInfo DisplayFormat
        {
            get
            {
                return _format ?? (_format = new FormatInfo { Degisti = f => TabloKolonu.DefaultCellStyle.Format = f.Replace("{0:", "").TrimEnd('}') });
            }
        }
    }
}
