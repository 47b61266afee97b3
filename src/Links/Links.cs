using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;

namespace WPFPageSwitch.Links
{
    class LEDxLinkTable : LinkTableV38
    {
        private static uint[] LightLevelEEPS = new uint[] { 0xA50602, 0xA50603 };

        public LEDxLinkTable(PhyController owner) : base(owner) { }

        public override IEnumerable<uint> TroublesomeEEPs
        {
            get
            {
                return LightLevelEEPS;
            }
        }

        protected override LinkResult AddLink(uint ID, uint EEP, LinkType type, ChannelInfo ch)
        {
            if (LightLevelEEPS.Contains(EEP))
                foreach (LinkTableItem lti in this)
                    if (lti.Update.ID != ID)
                        if (LightLevelEEPS.Contains(lti.Update.EEP))
                            return LinkResult.Failure("Only one light-level sensor may be linked to this controller at a time");

            return base.AddLink(ID, EEP, type, ch);
        }
    }
    /// <summary>
    /// Stores a descriptor of a link to or From a controller
    /// </summary>
    public class LinkTableItem
    {
        LinkTable owner;
        int index;
        LinkRecord device,
            update;

        /// <summary>
        /// Returns the index of the sensor/switch in the LinkTable.
        /// </summary>
        public int Index
        {
            get
            {
                return index;
            }
        }

        /// <summary>
        /// Getting and Setting this property will set the device properties of all channels linked in this table item
        /// </summary>
        public LinkRecord Device
        {
            get
            {
                return device;
            }
            set
            {
                int delta = 0;
                if (device != update)
                    delta--;
                device = value;
                if (device != update)
                    delta++;

                owner.UpdateChangeCount(delta);
            }
        }

        /// <summary>
        /// Getting and Setting this property will set the update properties of all channels linked in this table item
        /// </summary>
        public LinkRecord Update
        {
            get
            {
                return update;
            }
            set
            {
                int delta = 0;
                if (device != update)
                    delta--;
                update = value;
                if (device != update)
                    delta++;

                owner.UpdateChangeCount(delta);
                owner.owner.Certified = false;
            }
        }


        /// <summary>
        /// Brand new construction
        /// </summary>
        /// <param name="owner">Link Table object that owns this link table item</param>
        /// <param name="index">Table index, used for sorting</param>
        public LinkTableItem(LinkTable owner, int index)
        {
            this.owner = owner;
            this.index = index;

            Device = LinkRecord.Empty;
            Update = LinkRecord.Empty;
        }

    }
    /// <summary>
    /// Provides and ObservableCollection of LinkTableItems that can be
    /// iterated over or directly manipulated to perform table modifications.
    /// It provides two functions to configure import and export links.
    /// Link types are modified with changes made by the LinkDescriptor system.
    /// </summary>
    public abstract class LinkTable : IEnumerable<LinkTableItem>
    {
        internal PhyController owner;
        int change_count = 0;
        internal void UpdateChangeCount(int delta)
        {
            int old = change_count;
            change_count += delta;

            if ((old > 0) != (change_count > 0))
                owner.UpdateStatus();
        }

        LinkTableItem[] table;
        /// <summary>
        /// Returns LinkTableItem with specified index.
        /// </summary>
        public LinkTableItem this[int index]
        {
            get
            {
                return table[index];
            }
        }
        /// <summary>
        /// Returns enumerator over all LinkTableItems
        /// </summary>
        /// <returns>Returns enumerator over all table entries</returns>
        public IEnumerator<LinkTableItem> GetEnumerator()
        {
            return table.AsEnumerable().GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return table.AsEnumerable().GetEnumerator();
        }

        /// <summary>
        /// Create new, empty instance of Link Table
        /// </summary>
        protected LinkTable(PhyController owner, int size)
        {
            this.owner = owner;

            change_count = 0;
            table = new LinkTableItem[size];

            for (int i = 0; i < size; i++) {
                table[i] = new LinkTableItem(this, i);
            }

        }

