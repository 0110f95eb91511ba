// Stand-in for DevExpress: buttons, labels, panels and forms on their WinForms counterparts. Each applies
// its Appearance (colours, font, text alignment) to itself whenever the appearance changes.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    public class SimpleButtonImageOptions
    {
        internal event EventHandler Changed;
        Image image;
        public Image Image { get => image; set { image = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public ImageAlignToText ImageToTextAlignment { get; set; }
        public Size SvgImageSize { get; set; }
    }

    public class SimpleButton : Button
    {
        public SimpleButton()
        {
            Appearance.Changed += (s, e) => Look.Apply(this, Appearance);
            ImageOptions.Changed += (s, e) =>
            {
                Image = ImageOptions.Image;
                // Only the LeftCenter alignment is carried over to the WinForms button, and only
                // when Image is set, since that is the only setter that raises Changed. Other
                // ImageToTextAlignment values and SvgImageSize have no effect in this stub, while
                // DevExpress lays out the image by them.
                if (ImageOptions.ImageToTextAlignment == ImageAlignToText.LeftCenter) { ImageAlign = ContentAlignment.MiddleLeft; TextImageRelation = TextImageRelation.ImageBeforeText; }
            };
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public SimpleButtonImageOptions ImageOptions { get; } = new SimpleButtonImageOptions();
    }

    /// <summary>A button that toggles Checked on each click and is drawn pressed while checked.</summary>
    public class CheckButton : SimpleButton
    {
        bool isChecked;

        public event EventHandler CheckedChanged;

        public bool Checked
        {
            get => isChecked;
            set { if (isChecked == value) return; isChecked = value; Invalidate(); CheckedChanged?.Invoke(this, EventArgs.Empty); }
        }

        protected override void OnClick(EventArgs e)
        {
            Checked = !Checked;
            base.OnClick(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (isChecked) ControlPaint.DrawBorder(e.Graphics, ClientRectangle, SystemColors.Highlight, ButtonBorderStyle.Inset);
        }
    }

    public class LabelControl : Label
    {
        LabelAutoSizeMode autoSizeMode;

        public LabelControl()
        {
            AutoSize = true;
            Appearance.Changed += (s, e) => ApplyAppearance();
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();

        /// <summary>Default and Horizontal grow with the text; None keeps the set size; Vertical keeps the width and wraps.</summary>
        public LabelAutoSizeMode AutoSizeMode
        {
            get => autoSizeMode;
            // Vertical turns AutoSize off, so the height stays as set in this stub, while
            // DevExpress grows the height to fit the wrapped text.
            set { autoSizeMode = value; AutoSize = value == LabelAutoSizeMode.Default || value == LabelAutoSizeMode.Horizontal; }
        }

        void ApplyAppearance()
        {
            Look.Apply(this, Appearance);
            TextAlign = Appearance.TextOptions.ToContentAlignment();
        }
    }

    public class HyperlinkLabelControl : LabelControl
    {
        public HyperlinkLabelControl()
        {
            ForeColor = Color.RoyalBlue;
            Cursor = Cursors.Hand;
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            if (!Font.Underline) Font = new Font(Font, Font.Style | FontStyle.Underline);
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            OnFontChanged(EventArgs.Empty);
        }
    }

    public class PanelControl : Panel, ISupportInitialize
    {
        BorderStyles borderStyle;

        public PanelControl()
        {
            base.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            Appearance.Changed += (s, e) => Look.Apply(this, Appearance);
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public new BorderStyles BorderStyle
        {
            get => borderStyle;
            // Every style other than NoBorder shows as a single-line WinForms border in this stub,
            // while DevExpress draws each BorderStyles value in its own way.
            set { borderStyle = value; base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    /// <summary>A panel with a caption bar at the top (unless ShowCaption is false); docked children sit below it.</summary>
    public class GroupControl : PanelControl
    {
        bool showCaption = true;

        public GroupControl() { SetStyle(ControlStyles.ResizeRedraw, true); }

        public bool ShowCaption { get => showCaption; set { showCaption = value; PerformLayout(); Invalidate(); } }

        int CaptionHeight => showCaption ? Font.Height + 6 : 0;

        public override Rectangle DisplayRectangle
        {
            get
            {
                var r = base.DisplayRectangle;
                return new Rectangle(r.X, r.Y + CaptionHeight, r.Width, Math.Max(0, r.Height - CaptionHeight));
            }
        }

        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); Invalidate(); }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!showCaption) return;
            var bar = new Rectangle(0, 0, ClientSize.Width, CaptionHeight);
            e.Graphics.FillRectangle(SystemBrushes.ControlLight, bar);
            TextRenderer.DrawText(e.Graphics, Text, Font, new Rectangle(4, 0, bar.Width - 8, bar.Height), ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
        }
    }

    public class FormIconOptions
    {
        internal event EventHandler Changed;
        bool showIcon = true;
        Image image;
        public bool ShowIcon { get => showIcon; set { showIcon = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public Image Image { get => image; set { image = value; Changed?.Invoke(this, EventArgs.Empty); } }
    }

    public class XtraForm : Form
    {
        public XtraForm()
        {
            Appearance.Changed += (s, e) => Look.Apply(this, Appearance);
            IconOptions.Changed += (s, e) => ShowIcon = IconOptions.ShowIcon; // the image is kept only
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public FormIconOptions IconOptions { get; } = new FormIconOptions();
    }
}
