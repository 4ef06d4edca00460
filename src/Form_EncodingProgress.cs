using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.Globalization;
using System.Resources;
using System.Reflection;
using System.IO;
using System.Security.Cryptography;
using System.Text.RegularExpressions;

namespace ralviren
{
    public partial class Form_EncodingProgress : Form
    {
        ResourceManager rm = 
            new ResourceManager("ralviren.Status_Messages", Assembly.GetExecutingAssembly());

        /// <summary>
        /// Set by DoWork for MD5 and SHA1; it suppresses the end-of-run messages.
        /// </summary>
        private bool isHashAlgorithm = false;
        /// <summary>
        /// Written by the UI buttons and polled by the worker loops.
        /// </summary>
        private bool isPaused = false;

        // Falls wir die Codierung prüfen wollen und die Prüfung 
        // im Hintergrund läuft, dann:
        // - zeigen wir die Bedienelemente zum Prüfen an
        // - verstecken wir die Bedienelemente zum Kodieren
        private bool verifyCodedFile = ralviren.Properties.Settings.Default.verifyCodedFile;

        // angekommene Parameter für die Kodierung sichern
        private string SrcFile = "";
        private string DstFile = "";
        private string EncAlgorithm = "";
        /// <summary>
        /// Reset before a verification pass, so estimates cover the current pass only.
        /// </summary>
        DateTime EncStartTime = new DateTime();


        // Kulturkennung (die ersten zwei Zeichen) aus der Spracheinstellung ermitteln
        private static string getCultureString(string LangString)
        {
            // Substring throws for a string shorter than two characters; the caller catches that.
            return LangString.Substring(0, 2);
        }

        // Konstruktor
        public Form_EncodingProgress(string SrcFile, string DstFile, string EncAlgorithm)
        {
            // sichere die übergebenden Parameter
            this.SrcFile = SrcFile;
            this.DstFile = DstFile;
            this.EncAlgorithm = EncAlgorithm;

            // Must run before the buttons are touched, because it creates them.
            InitializeComponent();

            // sichere die aktuelle Zeit
            EncStartTime = System.DateTime.Now;

            button_BreakEncoding.Visible = true;
            button_ContinueEncoding.Visible = false;

            // Bildschirmvorbelegungen
            button_CloseWindow.Visible = false;
            button_CancelEncoding.Visible = true;
            button_BreakEncoding.Visible = true;
            this.progressBar1.Value = 0;
        }

        // Kodierung erst starten, wenn das Fenster angezeigt wird
        // Start the coding only once the window is shown. The start is posted to the dialog's
        // own loop: mono raises Shown before ShowDialog's loop begins, and that loop disables
        // every form open then, a message box of the worker included.
        private void Form_EncodingProgress_Shown(object sender, EventArgs e)
        {
            this.BeginInvoke(new MethodInvoker(backgroundWorker_encoding.RunWorkerAsync));
        }

        // Vorzeichenbehaftete Dateigröße in String wandeln
        // und dabei die beste Einheit (Byte, KB, MB, GB ...) erkennen
        private string KBConvertToBestFit(long FileSize)
        {
            // Each threshold must be exceeded strictly, and later ones overwrite earlier ones.
            // Exactly 1024 stays "1024 Bytes ", while 1536 gives "1.50 KB " in an en-US culture.
            // "F" follows the thread's current culture, and the text always ends in a space.
            string BestFitSize = FileSize.ToString() + " Bytes ";
            if (FileSize > 1024)
            {
                double KBSize = (FileSize / 1024d);
                BestFitSize = KBSize.ToString("F") + " KB ";
            }
            if (FileSize > 1048576)
            {
                double MBSize = (FileSize / 1048576d);
                BestFitSize = MBSize.ToString("F") + " MB ";
            }
            if (FileSize > 1073741824)
            {
                double GBSize = (FileSize / 1073741824d);
                BestFitSize = GBSize.ToString("F") + " GB ";
            }
            return BestFitSize;
        }

        // vergleiche, ob beide Dateien identisch sind
        private bool FilesAreIdentically(string file1, string file2)
        {
            // Identical path strings count as the same file without opening either. Different
            // spellings of one path are compared by content.
            if (file1 == file2)
            {
                //Recieve filenames which is same. 
                return true;
            }

            //Open both files to read. 
            int file1byte;
            int file2byte;
            // Both files must exist and be readable; a failed open throws to the caller.
            FileStream fs1 = new FileStream(file1, FileMode.Open, FileAccess.Read);
            FileStream fs2 = new FileStream(file2, FileMode.Open, FileAccess.Read);

            // If both have different size then that both are different. 
            if (fs1.Length != fs2.Length)
            {
                // Close current streams. 
                fs1.Close();
                fs2.Close();

                // Return false if both are 'not' identical 
                return false;
            }


            // Compare byte by byte. 
            do
            {
                // Read one byte from each file. 
                file1byte = fs1.ReadByte();
                // The lengths are equal here, so both reads reach -1 on the same step. The loop
                // stops at the first differing byte or at end of file, and equality of the last
                // pair decides the result. Two empty files give -1 at once and count as identical.
                file2byte = fs2.ReadByte();
            }
            while (file1byte == file2byte && file1byte != -1);


            // Close open files. 
            fs1.Close();
            fs2.Close();

            // Return the success of the comparison. "file1byte" is 
            // equal to "file2byte" at this point only if the files are identical. 
            return ((file1byte == file2byte));
        }


        // Zeitbetrachtung: Sekunden als Input
        // Umrechnung der Zeit in <d,h,m,sec>
        private void CCTime(long in_sec, out int days, out int hours, out int minutes, out int seconds)
        {
            days = 0;
            hours = 0;
            minutes = 0;
            seconds = 0;

            // Each step needs strictly more than its unit. Exactly 86400 yields 0 days and 24
            // hours, and 3600 yields 0 hours and 60 minutes; the TimeSpan built in ProgressChanged
            // normalises these. The input must be non-negative.
            if (in_sec > 24 * 60 * 60)
            {
                days = (int)(in_sec / 86400);
                in_sec -= 86400 * days;
            }
            else
            {
                days = 0;
            }
            if (in_sec > 60 * 60)
            {
                hours = (int)(in_sec / 3600);
                in_sec -= 3600 * hours;
            }
            else
            {
                hours = 0;
            }
            if (in_sec > 60)
            {
                minutes = (int)(in_sec / 60);
                in_sec -= 60 * minutes;
            }
            else
            {
                minutes = 0;
            }
            seconds = (int)(in_sec);
        }


