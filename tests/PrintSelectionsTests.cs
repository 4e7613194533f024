using System;
using System.Threading;
using System.Windows.Forms;
using RaldaLin;
using Xunit;

namespace Tests
{
    [Collection("stand-in")]
    public class PrintSelectionsTests
    {
        private static T Find<T>(Form window, string name) where T : Control
        {
            // Searches nested containers too; a missing name throws IndexOutOfRangeException from
            // the empty result rather than returning null.
            return (T)window.Controls.Find(name, true)[0];
        }

        private static string SendAndWaitForTheReply(Form window)
        {
            var reply = Find<Label>(window, "labelReply");
            Find<Button>(window, "buttonSend").PerformClick();
            var until = DateTime.Now.AddSeconds(10);
            // Pumps the message loop so the window can handle its reply while the test thread
            // waits; after 10 seconds it returns whatever the label holds, possibly empty. It
            // waits only while the label is empty, so a second send returns at once unless the
            // click clears the earlier reply.
            while (reply.Text == string.Empty && DateTime.Now < until)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return reply.Text;
        }

        [Fact]
        public void TheWindowPricesAndSendsTheLetter()
        {
            using (var window = new PrintSelections(StandIn.WritePdf(3)))
            {
                window.Show();
                // Read right after Show, before any choice is made, and printed with two decimals.
                Assert.Equal("0.30", Find<Label>(window, "labelServiceCharge").Text);
                Find<ComboBox>(window, "comboBoxPrintType").SelectedItem = "Black and White";
                Find<ComboBox>(window, "comboBoxPaper").SelectedIndex = 1;
                Find<ComboBox>(window, "comboBoxEnvelope").SelectedIndex = 1;
                Find<ComboBox>(window, "comboBoxExtras").SelectedIndex = 1;
                // 0.85 postage + 0.30 service charge + 3 pages at 0.08 + 1.10 extras + 0.25 envelope
                Assert.Equal("2.74", Find<Label>(window, "labelTotal").Text);

                Find<TextBox>(window, "textBoxLoginId").Text = "alice";
                Find<TextBox>(window, "textBoxPassword").Text = "letters1";
                Find<TextBox>(window, "textBoxReceiverName").Text = "Bob Smith";
                Find<TextBox>(window, "textBoxAddressLine1").Text = "1 High Street";
                Find<TextBox>(window, "textBoxPostCode").Text = "AB1 2CD";
                var reply = SendAndWaitForTheReply(window);

                Assert.StartsWith("Letter PL", reply);
                Assert.Contains("to Bob Smith", reply);
                Assert.Contains("Cost 2.74", reply);

                Find<TextBox>(window, "textBoxPassword").Text = "wrong";
                Assert.Equal("101: The login id or password is wrong", SendAndWaitForTheReply(window));
            }
        }

        [Fact]
        public void ChangingTheCountryCodeReloadsTheZonesAndTheirChoices()
        {
            using (var window = new PrintSelections(StandIn.WritePdf(3)))
            {
                // Index 1 costs 0.08 a page in zone 1, but the total expected below prices the
                // pages at 0.05, so the paper prices come from the reloaded zone.
                Find<ComboBox>(window, "comboBoxPaper").SelectedIndex = 1;

                // The window is never shown here, so the reload happens on setting Value alone.
                Find<NumericUpDown>(window, "numericCountryCode").Value = 2;

                Assert.Equal("Europe Airmail", Find<ComboBox>(window, "comboBoxPostage").Text);
                Assert.Equal("0.45", Find<Label>(window, "labelServiceCharge").Text);
                Assert.Equal(2, Find<ComboBox>(window, "comboBoxExtras").Items.Count);
                // 1.70 postage + 0.45 service charge + 3 pages at 0.05 + 0.25 envelope, no extras
                Assert.Equal("2.55", Find<Label>(window, "labelTotal").Text);
            }
        }
    }
}
