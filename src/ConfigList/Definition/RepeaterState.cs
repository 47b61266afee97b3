/*
 * Repeater setting whose value equals its hop count, with 0 disabling it.
 */
namespace WPFPageSwitch.ConfigList.Definition
{
    public enum RepeaterState
    {
        Disable=0,
        _1Hop=1,
        _2Hop=2
    }
}
