/*
 * Runs the update check against a one-shot HTTP server on loopback, and the settings dialog
 * against the stored settings. The update test reads the result labels for a higher version, an
 * equal version, an unreadable answer and no server at all. The settings test clicks Cancel, then
 * OK, and reloads the settings from disk to check what was saved.
 */
using System.Configuration;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using Xunit;
using static ralviren.Tests.Ui;

namespace ralviren.Tests
{
    public class DialogTests : UiTest
    {
        /// <summary>Asks a server on loopback that answers once with answer; null: nothing listens.</summary>
        static Form_CheckForUpdates Check(string answer, out bool newer)
        {
            // Port 0 lets the system pick a free port, which the URL then carries.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            Properties.Settings.Default.Security_UpdateCheckURL =
                "http://localhost:" + ((IPEndPoint)listener.LocalEndpoint).Port + "/version";
            // With no answer the listener stops before the request arrives, so the connection is
            // refused and the check takes its failure path.
            if (answer == null) { listener.Stop(); }
            else listener.BeginAcceptTcpClient(result =>
            {
                using (TcpClient client = listener.EndAcceptTcpClient(result))
                {
                    NetworkStream stream = client.GetStream();
                    // Reads the request once and ignores it; the reply gives Content-Length as
                    // answer.Length, which equals the byte count for ASCII text.
                    stream.Read(new byte[4096], 0, 4096);
                    byte[] reply = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: " + answer.Length
                        + "\r\nConnection: close\r\n\r\n" + answer);
                    stream.Write(reply, 0, reply.Length);
                }
            }, null);
            var form = new Form_CheckForUpdates();
            // The call blocks until the reply arrives or its 3000 ms timeout passes, so the
            // listener can be stopped right after it.
            newer = form.NewUpdateAvailable("1.0.0.0", false);
            listener.Stop();
            return form;
        }

        [Fact]
        public void UpdateCheck_IsTrueOnlyForAHigherVersion_AndSaysWhatItFound()
        {
            Run(() =>
            {
                bool newer;
                Form form = Check("1.1.0.0", out newer);
                Assert.True(newer);
                Assert.Contains("1.0.0.0", Field<Label>(form, "label_CurrentVersion").Text);
                Assert.Contains("1.1.0.0", Field<Label>(form, "label_NewestVersion").Text);

                Check("1.0.0.0", out newer);
                Assert.False(newer);
                // "no version" makes the Version parse throw, and null leaves no server to answer;
                // both end in the failure text and false.
                foreach (string answer in new[] { "no version", null })
                {
                    form = Check(answer, out newer);
                    Assert.False(newer);
                    Assert.StartsWith("The update check failed", Field<Label>(form, "label_Result").Text);
                }
            });
        }

        [Fact]
        public void SettingsDialog_OkSavesTheValues_CancelLeavesThem()
        {
            // the update address still at its default, as at a first start: mono saved such values empty
            SettingsPropertyValueCollection values = Properties.Settings.Default.PropertyValues;
            // Replacing the value with a fresh one puts the update address back to its default
            // with nothing stored, as at a first start.
            values.Remove("Security_UpdateCheckURL");
            values.Add(new SettingsPropertyValue(Properties.Settings.Default.Properties["Security_UpdateCheckURL"]));
            Run(() =>
            {
                // Cancel goes first, so the asserts on the second pass check that Cancel saved
                // nothing.
                foreach (string button in new[] { "button_Cancel", "button_OK" })
                {
                    var dialog = new Form_Einstellungen();
                    dialog.Show();
                    CheckBox verify = Field<CheckBox>(dialog, "checkBox_verifyCodedFile");
                    NumericUpDown maxChars = Field<NumericUpDown>(dialog, "numericUpDown_Base64MaxChars");
                    ComboBox language = Field<ComboBox>(dialog, "comboBox_UILanguage");
                    Assert.True(verify.Checked);
                    Assert.Equal(76, maxChars.Value);
                    Assert.Equal("default", language.Text);
                    verify.Checked = false;
                    maxChars.Value = 64;
                    language.SelectedItem = "de-DE";
                    Field<Button>(dialog, button).PerformClick();
                    Assert.True(dialog.IsDisposed);
                }
                // Reload reads the values back from user.config, so the asserts test what Save
                // wrote, including the address the dialog never shows.
                Properties.Settings.Default.Reload();
                Assert.False(Properties.Settings.Default.verifyCodedFile);
                Assert.Equal(64, Properties.Settings.Default.CoDecBase64MaxChars);
                Assert.Equal("de-DE", Properties.Settings.Default.UI_Language);
                // what the dialog does not show is saved with its value too
                Assert.Equal("http://localhost:8765/version", Properties.Settings.Default.Security_UpdateCheckURL);
            });
        }
    }
}