        /// <summary>
        /// Returns the number of slots in the LinkTable.
        /// </summary>
        public int Count
        {
            get { return table.Length; }
        }

        /// <summary>
        /// Returns the number of slots in the LinkTable which are empty
        /// </summary>
        public int EmptySlotCount
        {
            get { return table.Count(lti => lti.Update == LinkRecord.Empty); }
        }

        /// <summary>
        /// Determines if we need to upload to the device
        /// </summary>
        public bool NeedsUpload
        {
            get { return change_count > 0; }
        }

        /// <summary>
        /// Requests that the specified switch/sensor be added to the link table.
        /// If you need to support multiple channels within this call, there is UpdateLink.
        /// </summary>
        /// <param name="ID">ID of device to add link for</param>
        /// <param name="EEP">EEP of link to establish</param>
        /// <param name="type">Type of link to use</param>
        public string AddLink(uint ID, uint EEP, LinkType type)
        {
            return UpdateLink(ID, EEP, type, true);
        }

        /// <summary>
        /// Requests that the specified link be removed from the link table.
        /// This removes the link from all channels that it is currently linked to.
        /// If you need to support multiple channels within this call, there is UpdateLink. 
        /// </summary>
        /// <param name="ID">ID of device to remove link for</param>
        /// <param name="EEP">EEP of link to remove.</param>
        /// <param name="type">Type of link to remove.</param>
        /// <returns>Null if succesful, error string otherwise.</returns>
        public string RemoveLink(uint ID, uint EEP, LinkType type)
        {
            return UpdateLink(ID, EEP, type, false);
        }

        /// <summary>
        /// Uses the supplied callbacks to update the link table with new link information.
        /// </summary>
        /// <param name="ID">ID of device to modify link for</param>
        /// <param name="EEP">EEP of link to modify</param>
        /// <param name="type">Type of link to modify</param>
        /// <param name="insert">TRUE to add a link, FALSE to remove a link</param>
        /// <returns>Null if succesful, error string otherwise</returns>
        private string UpdateLink(uint ID, uint EEP, LinkType type, bool insert)
        {
            ChannelInfo oldChannelInfo = new ChannelInfo(this
                    .Where(lti => lti.Update.EEP == EEP && lti.Update.ID == ID)
                    .Select(lti => lti.Update.ChannelInfo).ToArray());

            LinkResult res = insert
                            ? AddLink(ID, EEP, type, oldChannelInfo)
                            : RemoveLink(ID, EEP, type, oldChannelInfo);

            if (res.data == null)
            {
                if (res.message != null)
                    return res.message;

                return "Internal error: unidentified error has occured while attempting to modify links. Please reload your project and try again. If the problem persists, please contact RenleZo for assistance.";
            }

            ChannelInfo newChannelInfo = res.data.Value;


            int deltaEntries = newChannelInfo.Channels.Count() - oldChannelInfo.Channels.Count();

            //if too few entries, abort
            if (deltaEntries > EmptySlotCount)
                return String.Format(CultureInfo.CurrentCulture,
                   "There are not enough empty link table slots to add this link, which requires {0} empty slots.",
                   deltaEntries);


            //this code is somewhat complex and deserves some explanation. What we're trying to do
            //when we get to this point is to mark certain channel entries as being empty slots that will match
            //our new link.
            //
            //the dictionary 'remap' keeps track of this.  It maps indices in this Link Table to the channel
            //they currently represent. They're initialized with the entries already linked to this ID and EEP
            //(the first 'for' below).
            //
            //for any channel which needs to be added, we find the channel with the correct ID and EEP.
            //it's possible (probable, in the event of update) that some of those entries already map
            //to the right channel. In that case, leave them be
            Dictionary<int, byte> remap = new Dictionary<int, byte>();

            for (int i = 0; i < Count; i++)
                if (table[i].Update.ID == ID)
                    if (table[i].Update.EEP == EEP)
                        remap.Add(i, table[i].Update.ChannelInfo);

            List<byte> NeededChannels = new List<byte>();

            foreach (byte ch in newChannelInfo.Channels)
                if (remap.ContainsValue(ch))
                    remap.Remove(remap.Where(pair => pair.Value == ch).First().Key);
                else
                    NeededChannels.Add(ch);

            //if we still need channels left over, build the new list based on existing record
            int needed_list_size = NeededChannels.Count;
            for (int i = 0; i < Count; i++)
                if (table[i].Update == LinkRecord.Empty)
                    if (remap.Count < needed_list_size)
                    {
                        remap.Add(i, 0x00);
                    }

            //this X of NeededChannels shouldn't match a remap entry. Any channel that was a match
            //caused the remap entry to be removed, leaving remap with only entries that were
            //NOT matched into NeedChannels.
            foreach (byte ch in NeededChannels)
            {
                int slot = remap.First().Key;
                remap.Remove(slot);

                table[slot].Update = new LinkRecord(ID, EEP, ch);
            }

            //the remaining map entries are out of date, and will be marked as empty.
            foreach (int i in remap.Keys)
                table[i].Update = LinkRecord.Empty;

            return null;
        }

