using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace vlfsdash_clone.Tests
{
    /// <summary>
    /// A shown dashboard, set up through its Setup dialog as a user does it.
    /// </summary>
    sealed class Dash : IDisposable
    {
        public readonly Form1 Form = new Form1();

        /// <summary>
        /// Shows the dashboard, which connects with the saved setup. Unless that is kept, the
        /// start is pointed at a port where nothing answers, as without LFS.
        /// </summary>
        public Dash(bool keepSavedSetup = false)
        {
            if (!keepSavedSetup)
                StartWithoutLfs();
            Form.Show();
        }

        /// <summary>
        /// Saves KPH and a port where nothing answers, and closes the message that the start's
        /// failed connection shows.
        /// </summary>
        public static void StartWithoutLfs()
        {
            Properties.Settings.Default.port = StandIn.FreePort();
            Properties.Settings.Default.speed = 3.6F;
            Properties.Settings.Default.Save();
            Ui.WhenOpen("MessageBox", box => box.Close());
        }

        public T Get<T>(string name)
        {
            return Ui.Field<T>(Form, name);
        }

        /// <summary>Fills the Setup dialog (opened from the Setup button) and presses OK.</summary>
        public void Setup(int port, bool mph = false, bool digital = false, int fuel = 10, bool ontop = false)
        {
            Ui.WhenOpen("Options", d =>
            {
                Ui.Field<TextBox>(d, "txtIP").Text = "127.0.0.1";
                Ui.Field<NumericUpDown>(d, "numPort").Value = port;
                Ui.Field<NumericUpDown>(d, "numReply").Value = StandIn.FreePort();
                Ui.Field<NumericUpDown>(d, "numInterval").Value = 10;
                Ui.Field<RadioButton>(d, mph ? "rbMPH" : "rbKPH").Checked = true;
                Ui.Field<CheckBox>(d, "chkDigital").Checked = digital;
                Ui.Field<CheckBox>(d, "chkOnTop").Checked = ontop;
                Ui.Field<NumericUpDown>(d, "numFuel").Value = fuel;
                Ui.Field<Button>(d, "btnOK").PerformClick();
            });
            Ui.Click(Get<PictureBox>("pbSetup"));
        }

        /// <summary>Sends one telemetry line and waits until the dashboard shows its car.</summary>
        public void Gauge(StandIn lfs, string line)
        {
            Get<Label>("lblCar").Text = "";
            lfs.Send("gauge " + line);
            Ui.Until(() => Get<Label>("lblCar").Text == line.Split(' ')[0]);
        }

        public bool Lit(string lamp)
        {
            Color c = ((Bitmap)Get<PictureBox>(lamp).Image).GetPixel(1, 1);
            Assert.True(c.R == 0x40 || c.R == 0xFF, lamp + " shows an unknown image");
            return c.R == 0xFF;
        }

        public void Dispose()
        {
            if (!Form.IsDisposed)
                Form.Close();
            Form.Dispose();
        }
    }
}
