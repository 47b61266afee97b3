namespace WPFPageSwitch
{
    /// <summary>
    /// EnOcean radio telegram types (RORG), the first data byte of a radio telegram.
    /// </summary>
    public enum RORG_ENUM : byte
    {
        RPS = 0xF6,
        _1BS = 0xD5,
        _4BS = 0xA5,
        VLD = 0xD2
    }
}
