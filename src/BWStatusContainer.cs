namespace ralviren
{
    /// <summary>
    /// Statusmeldung eines Kodierers an den Fortschrittsdialog (ReportProgress).
    /// Status report of a coder to the progress window (ReportProgress).
    /// </summary>
    public class BWStatusContainer
    {
        // Bericht aus dem Prüfdurchlauf / report from the verification pass
        public bool ModeVerify;
        // Quell- und Zieldatei / source and destination file
        public string SFN;
        public string DFN;
        // Kodierungsverfahren / coding method
        public string EncMethod;
        // verarbeitete Bytes / processed bytes
        public string Status;
    }
}
