using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FullMotion.LiveForSpeed.InSim;
using Xunit;

namespace vlfsdash_clone.Tests
{
    public class SetupTests
    {
        [Fact]
        public void SetupOk_AppliesSavesAndConnects()
        {
            using (StandIn lfs = new StandIn())
            using (Dash dash = new Dash())
            {
                dash.Setup(lfs.Port, mph: true, digital: true, fuel: 20, ontop: true);
                string isi = lfs.WaitFor("IS_ISI");
                // Waiting for SMALL_SSG as well means OutGauge was asked for, so the connection is
                // complete before the form is checked.
                lfs.WaitFor("SMALL_SSG");

                Properties.Settings saved = Properties.Settings.Default;
                // The reply port is the free port typed into the dialog, so finding the saved
                // value in IS_ISI shows the dialog's value reached both the settings and the
                // connection.
                Assert.Contains("IName 'LFS MoTeC', UDPPort " + saved.replyport, isi);
                Assert.Equal(InSimHandler.HandlerState.Connected, dash.Get<InSimHandler>("h").State);
                Assert.Equal("MPH", dash.Get<Label>("lblSpeedText").Text);
                Assert.True(dash.Form.TopMost);
                // MPH is held as the factor 2.24 from metres per second, where the constructor's
                // KPH was 3.6.
                Assert.Equal(2.24F, dash.Get<float>("speedformat"));
                Assert.Equal(20, dash.Get<int>("fuelAlarm"));
                Assert.True(dash.Get<bool>("digital"));

                // What a restart reads back.
                saved.Reload();
                Assert.Equal(new object[] { "127.0.0.1", lfs.Port, 2.24F, true, true, 20 },
                    new object[] { saved.ip, saved.port, saved.speed, saved.OnTop, saved.digital, saved.fuel });

                // Closing the window closes the connection.
                dash.Form.Close();
                lfs.WaitFor("TINY_CLOSE");

                // A restart restores the saved setup and connects with it.
                using (Dash restarted = new Dash(keepSavedSetup: true))
                {
                    Assert.Contains("UDPPort " + saved.replyport, lfs.WaitFor("IS_ISI"));
                    lfs.WaitFor("SMALL_SSG");
                    Assert.Equal("MPH", restarted.Get<Label>("lblSpeedText").Text);
                    Assert.True(restarted.Form.TopMost);
                    Assert.Equal(20, restarted.Get<int>("fuelAlarm"));
                    Assert.True(restarted.Get<bool>("digital"));
                    restarted.Gauge(lfs, "XRT 5234 33.3 0.85 0.5 3 -");
                    // 33.3 m/s times the saved MPH factor 2.24 is 74.592, shown as 75.
                    Assert.Equal("75", restarted.Get<Label>("lblSpeed").Text);
                }
            }
        }

        [Fact]
        public void SetupCancel_ShowsTheSavedValuesAndChangesNothing()
        {
            using (Dash dash = new Dash())
            {
                Properties.Settings saved = Properties.Settings.Default;
                int port = saved.port;
                decimal shown = 0;
                Ui.WhenOpen("Options", d =>
                {
                    shown = Ui.Field<NumericUpDown>(d, "numPort").Value;
                    // Any value other than the saved port, so a Cancel that applied it would show
                    // in the checks below.
                    Ui.Field<NumericUpDown>(d, "numPort").Value = port == 1 ? 2 : 1;
                    Ui.Field<RadioButton>(d, "rbMPH").Checked = true;
                    Ui.Field<Button>(d, "btnCancel").PerformClick();
                });
                dash.Get<ToolStripMenuItem>("setupToolStripMenuItem").PerformClick();

                Assert.Equal(port, shown);
                Assert.Equal(port, saved.port);
                Assert.Equal(port, dash.Get<int>("port"));
                // These are the 3.6 and KPH that the Dash constructor saved, which the dialog's
                // MPH choice must not replace.
                Assert.Equal(3.6F, dash.Get<float>("speedformat"));
                Assert.Equal("KPH", dash.Get<Label>("lblSpeedText").Text);
            }
        }

        [Fact]
        public void SetupToAPortWithoutLfs_SavesAndReportsTheFailure()
        {
            using (Dash dash = new Dash())
            {
                int port = StandIn.FreePort();
                string message = null;
                Ui.WhenOpen("MessageBox", box =>
                {
                    // The message text is found among the box's private string fields, taking the
                    // first one that mentions LFS.
                    message = box.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance)
                        .Select(f => f.GetValue(box) as string).FirstOrDefault(s => s != null && s.Contains("LFS"));
                    box.Close();
                });
                dash.Setup(port);

                Assert.Contains("could not connect to LFS", message);
                Assert.Equal(port, Properties.Settings.Default.port);
                Assert.NotEqual(InSimHandler.HandlerState.Connected, dash.Get<InSimHandler>("h").State);
            }
        }
    }
}