        // Kodiere (im Binary Mode) nach Base64 (aus int 0 ... 63)
        // ist beiden Fällen ist im Dateiheader das Codierungsformat ausgezeichnet
        // bei "normaler" Variante ist die Zeileninganglänge je Datenzeile stets die
        // maximal erlaubte Länge
        private bool EncodeTo_Base64(
            // CoDec Thread
            BackgroundWorker worker,
            DoWorkEventArgs e,
            // Source filename
            string SourceFileName,
            // Destination filename
            string DestinationFileName,
            // Verifikationsmodus (decodiere nochmal in temp-File)
            bool verify = false)
        {
            // The setting must convert to a 16-bit value. Otherwise this throws before any file is
            // opened.
            int CharsPerLine = Convert.ToInt16(ralviren.Properties.Settings.Default.CoDecBase64MaxChars);

            // Hintergrundthread abgebrochen
            if (worker.CancellationPending)
            {
                e.Cancel = true;
                return false;
            }

            // 3 Bytes aus der Base64 liefern immer 4 Zeichen im Eingabe-String
            byte[] byteIn = new byte[3];

            // Struktur mit Status-Informationen
            BWStatusContainer statusReport = new BWStatusContainer();
            statusReport.ModeVerify = verify;
            statusReport.SFN = SourceFileName;
            statusReport.DFN = DestinationFileName;
            statusReport.EncMethod = "Bin -> Base64";

            // Dateigröße
            FileInfo fileInfo = new FileInfo(SourceFileName);
            long SizeByteFile = fileInfo.Length;

            // Eingabe-Filestream öffnen
            FileStream fsIn = new FileStream(SourceFileName, FileMode.Open, FileAccess.Read);
            BinaryReader RawStreamIn = new BinaryReader(fsIn, System.Text.Encoding.UTF8);

            // Ausgabe-Filestream öffnen
            FileStream fsOut = null;
            try
            {
                fsOut = new FileStream(DestinationFileName, FileMode.Create);
                // new StreamWriter(Stream) writes UTF-8 without a byte order mark. A verified
                // Base64 source therefore has to be without one to compare equal.
                StreamWriter RawStreamOut = new StreamWriter(fsOut);
                int lineLen = 0;
                double percentage = 0.0;
                // 100 Prozentausgaben in der GUI
                int statusCnt = (int)SizeByteFile / 100;
                if (statusCnt == 0)
                {
                    statusCnt = 1;
                }
                // 3 Bytes einlesen und in 4 Base64-Zeichen wandeln
                for (Int64 i = 1; i <= SizeByteFile; i += 3)
                {
                    // Hintergrundthread abgebrochen
                    if (worker.CancellationPending)
                    {
                        e.Cancel = true;
                        break;
                    }
                    // Hintergrundthread Pause ist nicht aktiviert
                    if (!isPaused)
                    {
                        // ReadBytes returns fewer than three bytes only at end of file. i runs 1,
                        // 4, 7 … up to SizeByteFile, so a 10-byte file gives four groups, the last
                        // holding one byte and encoding as two characters plus "==". Each full
                        // group yields exactly four characters without padding, so the joined
                        // blocks equal the Base64 of the whole file.
                        byteIn = RawStreamIn.ReadBytes(3);
                        string encBlock = Convert.ToBase64String(byteIn);

                        // Ausgabe Base64 als '\n' separierte Zeile schreiben
                        RawStreamOut.Write(encBlock);
                        // lineLen grows in steps of four and a break comes only when it equals
                        // CharsPerLine exactly. The setting must be a positive multiple of four
                        // for lines to break, and the last line ends without a break unless it
                        // fills exactly.
                        lineLen += 4;

                        // wenn eine Ausgabezeile-Länge überschritten ist:
                        if (lineLen == CharsPerLine)
                        {
                            // Zeilenvorschub
                            RawStreamOut.WriteLine();
                            lineLen = 0;
                        }

                        // Statusinformationen ausgeben und Thread berichtigen
                        //
                        if (i % statusCnt == 0)
                        {
                            statusReport.Status = KBConvertToBestFit(i) + " / " + KBConvertToBestFit(SizeByteFile);
                            percentage = ((double)i / (double)SizeByteFile) * 100.0;
                            // The +1 keeps every reported value at least 1, so the time estimate
                            // in ProgressChanged, which divides by the percent, never divides by
                            // zero. The last report can reach 101, which is clamped. The other
                            // codec methods use the same +1.
                            worker.ReportProgress(
                                (int)percentage + 1, statusReport);
                        }
                    }
                    else
                    {
                        // Pausiere den Hintergrundthread
                        System.Threading.Thread.Sleep(1500);
                        // die 3 Bytes gehen sonst verloren
                        i = i - 3;
                    }
                }
                // Das benötigte Strukturresultat an Main melden (Vergleich der Eingabedateien und eventuelle Endeausgabe)
                e.Result = statusReport;

                // Alle Filehandles schließen
                RawStreamIn.Close();
                fsIn.Close();
                RawStreamOut.Close();
                fsOut.Close();

            }
            catch (Exception ex){
                // Dateien auch im Fehlerfall schließen / close the files on an error too
                RawStreamIn.Close();
                if (fsOut != null) { fsOut.Close(); }
                System.Windows.Forms.MessageBox.Show(ex.Message);
                return false;
            }

            return true;
        }


        // Dekodiere nach Bin aus Base64 im Zeilenstring-Format
        // ist beiden Fällen ist im Dateiheader das Codierungsformat ausgezeichnet
        // bei "normaler" Variante ist die Zeileninganglänge je Datenzeile stets die
        // maximal erlaubte Länge

