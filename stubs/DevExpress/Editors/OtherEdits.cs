// Stand-in for DevExpress: the other editors, each on the closest WinForms control — SpinEdit
// (NumericUpDown), TimeEdit/DateEdit (DateTimePicker), CheckEdit (CheckBox), LookUpEdit/ComboBoxEdit
// (ComboBox), ColorEdit (a colour box that opens the colour dialog), TrackBarControl (TrackBar).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;

namespace DevExpress.XtraEditors
{
    public class SpinEdit : NumericUpDown
    {
        object oldEditValue;
        decimal lastValue;

        public SpinEdit()
        {
            Minimum = decimal.MinValue;
            Maximum = decimal.MaxValue;
            Properties.PropertiesChanged += (s, e) => ApplyProperties();
        }

        public RepositoryItemSpinEdit Properties { get; } = new RepositoryItemSpinEdit();
        public event EventHandler EditValueChanged;
        public event SpinEventHandler Spin;

        public object EditValue { get => Value; set => Value = value == null ? 0m : Convert.ToDecimal(value); }

        /// <summary>A value outside the limits is brought within them; a number being typed counts once read.</summary>
        public new decimal Value { get { if (UserEdit) ValidateEditText(); return base.Value; } set => base.Value = Clamp(value); }
        public object OldEditValue => oldEditValue;

        decimal Clamp(decimal v) => Math.Max(Minimum, Math.Min(Maximum, v));

        protected override void OnValueChanged(EventArgs e)
        {
            oldEditValue = lastValue;
            lastValue = Value;
            base.OnValueChanged(e);
            EditValueChanged?.Invoke(this, e);
        }

        public override void UpButton() { if (!RaiseSpin(true)) base.UpButton(); }
        public override void DownButton() { if (!RaiseSpin(false)) base.DownButton(); }

        bool RaiseSpin(bool up)
        {
            var e = new SpinEventArgs(up);
            Spin?.Invoke(this, e);
            return e.Handled;
        }

        /// <summary>MinValue = MaxValue = 0 means no limits, as in the real editor; "N2"-style masks set the decimals.</summary>
        void ApplyProperties()
        {
            var p = Properties;
            bool limited = p.MinValue != 0 || p.MaxValue != 0;
            decimal min = limited ? p.MinValue : decimal.MinValue;
            decimal max = limited && p.MaxValue >= p.MinValue ? p.MaxValue : decimal.MaxValue;
            if (min > Maximum) { Maximum = max; Minimum = min; } else { Minimum = min; Maximum = max; }
            Increment = p.Increment;
            ReadOnly = p.ReadOnly;
            string mask = p.MaskSettings.MaskExpression.Length > 0 ? p.MaskSettings.MaskExpression : p.Mask.EditMask;
            if (mask.Length > 0 && (mask[0] == 'N' || mask[0] == 'n'))
            {
                ThousandsSeparator = true;
                DecimalPlaces = int.TryParse(mask.Substring(1), out int d) ? d : 2;
                UpdateEditText();
            }
            else if (mask.Length > 0) DecimalPlaces = mask.Contains('.') ? mask.Length - mask.IndexOf('.') - 1 : 0;
            if (p.Appearance.TextOptions.HAlignment != HorzAlignment.Default) TextAlign = Look.Horizontal(p.Appearance.TextOptions.HAlignment);
            Look.Apply(this, p.Appearance);
        }
    }

    /// <summary>Common part of the date and time editors: EditValue keeps what was set until the user picks a value.</summary>
    public abstract class DateTimeEditBase : DateTimePicker
    {
        static readonly string[] Formats = { "yyyyMMdd", "yyyyMMddHHmm", "yyyyMMddHHmmss", "HHmmss", "HHmm" };
        object editValue;
        bool setting;

        public event EventHandler EditValueChanged;

        public object EditValue
        {
            get => editValue;
            set
            {
                if (Equals(editValue, value)) return;
                editValue = value;
                DateTime? shown = value is DateTime dt ? dt : value is string s && (DateTime.TryParseExact(s, Formats, null, System.Globalization.DateTimeStyles.None, out var p)
                    || DateTime.TryParse(s, out p)) ? p : (DateTime?)null;
                // A null, unparsable or out-of-range EditValue is still stored and announced, but
                // the picker keeps showing its previous date, since a DateTimePicker cannot be
                // empty; the real editors show empty text for null.
                if (shown.HasValue && shown.Value >= MinDate && shown.Value <= MaxDate)
                {
                    setting = true;
                    try { Value = shown.Value; } finally { setting = false; }
                }
                EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        protected override void OnValueChanged(EventArgs e)
        {
            base.OnValueChanged(e);
            if (setting) return;
            editValue = Value;
            EditValueChanged?.Invoke(this, e);
        }
    }

