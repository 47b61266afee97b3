namespace WPFPageSwitch {
    /// <summary>
    ///     One entry of a controller's link table as ReCom carries it (SendReComv3).
    /// </summary>
    public class Link {
        public byte linkIndex;
        public uint linkID;
        public EEP linkEEP = new EEP();
        public byte linkChannel;
    }
}