        private bool DecodeFrom_Base64(
            // CoDec Thread
            BackgroundWorker worker,
            DoWorkEventArgs e,
            // Source filename
            string SourceFileName,
            // Destination filename
            string DestinationFileName,
            // Verifikationsmodus (decodiere nochmal in temp-File)
            bool verify = false)
        {
            // Hintergrundthread abgebrochen
            if (worker.CancellationPending)
            {
                e.Cancel = true;
                return false;
            }

            // Struktur mit Status-Informationen
            BWStatusContainer statusReport = new BWStatusContainer();
            statusReport.ModeVerify = verify;
            statusReport.SFN = SourceFileName;
            statusReport.DFN = DestinationFileName;
            statusReport.EncMethod = "Base64 -> Bin";

            FileStream fsIn = null, fsOut = null;
            try
            {
                // Vorbelegung Eingabedateigröße und eirichten von Ein- und Ausgabestreams
                FileInfo fileInfo = new FileInfo(SourceFileName);
                // Four Base64 characters carry three bytes, so 0.75 of the text length estimates
                // the decoded size. Line breaks and '=' padding are counted as well, so the figure
                // is only approximate.
                long SizeByteFile = (long)(fileInfo.Length * 0.75);

                fsIn = new FileStream(SourceFileName, FileMode.Open, FileAccess.Read);
                TextReader RawStreamIn = new StreamReader(fsIn);

                fsOut = new FileStream(DestinationFileName, FileMode.Create);
                BinaryWriter RawStreamOut = new BinaryWriter(fsOut);

                // Prozentausgabe
                string inLine; // Zeile mit Base64-Daten einlesen
                byte[] byte3 = new byte[3]; //Byte-Zeuch Base64 kann immer 3 gelesen werden
                char[] chrLine = new char[4]; //Byte-Zeuch
                double percentage = 0.0;
                Int64 i = 0;
                // 100 Prozentausgaben in der GUI
                int statusCnt = (int)SizeByteFile / 100;
                if (statusCnt == 0)
                {
                    statusCnt = 1;
                }
                // Daten einlesen und nach Binary wandeln
                while (true)
                {
                    // Hintergrundthread Pause nicht aktiviert
                    if (!isPaused)
                    {
                        // Eingabestring einlesen
                        inLine = RawStreamIn.ReadLine();

                        if (inLine == null)
                            break;

                        // Der StringReader wird benötigt um den B64-Eingabestring
                        // in den char[4]-Puffer chrLine einelsen zu können
                        System.IO.StringReader myBase64Decoder = new System.IO.StringReader(inLine);
                        // Only complete four-character groups are decoded, and one to three
                        // characters left at the end of a line are dropped. Every line must
                        // therefore hold a multiple of four characters, which the encoder keeps
                        // when CharsPerLine is a multiple of four.
                        while (myBase64Decoder.ReadBlock(chrLine, 0, 4) == 4)
                        {
                            try
                            {
                                // Hintergrundthread abgebrochen?
                                if (worker.CancellationPending)
                                {
                                    e.Cancel = true;
                                    // This break leaves only the group loop. The outer loop still
                                    // reads each remaining line and stops at its first group,
                                    // writing nothing, until ReadLine returns null.
                                    break;
                                }

                                // FromBase64CharArray returns three bytes for a full group and one
                                // or two for a group ending in '=' padding, so the last group of a
                                // file may write fewer bytes.
                                byte3 = Convert.FromBase64CharArray(chrLine, 0, 4);
                                RawStreamOut.Write(byte3);
                                // Statusinformationen ausgeben und Thread berichtigen
                                //
                                if (i % statusCnt == 0)
                                {
                                    statusReport.Status = KBConvertToBestFit(i) + " / " + KBConvertToBestFit(SizeByteFile);
                                    percentage = ((double)i / (double)SizeByteFile) * 100.0;
                                    worker.ReportProgress(
                                        (int)percentage + 1, statusReport);
                                }
                                // i advances by the four characters of each group, while
                                // SizeByteFile estimates output bytes. With 4000 characters the
                                // estimate is 3000 and i nears 4000, so the value can pass 100;
                                // ProgressChanged clamps it.
                                i += 4;
                            }
                            catch (FormatException ex)
                            {
                                System.Windows.Forms.MessageBox.Show(
                                    rm.GetString("Err_InputFormatError") + "\r\n\r\n" + ex.Message,
                                    rm.GetString("Error"));
                                RawStreamIn.Close();
                                RawStreamOut.Close();
                                fsOut.Close();
                                return false;
                            }
                        }
                    }
                    else
                    {
                        // Pausiere den Hintergrundthread
                        System.Threading.Thread.Sleep(1500);
                    }
                }
                // Das benötigte Strukturresultat an Main melden (Vergleich der Eingabedateien und eventuelle Endeausgabe)
                e.Result = statusReport;

                // Alle Filehandles schließen
                RawStreamIn.Close();
                fsIn.Close();
                RawStreamOut.Close();
                fsOut.Close();
            }
            catch (Exception ex){
                // Dateien auch im Fehlerfall schließen / close the files on an error too
                if (fsIn != null) { fsIn.Close(); }
                if (fsOut != null) { fsOut.Close(); }
                System.Windows.Forms.MessageBox.Show(ex.Message);
                return false;
            }
            return true;
        }