    public class TimeEdit : DateTimeEditBase
    {
        /// <summary>
        /// This stub never reads TimeEdit's Properties, so masks and formats set on them change
        /// nothing, unlike the real editor, which formats its text from them.
        /// </summary>
        public TimeEdit() { Format = DateTimePickerFormat.Time; ShowUpDown = true; }
        public RepositoryItemTimeEdit Properties { get; } = new RepositoryItemTimeEdit();
    }

    public class DateEdit : DateTimeEditBase
    {
        public DateEdit()
        {
            Format = DateTimePickerFormat.Short;
            Properties.PropertiesChanged += (s, e) => ApplyFormat();
        }

        public RepositoryItemDateEdit Properties { get; } = new RepositoryItemDateEdit();

        void ApplyFormat()
        {
            string f = Properties.DisplayFormat.FormatString;
            if (string.IsNullOrEmpty(f)) f = Properties.MaskSettings.MaskExpression;
            if (!string.IsNullOrEmpty(f)) { Format = DateTimePickerFormat.Custom; CustomFormat = f; }
        }

        protected override void OnCreateControl() { ApplyFormat(); base.OnCreateControl(); }
    }

    public class CheckEdit : CheckBox
    {
        string toolTip;

        public CheckEdit() { Properties.PropertiesChanged += (s, e) => ApplyProperties(); }

        public RepositoryItemCheckEdit Properties { get; } = new RepositoryItemCheckEdit();
        public event EventHandler EditValueChanged;

        public object EditValue
        {
            get => Checked ? Properties.ValueChecked : Properties.ValueUnchecked;
            set => Checked = Equals(value, Properties.ValueChecked) || value is bool b && b;
        }

        public string ToolTip { get => toolTip; set { toolTip = value; Look.SetToolTip(this, value); } }

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            EditValueChanged?.Invoke(this, e);
        }

        void ApplyProperties()
        {
            Text = Properties.Caption;
            AutoCheck = !Properties.ReadOnly;
            AutoSize = Properties.AutoWidth;
            Look.Apply(this, Properties.Appearance);
        }
    }

    /// <summary>A look-up list on a drop-down ComboBox: the rows of DataSource show DisplayMember, EditValue is the ValueMember of the chosen row.</summary>
    public class LookUpEdit : ComboBox
    {
        readonly List<object> values = new List<object>();
        object editValue;
        bool filling;

        public LookUpEdit()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            Properties.PropertiesChanged += (s, e) => Fill();
        }

        public RepositoryItemLookUpEdit Properties { get; } = new RepositoryItemLookUpEdit();
        public event EventHandler EditValueChanged;

        /// <summary>
        /// In this stub, ReadOnly disables the whole control, greying it out and keeping it from
        /// taking focus; the real editor stays enabled and only refuses changes.
        /// </summary>
        public bool ReadOnly { get => Properties.ReadOnly; set { Properties.ReadOnly = value; Enabled = !value; } }

        public object EditValue
        {
            get => editValue;
            set
            {
                editValue = value;
                Select(value);
                EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        void Select(object value)
        {
            filling = true;
            try { SelectedIndex = values.FindIndex(v => Equals(v, value)); } finally { filling = false; }
        }

        static object Member(object row, string member)
        {
            if (row == null || string.IsNullOrEmpty(member)) return row;
            var prop = TypeDescriptor.GetProperties(row).Find(member, true);
            return prop != null ? prop.GetValue(row) : row;
        }

        void Fill()
        {
            filling = true;
            try
            {
                Items.Clear();
                values.Clear();
                if (Properties.DataSource is IEnumerable rows)
                    foreach (var row in rows)
                    {
                        values.Add(Member(row, Properties.ValueMember));
                        // Only the DisplayMember text of each row is listed, and Columns and
                        // ShowHeader are not read; the real drop-down shows a grid of the Columns
                        // with a header.
                        Items.Add(Convert.ToString(Member(row, Properties.DisplayMember)));
                    }
            }
            finally { filling = false; }
            Select(editValue);
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (filling || SelectedIndex < 0) return;
            editValue = values[SelectedIndex];
            EditValueChanged?.Invoke(this, e);
        }
    }

    /// <summary>A ComboBox listing Properties.Items; EditValue is the chosen item (or a value set before the items came).</summary>
    public class ComboBoxEdit : ComboBox
    {
        object editValue;

        public ComboBoxEdit()
        {
            Properties.PropertiesChanged += (s, e) =>
            {
                DropDownStyle = Properties.TextEditStyle == TextEditStyles.Standard ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
                if (!Properties.Items.SequenceEqual(Items.Cast<object>())) { Items.Clear(); Items.AddRange(Properties.Items.ToArray()); }
                if (editValue != null && Items.Contains(editValue)) SelectedItem = editValue;
            };
        }

