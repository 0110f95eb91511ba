using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using renrirel.Structs;

namespace renrirel.Libs
{
    /// <summary>
    /// A code picker over a code master: shows the current code, finds a typed code,
    /// name or initial consonants (Enter) or a picked list item, and hands the new code to the
    /// page that shows it. <see cref="Text"/> is the current code (pages bind it to their model).
    /// </summary>
    public abstract class CodeComboCtrlBase : UserControl
    {
        protected class Entry
        {
            public string code, codename, chosung;
            public override string ToString() => string.Format("{0}  {1}", codename, code);
        }

        private readonly ComboBox _combo = new ComboBox();
        private Font _listFont;
        private string _code = "";
        protected Main _Main { get; private set; }
        protected List<Entry> Entries { get; } = new List<Entry>();

        protected CodeComboCtrlBase()
        {
            _combo.Dock = DockStyle.Fill;
            _combo.DropDownStyle = ComboBoxStyle.DropDown;
            _combo.DrawMode = DrawMode.OwnerDrawFixed;
            _combo.MaxDropDownItems = 20;
            _combo.DrawItem += (s, e) =>
            {
                e.DrawBackground();
                if (e.Index >= 0)
                    TextRenderer.DrawText(e.Graphics, _combo.Items[e.Index].ToString(), _listFont ?? _combo.Font, e.Bounds, e.ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
            };
            _combo.SelectionChangeCommitted += (s, e) =>
            {
                if (_combo.SelectedItem is Entry en) Pick(en);
            };
            _combo.KeyDown += (s, e) =>
            {
                if (e.KeyCode != Keys.Enter) return;
                e.SuppressKeyPress = true;
                var en = Find(_combo.Text);
                if (en != null) Pick(en);
                else ShowCurrent();
            };
            _combo.Leave += (s, e) => ShowCurrent();
            Controls.Add(_combo);
        }

        /// <summary>The current code; setting it shows it.</summary>
        [Bindable(true), Browsable(true)]
        public override string Text
        {
            get { return _code; }
            set { SetCode(value); }
        }

        public void SetEditFont(Font font)
        {
            _combo.Font = font;
        }

        public void SetListFont(Font font)
        {
            _listFont = font;
            _combo.ItemHeight = (int)Math.Ceiling(font.GetHeight()) + 2;
        }

        public void SetCode(string code)
        {
            _code = code ?? "";
            ShowCurrent();
        }

        /// <summary>Loads the entries from the master list and fills the drop-down with them.</summary>
        protected void Fill(Main main, IEnumerable<Entry> entries)
        {
            _Main = main;
            Entries.Clear();
            Entries.AddRange(entries);
            _combo.BeginUpdate();
            _combo.Items.Clear();
            _combo.Items.AddRange(Entries.Cast<object>().ToArray());
            _combo.EndUpdate();
            ShowCurrent();
        }

        /// <summary>
        /// Exact code, exact name, then the first name or initial-consonant string that starts
        /// with the text, then the first name that contains it; null when nothing matches.
        /// </summary>
        protected Entry Find(string text)
        {
            text = (text ?? "").Trim();
            if (text.Length == 0) return null;
            return Entries.FirstOrDefault(x => x.code == text)
                ?? Entries.FirstOrDefault(x => x.codename == text)
                ?? Entries.FirstOrDefault(x => x.codename != null && x.codename.StartsWith(text, StringComparison.OrdinalIgnoreCase))
                ?? Entries.FirstOrDefault(x => x.chosung != null && x.chosung.StartsWith(text))
                ?? Entries.FirstOrDefault(x => x.codename != null && x.codename.IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0);
        }

        /// <summary>The box shows the code; the pages show its name beside it.</summary>
        private void ShowCurrent()
        {
            _combo.Text = _code;
        }

        private void Pick(Entry en)
        {
            SetCode(en.code);
            if (_Main != null) Request(en.code);
        }

        /// <summary>Hands a picked code to the page that shows it.</summary>
        protected abstract void Request(string code);
    }

    /// <summary>
    /// Sector (index) picker: its master is the program's index code master (or the broker's index master before that is loaded); a picked index is shown on
    /// the sector chart.
    /// </summary>
    public class IndexComboCtrl : CodeComboCtrlBase
    {
        public BindingList<ICODE> MasterList { get; set; }

        public void SetMaster(Main main)
        {
            MasterList = main._IndexCodeMaster != null && main._IndexCodeMaster.ALLs.Count > 0 ? main._IndexCodeMaster.ALLs
                : new BindingList<ICODE>(main._YConnect.GetiMaster().Select(m => new ICODE(m.market, m.code, m.codename)).ToList());
            Fill(main, MasterList.Select(x => new Entry { code = x.code, codename = x.codename, chosung = x.chosung }));
        }

        protected override void Request(string code)
        {
            _Main._Page3_GetStock._Page3_GetStock_RFold._Page_Content_Index.RequestNewIndexKey(code);
        }
    }
}

namespace StockComboControl
{
    using renrirel;
    using renrirel.Libs;

    /// <summary>
    /// Stock picker: its master is the program's stock code master (or the broker's stock master before that is loaded); a picked stock becomes the program's
    /// current stock (chart, order and alert pages follow it).
    /// </summary>
    public class StockComboCtrl : CodeComboCtrlBase
    {
        public BindingList<MCODE> MasterList { get; set; }

        public void SetMaster(Main main)
        {
            MasterList = main._CodeMaster != null && main._CodeMaster.ALLs.Count > 0 ? main._CodeMaster.ALLs
                : new BindingList<MCODE>(main._YConnect.GetMaster().Select(m => new MCODE(m.market, m.code, m.codename, m.stand)).ToList());
            Fill(main, MasterList.Select(x => new Entry { code = x.code, codename = x.codename, chosung = x.chosung }));
        }

        protected override void Request(string code)
        {
            _Main.ReqeustNewCodeKey(code);
        }
    }
}
