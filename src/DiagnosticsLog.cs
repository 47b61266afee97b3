namespace WPFPageSwitch
{
    /// <summary>
    /// Diagnostics log of one source of messages.
    /// </summary>
    public class DiagnosticsLog
    {
        public string Source { get; private set; }

        public DiagnosticsLog(string source)
        {
            Source = source;
        }
    }
}