        public static LinkType[] LinkTypeSummary(params LinkType[] links)
        {
            return links;
        }

        /// <summary>
        /// Enumerates all LinkDescriptor objects represented in the specified link set.
        /// The object returned represents a series of steps that need to be carried out to 
        /// bring the device to the desired state.
        /// </summary>
        public List<LinkDescriptor> Enumerate()
        {
            //it is advantageous to return this object here, since it allows you to break down
            //the set of steps that must be taken to bring the device to the specified state.
            //For example, if it is not possible to modify links to a device because of the link table
            //being full but it is possible to get the device to the correct state by removing a link first,
            //this can be easily enumerated and executed.

            List<LinkDescriptor> res_list = new List<LinkDescriptor>();

            //create a distinct list of ID, EEP pairs
            var eep_id_list = new List<EEPID>();
            foreach (LinkTableItem lti in table)
            {
                if (lti.Device != LinkRecord.Empty)
                    eep_id_list.Add(new EEPID { EEP = lti.Device.EEP, ID = lti.Device.ID });
                if (lti.Update != LinkRecord.Empty)
                    eep_id_list.Add(new EEPID { EEP = lti.Update.EEP, ID = lti.Update.ID });
            }

            foreach (EEPID pair in eep_id_list.Distinct())
            {
                uint ID = pair.ID;
                uint EEP = pair.EEP;
                ChannelInfo ch_dev = new ChannelInfo(table.Where(lti => lti.Device.EEP == EEP && lti.Device.ID == ID)
                    .Select(lti => lti.Device.ChannelInfo).ToArray());
                ChannelInfo ch_upd = new ChannelInfo(table.Where(lti => lti.Update.EEP == EEP && lti.Update.ID == ID)
                    .Select(lti => lti.Update.ChannelInfo).ToArray());

                LinkType[] list_dev = EnumerateLinks(ID, EEP, ch_dev);
                LinkType[] list_upd = EnumerateLinks(ID, EEP, ch_upd);

                Array.Sort(list_dev);
                Array.Sort(list_upd);

                int i_dev = 0, i_upd = 0;
                while (i_dev < list_dev.Length || i_upd < list_upd.Length)
                {
                    if (i_upd == list_upd.Length)
                        res_list.Add(new LinkDescriptor(ID, EEP, list_dev[i_dev++], LinkDescriptorMode.Removing));
                    else
                        if (i_dev == list_dev.Length)
                            res_list.Add(new LinkDescriptor(ID, EEP, list_upd[i_upd++], LinkDescriptorMode.Adding));
                        else
                            if (list_dev[i_dev] < list_upd[i_upd])
                                res_list.Add(new LinkDescriptor(ID, EEP, list_dev[i_dev++], LinkDescriptorMode.Removing));
                            else
                                if (list_dev[i_dev] > list_upd[i_upd])
                                    res_list.Add(new LinkDescriptor(ID, EEP, list_upd[i_upd++], LinkDescriptorMode.Adding));
                                else
                                {
                                    res_list.Add(new LinkDescriptor(ID, EEP, list_upd[i_upd++], LinkDescriptorMode.Normal));
                                    i_dev++;
                                }
                }
            }

            return res_list;
        }


