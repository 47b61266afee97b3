/*
 * Link edit state: 0 is Normal and the default, followed by Adding and Removing.
 */
namespace WPFPageSwitch.Links
{
    public enum LinkDescriptorMode
    {
        Normal=0,
        Adding=1,
        Removing=2
    }
}
