/*
 * Scene mode: Normal is 0, and SceneOne and SceneTwo take 1 and 2 implicitly.
 */
namespace WPFPageSwitch.Links
{
    public enum SceneLinkedMode
    {
        Normal=0,
        SceneOne,
        SceneTwo
    }
}
