// Stand-in for DevExpress: the text editors on WinForms text boxes — TextEdit (TextBox), ButtonEdit
// (its buttons are small buttons inside the box), MemoEdit (multi-line). EditValue follows the text
// and EditValueChanged is raised for typed and set values alike.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class TextEdit : TextBox
    {
        object editValue;
        bool settingText;
        string toolTip;

        public TextEdit()
        {
            Properties = CreateProperties();
            Properties.PropertiesChanged += (s, e) => ApplyProperties();
        }

        protected virtual RepositoryItemTextEdit CreateProperties() => new RepositoryItemTextEdit();

        public RepositoryItemTextEdit Properties { get; }

        public event EventHandler EditValueChanged;
        public event InvalidValueExceptionEventHandler InvalidValue;

        public object EditValue
        {
            get => editValue;
            set
            {
                if (Equals(editValue, value)) return;
                editValue = value;
                settingText = true;
                try { Text = FormatValue(value); } finally { settingText = false; }
                OnEditValueChanged(EventArgs.Empty);
            }
        }

        public new bool ReadOnly { get => Properties.ReadOnly; set => Properties.ReadOnly = value; }
        public DefaultBoolean AllowHtmlTextInToolTip { get; set; }
        public string ToolTip { get => toolTip; set { toolTip = value; Look.SetToolTip(this, value); } }

        protected virtual string FormatValue(object value) => value == null ? "" : Convert.ToString(value);

        protected virtual void OnEditValueChanged(EventArgs e) => EditValueChanged?.Invoke(this, e);

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (settingText) return;
            editValue = Text;
            OnEditValueChanged(EventArgs.Empty);
        }

        /// <summary>A numeric mask lets only digits, signs and separators through.</summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            var mask = Properties.MaskSettings;
            bool numeric = mask.IsNumeric || mask.MaskExpression.StartsWith("N") || mask.MaskExpression.StartsWith("n");
            if (numeric && !char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && "-.,".IndexOf(e.KeyChar) < 0)
            {
                var args = new InvalidValueExceptionEventArgs("Invalid value", e.KeyChar);
                InvalidValue?.Invoke(this, args);
                e.Handled = true;
            }
            base.OnKeyPress(e);
        }

        protected virtual void ApplyProperties()
        {
            var p = Properties;
            // Any style other than Standard only makes the box read-only in this stub, whereas in
            // DevExpress HideTextEditor also hides the text area and leaves only the buttons.
            base.ReadOnly = p.ReadOnly || p.TextEditStyle != TextEditStyles.Standard;
            UseSystemPasswordChar = p.UseSystemPasswordChar;
            PasswordChar = p.PasswordChar;
            // A MaxLength of 0 leaves the TextBox's current limit in place in this stub, including
            // one set earlier, whereas DevExpress treats 0 as no limit at all.
            if (p.MaxLength > 0) MaxLength = p.MaxLength;
            HideSelection = p.HideSelection;
            if (p.BorderStyle == BorderStyles.NoBorder) BorderStyle = System.Windows.Forms.BorderStyle.None;
            if (p.Appearance.Options.UseTextOptions || p.Appearance.TextOptions.HAlignment != HorzAlignment.Default)
                TextAlign = Look.Horizontal(p.Appearance.TextOptions.HAlignment);
            Look.Apply(this, p.Appearance);
        }
    }

    public class ButtonEdit : TextEdit
    {
        protected override RepositoryItemTextEdit CreateProperties() => new RepositoryItemButtonEdit();

        public new RepositoryItemButtonEdit Properties => (RepositoryItemButtonEdit)base.Properties;

        /// <summary>Each visible editor button becomes a small button docked at the box's right edge.</summary>
        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); ApplyProperties(); }

        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            foreach (var old in Controls.OfType<EditorButtonControl>().ToList()) { Controls.Remove(old); old.Dispose(); }
            int right = ClientSize.Width, left = 0;
            foreach (var eb in Properties.Buttons.Where(b => b.Visible).Reverse())
            {
                var editorButton = eb;
                var image = eb.Image ?? eb.ImageOptions.Image;
                var b = new EditorButtonControl
                {
                    Width = eb.Width > 0 ? eb.Width : 20,
                    Height = ClientSize.Height,
                    Anchor = AnchorStyles.Top | AnchorStyles.Bottom | (eb.IsLeft ? AnchorStyles.Left : AnchorStyles.Right),
                    Image = image,
                    Glyph = image == null ? eb.Glyph : "",
                    Enabled = eb.Enabled,
                    Cursor = Cursors.Default,
                    TabStop = false,
                    BackColor = SystemColors.Control,
                    UseVisualStyleBackColor = true,
                };
                if (eb.IsLeft) { b.Left = left; left += b.Width; } else { right -= b.Width; b.Left = right; }
                b.Click += (s, e) => Properties.RaiseButtonClick(this, editorButton);
                Controls.Add(b);
            }
        }

        /// <summary>
        /// An editor button showing its image, or its caption or kind's glyph drawn over the plain button:
        /// Mono's Button shows no text at all on a button lower than a line of it, as an editor's buttons are.
        /// </summary>
        sealed class EditorButtonControl : Button
        {
            internal string Glyph = "";

            protected override void OnPaint(PaintEventArgs e)
            {
                base.OnPaint(e);
                TextRenderer.DrawText(e.Graphics, Glyph, Font, ClientRectangle, Enabled ? ForeColor : SystemColors.GrayText,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix | TextFormatFlags.NoPadding);
            }
        }
    }

    public class MemoEdit : TextEdit
    {
        public MemoEdit() { Multiline = true; ScrollBars = ScrollBars.Vertical; AcceptsReturn = true; }

        protected override RepositoryItemTextEdit CreateProperties() => new RepositoryItemMemoEdit();

        public new RepositoryItemMemoEdit Properties => (RepositoryItemMemoEdit)base.Properties;
    }
}
