/*
 * Checks the main form without a live connection, calling Dash.StartWithoutLfs before each Form1
 * is built. The first test shows the form and inspects its controls and menu. The second runs a
 * real message loop and quits from the Shown event, once for each exit path.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace vlfsdash_clone.Tests
{
    public class WindowTests
    {
        [Fact]
        public void Dashboard_OpensWithItsDialsLampsAndMenu()
        {
            Dash.StartWithoutLfs();
            using (Form1 form = new Form1())
            {
                form.Show();
                Assert.Equal(Color.Black, form.BackColor);
                Assert.Equal(FormBorderStyle.None, form.FormBorderStyle);
                Assert.Equal(6, form.Controls.OfType<AGauge.AGauge>().Count());
                PictureBox[] pictures = form.Controls.OfType<PictureBox>().ToArray();
                // All 14 picture boxes must carry an image, and the oil lamp's image is 50×50.
                Assert.Equal(14, pictures.Length);
                Assert.All(pictures, p => Assert.NotNull(p.Image));
                Assert.Equal(new Size(50, 50), Ui.Field<PictureBox>(form, "pcOil").Image.Size);
                Assert.Equal("N", Ui.Field<Label>(form, "lblGear").Text);
                Assert.Equal(new[] { "&Setup", "E&xit" }, form.ContextMenuStrip.Items.Cast<ToolStripItem>().Select(i => i.Text));
            }
        }

        [Fact]
        public void ExitButtonAndMenu_EndTheRunningDashboard()
        {
            // There are two ways to quit, tried in turn: pbExit's Click raised through Ui.Click,
            // and PerformClick on the context menu's Exit item.
            foreach (Func<Form1, Action> exit in new Func<Form1, Action>[] {
                f => () => Ui.Click(Ui.Field<PictureBox>(f, "pbExit")),
                f => () => Ui.Field<ToolStripMenuItem>(f, "exitToolStripMenuItem").PerformClick() })
            {
                Dash.StartWithoutLfs();
                Form1 form = new Form1();
                // Exiting from Shown runs inside Application.Run's loop. Run returns only once the
                // form has closed, and IsDisposed then confirms the form was closed and disposed.
                form.Shown += (s, e) => exit(form)();
                Application.Run(form);
                Assert.True(form.IsDisposed);
            }
        }
    }
}
