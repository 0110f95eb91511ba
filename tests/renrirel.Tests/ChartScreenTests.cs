using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using renrirel.Page;
using Xunit;

namespace renrirel.Tests
{
    /// <summary>The stock and sector chart screens doing their jobs in the workspace Main builds after the sign-ins.</summary>
    public class ChartScreenTests
    {
        /// <summary>The steps behind the service sign-in: the broker sign-in and its account, then the workspace.</summary>
        internal static Main Workspace()
        {
            WindowsFormsSynchronizationContext.AutoInstall = false;
            // the service sign-in sets the user (internal to the program)
            typeof(Main).Assembly.GetType("renrirel.Connect.Connector_BP").GetProperty("ID").SetValue(null, "chart_tester");
            var main = new Main().WithoutStarterUpdate();
            main.Show();
            main.InitBroker();
            main.ChangeStep(Main.PAGE_STEP.GTLogin_Succeed);
            Pump(() => main.CurrentStep == Main.PAGE_STEP.GTLogin_Succeed);
            var login = main._Page1_YSLogin;
            Field<TextBox>(login, "textEdit아이디").Text = "TESTER";
            Field<TextBox>(login, "textEdit비밀번호").Text = "test1234";
            login.DoLogin();
            var panel = Field<Panel>(login, "panel계좌");
            Pump(() => panel.Visible);
            Field<TextBox>(login, "textEdit계좌비밀번호").Text = "0000";
            login.CheckAccount();
            Pump(() => main.IsWorkspaceBuilt);
            Assert.True(main.IsWorkspaceBuilt);
            return main;
        }

        internal static T Field<T>(object owner, string name) =>
            (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);

        internal static void Pump(Func<bool> done, int ms = 10000) => WrapperTests.Pump(done, ms);

        [Fact]
        public void StockChartShowsCandlesAndQuoteOfTheStockPicked()
        {
            using (var main = Workspace())
            {
                var info = main._Page3_GetStock._Page3_GetStock_RFold._Page_Content_Info;
                main.ReqeustNewCodeKey("005930");
                Pump(() => info.gridDefaultInfos.Count > 0 && info._MODEL_CODE_INFO.bReceive_Chart_Stock);
                Assert.Equal("삼성전자", info._MODEL_CODE_INFO.CODENAME);
                Assert.True(info.gridDefaultInfos[0].close > 0);
            }
        }
    }
}
