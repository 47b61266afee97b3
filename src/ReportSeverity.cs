namespace WPFPageSwitch
{
    /// <summary>
    /// Severity of a report to the user, also the status shown on a controller's row.
    /// </summary>
    public enum ReportSeverity
    {
        OK,
        Informational,
        Warning,
        Error
    }
}