        /// <summary>
        /// Enumerates all link types of the specified device and controller combination.
        /// </summary>
        /// <param name="ID">ID of device being queried</param>
        /// <param name="EEP">EEP of device being queried</param>
        /// <param name="ch">Channel Info indicating the channels this device is to be linked to</param>
        /// <returns>All link types in sum which are implied by the current table contents</returns>
        protected abstract LinkType[] EnumerateLinks(uint ID, uint EEP, ChannelInfo ch);

        /// <summary>
        /// Requests that the specified link be added to the table.
        /// Returns enumeration of all required update states and/or an error string
        /// </summary>
        protected abstract LinkResult AddLink(uint ID, uint EEP, LinkType type, ChannelInfo ch);
        /// <summary>
        /// Requests that the specific link be removed from the table.
        /// Returns enumeration of all required update states and/or an error string
        /// </summary>
        protected abstract LinkResult RemoveLink(uint ID, uint EEP, LinkType type, ChannelInfo ch);

        /// <summary>
        /// A set of EEPs that need a bit of extra care when adding/removing links
        /// </summary>
        private static uint[] EmptyTroublesomeEEPs = new uint[0];
        public virtual IEnumerable<uint> TroublesomeEEPs
        {
            get
            {
                return EmptyTroublesomeEEPs;
            }
        }

        struct EEPID
        {
            public uint EEP;
            public uint ID;

            public override bool Equals(Object obj)
            {
                if (obj is EEPID)
                {
                    EEPID other = (EEPID)obj;
                    return EEP == other.EEP && ID == other.ID;
                }

                return false;
            }

            public override int GetHashCode()
            {
                return (int)EEP * 14239457 ^ (int)ID * 123512357;
            }
        }
    }
    /// <summary>
    /// Stores all important information about a particular item in the Link Table.
    /// </summary>
    public struct LinkRecord
    {
        public UInt32 ID
        {
            set;
            get;
        }

        public UInt32 EEP
        {
            set;
            get;
        }

        public byte ChannelInfo
        {
            set;
            get;
        }

        public LinkRecord(UInt32 ID, UInt32 EEP, byte ChannelInfo)
        {
            this.ID = ID;
            this.EEP = EEP;
            this.ChannelInfo = ChannelInfo;
        }

        public static bool operator ==(LinkRecord a, LinkRecord b)
        {
            return a.ID == b.ID && a.EEP == b.EEP && a.ChannelInfo == b.ChannelInfo;
        }

        public static bool operator !=(LinkRecord a, LinkRecord b)
        {
            return a.ID != b.ID || a.EEP != b.EEP || a.ChannelInfo != b.ChannelInfo;
        }

        public override int GetHashCode()
        {
            return (int)ID * 3142389 ^ (int)EEP * 135235 ^ ChannelInfo;
        }

        public override bool Equals(Object obj)
        {
            if (!(obj is LinkRecord))
                return false;

            return this == (LinkRecord)obj;
        }

        public bool IsEmpty
        {
            get
            {
                return this == LinkRecord.Empty;
            }
        }

        public override string ToString()
        {
            if (this == LinkRecord.Empty)
                return "Empty";
            else
                return String.Format(CultureInfo.InvariantCulture,
                    "ID={0:X8}, EEP={1:X6}, Ch={2:X2}", ID, EEP, ChannelInfo);
        }

