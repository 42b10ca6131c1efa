using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using A;
using SeriousBit.Licensing;
using ZenleRex.TaxEngine;
using Xunit;

namespace ZenleRex.Tests
{
    /// <summary>The US program's licence manager (A.BG) keeps its check in force.</summary>
    public class LicenceManagerTests
    {
        private static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        [Fact]
        public void ASerialTypedIntoTheLicenceManagerIsRefusedAndNothingIsLicensed()
        {
            string keyName = ApplicationStorage.KeyName;
            // Settings go to a key of the test's own, so the user's stored licence neither affects
            // the test nor is changed by it. The key is restored in finally.
            ApplicationStorage.KeyName = @"\ZenleRexLicenceTests";
            string caption = null;
            try
            {
                using (BG form = new BG())
                {
                    // AB is non-public; the form needs a SerialsManager to check serials with.
                    typeof(BG).GetProperty("AB", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, new SerialsManager());
                    form.Show();
                    Timer timer = new Timer { Interval = 200 };
                    timer.Tick += delegate
                    {
                        // The first form other than the manager is taken as the error box; its
                        // caption is kept and it is closed.
                        Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != form);
                        if (box != null) { caption = box.Text; box.Close(); timer.Stop(); }
                    };
                    timer.Start();
                    // Setting the text runs the check. The serial has the right shape but is not
                    // valid.
                    Field<TextBox>(form, "serialTextBox").Text = "ABCDE-FGHIJ-KLMNO-PQRST-UVWXY-Z1234";
                    timer.Dispose();
                    Assert.Equal("License Error", caption);
                    Assert.False(Field<GroupBox>(form, "activateGroup").Enabled);
                }
                // A refused serial must leave nothing stored and nothing licensed.
                Assert.Equal("", ApplicationStorage.M("SN2"));
                Assert.NotEqual("1", ApplicationStorage.M("ENC"));
                Assert.False(ApplicationStorage.Q(new SerialsManager()));
            }
            finally
            {
                ApplicationStorage.KeyName = keyName;
            }
        }
    }
}
