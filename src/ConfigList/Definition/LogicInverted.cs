/*
 * Logic polarity flag: 0 is Normal and the default, 1 is _Inversed.
 */
namespace WPFPageSwitch.ConfigList.Definition
{
    public enum LogicInverted
    {
        Normal = 0,
        _Inversed = 1
    }
}