        public static readonly LinkRecord Empty = new LinkRecord
        {
            ID = 0xFFFFFFFF,
            EEP = 0xFFFFFF,
            ChannelInfo = 0xFF,
        };
    }

    public class PersistentLinkInfo
    {
        internal static Dictionary<LinkIdentity, PersistentLinkInfo> dictionary = new Dictionary<LinkIdentity, PersistentLinkInfo>();

        public String Name { get; set; }

        public static PersistentLinkInfo FromIdentity(LinkIdentity identity)
        {
            if (!dictionary.ContainsKey(identity))
                dictionary.Add(identity, new PersistentLinkInfo());

            return dictionary[identity];
        }

        public static PersistentLinkInfo FromIdentity(uint ID, uint EEP, LinkType LinkType)
        {
            return FromIdentity(new LinkIdentity(ID, EEP, LinkType));
        }
    }



    public class LinkTableV3 : LinkTable
    {
        public LinkTableV3(PhyController owner) : base(owner, owner.getMaxInboundLinkTableSize()) { }

        protected override LinkType[] EnumerateLinks(uint ID, uint EEP, ChannelInfo ch)
        {
            if (ch == default(ChannelInfo))
                return LinkTable.LinkTypeSummary();

            if (EEP == 0xF60202)
            {
                if (ch == new ChannelInfo(new byte[] { 0xFF }))
                {
                    if (ch == new ChannelInfo(new byte[] { 0xFF }))
                        return LinkTable.LinkTypeSummary(LinkType.SingleRocker);
                    else
                        return LinkTable.LinkTypeSummary(LinkType.Error);
                }

                if (ch == new ChannelInfo(new byte[] { 0xFF }) | ch == new ChannelInfo(new byte[] { 0x03 }))
                    return LinkTable.LinkTypeSummary(LinkType.DualRockerLeft, LinkType.DualRockerRight);

                if (ch == new ChannelInfo(new byte[] { 0x01 }))
                    return LinkTable.LinkTypeSummary(LinkType.DualRockerRight);

                if (ch == new ChannelInfo(new byte[] { 0x02 }))
                    return LinkTable.LinkTypeSummary(LinkType.DualRockerLeft);

                return LinkTable.LinkTypeSummary(LinkType.Error);
            }
            else
            {
                if (ch == new ChannelInfo(new byte[] { 0xFF }) || (EEP == 0xD50001 && ch == new ChannelInfo(new byte[] { 0x00 })))
                    return LinkTable.LinkTypeSummary(LinkType.General);
                else
                    return LinkTable.LinkTypeSummary(LinkType.Error);
            }
        }

