using System;
using System.Windows.Forms;

namespace vlfsdash_clone
{
    /// <summary>
    /// The setup dialog. It opens showing the saved settings; Form1 reads the values below after
    /// OK and saves them itself.
    /// </summary>
    public partial class Options : Form
    {
        public Options()
        {
            InitializeComponent();
            Properties.Settings s = Properties.Settings.Default;
            txtIP.Text = s.ip;
            numPort.Value = s.port;
            numReply.Value = s.replyport;
            numInterval.Value = s.interval;
            // The same literal Form1 compares with, so a saved MPH choice reads back as MPH.
            rbMPH.Checked = s.speed == 2.24F;
            rbKPH.Checked = !rbMPH.Checked;
            chkOnTop.Checked = s.OnTop;
            chkDigital.Checked = s.digital;
            numFuel.Value = s.fuel;
        }

        public string ip { get { return txtIP.Text; } }
        public int port { get { return (int)numPort.Value; } }
        public int reply { get { return (int)numReply.Value; } }
        public int interval { get { return (int)numInterval.Value; } }
        public float speedformat { get { return rbMPH.Checked ? 2.24F : 3.6F; } }
        public bool ontop { get { return chkOnTop.Checked; } }
        public bool digital { get { return chkDigital.Checked; } }
        public int fuel { get { return (int)numFuel.Value; } }
    }
}
