/*
 * Checks that the AxChampionCommAgent wrapper passes login and request calls to the component and
 * raises its reply event with the wrapper as sender. The handler records the request id and reads
 * reply fields, and the test pumps UI messages until it fires.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using AxChampionCommAgentLib;
using Xunit;

namespace renrirel.Tests
{
    public class WrapperTests
    {
        /// <summary>Runs the UI thread's messages until the condition holds (events come posted to it).</summary>
        internal static void Pump(Func<bool> done, int ms = 5000)
        {
            var clock = Stopwatch.StartNew();
            while (!done() && clock.ElapsedMilliseconds < ms)
            {
                // DoEvents dispatches posted messages so the handler can run on this thread, and
                // the 10 ms sleep stops a busy spin. Pump returns quietly on timeout, so callers
                // must assert afterwards.
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        [Fact]
        public void ForwardsCallsToTheComponentAndRaisesItsEventsThroughTheMulticaster()
        {
            using (var agent = new AxChampionCommAgent())
            {
                agent.CreateControl(); // as YConnect.Init does
                int replied = 0;
                string tr = null, name = null;
                agent.OnGetTranData += (sender, e) =>
                {
                    Assert.Same(agent, sender);
                    replied = e.nRequestId;
                    tr = agent.GetCommRecvOptionValue(0);
                    name = agent.GetTranOutputData("stscur", "OutRec1", "SNAME", 0);
                };

                Assert.Equal(-7, agent.CommLoginPartner(1030, "TESTER", "wrong", "", ""));
                Assert.Equal(0, agent.CommLoginPartner(1030, "TESTER", "test1234", "", ""));
                int id = agent.CreateRequestID();
                agent.SetTranInputData(id, "stscur", "InRec1", "SCODE", "005930");
                Assert.Equal(id, agent.RequestTran(id, "stscur", "", 20));
                // Zero shows RequestTran returned before the handler ran, because the event waits
                // for messages to be pumped.
                Assert.Equal(0, replied);
                Pump(() => replied != 0);

                Assert.Equal(id, replied);
                Assert.Equal("stscur", tr);
                Assert.Equal("삼성전자", name);
            }
        }
    }
}
