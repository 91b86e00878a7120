/*
 * Opens the main window, waits for the device connection, and checks that its first control is a
 * tab control with three pages holding, in order, the dashboard, registration and settings
 * controls.
 */
using System.Windows.Forms;
using Xunit;

namespace facet.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowShowsItsThreeScreensConnected()
        {
            Ui.Run(() =>
            {
                FaceMainForm form = new FaceMainForm();
                form.Show();
                Assert.True(Ui.WaitFor(() => form.m_devConnected));
                // The cast throws, failing the test, if the form's first control is not the tab
                // control.
                TabControl tabs = (TabControl)form.Controls[0];
                Assert.Equal(3, tabs.TabPages.Count);
                Assert.IsType<UserCtrl_DashBoard>(tabs.TabPages[0].Controls[0]);
                Assert.IsType<UserCtrl_Regist>(tabs.TabPages[1].Controls[0]);
                Assert.IsType<UserCtrl_Settings>(tabs.TabPages[2].Controls[0]);
                form.Close();
            });
        }
    }
}
