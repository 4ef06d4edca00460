/*
 * Drives the main window through its inputs and runs. It checks the colours of the three inputs
 * and the state of the Encode button as they change, the proposed target name for each method, the
 * refusal of a target that cannot be written or equals the source, repeated short runs, the
 * restored inputs at the next start, and ending the program from the menu. Controls are looked up
 * by their field names as strings, so a field renamed in the form must be renamed here too.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;
using static ralviren.Tests.Ui;

namespace ralviren.Tests
{
    public class MainWindowTests : UiTest
    {
        static TextBox Source(Form main) => Field<TextBox>(main, "textBox_Quelldatei");
        static TextBox Target(Form main) => Field<TextBox>(main, "textBox_Zieldatei");
        static ComboBox Method(Form main) => Field<ComboBox>(main, "comboBox_waehleKodierung");
        static Button Encode(Form main) => Field<Button>(main, "button_Kodieren");

        /// <summary>
        /// Shows the main window and fills in the source and method, leaving the target to the
        /// form.
        /// </summary>
        static Form Open(string source, string method)
        {
            var main = new Form_Hauptformular();
            main.Show();
            Source(main).Text = source;
            Method(main).SelectedItem = method;
            return main;
        }

        [Fact]
        public void Fields_TurnPinkOrGreen_EncodeWaitsForAllThree_AndTheTargetIsProposed()
        {
            string source = Write("a.bin", Data(10));
            Run(() =>
            {
                // A source that does not exist turns pink and keeps Encode off, while a known
                // method is green.
                Form main = Open(source + ".missing", "Bin -> Base64");
                Assert.Equal(Color.LightPink, Source(main).BackColor);
                Assert.Equal(Color.LightGreen, Method(main).BackColor);
                Assert.False(Encode(main).Enabled);

                Source(main).Text = source;
                Assert.Equal(Color.LightGreen, Source(main).BackColor);
                // The proposed target is the source name plus the method's extension, for example
                // a.bin.base64.
                Assert.Equal(source + ".base64", Target(main).Text);
                Assert.Equal(Color.LightGreen, Target(main).BackColor);
                Assert.True(Encode(main).Enabled);
                foreach (string extension in new[] { "hex", "md5", "sha1" })
                {
                    // Picks the method whose name ends in the extension, ignoring case, so md5
                    // finds the name ending in MD5.
                    Method(main).SelectedItem = Method(main).Items.Cast<string>().Single(m => m.EndsWith(extension, System.StringComparison.OrdinalIgnoreCase));
                    Assert.Equal(source + "." + extension, Target(main).Text);
                }

                // Each input alone can switch Encode off: an empty target or an unknown method
                // turns pink.
                Target(main).Text = "";
                Assert.Equal(Color.LightPink, Target(main).BackColor);
                Assert.False(Encode(main).Enabled);
                Method(main).Text = "Bin -> Nothing";
                Assert.Equal(Color.LightPink, Method(main).BackColor);
                main.Close();
            });
        }

        [Fact]
        public void UnwritableTarget_OrTheSourceAsTarget_ShowsErrAccessOutputFile_AndStartsNoRun()
        {
            string source = Write("a.bin", Data(10)), missing = Path.Combine(Dir, "missing", "a.hex");
            // A target in a folder that does not exist and the source itself must each give one
            // ErrAccessOutputFile message and leave the main window up.
            foreach (string target in new[] { missing, source })
            {
                Run(() =>
                {
                    Form main = Open(source, "Bin -> Hex");
                    Target(main).Text = target;
                    string shown = Assert.Single(Answering(Encode(main).PerformClick, () => true, closeProgress: true));
                    Assert.StartsWith(Msg("ErrAccessOutputFile") + ": ", shown);
                    Assert.True(main.Visible);
                    main.Close();
                });
            }
            // No file was created, and the source bytes are unchanged.
            Assert.False(File.Exists(missing));
            Assert.Equal(Data(10), File.ReadAllBytes(source));
        }

        [Fact]
        public void ShortRuns_BringTheMainWindowBack_AndAllThreeInputsComeBackAtTheNextStart()
        {
            Properties.Settings.Default.RememberFormData = true;
            byte[] data = Data(10);
            string source = Write("a.base64", Encoding.ASCII.GetBytes(System.Convert.ToBase64String(data)));
            string target = Path.Combine(Dir, "own.bin");
            Run(() =>
            {
                Form main = Open(source, "Base64 -> Bin");
                Target(main).Text = target;
                // Five runs in a row must each report success and bring the main window back.
                for (int run = 0; run < 5; run++)
                {
                    Assert.Equal(new[] { Box("Status", "SuccCodingDecoding") },
                        Answering(Encode(main).PerformClick, () => true, workerBoxes: 1, closeProgress: true));
                    Assert.True(main.Visible);
                }
                Assert.Equal(data, File.ReadAllBytes(target));
                main.Close();

                // A new main window, not even shown, must already hold the three inputs of the
                // last run and allow Encode.
                var next = new Form_Hauptformular();
                Assert.Equal(source, Source(next).Text);
                Assert.Equal(target, Target(next).Text);
                Assert.Equal("Base64 -> Bin", Method(next).Text);
                Assert.True(Encode(next).Enabled);
                next.Close();
            });
        }

        [Fact]
        public void ProgramExit_EndsTheProgram()
        {
            Run(() =>
            {
                var main = new Form_Hauptformular();
                // The timer fires inside the message loop of Application.Run and clicks Exit; Run
                // returns only once the main window has closed.
                var timer = new Timer { Interval = 100 };
                timer.Tick += (sender, e) =>
                {
                    timer.Stop();
                    Field<ToolStripMenuItem>(main, "exitToolStripMenuItem").PerformClick();
                };
                timer.Start();
                Application.Run(main);
                Assert.True(main.IsDisposed);
            });
        }
    }
}
