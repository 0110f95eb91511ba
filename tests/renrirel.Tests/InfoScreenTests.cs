using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace renrirel.Tests
{
    /// <summary>The stock chart screen as the program creates it: its controls run their handlers.</summary>
    public class InfoScreenTests
    {
        static void Raise(Control c, string on, EventArgs e) =>
            c.GetType().GetMethod(on, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(EventArgs) }, null).Invoke(c, new object[] { e });

        [Fact]
        public void FoldButtonBetaOptionsAndMarketStrengthDoTheirJobs()
        {
            WindowsFormsSynchronizationContext.AutoInstall = false;
            using (var main = new Main())
            {
                var info = main._Page3_GetStock._Page3_GetStock_RFold._Page_Content_Info;
                T Find<T>(string name) where T : Control => (T)info.Controls.Find(name, true).Single();

                // The fold button hides the sub-indicator tree and shows it again.
                var tree = Find<TableLayoutPanel>("tableLayoutPanel14").ColumnStyles[0];
                Raise(Find<Control>("simpleButton지표테이블폴딩버튼"), "OnClick", EventArgs.Empty);
                Assert.Equal((SizeType.Percent, 0f), (tree.SizeType, tree.Width));
                Raise(Find<Control>("simpleButton지표테이블폴딩버튼"), "OnClick", EventArgs.Empty);
                Assert.Equal((SizeType.Absolute, 190f), (tree.SizeType, tree.Width));

                // The beta option chosen is the set of betas the labels show.
                info._MODEL_RESULT_INFO.시장방향TEXTnon2 = "상승";
                info._MODEL_RESULT_INFO.시장베타non2 = 1.25;
                Find<ComboBox>("comboBoxEdit베타옵션").SelectedIndex = 5;
                Assert.Equal("상승", Find<Control>("labelControl시장방향").Text);
                Assert.Equal("1.25", Find<Control>("labelControl시장베타").Text);

                // Once the screen has loaded, the market-strength slider sets the split count,
                // ten points a split.
                Raise(info, "OnLoad", EventArgs.Empty);
                Find<TrackBar>("trackBar시장강도").Value = 73;
                Assert.Equal(7, info._MODEL_RESULT_INFO.SPLIT_COUNT);
            }
        }
    }
}
