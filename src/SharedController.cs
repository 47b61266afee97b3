namespace WPFPageSwitch
{
    /// <summary>
    /// Holds the program's one Controller.
    /// </summary>
    public static class SharedController
    {
        public static Controller controller;
    }
}
