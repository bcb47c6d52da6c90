// Stand-in for DevExpress: the XtraEditors controls that TORLEZO's forms use, built on
// System.Windows.Forms. Only the members that the forms call are here.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.LookAndFeel;

namespace DevExpress.XtraEditors
{
    public enum ImageAlignToText { None, LeftCenter, TopCenter }

    public class FormIconOptions
    {
        private readonly Form _form;
        internal FormIconOptions(Form form) { _form = form; }
        public Icon Icon { get { return _form.Icon; } set { if (value != null) _form.Icon = value; } }
        /// <summary>
        /// The image is only stored and never becomes the form's icon, so the caption bar keeps the
        /// default icon. DevExpress shows IconOptions.Image as the form icon.
        /// </summary>
        public Image Image { get; set; }
    }

    public class XtraForm : Form
    {
        public XtraForm() { IconOptions = new FormIconOptions(this); }
        public FormIconOptions IconOptions { get; }
    }

    public class SimpleButtonImageOptions
    {
        public Image Image { get; set; }
        public ImageAlignToText ImageToTextAlignment { get; set; }
    }

    /// <summary>A button whose appearance font and skin mask colour are applied when it is shown.</summary>
    public class SimpleButton : Button
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public SimpleButtonImageOptions ImageOptions { get; } = new SimpleButtonImageOptions();

        /// <summary>
        /// Appearance font, skin colour and image are copied once, when the handle is created, so
        /// changes made after the button is shown do not appear in this stub. DevExpress redraws on
        /// each change.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            if (Appearance.Font != null) Font = Appearance.Font;
            if (!LookAndFeel.UseDefaultLookAndFeel && !LookAndFeel.SkinMaskColor.IsEmpty)
            {
                BackColor = LookAndFeel.SkinMaskColor;
                ForeColor = Color.White;
            }
            if (ImageOptions.Image != null)
            {
                Image = ImageOptions.Image;
                TextImageRelation = TextImageRelation.ImageBeforeText;
            }
            base.OnHandleCreated(e);
        }
    }

    /// <summary>A captioned container.</summary>
    public class GroupControl : GroupBox, ISupportInitialize
    {
        public bool AllowTouchScroll { get; set; }
        public bool FireScrollEventOnMouseWheel { get; set; }
        public bool InvertTouchScroll { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class XtraScrollableControl : Panel
    {
        public XtraScrollableControl() { AutoScroll = true; }
    }

    public class LabelControl : Label { }

    public class StyleController : Component, ISupportInitialize
    {
        public StyleController() { }
        public StyleController(IContainer container) { container?.Add(this); }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class SplitContainerControl : SplitContainer
    {
        public bool Horizontal
        {
            get { return Orientation == Orientation.Vertical; }
            set { Orientation = value ? Orientation.Vertical : Orientation.Horizontal; }
        }

        public int SplitterPosition
        {
            get { return SplitterDistance; }
            set { if (value > Panel1MinSize) SplitterDistance = value; }
        }
    }

    public class TextEdit : TextBox
    {
        public TextEdit() { Properties = new Repository.RepositoryItemTextEdit(); }
        public Repository.RepositoryItemTextEdit Properties { get; }
        public object EditValue { get { return Text; } set { Text = value == null ? "" : value.ToString(); } }
        public StyleController StyleController { get; set; }

        protected override void OnHandleCreated(EventArgs e)
        {
            Font font = Properties.Appearance.Font ?? StyleController?.Appearance.Font;
            if (font != null) Font = font;
            base.OnHandleCreated(e);
        }
    }

    public class MemoEdit : TextEdit
    {
        public MemoEdit()
        {
            Multiline = true;
            // Read-only from the start in this stub, while a DevExpress MemoEdit is editable
            // unless ReadOnly is set.
            ReadOnly = true;
            ScrollBars = ScrollBars.Vertical;
        }
    }

    public class CheckEdit : CheckBox
    {
        public CheckEdit() { Properties = new Repository.RepositoryItemCheckEdit(this); }
        public Repository.RepositoryItemCheckEdit Properties { get; }
    }
}

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, Numeric, DateTime, RegEx }

    public class MaskProperties
    {
        public string EditMask { get; set; }
        public MaskType MaskType { get; set; }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Glyph, Combo, Ellipsis }
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }

    public class EditorButtonImageOptions { }

    public class EditorButton
    {
        public EditorButton(ButtonPredefines kind) { Kind = kind; }

        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft,
            EditorButtonImageOptions imageOptions, KeyShortcut shortcut, SerializableAppearanceObject appearance,
            SerializableAppearanceObject appearanceHovered, SerializableAppearanceObject appearancePressed,
            SerializableAppearanceObject appearanceDisabled, string toolTip, object tag, object superTip, ToolTipAnchor toolTipAnchor)
        {
            // Only kind is kept. Caption, width, visibility, shortcut, appearances and tooltip are
            // dropped, unlike DevExpress, which uses them for the button.
            Kind = kind;
        }

        public ButtonPredefines Kind { get; }
    }

    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button) { Button = button; }
        public EditorButton Button { get; }
    }

    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    public class EditorButtonCollection : System.Collections.Generic.List<EditorButton> { }
}

namespace DevExpress.XtraEditors.Repository
{
    using DevExpress.XtraEditors.Controls;

    public class RepositoryItem : Component, ISupportInitialize
    {
        public string Name { get; set; }
        public bool AutoHeight { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        /// <summary>
        /// The mask is only stored and typed text is never checked against it, whereas a DevExpress
        /// editor restricts input to EditMask.
        /// </summary>
        public Mask.MaskProperties Mask { get; } = new Mask.MaskProperties();
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        private readonly CheckEdit _owner;
        internal RepositoryItemCheckEdit(CheckEdit owner) { _owner = owner; }
        public string Caption { get { return _owner.Text; } set { _owner.Text = value; } }
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        public TextEditStyles TextEditStyle { get; set; }
        public event ButtonPressedEventHandler ButtonClick;

        /// <summary>Raised by the grid when a cell of a column that uses this item is clicked.</summary>
        internal void RaiseButtonClick(object sender)
        {
            ButtonClick?.Invoke(sender, new ButtonPressedEventArgs(Buttons.Count > 0 ? Buttons[0] : null));
        }
    }

    public class RepositoryItemComboBox : RepositoryItemButtonEdit { }

    public class RepositoryItemCollection : System.Collections.Generic.List<RepositoryItem> { }
}
