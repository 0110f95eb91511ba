/*
 * Checks through a real main window that it starts on the GTLogin step with an uncancelled token,
 * and that ForceExit cancels that token.
 */
using System.Windows.Forms;
using Xunit;

namespace renrirel.Tests
{
    /// <summary>The start and the steps of the program, through the real main window.</summary>
    [Collection("Main")]
    public class MainTests
    {
        [Fact]
        public void StartsOnServiceSignInAndForceExitCancelsTheToken()
        {
            // No WinForms synchronization context is installed when the window is built.
            WindowsFormsSynchronizationContext.AutoInstall = false;
            using (var main = new Main())
            {
                Assert.Equal(Main.PAGE_STEP.GTLogin, main.CurrentStep);
                Assert.False(main.CancelTokenSource.IsCancellationRequested);

                main.ForceExit();

                Assert.True(main.CancelTokenSource.IsCancellationRequested);
            }
        }
    }
}