        // Kodiere nach Hex Dump (im Binary Mode)
        private bool EncodeTo_HexDump(
            // CoDec Thread
            BackgroundWorker worker,
            DoWorkEventArgs e,
            // Source filename
            string SourceFileName,
            // Destination filename
            string DestinationFileName,
            // Verifikationsmodus (decodiere nochmal in temp-File)
            bool verify = false)
        {
            // Hintergrundthread abgebrochen
            if (worker.CancellationPending)
            {
                e.Cancel = true;
                return false;
            }

            byte byteIn;

            // Struktur mit Status-Informationen
            BWStatusContainer statusReport = new BWStatusContainer();
            statusReport.ModeVerify = verify;
            statusReport.SFN = SourceFileName;
            statusReport.DFN = DestinationFileName;
            statusReport.EncMethod = "Bin -> Hex";

            // Dateigröße
            FileInfo fileInfo = new FileInfo(SourceFileName);
            long SizeByteFile = fileInfo.Length;

            // Eingabe-Filestream öffnen
            FileStream fsIn = new FileStream(SourceFileName, FileMode.Open, FileAccess.Read);
            BinaryReader RawStreamIn = new BinaryReader(fsIn);
            
            FileStream fsOut = null;
            try
            {
                // Ausgabe-Filestream öffnen
                fsOut = new FileStream(DestinationFileName, FileMode.Create);
                StreamWriter RawStreamOut = new StreamWriter(fsOut);
                int lineLen = 0;
                double percentage = 0.0;
                // 100 Prozentausgaben in der GUI
                int statusCnt = (int)SizeByteFile / 100;
                if (statusCnt == 0)
                {
                    statusCnt = 1;
                }
                // 1 Byte einlesen und in 2 HEX-ASCII wandeln
                for (Int64 i = 1; i <= SizeByteFile; i++)
                {
                    // Hintergrundthread abgebrochen
                    if (worker.CancellationPending)
                    {
                        e.Cancel = true;
                        break;
                    }

                    // Hintergrundthread Pause ist nicht aktiviert
                    if (!isPaused)
                    {
                        byteIn = RawStreamIn.ReadByte();
                        // Each byte becomes two uppercase hex digits and a space, three characters
                        // in all. The 3.04 estimate in DecodeFrom_HexDump depends on this layout
                        // and on 50 bytes per line.
                        string HexString = string.Format("{0:X2} ", byteIn);
                        // Ausgabe als '\n' separierte Zeilen schreiben
                        RawStreamOut.Write(HexString);
                        // lineLen counts bytes, so a full line is 150 characters before the break.
                        lineLen++;

                        // wenn maximale Zeileninganglänge überschritten ist:
                        if (lineLen == 50)
                        {
                            // Zeilenvorschub
                            RawStreamOut.WriteLine();
                            lineLen = 0;
                        }

                        // Statusinformationen ausgeben und Thread berichtigen
                        //
                        if (i % statusCnt == 0)
                        {
                            statusReport.Status = KBConvertToBestFit(i) + " / " + KBConvertToBestFit(SizeByteFile);
                            percentage = ((double)i / (double)SizeByteFile) * 100.0;

                            worker.ReportProgress(
                                (int)percentage + 1, statusReport);
                        }
                    }
                    else
                    {
                        // Pausiere den Hintergrundthread
                        System.Threading.Thread.Sleep(1500);

                        // das Byte geht sonst verloren
                        i--;
                    }
                }
                // Das benötigte Strukturresultat an Main melden (Vergleich der Eingabedateien und eventuelle Endeausgabe)
                e.Result = statusReport;

                // Alle Filehandles schließen
                RawStreamIn.Close();
                fsIn.Close();
                RawStreamOut.Close();
                fsOut.Close();
            }
            catch (Exception ex){
                // Dateien auch im Fehlerfall schließen / close the files on an error too
                RawStreamIn.Close();
                if (fsOut != null) { fsOut.Close(); }
                System.Windows.Forms.MessageBox.Show(ex.Message);
                return false;
            }

            return true;
        }


