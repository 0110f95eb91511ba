// Stand-in for DevExpress: DevExpress.XtraEditors.Controls — editor buttons, look-up columns, check-box
// options, the editors' event arguments and enums. All store what the code sets.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    public enum ImageLocation { Default, TopLeft, TopCenter, TopRight, MiddleLeft, MiddleCenter, MiddleRight, BottomLeft, BottomCenter, BottomRight }
    public enum ImageAlignToText { None, LeftTop, LeftCenter, LeftBottom, RightTop, RightCenter, RightBottom, TopLeft, TopCenter, TopRight, BottomLeft, BottomCenter, BottomRight }
    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Glyph, Close, Right, Left, Up, Down, Ellipsis, Combo, OK, Plus, Minus, Redo, Undo, Delete, Search, Clear }
    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }
    public enum StyleIndeterminate { Unchecked, Grayed, Inactive }
    public enum FilterButtonShowMode { Default, Button, SmartTag }
    public enum ExceptionMode { Default, DisplayError, ThrowException, NoAction, Ignore }
    public enum CheckBoxStyle { Default, CheckBox11x11Skinned, SvgCheckBox1, SvgCheckBox7, SvgRadio1, SvgToggle1, SvgToggle2, SvgYesNo }

    public class EditorButtonImageOptions
    {
        public ImageLocation Location { get; set; }
        public Image Image { get; set; }
    }

    public class EditorButton
    {
        ButtonPredefines kind;
        Image image;

        public EditorButton() : this(ButtonPredefines.Ellipsis) { }
        public EditorButton(ButtonPredefines kind) { this.kind = kind; }
        /// <summary>
        /// This stub drops appearanceHovered, appearancePressed, appearanceDisabled, superTip and
        /// toolTipAnchor without storing them, unlike DevExpress, whose EditorButton keeps each of
        /// them for its hovered, pressed and disabled states and its tooltips.
        /// </summary>
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft,
            EditorButtonImageOptions imageOptions, KeyShortcut shortcut, AppearanceObject appearance, AppearanceObject appearanceHovered,
            AppearanceObject appearancePressed, AppearanceObject appearanceDisabled, string toolTip, object tag, SuperToolTip superTip, ToolTipAnchor toolTipAnchor)
            : this(kind)
        {
            Caption = caption; Width = width; Enabled = enabled; Visible = visible; IsLeft = isLeft;
            ImageOptions = imageOptions ?? new EditorButtonImageOptions();
            Shortcut = shortcut; Appearance = appearance ?? new AppearanceObject(); ToolTip = toolTip; Tag = tag;
        }

        internal event EventHandler Changed;
        public ButtonPredefines Kind { get => kind; set { kind = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public Image Image { get => image; set { image = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public string Caption { get; set; } = "";
        public int Width { get; set; } = -1;
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public bool IsLeft { get; set; }
        public EditorButtonImageOptions ImageOptions { get; } = new EditorButtonImageOptions();
        public KeyShortcut Shortcut { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public string ToolTip { get; set; }
        public object Tag { get; set; }

        /// <summary>The text a plain button shows for this kind when it has no caption or image.</summary>
        internal string Glyph =>
            !string.IsNullOrEmpty(Caption) ? Caption :
            kind == ButtonPredefines.Close || kind == ButtonPredefines.Delete ? "x" :
            kind == ButtonPredefines.Combo || kind == ButtonPredefines.Down ? "v" :
            kind == ButtonPredefines.Up ? "^" : kind == ButtonPredefines.Plus ? "+" : kind == ButtonPredefines.Minus ? "-" :
            kind == ButtonPredefines.Glyph ? "" : "...";
    }

    public class EditorButtonCollection : IEnumerable<EditorButton>
    {
        readonly List<EditorButton> items = new List<EditorButton>();
        internal event EventHandler Changed;
        public int Count => items.Count;
        public EditorButton this[int index] => items[index];
        public void Add(EditorButton button) => AddRange(new[] { button });
        public void AddRange(EditorButton[] buttons)
        {
            foreach (var b in buttons) { items.Add(b); b.Changed += (s, e) => Changed?.Invoke(this, e); }
            Changed?.Invoke(this, EventArgs.Empty);
        }
        public void Clear() { items.Clear(); Changed?.Invoke(this, EventArgs.Empty); }
        public IEnumerator<EditorButton> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => items.GetEnumerator();
    }

    public class CheckBoxOptions
    {
        public CheckBoxStyle Style { get; set; }
        public Size SvgImageSize { get; set; }
        public Color SvgColorChecked { get; set; }
        public Color SvgColorUnchecked { get; set; }
    }

    public class LookUpColumnInfo
    {
        public LookUpColumnInfo() { }
        public LookUpColumnInfo(string fieldName, string caption, int width) { FieldName = fieldName; Caption = caption; Width = width; }
        public string FieldName { get; set; }
        public string Caption { get; set; }
        public int Width { get; set; }
        public bool Visible { get; set; } = true;
    }

    public class LookUpColumnInfoCollection : IEnumerable<LookUpColumnInfo>
    {
        readonly List<LookUpColumnInfo> items = new List<LookUpColumnInfo>();
        public int Count => items.Count;
        public LookUpColumnInfo this[int index] => items[index];
        public LookUpColumnInfo this[string fieldName] => items.FirstOrDefault(c => c.FieldName == fieldName);
        public void Add(LookUpColumnInfo column) => items.Add(column);
        public void Clear() => items.Clear();
        public IEnumerator<LookUpColumnInfo> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => items.GetEnumerator();
    }

    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button) { Button = button; }
        public EditorButton Button { get; }
    }
    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    public class CustomDisplayTextEventArgs : EventArgs
    {
        public CustomDisplayTextEventArgs(object value, string displayText) { Value = value; DisplayText = displayText; }
        public object Value { get; }
        public string DisplayText { get; set; }
    }
    public delegate void CustomDisplayTextEventHandler(object sender, CustomDisplayTextEventArgs e);

    public class ChangingEventArgs : CancelEventArgs
    {
        public ChangingEventArgs(object oldValue, object newValue) { OldValue = oldValue; NewValue = newValue; }
        public object OldValue { get; }
        public object NewValue { get; set; }
    }
    public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);

    public class InvalidValueExceptionEventArgs : EventArgs
    {
        public InvalidValueExceptionEventArgs(string errorText, object value) { ErrorText = errorText; Value = value; }
        public string ErrorText { get; set; }
        public object Value { get; }
        public ExceptionMode ExceptionMode { get; set; } = ExceptionMode.DisplayError;
    }
    public delegate void InvalidValueExceptionEventHandler(object sender, InvalidValueExceptionEventArgs e);

    public class ItemCheckEventArgs : EventArgs
    {
        public ItemCheckEventArgs(int index, CheckState state) { Index = index; State = state; }
        public int Index { get; }
        public CheckState State { get; }
    }
    public delegate void ItemCheckEventHandler(object sender, ItemCheckEventArgs e);

    public class SpinEventArgs : HandledEventArgs
    {
        public SpinEventArgs(bool isSpinUp) { IsSpinUp = isSpinUp; }
        public bool IsSpinUp { get; }
    }
    public delegate void SpinEventHandler(object sender, SpinEventArgs e);
}
