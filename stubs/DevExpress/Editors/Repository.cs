// Stand-in for DevExpress: repository items, the settings objects behind each editor's `Properties`
// (and the cell editors of grids). They store what the code sets and tell their editor when it changes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Data.Mask.Internal;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
    public enum SmallChangeUseMode { Default, ArrowKeys, ArrowKeysAndMouse }

    public class RepositoryItem : Component, ISupportInitialize
    {
        bool readOnly;

        public RepositoryItem() { Appearance.Changed += (s, e) => OnPropertiesChanged(); }

        /// <summary>Raised when a setting that the editor shows changes.</summary>
        public event EventHandler PropertiesChanged;

        public string Name { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public bool ReadOnly { get => readOnly; set { readOnly = value; OnPropertiesChanged(); } }
        /// <summary>
        /// AutoHeight, AllowFocused, AllowMouseWheel, UseReadOnlyAppearance, NullText and both
        /// formats are only stored and raise no PropertiesChanged. An editor that applies its
        /// settings on that event therefore never sees later changes to them, whereas the real
        /// editors update at once.
        /// </summary>
        public bool AutoHeight { get; set; } = true;
        public bool AllowFocused { get; set; } = true;
        public bool AllowMouseWheel { get; set; } = true;
        public bool UseReadOnlyAppearance { get; set; } = true;
        public string NullText { get; set; } = "";
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo EditFormat { get; } = new FormatInfo();

        protected void OnPropertiesChanged() => PropertiesChanged?.Invoke(this, EventArgs.Empty);

        public void BeginInit() { }
        public void EndInit() => OnPropertiesChanged();
    }

    public class RepositoryItemCollection : IEnumerable<RepositoryItem>
    {
        readonly List<RepositoryItem> items = new List<RepositoryItem>();
        public int Count => items.Count;
        public RepositoryItem this[int index] => items[index];
        public void Add(RepositoryItem item) => items.Add(item);
        public void AddRange(RepositoryItem[] range) => items.AddRange(range);
        public IEnumerator<RepositoryItem> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => items.GetEnumerator();
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        char passwordChar;
        bool useSystemPasswordChar;
        int maxLength;

        public RepositoryItemTextEdit()
        {
            MaskSettings.Changed += (s, e) => OnPropertiesChanged();
            Mask.Changed += (s, e) => OnPropertiesChanged();
        }

        public MaskSettings<MaskType> MaskSettings { get; } = new MaskSettings<MaskType>();
        public MaskProperties Mask { get; } = new MaskProperties();
        public bool UseMaskAsDisplayFormat { get; set; }
        public BorderStyles BorderStyle { get; set; }
        public bool HideSelection { get; set; } = true;
        public DefaultBoolean UseAdvancedMode { get; set; }
        public TextEditStyles TextEditStyle { get; set; }
        public char PasswordChar { get => passwordChar; set { passwordChar = value; OnPropertiesChanged(); } }
        public bool UseSystemPasswordChar { get => useSystemPasswordChar; set { useSystemPasswordChar = value; OnPropertiesChanged(); } }
        public int MaxLength { get => maxLength; set { maxLength = value; OnPropertiesChanged(); } }
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit { }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        public RepositoryItemButtonEdit()
        {
            Buttons = new EditorButtonCollection();
            Buttons.Changed += (s, e) => OnPropertiesChanged();
        }

        public EditorButtonCollection Buttons { get; }
        public BorderStyles ButtonsStyle { get; set; }
        public event ButtonPressedEventHandler ButtonClick;

        /// <summary>Raises ButtonClick for a button of this editor.</summary>
        public void RaiseButtonClick(object sender, EditorButton button) => ButtonClick?.Invoke(sender, new ButtonPressedEventArgs(button));
    }

    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        decimal minValue, maxValue, increment = 1;
        public decimal MinValue { get => minValue; set { minValue = value; OnPropertiesChanged(); } }
        public decimal MaxValue { get => maxValue; set { maxValue = value; OnPropertiesChanged(); } }
        public decimal Increment { get => increment; set { increment = value; OnPropertiesChanged(); } }
    }

    public class RepositoryItemTimeEdit : RepositoryItemButtonEdit { }

    public class RepositoryItemDateEdit : RepositoryItemButtonEdit
    {
        public RepositoryItemTimeEdit CalendarTimeProperties { get; } = new RepositoryItemTimeEdit();
    }

    public class RepositoryItemColorEdit : RepositoryItemButtonEdit { }

    public class RepositoryItemLookUpEdit : RepositoryItemButtonEdit
    {
        object dataSource;
        string displayMember = "", valueMember = "";
        public object DataSource { get => dataSource; set { dataSource = value; OnPropertiesChanged(); } }
        public string DisplayMember { get => displayMember; set { displayMember = value ?? ""; OnPropertiesChanged(); } }
        public string ValueMember { get => valueMember; set { valueMember = value ?? ""; OnPropertiesChanged(); } }
        public LookUpColumnInfoCollection Columns { get; } = new LookUpColumnInfoCollection();
        public bool ShowHeader { get; set; } = true;
    }

    public class ComboBoxItemCollection : IEnumerable<object>
    {
        readonly List<object> items = new List<object>();
        internal event EventHandler Changed;
        public int Count => items.Count;
        public object this[int index] => items[index];
        public void Add(object item) => AddRange(new[] { item });
        public void AddRange(object[] range) { items.AddRange(range); Changed?.Invoke(this, EventArgs.Empty); }
        public void Clear() { items.Clear(); Changed?.Invoke(this, EventArgs.Empty); }
        public IEnumerator<object> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => items.GetEnumerator();
    }

    public class RepositoryItemComboBox : RepositoryItemButtonEdit
    {
        public RepositoryItemComboBox() { Items.Changed += (s, e) => OnPropertiesChanged(); }
        public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        string caption = "";
        public string Caption { get => caption; set { caption = value ?? ""; OnPropertiesChanged(); } }
        public CheckBoxOptions CheckBoxOptions { get; } = new CheckBoxOptions();
        public object ValueChecked { get; set; } = true;
        public object ValueUnchecked { get; set; } = false;
        public bool AutoWidth { get; set; }
        public HorzAlignment ContentAlignment { get; set; }
        public StyleIndeterminate NullStyle { get; set; }
    }

    public class TrackBarLabel
    {
        public string Label { get; set; }
        public int Value { get; set; }
    }

    public class TrackBarLabelCollection : IEnumerable<TrackBarLabel>
    {
        readonly List<TrackBarLabel> items = new List<TrackBarLabel>();
        public int Count => items.Count;
        public void AddRange(TrackBarLabel[] labels) => items.AddRange(labels);
        public IEnumerator<TrackBarLabel> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => items.GetEnumerator();
    }

    public class RepositoryItemTrackBar : RepositoryItem
    {
        int maximum = 10, smallChange = 1, largeChange = 5, tickFrequency = 1;
        public int Maximum { get => maximum; set { maximum = value; OnPropertiesChanged(); } }
        public int SmallChange { get => smallChange; set { smallChange = value; OnPropertiesChanged(); } }
        public int LargeChange { get => largeChange; set { largeChange = value; OnPropertiesChanged(); } }
        public int TickFrequency { get => tickFrequency; set { tickFrequency = value; OnPropertiesChanged(); } }
        /// <summary>
        /// ShowLabels, AutoSize, SmallChangeUseMode, LabelAppearance and Labels are only stored,
        /// and no change to them is raised. The real track bar shows the Labels when ShowLabels is
        /// set, but nothing here draws them.
        /// </summary>
        public bool ShowLabels { get; set; }
        public bool AutoSize { get; set; } = true;
        public SmallChangeUseMode SmallChangeUseMode { get; set; }
        public AppearanceObject LabelAppearance { get; } = new AppearanceObject();
        public TrackBarLabelCollection Labels { get; } = new TrackBarLabelCollection();
    }
}
