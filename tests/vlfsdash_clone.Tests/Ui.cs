using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// The dashboard's forms share one UI; the tests take turns with it.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace vlfsdash_clone.Tests
{
    /// <summary>
    /// Reaches into the forms the way a user would: clicks, dialog buttons, and reading controls.
    /// </summary>
    static class Ui
    {
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        public static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, Any).GetValue(o);
        }

        /// <summary>Raises a control's Click event, as a mouse click does.</summary>
        public static void Click(Control c)
        {
            typeof(Control).GetMethod("OnClick", Any).Invoke(c, new object[] { EventArgs.Empty });
        }

        /// <summary>Pumps the UI until the condition holds, or fails after the timeout.</summary>
        public static void Until(Func<bool> done, int ms = 5000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(5);
            }
            Assert.True(done());
        }

        /// <summary>
        /// Runs act on the first shown form whose type name contains typeName, from inside the
        /// modal loop that shows it (a dialog or a message box).
        /// </summary>
        public static void WhenOpen(string typeName, Action<Form> act)
        {
            System.Windows.Forms.Timer t = new System.Windows.Forms.Timer { Interval = 50 };
            t.Tick += (s, e) =>
            {
                Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Visible && x.GetType().Name.Contains(typeName));
                if (f != null)
                {
                    t.Dispose();
                    act(f);
                }
            };
            t.Start();
        }
    }
}