        protected override LinkResult AddLink(uint ID, uint EEP, LinkType type, ChannelInfo ch)
        {
            switch (type)
            {
                case LinkType.SingleRocker:
                    if (ch == default(ChannelInfo))
                        return new ChannelInfo(new byte[] { 0xFF });
                    if (ch == new ChannelInfo(new byte[] { 0xFF }))
                        return LinkResult.DuplicateLinkFailure("Single Rocker", ID);
                    return LinkResult.IncompatibleLinkFailure("Single Rocker", ID);

                case LinkType.DualRockerLeft:
                    if (ch == default(ChannelInfo))
                        return new ChannelInfo(new byte[] { 0x02 });
                    if (ch == new ChannelInfo(new byte[] { 0x01 }))
                        return new ChannelInfo(new byte[] { 0x03 });
                    if (ch == new ChannelInfo(new byte[] { 0x02 }) ||
                        ch == new ChannelInfo(new byte[] { 0x03 }) ||
                        ch == new ChannelInfo(new byte[] { 0xFF }))
                        return LinkResult.DuplicateLinkFailure("Dual Rocker Left", ID);
                    return LinkResult.IncompatibleLinkFailure("Dual Rocker Left", ID);

                case LinkType.DualRockerRight:
                    if (ch == default(ChannelInfo))
                        return new ChannelInfo(new byte[] { 0x01 });
                    if (ch == new ChannelInfo(new byte[] { 0x02 }))
                        return new ChannelInfo(new byte[] { 0x03 });
                    if (ch == new ChannelInfo(new byte[] { 0x01 }) ||
                        ch == new ChannelInfo(new byte[] { 0x03 }) ||
                        ch == new ChannelInfo(new byte[] { 0xFF }))
                        return LinkResult.DuplicateLinkFailure("Dual Rocker Right", ID);
                    return LinkResult.IncompatibleLinkFailure("Dual Rocker Right", ID);

                case LinkType.General:
                    if (EEP == 0xD50001)
                    {
                        if (ch == default(ChannelInfo))
                            return new ChannelInfo(new byte[] { 0x00 });
                        if (ch == new ChannelInfo(new byte[] { 0x00 }))
                            return LinkResult.DuplicateLinkFailure("Door Contact", ID);
                        return LinkResult.IncompatibleLinkFailure("Door Contact", ID);
                    }

                    if (ch == default(ChannelInfo))
                        return new ChannelInfo(new byte[] { 0xFF });
                    if (ch == new ChannelInfo(new byte[] { 0xFF }))
                        return LinkResult.DuplicateLinkFailure("Sensor", ID);
                    return LinkResult.IncompatibleLinkFailure("Sensor", ID);

                default:
                    return LinkResult.Failure("Internal error. Please restart Navigan and try again. If this problem persists, contact RenleZo for assistance.");
            }
        }

        protected override LinkResult RemoveLink(uint ID, uint EEP, LinkType type, ChannelInfo ch)
        {
            switch (type)
            {
                case LinkType.SingleRocker:
                    if (ch == new ChannelInfo(new byte[] { 0xFF }))
                        return default(ChannelInfo);
                    if (ch == default(ChannelInfo))
                        return LinkResult.MissingLinkFailure("Single Rocker", ID);
                    return default(ChannelInfo);

                case LinkType.DualRockerLeft:
                    if (ch == new ChannelInfo(new byte[] { 0x02 }))
                        return default(ChannelInfo);
                    if (ch == new ChannelInfo(new byte[] { 0x03 }) ||
                        ch == new ChannelInfo(new byte[] { 0xFF }))
                        return new ChannelInfo(new byte[] { 0x01 });
                    if (ch == default(ChannelInfo) ||
                        ch == new ChannelInfo(new byte[] { 0x01 }))
                        return LinkResult.MissingLinkFailure("Dual Rocker Left", ID);
                    return default(ChannelInfo);

                case LinkType.DualRockerRight:
                    if (ch == new ChannelInfo(new byte[] { 0x01 }))
                        return default(ChannelInfo);
                    if (ch == new ChannelInfo(new byte[] { 0x03 }) ||
                        ch == new ChannelInfo(new byte[] { 0xFF }))
                        return new ChannelInfo(new byte[] { 0x02 });
                    if (ch == default(ChannelInfo) ||
                        ch == new ChannelInfo(new byte[] { 0x02 }))
                        return LinkResult.MissingLinkFailure("Dual Rocker Right", ID);
                    return default(ChannelInfo);

                case LinkType.General:
                    if (EEP == 0xD50001)
                    {
                        if (ch == new ChannelInfo(new byte[] { 0x00 }))
                            return default(ChannelInfo);
                        if (ch == default(ChannelInfo))
                            return LinkResult.MissingLinkFailure("Door Contact", ID);
                        return default(ChannelInfo);
                    }

                    if (ch == new ChannelInfo(new byte[] { 0xFF }))
                        return default(ChannelInfo);
                    if (ch == default(ChannelInfo))
                        return LinkResult.MissingLinkFailure("Sensor", ID);
                    return default(ChannelInfo);

                case LinkType.Error:
                    return default(ChannelInfo);

                default:
                    return LinkResult.Failure("Internal error. Please restart Navigan and try again. If this problem persists, contact RenleZo for assistance.");
            }
        }
    }
}
