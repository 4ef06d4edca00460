/*
 * Runs each coding method end to end on files in a test folder and checks both the result files
 * and the messages each run shows. The cases cover Base64 and hex round trips with and without the
 * verification pass, input that fails to decode, checksum files checked by the system tools,
 * German messages, and the progress window's pause, resume and cancel buttons.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;
using static ralviren.Tests.Ui;

namespace ralviren.Tests
{
    public class CodingTests : UiTest
    {
        [Fact]
        public void Base64_VerifiedRoundTrip_InLinesOfTheSetLength()
        {
            // With 64 characters per line, 1000 bytes give 1336 Base64 characters: 20 full lines
            // of 64 and a last line of 56, which is why the last line is left out of the length
            // check.
            Properties.Settings.Default.CoDecBase64MaxChars = 64;
            byte[] data = Data(1000);
            string source = Write("a.bin", data), coded = source + ".base64", back = Path.Combine(Dir, "b.bin");

            Assert.Equal(new[] { Box("Status", "SuccCodingDecoding") }, Coding(source, coded, "Bin -> Base64"));
            string[] lines = File.ReadAllLines(coded);
            Assert.All(lines.Take(lines.Length - 1), line => Assert.Equal(64, line.Length));
            Assert.Equal(Convert.ToBase64String(data), string.Concat(lines));
            // The verification pass must leave no .tmp file beside the source.
            Assert.False(File.Exists(source + ".tmp"));

            Assert.Equal(new[] { Box("Status", "SuccCodingDecoding") }, Coding(coded, back, "Base64 -> Bin"));
            Assert.Equal(data, File.ReadAllBytes(back));

            // other line lengths decode, but coded again they differ from the source
            string wrapped = Write("c.base64", Encoding.ASCII.GetBytes(
                Convert.ToBase64String(data, Base64FormattingOptions.InsertLineBreaks)));
            // InsertLineBreaks wraps at 76 characters, so coding the result again with
            // 64-character lines does not match this file and the run warns, while the decoded
            // bytes are still right.
            Assert.Equal(new[] { Box("Warning", "SuccCodingOkDecodingFailed") }, Coding(wrapped, back, "Base64 -> Bin"));
            Assert.Equal(data, File.ReadAllBytes(back));
        }

        [Fact]
        public void Hex_UnverifiedRoundTrip()
        {
            // With the verification pass off, each run reports that decoding was not tested.
            Properties.Settings.Default.verifyCodedFile = false;
            byte[] data = Data(120);
            string source = Write("a.bin", data), coded = source + ".hex", back = Path.Combine(Dir, "b.bin");

            Assert.Equal(new[] { Box("Status", "SuccCodingOkDecodingNotTested") }, Coding(source, coded, "Bin -> Hex"));
            // The first hex line holds 50 bytes, each as two upper-case digits and a space, so 120
            // bytes run past it.
            Assert.Equal(string.Concat(data.Take(50).Select(b => b.ToString("X2") + " ")), File.ReadLines(coded).First());

            Assert.Equal(new[] { Box("Status", "SuccCodingOkDecodingNotTested") }, Coding(coded, back, "Hex -> Bin"));
            Assert.Equal(data, File.ReadAllBytes(back));
        }

        [Fact]
        public void FailedCoding_ShowsItsErrorAlone_WithoutAVerification()
        {
            string text = Write("a.txt", Encoding.ASCII.GetBytes("zz !!!!\n"));
            foreach (string method in new[] { "Hex -> Bin", "Base64 -> Bin" })
            {
                // Exactly one message is expected: the format error, with no verification message
                // after it.
                string shown = Assert.Single(Coding(text, text + ".bin", method));
                Assert.StartsWith(Box("Error", "Err_InputFormatError"), shown);
            }
            // a target that cannot be created
            Assert.Contains("missing", Assert.Single(Coding(text, Path.Combine(Dir, "missing", "a.hex"), "Bin -> Hex")));
        }

        [Fact]
        public void Checksums_AreAcceptedBy_md5sum_and_sha1sum()
        {
            string source = Write("a.bin", Data(10000));
            foreach (string tool in new[] { "md5", "sha1" })
            {
                // Checksum runs are expected to show no message. The file is then checked with
                // md5sum or sha1sum -c run from the test folder, where exit code 0 means every
                // listed file matched.
                Assert.Empty(Coding(source, source + "." + tool, "Bin -> " + tool.ToUpper(), workerBoxes: 0));
                var check = Process.Start(new ProcessStartInfo(tool + "sum", "-c " + source + "." + tool)
                    { UseShellExecute = false, WorkingDirectory = Dir });
                check.WaitForExit();
                Assert.Equal(0, check.ExitCode);
            }
        }

        [Fact]
        public void GermanUiLanguage_GivesGermanRunMessages()
        {
            Properties.Settings.Default.UI_Language = "de-DE";
            string source = Write("a.bin", Data(100));
            Assert.Equal(new[] { "Status: Kodierung beendet; die Dekodierung des Ergebnisses ergab wieder die Quelldatei." },
                Coding(source, source + ".base64", "Bin -> Base64"));
        }

        [Fact]
        public void ProgressWindow_ShowsProgress_PausesContinuesAndCancels_ThenOffersOnlyClose()
        {
            // 6,000,000 bytes keep the run going long enough to click the buttons; at 1,048,576
            // bytes per MB that is about 5.72 MB, the total the label pattern expects to start
            // with 5.
            string source = Write("big.bin", Data(6000000));
            Run(() =>
            {
                var form = new Form_EncodingProgress(source, source + ".hex", "Bin -> Hex");
                form.Show();
                Button cancel = Field<Button>(form, "button_CancelEncoding"), pause = Field<Button>(form, "button_BreakEncoding"),
                    resume = Field<Button>(form, "button_ContinueEncoding"), close = Field<Button>(form, "button_CloseWindow");
                ProgressBar bar = Field<ProgressBar>(form, "progressBar1");
                // Waits until the bar has moved, so the run has started before the labels are
                // read.
                Answering(() => { }, () => bar.Value > 0);
                Assert.StartsWith(Msg("processing") + "... ", form.Text);
                Assert.Matches(@"^[\d.,]+ (Bytes|KB|MB)  / 5[\d.,]+ MB $", Field<Label>(form, "label_ProcessedBytes").Text);
                Assert.Matches(@"^\d\d:\d\d:\d\d / \d\d:\d\d:\d\d $", Field<Label>(form, "label_TimeExpired").Text);

                pause.PerformClick();
                Assert.Equal(Msg("Pause"), form.Text);
                Assert.True(resume.Visible && !pause.Visible);
                resume.PerformClick();
                Assert.Equal(Msg("Resume"), form.Text);
                Assert.True(pause.Visible && !resume.Visible);

                // Cancel ends the run with one ErrUserBreak status and leaves only the Close
                // button.
                Assert.Equal(new[] { Box("Status", "ErrUserBreak") }, Answering(cancel.PerformClick, () => close.Visible, workerBoxes: 1));
                Assert.False(cancel.Visible || pause.Visible || resume.Visible);
                close.PerformClick();
                // Closing a window that was opened with Show disposes it.
                Assert.True(form.IsDisposed);
            });
        }
    }
}