        public RepositoryItemComboBox Properties { get; } = new RepositoryItemComboBox();
        public event EventHandler EditValueChanged;

        public object EditValue
        {
            get => editValue;
            set { editValue = value; if (value != null && Items.Contains(value)) SelectedItem = value; else Text = Convert.ToString(value); EditValueChanged?.Invoke(this, EventArgs.Empty); }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (SelectedItem != null) editValue = SelectedItem;
            EditValueChanged?.Invoke(this, e);
        }
    }

    /// <summary>A box showing the chosen colour and its name; a click opens the colour dialog.</summary>
    public class ColorEdit : Control
    {
        object editValue = Color.Empty;

        public ColorEdit()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
            BackColor = SystemColors.Window;
            Cursor = Cursors.Hand;
        }

        public RepositoryItemColorEdit Properties { get; } = new RepositoryItemColorEdit();
        public event EventHandler EditValueChanged;
        public event CustomDisplayTextEventHandler CustomDisplayText;

        public object EditValue
        {
            get => editValue;
            set { editValue = value; Invalidate(); EditValueChanged?.Invoke(this, EventArgs.Empty); }
        }

        public Color Color => editValue is Color c ? c : Color.Empty;

        /// <summary>The area inside the border, left of the drop-down button.</summary>
        public ColorEditViewInfo GetViewInfo() => new ColorEditViewInfo(new Rectangle(2, 2, Math.Max(0, Width - 24), Math.Max(0, Height - 4)));

        /// <summary>
        /// A click opens the standard Windows colour dialog rather than the real editor's drop-down
        /// palette. The picked colour becomes EditValue, which raises EditValueChanged.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            using (var dialog = new ColorDialog { Color = Color, FullOpen = true })
                if (dialog.ShowDialog(FindForm()) == DialogResult.OK) EditValue = dialog.Color;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            var g = e.Graphics;
            var content = GetViewInfo().ContentRect;
            string text = Color.IsEmpty ? Properties.NullText : Color.IsNamedColor ? Color.Name : $"{Color.R}, {Color.G}, {Color.B}";
            var args = new CustomDisplayTextEventArgs(editValue, text);
            CustomDisplayText?.Invoke(this, args);
            if (!Color.IsEmpty)
            {
                var swatch = new Rectangle(content.X + 2, content.Y + 2, Math.Min(20, content.Width - 4), content.Height - 4);
                using (var b = new SolidBrush(Color)) g.FillRectangle(b, swatch);
                content = new Rectangle(swatch.Right + 4, content.Y, content.Right - swatch.Right - 4, content.Height);
            }
            TextRenderer.DrawText(g, args.DisplayText ?? "", Font, content, ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
            ControlPaint.DrawComboButton(g, new Rectangle(Width - 20, 1, 19, Height - 2), ButtonState.Flat);
            ControlPaint.DrawBorder(g, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
            base.OnPaint(e);
        }
    }

    public class TrackBarControl : TrackBar
    {
        string toolTip;

        public TrackBarControl()
        {
            Properties.PropertiesChanged += (s, e) => ApplyProperties();
            base.ValueChanged += (s, e) => RaiseValueChanged();
        }

        public RepositoryItemTrackBar Properties { get; } = new RepositoryItemTrackBar();
        public event EventHandler EditValueChanged;
        public object EditValue { get => Value; set => Value = Convert.ToInt32(value); }

        /// <summary>A value outside Minimum..Maximum is brought within them.</summary>
        public new int Value { get => base.Value; set => base.Value = Math.Max(Minimum, Math.Min(Maximum, value)); }
        public string ToolTip { get => toolTip; set { toolTip = value; Look.SetToolTip(this, value); } }
        public ToolTipAnchor ToolTipAnchor { get; set; }

        int lastValue;

        /// <summary>Carries the old and the new value (ChangingEventArgs), which the pages read.</summary>
        public new event EventHandler ValueChanged;

        void RaiseValueChanged()
        {
            var args = new ChangingEventArgs(lastValue, Value);
            lastValue = Value;
            ValueChanged?.Invoke(this, args);
            EditValueChanged?.Invoke(this, args);
        }

        /// <summary>
        /// Only Maximum and the step and tick sizes reach the TrackBar. Properties.ShowLabels and
        /// Labels draw nothing here, unlike the real control, which shows the labels.
        /// </summary>
        void ApplyProperties()
        {
            var p = Properties;
            Maximum = Math.Max(Minimum, p.Maximum);
            SmallChange = p.SmallChange;
            LargeChange = p.LargeChange;
            TickFrequency = p.TickFrequency;
        }
    }
}

namespace DevExpress.XtraEditors.ViewInfo
{
    public class ColorEditViewInfo
    {
        public ColorEditViewInfo(Rectangle contentRect) { ContentRect = contentRect; }
        public Rectangle ContentRect { get; }
    }
}
