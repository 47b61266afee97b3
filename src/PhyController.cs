/*
 * One physical controller (relay or LED driver): its ID, product, security code, link table,
 * configuration list and the state of its data (needs refresh, verify or upload; certified).
 * Configure picks the link table and configuration list of the product.
 */
using System;
using System.Linq;
using WPFPageSwitch.ConfigList;
using WPFPageSwitch.Devices;
using WPFPageSwitch.Links;

namespace WPFPageSwitch
{
    public class PhyController
    {
        /// <summary>
        /// Backing field of Certified; it is written only through the property, so every change
        /// reaches the rows.
        /// </summary>
        private bool certified;

        public uint RelayID { get; set; }

        /// <summary>
        /// Set only by Configure; until then it is 0, and the get... helpers below look up product
        /// 0.
        /// </summary>
        public uint productID { get; private set; }

        public byte[] Password { get; set; }

        public DateTime lastUpdated { get; set; }

        public bool NeedsVerify { get; set; }

        public bool NeedsRefresh { get; set; }

        public bool online { get; set; }

        public string deviceName { get; set; }

        public LinkTable Links { get; private set; }

        public ConfigList.ConfigList ConfigList { get; private set; }

        /// <summary>
        /// Pending changes in either the link table or the configuration list. A null part counts
        /// as nothing pending, so a controller that is not yet configured never needs an upload.
        /// </summary>
        public bool NeedsUpload
        {
            get { return (Links != null && Links.NeedsUpload) || (ConfigList != null && ConfigList.NeedsUpload); }
        }

        public bool Certified
        {
            get { return certified; }
            set
            {
                certified = value;
                // Rows compute Certified and Status from this object, so they have to be told to
                // read them again.
                UpdateStatus();
            }
        }

        /// <summary>
        /// False when SupportedControllerDevice knows no device for the product number, so
        /// Configure's default branch then falls back to LinkTableV3.
        /// </summary>
        public bool isReComV38
        {
            get
            {
                SupportedControllerDevice scd = SupportedControllerDevice.FromProdNum(productID);
                return scd != null && scd.isV38;
            }
        }

        // The controller's own status telegrams (D2-40-00), kept from when Configure runs.
        public DeviceDataStore Device { get; private set; }

        public void Configure(uint productID)
        {
            // productID is stored first because the default branch below reads it through
            // isReComV38. RelayID must already be set here, since the status-telegram store is
            // looked up by it.
            this.productID = productID;
            Device = DeviceDataStore.FromIDAndEEP(RelayID, 0xD24000);
            // Each product number selects a configuration list and a matching link table. For
            // example, 0x1B gives LEDR1100Config with LEDxLinkTable, and 0x00010000 gives
            // ISMPSMv3Config with LinkTableV3.
            switch (productID)
            {
                case 0x00010000:
                case 0x00020000:
                    ConfigList = new ISMPSMv3Config();
                    Links = new LinkTableV3(this);
                    break;
                case 0x14:
                case 0x15:
                case 0x21:
                    ConfigList = new ISMPSMv38Config();
                    Links = new LinkTableV38(this);
                    break;
                case 0x5C:
                    ConfigList = new VPSMv38Config();
                    Links = new LinkTableV38(this);
                    break;
                case 0x18:
                    ConfigList = new LEDRConfig();
                    Links = new LEDxLinkTable(this);
                    break;
                case 0x1B:
                    ConfigList = new LEDR1100Config();
                    Links = new LEDxLinkTable(this);
                    break;
                case 0x19:
                case 0x1A:
                case 0x1D:
                case 0x1E:
                case 0x1F:
                    ConfigList = new LEDR1200Config();
                    Links = new LEDxLinkTable(this);
                    break;
                case 0x28:
                case 0x2E:
                case 0x2F:
                case 0x38:
                case 0x39:
                case 0x3A:
                case 0x3B:
                case 0x3C:
                    ConfigList = new LEDR1300Config();
                    Links = new LEDxLinkTable(this);
                    break;
                case 0x3D:
                case 0x3E:
                case 0x3F:
                case 0x5A:
                    ConfigList = new LEDR1310Config();
                    Links = new LEDxLinkTable(this);
                    break;
                // Unlisted products get no configuration list, so NeedsUpload depends only on
                // their links. Their link table version comes from the product's isV38 flag.
                default:
                    ConfigList = null;
                    Links = isReComV38 ? (LinkTable)new LinkTableV38(this) : new LinkTableV3(this);
                    break;
            }
            // Gives the configuration list a reference back to this controller. This is skipped
            // when no list was chosen.
            if (ConfigList != null)
                ConfigList.owner = this;
        }

        // Tells the controller's rows that Status and Certified may have changed.
        public void UpdateStatus()
        {
            // The shared controller is null until PageSwitcher creates it. Status changes made
            // before that reach no rows.
            Controller controller = SharedController.controller;
            if (controller == null)
                return;

            // Several rows may show the same RelayID, and each one is notified. The found list is
            // optional, so it is checked for null.
            foreach (PhyControllerGUI pcg in controller.ControllerWorkingListGUI.Where(g => g.RelayID == RelayID))
                pcg.OnStatusChanged();
            if (controller.FoundControllerListGUI != null)
                foreach (PhyControllerGUI pcg in controller.FoundControllerListGUI.Where(g => g.RelayID == RelayID))
                    pcg.OnStatusChanged();
        }

        /// <summary>
        /// Like the getters below, this delegates to SupportedControllerDevice, keyed by the
        /// current productID.
        /// </summary>
        public string getDeviceType()
        {
            return SupportedControllerDevice.getDeviceTypeFromProdNum(productID);
        }

        public int getMaxInboundLinkTableSize()
        {
            return SupportedControllerDevice.getMaxInboundLinksFromProdNum(productID);
        }

        public ushort getNumParameters()
        {
            return SupportedControllerDevice.getNumOfParametersFromProdNum(productID);
        }

        public byte[] getDefaultPassword()
        {
            return SupportedControllerDevice.getDeviceDefaultPasswordFromProdNum(productID);
        }

        public string getAppInfo()
        {
            return SupportedControllerDevice.getAppInfo(productID);
        }
    }
}
