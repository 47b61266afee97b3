/*
 * The buttons a report may offer, combined as flags; ReportDialog.ShowMessage returns the single
 * one that was pressed.
 */
using System;

namespace WPFPageSwitch
{
    [Flags]
    public enum ReportResponses
    {
        OK = 1,
        Yes = 2,
        No = 4,
        YesNo = Yes | No
    }
}
