/*
 * Link categories with explicit values 0 to 6, where General is the default.
 */
namespace WPFPageSwitch.Links
{
    public enum LinkType
    {
        General=0,
        Error=1,
        SingleRocker=2,
        DualRockerLeft=3,
        DualRockerRight=4,
        DoorContact=5,
        WindowContact=6
    }
}