        // Dekodiere nach Bin aus Hex Dump
        private bool DecodeFrom_HexDump(
            // CoDec Thread
            BackgroundWorker worker,
            DoWorkEventArgs e,
            // Source filename
            string SourceFileName,
            // Destination filename
            string DestinationFileName,
            // Verifikationsmodus (decodiere nochmal in temp-File)
            bool verify = false)
        {
            // Hintergrundthread abgebrochen
            if (worker.CancellationPending)
            {
                e.Cancel = true;
                return false;
            }

            // Struktur mit Status-Informationen
            BWStatusContainer statusReport = new BWStatusContainer();
            statusReport.ModeVerify = verify;
            statusReport.SFN = SourceFileName;
            statusReport.DFN = DestinationFileName;
            statusReport.EncMethod = "Hex -> Bin";

            FileStream fsIn = null, fsOut = null;
            try
            {
                // Vorbelegung Eingabedateigröße und eirichten von Ein- und Ausgabestreams
                FileInfo fileInfo = new FileInfo(SourceFileName);
                // The divisor 3.04 is the encoder's text size per byte. A full line holds 50 bytes
                // as "XX " (150 characters) plus the two-character line break that WriteLine
                // writes on Windows, and 152 / 50 = 3.04. For 100 bytes the text is 304 characters
                // and the estimate is 100. A shorter last line makes it only approximate.
                long SizeByteFile = (long)(fileInfo.Length / 3.04);

                fsIn = new FileStream(SourceFileName, FileMode.Open, FileAccess.Read);
                TextReader RawStreamIn = new StreamReader(fsIn);

                fsOut = new FileStream(DestinationFileName, FileMode.Create);
                BinaryWriter RawStreamOut = new BinaryWriter(fsOut);

                // Prozentausgabe
                string inLine; //Zeile mit Hexstrings einlesen
                byte byteIn; // Byteumwandlung Hex -> Bin
                double percentage = 0.0;
                Int64 i = 0;
                // 100 Prozentausgaben in der GUI
                int statusCnt = (int)SizeByteFile / 100;
                if (statusCnt == 0)
                {
                    statusCnt = 1;
                }
                // Daten einlesen und nach Binary wandeln
                while (true)
                {
                    // Hintergrundthread Pause nicht aktiviert
                    if (!isPaused)
                    {
                        // Eingabezeile String zeilenweise einlesen
                        inLine = RawStreamIn.ReadLine();

                        if (inLine == null)
                            break;

                        // umwandeln in Einzelwestrings seperiert mit " " (HEX)
                        string[] bytes = inLine.Split(' ');

                        // jedes einzelne Byte (als HEX) in Binary wandeln
                        foreach (string b in bytes)
                        {
                            // Split(' ') yields empty strings for the trailing space of each line
                            // and for doubled spaces. They are skipped here, neither parsed nor
                            // counted.
                            if (b.Length > 0)
                            {
                                // byte.Parse with HexNumber accepts one or two hex digits in
                                // either case. A value above FF throws OverflowException, which is
                                // not a FormatException and falls to the outer catch.
                                try
                                {
                                    // Hintergrundthread abgebrochen?
                                    if (worker.CancellationPending)
                                    {
                                        e.Cancel = true;
                                        // As in the Base64 decoder, this leaves only the token
                                        // loop. Later lines are still read, each stopping at its
                                        // first token.
                                        break;
                                    }

                                    // Konvertierung Hex in Byte
                                    byteIn = byte.Parse(b, System.Globalization.NumberStyles.HexNumber);

                                    // alle HexStrings können wir nun in Binary schreiben
                                    RawStreamOut.Write(byteIn);

                                    // Statusinformationen ausgeben und Thread berichtigen
                                    if (i % statusCnt == 0)
                                    {
                                        statusReport.Status = KBConvertToBestFit(i) + " / " + KBConvertToBestFit(SizeByteFile);
                                        percentage = ((double)i / (double)SizeByteFile) * 100.0;
                                        worker.ReportProgress(
                                            (int)percentage + 1, statusReport);
                                    }
                                    i++;
                                }
                                catch (FormatException ex)
                                {
                                    System.Windows.Forms.MessageBox.Show(
                                        rm.GetString("Err_InputFormatError") + "\r\n\r\n" + ex.Message,
                                        rm.GetString("Error"));
                                    RawStreamIn.Close();
                                    RawStreamOut.Close();
                                    fsOut.Close();
                                    return false;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Pausiere den Hintergrundthread
                        System.Threading.Thread.Sleep(1500);
                    }
                }
                // Das benötigte Strukturresultat an Main melden (Vergleich der Eingabedateien und eventuelle Endeausgabe)
                e.Result = statusReport;

                // Alle Filehandles schließen
                RawStreamIn.Close();
                fsIn.Close();
                RawStreamOut.Close();
                fsOut.Close();
            }
            catch (Exception ex){
                // Dateien auch im Fehlerfall schließen / close the files on an error too
                if (fsIn != null) { fsIn.Close(); }
                if (fsOut != null) { fsOut.Close(); }
                System.Windows.Forms.MessageBox.Show(ex.Message);
                return false;
            }
            return true;
        }


        // Erzeuge MD5-Hash aus Quelldatei
        private bool EncodeTo_MD5(
            // CoDec Thread
            BackgroundWorker worker,
            DoWorkEventArgs e,
            // Source filename
            string SourceFileName,
            // Destination filename
            string DestinationFileName,
            // Verifikationsmodus (decodiere nochmal in temp-File)
            bool verify = false)
        {
            // Hintergrundthread abgebrochen
            if (worker.CancellationPending)
            {
                e.Cancel = true;
                return false;
            }
            // Struktur mit Status-Informationen
            
            BWStatusContainer statusReport = new BWStatusContainer();
            statusReport.ModeVerify = verify;
            statusReport.SFN = SourceFileName;
            statusReport.DFN = DestinationFileName;
            statusReport.EncMethod = "Bin -> MD5";

            try
            {
                Int64 TotalSizeRead = 0;
                using (Stream inputStream = File.OpenRead(SourceFileName))
                using (HashAlgorithm hashAlgorithm = MD5.Create())
                {
                    Int64 fileSize = inputStream.Length;
                    byte[] previousData = new byte[4096];
                    // One block is always read ahead so the loop knows which block is last. That
                    // block must go to TransformFinalBlock and every earlier one to
                    // TransformBlock. An empty file gives 0 here; the loop then runs once and
                    // finalizes with zero bytes.
                    int previousLen = inputStream.Read(previousData, 0, previousData.Length);
                    TotalSizeRead += previousLen;

                    int currentLen;
                    byte[] currentData;

                    do
                    {
                        // Hintergrundthread abgebrochen
                        if (worker.CancellationPending)
                        {
                            e.Cancel = true;
                            break;
                        }
                        // Hintergrundthread Pause ist nicht aktiviert
                        if (!isPaused)
                        {
                            //  Read → Process → Write
                            // Carry data from past iteration in 'previousData' and 'previousLen' = THIS iteration
                            currentLen = previousLen;
                            // currentData takes over the array just filled, and previousData then
                            // gets a new array. Reading into the same array would overwrite the
                            // block before it is hashed.
                            currentData = previousData;

                            // Prepare next iteration
                            previousData = new byte[4096];
                            previousLen = inputStream.Read(previousData, 0, previousData.Length);
                            TotalSizeRead += previousLen;

                            if (previousLen == 0)
                            {
                                // Last iteration: past state was end of stream, i.e. 0 bytes, we're done
                                // Per the documentation, you must use TransformFinalBlock the last time, even with 0 bytes
                                hashAlgorithm.TransformFinalBlock(currentData, 0, currentLen);
                            }
                            else
                            {
                                // Non-final pass
                                hashAlgorithm.TransformBlock(currentData, 0, currentLen, currentData, 0);
                            }

                            // Statusinformationen ausgeben und Thread berichtigen
                            statusReport.Status = KBConvertToBestFit(TotalSizeRead) + " / " + KBConvertToBestFit(fileSize);
                            // TotalSizeRead already includes the block read ahead, so it reaches
                            // fileSize, and the value 100, one pass before hashing ends.
                            worker.ReportProgress(
                                (int)(((double)TotalSizeRead * 100.0) / (double)fileSize), statusReport);
                        }
                        else
                        {
                            System.Threading.Thread.Sleep(1500);
                        }
                    }
                    while (previousLen != 0);
                    // abgebrochen: kein fertiger Hash, keine Ausgabe / cancelled: no finished hash, no output
                    if (e.Cancel) { return false; }

                    byte[] hashValue = hashAlgorithm.Hash;
                    System.Text.StringBuilder StrHash = new System.Text.StringBuilder();
                    // File.CreateText replaces an existing file and writes UTF-8 without a byte
                    // order mark.
                    System.IO.StreamWriter sw = System.IO.File.CreateText(DestinationFileName);

                    foreach (byte hx in hashValue)
                    {
                        // "x2" gives two lowercase hex digits per byte: 16 bytes give 32
                        // characters for MD5, and 20 bytes give 40 for SHA1.
                        StrHash.AppendFormat("{0:x2}", hx);
                    }
                    // extrahiere Dateiname für die Ausgabe zusammen mit dem MD5-Hash
                    string FilenameNoPath_PatternMatched = @"([^\\]*)$";
                    Regex regexFilenameNoPath = new Regex(FilenameNoPath_PatternMatched);
                    System.Text.RegularExpressions.MatchCollection FilenameAlone = regexFilenameNoPath.Matches(SourceFileName);
                    string FilenameNoPath = SourceFileName;
                    if (FilenameAlone.Count > 0)
                    {
                        FilenameNoPath = FilenameAlone[0].Value.Trim();
                    }

                    // schreibe Hash & Dateiname in die Datei
                    sw.WriteLine(StrHash.ToString() + " *" + FilenameNoPath);
                    // schließe Streamobjekt
                    sw.Close();
                }

                // Das benötigte Strukturresultat an Main melden (Vergleich der Eingabedateien und eventuelle Endeausgabe)
                e.Result = statusReport;
            }
            catch (Exception ex){
                System.Windows.Forms.MessageBox.Show(ex.Message);
                return false;
            }
            return true;
        }


        // Erzeuge SHA1-Hash aus Quelldatei
        private bool EncodeTo_SHA1(
            // CoDec Thread
            BackgroundWorker worker,
            DoWorkEventArgs e,
            // Source filename
            string SourceFileName,
            // Destination filename
            string DestinationFileName,
            // Verifikationsmodus (decodiere nochmal in temp-File)
            bool verify = false)
        {
            // Hintergrundthread abgebrochen
            if (worker.CancellationPending)
            {
                e.Cancel = true;
                return false;
            }
            // Struktur mit Status-Informationen

            BWStatusContainer statusReport = new BWStatusContainer();
            statusReport.ModeVerify = verify;
            statusReport.SFN = SourceFileName;
            statusReport.DFN = DestinationFileName;
            statusReport.EncMethod = "Bin -> SHA1";

            try
            {
                Int64 TotalSizeRead = 0;
                using (Stream inputStream = File.OpenRead(SourceFileName))
                using (HashAlgorithm hashAlgorithm = SHA1.Create())
                {
                    Int64 fileSize = inputStream.Length;
                    byte[] previousData = new byte[4096];
                    // Same read-ahead scheme as in EncodeTo_MD5.
                    int previousLen = inputStream.Read(previousData, 0, previousData.Length);
                    TotalSizeRead += previousLen;

                    int currentLen;
                    byte[] currentData;

                    do
                    {
                        // Hintergrundthread abgebrochen
                        if (worker.CancellationPending)
                        {
                            e.Cancel = true;
                            break;
                        }

                        // Hintergrundthread Pause ist nicht aktiviert
                        if (!isPaused)
                        {
                            //  Read → Process → Write
                            // Carry data from past iteration in 'previousData' and 'previousLen' = THIS iteration
                            currentLen = previousLen;
                            currentData = previousData;

                            // Prepare next iteration
                            previousData = new byte[4096];
                            previousLen = inputStream.Read(previousData, 0, previousData.Length);
                            TotalSizeRead += previousLen;

                            if (previousLen == 0)
                            {
                                // Last iteration: past state was end of stream, i.e. 0 bytes, we're done
                                // Per the documentation, you must use TransformFinalBlock the last time, even with 0 bytes
                                hashAlgorithm.TransformFinalBlock(currentData, 0, currentLen);
                            }
                            else
                            {
                                // Non-final pass
                                hashAlgorithm.TransformBlock(currentData, 0, currentLen, currentData, 0);
                            }

                            // Statusinformationen ausgeben und Thread berichtigen
                            statusReport.Status = KBConvertToBestFit(TotalSizeRead) + " / " + KBConvertToBestFit(fileSize);
                            worker.ReportProgress(
                                (int)(((double)TotalSizeRead * 100.0) / (double)fileSize), statusReport);
                        }
                        else
                        {
                            System.Threading.Thread.Sleep(1500);
                        }
                    }
                    while (previousLen != 0);
                    // abgebrochen: kein fertiger Hash, keine Ausgabe / cancelled: no finished hash, no output
                    if (e.Cancel) { return false; }

                    byte[] hashValue = hashAlgorithm.Hash;
                    System.Text.StringBuilder StrHash = new System.Text.StringBuilder();
                    System.IO.StreamWriter sw = System.IO.File.CreateText(DestinationFileName);

                    foreach (byte hx in hashValue)
                    {
                        StrHash.AppendFormat("{0:x2}", hx);
                    }
                    
                    // extrahiere Dateiname für die Ausgabe zusammen mit dem SHA1-Hash
                    string FilenameNoPath_PatternMatched = @"([^\\]*)$";
                    // Same file-name extraction and output line as in EncodeTo_MD5: hash, a space,
                    // '*', then the name, the binary-mode layout of md5sum-style checksum lists.
                    Regex regexFilenameNoPath = new Regex(FilenameNoPath_PatternMatched);
                    System.Text.RegularExpressions.MatchCollection FilenameAlone = regexFilenameNoPath.Matches(SourceFileName);
                    string FilenameNoPath = SourceFileName;
                    if (FilenameAlone.Count > 0)
                    {
                        FilenameNoPath = FilenameAlone[0].Value.Trim();
                    }

                    // schreibe Hash & Dateiname in die Datei
                    sw.WriteLine(StrHash.ToString() + " *" + FilenameNoPath);
                    // schließe Streamobjekt
                    sw.Close();
                }

                // Das benötigte Strukturresultat an Main melden (Vergleich der Eingabedateien und eventuelle Endeausgabe)
                e.Result = statusReport;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
                return false;
            }
            return true;
        }

        // Hintergrundthread für die Codierung bzw. Dekodierung anlegen
        // sender: DoWork in Designer
        // Entscheidung Codierungsverfahren wird nicht anhand des Dateinamens bestimmt,
        // sondern der Kodiertre stellt die Info bereit, per parameter durchgereicht
        private void backgroundWorker_CoDec_DoWork(object sender, DoWorkEventArgs e)
        {
            // DoWork initialisieren
            // Main-Thread/Hintergrundthread ist aktiv
            BackgroundWorker worker = sender as BackgroundWorker;

            // UI Sprache aus den Benutzereinstellungen holen
            string UILang = ralviren.Properties.Settings.Default.UI_Language;
            // "default" in any capitalisation leaves the thread's culture unchanged.
            if (UILang.ToLower() != "default")
            {
                try
                {
                    // CurrentUICulture decides which language rm.GetString returns on this thread,
                    // and the message boxes below are built here. An unknown culture, or a setting
                    // shorter than two characters, throws; the empty catch then keeps the thread's
                    // culture.
                    System.Threading.Thread.CurrentThread.CurrentUICulture =
                        new System.Globalization.CultureInfo(getCultureString(UILang));
                }
                catch (Exception)
                {
                }
            }

            // Flag initialisieren ob die Prüfung erfolgreich abgelaufen ist
            bool brt = false;
            bool brtTest = false; // verify-Ergebnis _nach_ dem Kodierungsabschluss

            // Statusmeldung
            string statusError = @"Ok";

            // Quell- und Ziel-Dateinamen
            string FileSource = SrcFile;
            string FileDeposit = DstFile;
            
            // hilfsweise noch für die Dateiverifikation mit Temp-Datei
            string FileDepositCheck = SrcFile + ".tmp";
            
            // das Kodierungsverfahren in lokale Variable kopieren
            string thCoDecAlgDir = EncAlgorithm.ToLower();

            switch (thCoDecAlgDir)
            {
                // Kodierungsverfahren MD5?
                case "bin -> md5":
                    // Hash-Algorithmen liefern keine Rückgabe zur Verifikation
                    isHashAlgorithm = true;
                    // Hash runs set isHashAlgorithm, which skips every end-of-run message below,
                    // since there is nothing to convert back.
                    brt = EncodeTo_MD5(worker, e, FileSource, FileDeposit);
                    break;

                // Algorithmus SHA1?
                case "bin -> sha1":
                    // Hash-Algorithmen liefern keine Rückgabe zur Verifikation
                    isHashAlgorithm = true;
                    brt = EncodeTo_SHA1(worker, e, FileSource, FileDeposit);
                    break;

                // Bin -> Hex?
                case "bin -> hex":
                    brt = EncodeTo_HexDump(worker, e, FileSource, FileDeposit);
                    // With verification, a successful coding is followed by the second pass,
                    // whose result brt then holds. EncStartTime is reset so the time estimate
                    // covers that pass alone.
                    if (brt && verifyCodedFile) 
                    {
                        // 2020-03-14: Startzeit für Verifikation neu holen
                        EncStartTime = System.DateTime.Now;

                        // Decodiere zur Überprüfung nochmal in die Temp-Datei mit der Option true am Ende
                        brt = DecodeFrom_HexDump(worker, e, FileDeposit, FileDepositCheck, true);
                    }
                    break;

                // Hex -> Bin?
                case "hex -> bin":
                    brt = DecodeFrom_HexDump(worker, e, FileSource, FileDeposit);
                    // The re-encoded text is compared with the source text byte for byte. It can
                    // only match when the source has exactly this encoder's layout: uppercase
                    // pairs, a space after each, 50 per line and Windows line breaks.
                    if (brt && verifyCodedFile)
                    {
                        // 2020-03-14: Startzeit für Verifikation neu holen
                        EncStartTime = System.DateTime.Now;

                        // Kodiere zur Überprüfung nochmal in die Temp-Datei mit der Option true am Ende
                        brt = EncodeTo_HexDump(worker, e, FileDeposit, FileDepositCheck, true);
                    }
                    break;

                // Bin -> Base64?
                case "bin -> base64":
                    brt = EncodeTo_Base64(worker, e, FileSource, FileDeposit);
                    if (brt && verifyCodedFile) 
                    {
                        // 2020-03-14: Startzeit für Verifikation neu holen
                        EncStartTime = System.DateTime.Now;

                        // Decodiere zur Überprüfung nochmal in die Temp-Datei mit der Option true am Ende
                        brt = DecodeFrom_Base64(worker, e, FileDeposit, FileDepositCheck, true);
                    }
                    break;

                // Base64 -> Bin?
                case "base64 -> bin":
                    brt = DecodeFrom_Base64(worker, e, FileSource, FileDeposit);
                    // The re-encoded text is compared byte for byte, so the source must use lines
                    // of exactly CharsPerLine characters and the same line breaks as the encoder.
                    if (brt && verifyCodedFile)
                    {
                        // 2020-03-14: Startzeit für Verifikation neu holen
                        EncStartTime = System.DateTime.Now;

                        // Kodiere zur Überprüfung nochmal in die Temp-Datei mit der Option true am Ende
                        brt = EncodeTo_Base64(worker, e, FileDeposit, FileDepositCheck, true);
                    }
                    break;
            }

            // Prüfung der Ein-Ausgabe-Dateien unterscheiden bei verifyCodedFile ja/nein:
            // bei nein: die Verifikation wird nicht ausgewertet
            // bei ja:   Verifikation von brt ist auswertbar
            // Hashing-Algo kann nicht Verifiziert werden: Fallunterscheidung zwingend

            // CoDec-Thread liefert string "Ok"
            e.Result = statusError;

            // Hintergrundthread abgebrochen, Main-Thread wird informiert
            if (e.Cancel)
            {
                // A cancelled run shows only this message and skips the comparison and the
                // temp-file deletion.
                System.Windows.Forms.MessageBox.Show(
                    rm.GetString("ErrUserBreak"),
                    rm.GetString("Status"));
                return;
            }


            // wenn kein Hash-Algorithmus, dann überprüfe den Inhalt der binären Quell- und Zieldatei
            if (isHashAlgorithm == false)
            {
                // Verifikation beider Dateien darf nach Abschluss der Codierung durchgeführt werden
                if (brt && verifyCodedFile)
                {
                    // The comparison happens only after a successful verification pass, and the
                    // temp file is deleted right after it, whatever the result.
                    brtTest = FilesAreIdentically(FileSource, FileDepositCheck);
                    // temporäre Datei wird nach Testabschluss wieder gelöscht
                    File.Delete(FileDepositCheck);
                    if (brtTest)
                    {
                        System.Windows.Forms.MessageBox.Show(
                            rm.GetString("SuccCodingDecoding"),
                            rm.GetString("Status"));
                        return;
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show(
                            rm.GetString("SuccCodingOkDecodingFailed"),
                            rm.GetString("Warning"));
                        return;
                    }
                }

                // sonst: Kodierung erfolgreich, aber nicht geprüft
                if (brt)
                {
                    System.Windows.Forms.MessageBox.Show(
                        rm.GetString("SuccCodingOkDecodingNotTested"),
                        rm.GetString("Status"));
                }
            }
        }

        // Hintergrundthread wurde abgeschlossen (abgebrochen/ beendet)
        private void backgroundWorker_CoDec_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            // "Kodierung abbrechen" nicht mehr sehen
            button_CancelEncoding.Visible = false;

            // "Kodierung unterbrechen" nicht mehr sehen
            button_BreakEncoding.Visible = false;

            // "Beenden des Kodierprozesses" anbieten
            button_CloseWindow.Visible = true;

            // "Fortsetzen nach Unterbrechung der Kodierung" nicht anbieten
            button_ContinueEncoding.Visible = false;
        }


        // Prozentanzeige der Kodierung & Status
        private void backgroundWorker_CoDec_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Achtung! Kann evtl größer als 100 Prozent sein
            int percent = e.ProgressPercentage;

            // ProgressBar.Value throws outside Minimum..Maximum, 0..100 here by default, hence the
            // clamp.
            if (percent > 100)
            {
                percent = 100;
            }
            if (percent < 0)
            {
                percent = 0;
            }

            // Every ReportProgress call in this form passes a BWStatusContainer as user state.
            BWStatusContainer statusReport = (BWStatusContainer)e.UserState;

            label_SourceFileName.Text = statusReport.SFN;
            label_DestinationFileName.Text = statusReport.DFN;
            label_EncodingMethodName.Text = statusReport.EncMethod;

            // Verifikation im Hintergrund
            if (statusReport.ModeVerify)
            {
                // Anzeige der Prüfung-Fortschrittsbar nach Abschluss der Kodierung
                this.progressBar_verification.Visible = true;
                // The verification bar becomes visible with the first report from a verification
                // pass, replacing its Designer value of 50.
                this.progressBar_verification.Value = percent;
                this.Text = rm.GetString("verifying") + "... " + percent + " %";
            }
            else
            {
                this.Text = rm.GetString("processing") + "... " + percent + " %";
                this.progressBar1.Value = percent;
            }

            // Zeitfortschrittsberechnung
            //

            // akutelle Zeit
            TimeSpan diff1 = DateTime.Now - EncStartTime;
            // Only whole seconds are kept. The total is elapsed / percent × 100: 30 s at 25 %
            // gives 120 s, shown as 00:02:00, which is the expected total, not the time left.
            long EncStart_in_sec = diff1.Days * 24 * 60 * 60 + diff1.Hours * 60 * 60 + diff1.Minutes * 60 + diff1.Seconds;

            // Gesamtzeit der Kodierung in Sekunden,
            double CompleteEnc_in_sec = (double)EncStart_in_sec / (double)percent * 100.0;

            // Umrechnung kompletwert in <T,h,m,sec>
            int CompleteEnc_in_days = 0; int CompleteEnc_in_hours = 0;
            int CompleteEnc_in_minutes = 0; int CompleteEnc_in_seconds = 0;
            CCTime((long)CompleteEnc_in_sec, out CompleteEnc_in_days, out CompleteEnc_in_hours, out CompleteEnc_in_minutes, out CompleteEnc_in_seconds);
            System.TimeSpan diff2 = new TimeSpan(CompleteEnc_in_days, CompleteEnc_in_hours, CompleteEnc_in_minutes, CompleteEnc_in_seconds);

            label_ProcessedBytes.Text = statusReport.Status;

            // The total folds days into hours, so 1 day 2 h shows as 26.
            label_TimeExpired.Text = string.Format("{0:D2}:{1:D2}:{2:D2} / {3:D2}:{4:D2}:{5:D2} ", diff1.Hours, diff1.Minutes, diff1.Seconds, diff2.Days * 24 + diff2.Hours, diff2.Minutes, diff2.Seconds);
        }
        
        // Button "Kodierung abbrechen"
        private void button_CancelEncoding_Click(object sender, EventArgs e)
        {
            // BackgroundWorker abbrechen
            backgroundWorker_encoding.CancelAsync();
            // Pause wird abgebrochen
            isPaused = false; 
        }

        // Button "Beenden nach Kodierungsende"
        private void button_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        // Button "Pause"
        private void button_PauseEncoding_Click(object sender, EventArgs e)
        {
            // The worker polls isPaused and sleeps in 1.5 s steps. The decode loops never check
            // CancellationPending while paused, so cancelling also has to clear isPaused, as
            // button_CancelEncoding_Click does, for them to stop.
            isPaused = true;
            this.Text = rm.GetString("Pause");
            button_BreakEncoding.Visible = false;
            button_ContinueEncoding.Visible = true;
        }

        // Button "Weiter"
        private void button_ContinueEncoding_Click(object sender, EventArgs e)
        {
            // Resuming takes effect at the worker's next check, up to 1.5 s later.
            isPaused = false;
            this.Text = rm.GetString("Resume");
            button_ContinueEncoding.Visible = false;
            button_BreakEncoding.Visible = true;
        }

    }
}
