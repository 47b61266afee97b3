/*
 * Saves and loads project files as XML and keeps a separate per-user file of remembered controller
 * and link names. ReadFile detects the older layout by a leading body element and hands it to
 * ParseLegacyProject. Otherwise it checks the file version and rebuilds the shared controller
 * state: available links, the master controller list and its parallel GUI list, plus names in
 * PersistentLinkInfo. WriteFile walks the same shared state, using GetRelevantLinks to merge
 * available links with every link a controller holds, and emits the current format that ReadFile
 * reads back. Loading adds to the shared lists without clearing them first, and
 * WritePersistenceData and ReadPersistenceData round-trip the remembered names through
 * PersistencePath.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.IO;
using System.Globalization;
using System.Reflection;
using Cyrovex.Utilities;
using System.Windows;
using WPFPageSwitch.Links;
using WPFPageSwitch.ConfigList;

namespace WPFPageSwitch {
    static class ReadWrite {
        /// <summary>
        /// Format version stamped into every file WriteFile produces; it is also the first entry of
        /// CompatibleProjectFiles, so ReadFile accepts its own output.
        /// </summary>
        private const string NaviganProjectFileVersion = "1.4.2.0";
        /// <summary>
        /// Loads the older project layout, whose root is body, into the shared controller state.
        /// Sensors become available links, controllers are rebuilt from device entries with no
        /// pending link or parameter changes, and names from NamedSensorList are attached last. It
        /// returns false on an unrecognised sensor type, leaving anything already added in the
        /// shared lists; ReadFile passes that result straight back.
        /// </summary>
        private static bool ParseLegacyProject(XmlParser xml)
        {
            xml.EnterElement("body");
            // Backup and application version values are not used by this loader.
            xml.SkipElement("NaviganBackupFileVersion");
            xml.SkipElement("NaviganVersionNumber");
            string projectname = xml.ReadElement("ProjectName").AsString;
            // The project name goes both to the controller and to the main window label, which WPF
            // lets only the thread owning the window change.
            SharedController.controller.ProjectName = projectname;
            SharedMainWindow.mainWindow.projectNameLabel.Content = projectname;
            xml.SkipElement("DateTime");
            xml.EnterElement("SensorList");
            // Each sensor maps its display type text onto a LinkType, and several texts share one
            // type, e.g. Window Contact is stored as DoorContact and Key Card as General.
            while(!xml.AtEnd)
            {
                xml.EnterElement("sensor");
                uint id = xml.ReadElement("sensorGUIID").AsHexUInt32;
                uint eep = xml.ReadElement("sensorEEP").AsHexUInt32;
                string type = xml.ReadElement("sensorGUIType").AsString;
                LinkType linkType;
                switch (type)
                {
                    case "Single Rocker": linkType = LinkType.SingleRocker; break;
                    case "Dual Rocker Left": linkType = LinkType.DualRockerLeft; break;
                    case "Dual Rocker Right": linkType = LinkType.DualRockerRight; break;
                    case "Door Contact":
                    case "Window Contact":
                        linkType = LinkType.DoorContact; break;
                    case "Key Card":
                    case "Occ Sensor":
                    case "Central Gateway":
                    case "Light Level Sensor":
                        linkType = LinkType.General; break;
                    // Any other type text aborts the whole load with false; sensors added on
                    // earlier iterations stay in AvailableLinks.
                    default: return false;
                }
                SharedController.controller.TeachInManager.AvailableLinks.Add(new LinkDescriptor(id, eep, linkType, LinkDescriptorMode.Normal));
                xml.ExitElement("sensor");
            }
            xml.ExitElement("SensorList");
            // Names are gathered before devices are read but applied only afterwards, because the
            // controllers' link entries they also label do not exist until the device section has
            // been parsed.
            var idnames = new Dictionary<uint, string>();
            xml.EnterElement("NamedSensorList");
            while (!xml.AtEnd)
            {
                xml.EnterElement("namedSensor");
                uint id = xml.ReadElement("namedSensorID").AsHexUInt32;
                string name = xml.ReadElement("namedSensorName").AsString;
                // When an ID appears twice the first name wins; later ones are dropped instead of
                // making Add throw.
                if (!idnames.ContainsKey(id))
                {
                    idnames.Add(id, name);
                }
                xml.ExitElement("namedSensor");
            }
            xml.ExitElement("NamedSensorList");
            // Device entries follow NamedSensorList directly inside body, so this loop runs until
            // body has no more children.
            while (!xml.AtEnd)
            {
                xml.EnterElement("device");
                uint id = xml.ReadElement("ID").AsHexUInt32;
                // ProductID is decimal in this layout, while the current format stores it as hex.
                uint productID = xml.ReadElement("ProductID").AsUInt32;
                byte[] password = Utility.HexStringToByteArray(xml.ReadElement("Password").AsString);
                var lastupdated = xml.ReadElement("UpdatedDateTime").AsDateTime;
                var location = xml.ReadElement("Location").AsString;
                // A location equal to the literal text Name counts as no name, so the GUI entry
                // gets a null name.
                if (location == "Name") location = null;
                PhyController cont = new PhyController();
                cont.RelayID = id;
                cont.Configure(productID);
                cont.Password = password;
                cont.lastUpdated = lastupdated;
                SharedController.controller.ControllerMasterList.Add(cont);
                PhyControllerGUI contgui = new PhyControllerGUI();
                contgui.controllerName = location;
                // The GUI list keys controllers by an eight-digit uppercase hex string, e.g.
                // RelayID 0x5A1 becomes 000005A1; WriteFile later matches it back to the master
                // list through Controller.stringIDEqualsUintID.
                contgui.controllerID = id.ToString("X8", CultureInfo.InvariantCulture);
                contgui.controllerSignalStrength = 0xFF;
                contgui.controllerType = cont.getDeviceType();
                SharedController.controller.ControllerWorkingListGUI.Add(contgui);
                // Legacy controllers never need verifying, and they need a refresh only when the
                // stored update time is exactly Controller.DefaultDateTime.
                cont.NeedsVerify = false;
                cont.NeedsRefresh = lastupdated == Controller.DefaultDateTime;
                xml.EnterElement("LinkTables");
                xml.EnterElement("in");
                // All link rows are read within a single row element; Index is hex and selects the
                // slot in cont.Links that receives the record, e.g. Index text 0A fills slot 10.
                xml.EnterElement("row");
                while (!xml.AtEnd)
                {
                    int index = (int)xml.ReadElement("Index").AsHexUInt32;
                    uint linkID = xml.ReadElement("LinkID").AsHexUInt32;
                    uint EEP = xml.ReadElement("EEP").AsHexUInt32;
                    byte ch = (byte)xml.ReadElement("Channel").AsHexUInt32;
                    var linkrec = new LinkRecord
                    {
                        ID = linkID,
                        EEP = EEP,
                        ChannelInfo = ch
                    };
                    // Device and Update get the same values, so a loaded legacy link carries no
                    // pending change.
                    cont.Links[index].Device = linkrec;
                    cont.Links[index].Update = linkrec;
                }
                xml.ExitElement("row");
                xml.ExitElement("in");
                xml.ExitElement("LinkTables");
                xml.EnterElement("Configuration");
                xml.EnterElement("Parameters");
                while (!xml.AtEnd)
                {
                    xml.EnterElement("parameter");
                    uint number = xml.ReadElement("number").AsUInt32;
                    double value = xml.ReadElement("value").AsDouble;
                    // Old and new values are set equal, so no parameter change is pending after
                    // loading.
                    cont.ConfigList.SetOldData(number, value);
                    cont.ConfigList.SetNewData(number, value);
                    xml.ExitElement("parameter");
                }
                xml.ExitElement("Parameters");
                xml.ExitElement("Configuration");
                // Called once per device, after its links and parameters are in place.
                cont.UpdateStatus();
                xml.ExitElement("device");
            }
            // Applies collected names to available links whose ID has one; links without a name
            // are left untouched.
            foreach (var link in SharedController.controller.TeachInManager.AvailableLinks)
            {
                if (idnames.ContainsKey(link.ID))
                {
                    link.Name = idnames[link.ID];
                }
            }
            foreach (var contgui in SharedController.controller.ControllerWorkingListGUI)
            {
                // Each GUI entry must have a master-list controller with the same RelayID, since
                // First throws otherwise; names are matched on link ID alone, whatever the EEP or
                // type.
                foreach (var link in SharedController.controller.ControllerMasterList.First(x => x.RelayID == contgui.RelayID).Links.Enumerate())
                {
                    if (idnames.ContainsKey(link.ID))
                    {
                        link.Name = idnames[link.ID];
                    }
                }
            }
            xml.ExitElement("body");
            return true;
        }
        /// <summary>
        /// File versions ReadFile accepts; any other FileVersion makes ReadFile return false before
        /// shared state is changed.
        /// </summary>
        static string[] CompatibleProjectFiles = { NaviganProjectFileVersion, "1.3.0.0", "1.3.1.0", "2.0.0.0", "2.0.0.1" };
        /// <summary>
        /// Loads a project into the shared controller state and returns true on success. Any
        /// exception while opening or parsing becomes false, and entries added before the failure
        /// are not removed. ProjectSaved is set only when a current-format file loads fully; the
        /// legacy branch returns its own result without touching it.
        /// </summary>
        public static bool ReadFile(string filename) {
            try
            {
                using (XmlParser xml = new XmlParser(filename))
                {
                    if (xml.IsElementNamed("body")) // legacy read
                    {
                        return ParseLegacyProject(xml);
                    }
                    xml.EnterElement("NaviganProject");
                    string projectFileVersion = xml.ReadElement("FileVersion").AsString;
                    // The version check comes before the project name is applied, so a rejected
                    // file leaves the window label and shared lists unchanged.
                    if (!CompatibleProjectFiles.Contains(projectFileVersion))
                    {
                        return false;
                    }
                    // The writing application's version and the save time are skipped; only
                    // FileVersion governs reading.
                    xml.SkipElement("NaviganVersion");
                    string projectname = xml.ReadElement("ProjectName").AsString;
                    SharedController.controller.ProjectName = projectname;
                    SharedMainWindow.mainWindow.projectNameLabel.Content = projectname;
                    xml.SkipElement("DateTime");
                    xml.EnterElement("LinkInfo");
                    // Each Link carries its identity as attributes, id and eep as hex and type as
                    // a LinkType name; an unparseable type ends the load with false.
                    while (!xml.AtEnd)
                    {
                        xml.EnterElement("Link");
                        var linkID = xml.ReadAttribute("id").AsHexUInt32;
                        var linkEEP = xml.ReadAttribute("eep").AsHexUInt32;
                        LinkType linkType;
                        if (!Enum.TryParse(xml.ReadAttribute("type").AsString, out linkType)) return false;
                        var linkIdentity = new LinkIdentity(linkID, linkEEP, linkType);
                        // A Name, when present, becomes the remembered name for that identity in
                        // PersistentLinkInfo rather than a field of any controller.
                        var linkDefaultName = xml.ReadOptionalElement("Name").AsString;
                        if (linkDefaultName != null)
                        {
                            PersistentLinkInfo.FromIdentity(linkIdentity).Name = linkDefaultName;
                        }
                        var available = xml.ReadOptionalElement("Available").AsBoolean;
                        // Only links written with Available true go back into AvailableLinks; when
                        // the element is missing the value is null and the entry only contributes
                        // its remembered name.
                        if (available == true)
                        {
                            SharedController.controller.TeachInManager.AvailableLinks.Add(new LinkDescriptor(linkID, linkEEP, linkType, LinkDescriptorMode.Normal));
                        }
                        xml.ExitElement("Link");
                    }
                    xml.ExitElement("LinkInfo");
                    xml.EnterElement("Controllers");
                    while (!xml.AtEnd)
                    {
                        xml.EnterElement("Controller");
                        var contID = xml.ReadAttribute("id").AsHexUInt32;
                        uint productID = xml.ReadElement("ProductID").AsHexUInt32;
                        byte[] password = Utility.HexStringToByteArray(xml.ReadElement("Password").AsString);
                        string state = xml.ReadElement("State").AsString;
                        // A missing Certified element reads as not certified.
                        bool certified = xml.ReadOptionalElement("Certified").AsBoolean ?? false;
                        var lastUpdated = xml.ReadElement("UpdatedDateTime").AsDateTime;
                        var name = xml.ReadOptionalElement("Name").AsString;
                        PhyController cont = new PhyController();
                        cont.RelayID = contID;
                        cont.Configure(productID);
                        cont.Password = password;
                        cont.lastUpdated = lastUpdated;
                        SharedController.controller.ControllerMasterList.Add(cont);
                        PhyControllerGUI contgui = new PhyControllerGUI();
                        contgui.controllerName = name;
                        contgui.controllerID = contID.ToString("X8", CultureInfo.InvariantCulture);
                        contgui.controllerSignalStrength = 0xFF;
                        contgui.controllerType = cont.getDeviceType();
                        SharedController.controller.ControllerWorkingListGUI.Add(contgui);
                        // The stored state text sets the two flags: NeedsRefresh sets both,
                        // NeedsVerify sets only verify, and any other value, including NeedsUpload
                        // and Ready as written by WriteFile, clears both.
                        switch (state)
                        {
                            case "NeedsRefresh":
                                cont.NeedsRefresh = true;
                                cont.NeedsVerify = true;
                                break;
                            case "NeedsVerify":
                                cont.NeedsRefresh = false;
                                cont.NeedsVerify = true;
                                break;
                            default:
                                cont.NeedsRefresh = false;
                                cont.NeedsVerify = false;
                                break;
                        }
                        xml.EnterElement("Links");
                        while (!xml.AtEnd)
                        {
                            xml.EnterElement("Link");
                            // The index attribute is decimal, matching the loop counter WriteFile
                            // writes, while IDs, EEPs and channels are hex.
                            byte index = (byte)xml.ReadAttribute("index").AsUInt32;
                            uint linkID = xml.ReadElement("ID").AsHexUInt32;
                            uint linkEEP = xml.ReadElement("EEP").AsHexUInt32;
                            byte ch = (byte)xml.ReadElement("Channel").AsHexUInt32;
                            // New values are optional, because WriteFile emits them only when they
                            // differ from the device values.
                            var newlinkID = xml.ReadOptionalElement("NewID").AsHexUInt32;
                            var newlinkEEP = xml.ReadOptionalElement("NewEEP").AsHexUInt32;
                            var newch = (byte?)(xml.ReadOptionalElement("NewChannel").AsHexUInt32);
                            var linkrec = new LinkRecord
                            {
                                ID = linkID,
                                EEP = linkEEP,
                                ChannelInfo = ch
                            };
                            // Missing New elements fall back to the device values, so Update
                            // equals Device unless a change is pending. Example: ID 0012ABCD with
                            // NewID 0055AAAA gives Update.ID 0x0055AAAA; without NewID it stays
                            // 0x0012ABCD.
                            var linkupdaterec = new LinkRecord
                            {
                                ID = newlinkID ?? linkID,
                                EEP = newlinkEEP ?? linkEEP,
                                ChannelInfo = newch ?? ch
                            };
                            cont.Links[index].Device = linkrec;
                            cont.Links[index].Update = linkupdaterec;
                            xml.ExitElement("Link");
                        }
                        xml.ExitElement("Links");
                        xml.EnterElement("Parameters");
                        while (!xml.AtEnd)
                        {
                            xml.EnterElement("Parameter");
                            uint number = xml.ReadAttribute("index").AsUInt32;
                            // Either value may be absent, in which case null is passed on for that
                            // side.
                            double? oldValue = xml.ReadOptionalElement("Old").AsDouble;
                            double? newValue = xml.ReadOptionalElement("New").AsDouble;
                            cont.ConfigList.SetOldData(number, oldValue);
                            cont.ConfigList.SetNewData(number, newValue);
                            xml.ExitElement("Parameter");
                        }
                        xml.ExitElement("Parameters");
                        cont.UpdateStatus();
                        cont.Certified = certified;
                        xml.ExitElement("Controller");
                    }
                    xml.ExitElement("Controllers");
                    xml.ExitElement("NaviganProject");
                }
            }
            catch(Exception)
            {
                return false;
            }
            // Reached only after a current-format file has been read to its end without an
            // exception.
            SharedController.controller.ProjectSaved = true;
            return true;
        }
        // get a collection of all LinkIdentity objects that are known to us, in the project or the app
        // and a bool (indicating whether or not each record is 'available'
        private static Dictionary<LinkIdentity, bool> GetRelevantLinks() {
            // Available links go in first with true, and Add throws if two of them share an
            // identity. A link held by a controller but not available is added with false, and one
            // found in both keeps true.
            var dict = new Dictionary<LinkIdentity, bool>();
            foreach (var link in SharedController.controller.TeachInManager.AvailableLinks)
            {
                dict.Add(link.Identity, true);
            }
            foreach (var cont in SharedController.controller.ControllerWorkingListGUI)
            {
                // Each GUI entry must have a matching controller in the master list, as First
                // throws otherwise.
                foreach (var link in SharedController.controller.ControllerMasterList.First(x => x.RelayID == cont.RelayID).Links.Enumerate())
                {
                    if (!dict.ContainsKey(link.Identity))
                    {
                        dict.Add(link.Identity, false);
                    }
                }
            }
            return dict;
        }
        /// <summary>
        /// Writes the shared project state in the current format, with elements in each Controller
        /// in the order ReadFile reads them. It returns true and sets ProjectSaved once the file is
        /// closed. Directory and I/O failures are rethrown as plain exceptions with a short
        /// message, and other exceptions pass to the caller unchanged.
        /// </summary>
        public static bool WriteFile(string filename)
        {
            try
            {
                XmlWriterSettings xmlSettings = new XmlWriterSettings();
                xmlSettings.Indent = true;
                xmlSettings.IndentChars = "\t";
                using (XmlWriter xml = XmlWriter.Create(filename, xmlSettings))
                {
                    xml.WriteStartElement("NaviganProject");
                    xml.WriteElementString("FileVersion", NaviganProjectFileVersion);
                    // A fixed writer version; ReadFile skips this element.
                    xml.WriteElementString("NaviganVersion", "2.1.0.2");
                    xml.WriteElementString("ProjectName", SharedController.controller.ProjectName);
                    // The save time is written for reference only and skipped on load.
                    xml.WriteElementString("DateTime", DateTime.Now.ToString(CultureInfo.InvariantCulture));
                    // Write LinkInfo section
                    xml.WriteStartElement("LinkInfo");
                    // Includes links that appear only in controller tables, so their remembered
                    // names are saved even when they are not available.
                    var links = GetRelevantLinks();
                    foreach (var kvp in links)
                    {
                        var link = kvp.Key;
                        var available = kvp.Value;
                        xml.WriteStartElement("Link");
                        // IDs are padded to eight hex digits and EEPs to six, e.g. 0x1A2B becomes
                        // 00001A2B; ReadFile parses both back as hex.
                        xml.WriteAttributeString("id", link.ID.ToString("X8", CultureInfo.InvariantCulture));
                        xml.WriteAttributeString("eep", link.EEP.ToString("X6", CultureInfo.InvariantCulture));
                        xml.WriteAttributeString("type", link.LinkType.ToString());
                        var persistInfo = PersistentLinkInfo.FromIdentity(link);
                        var name = persistInfo.Name;
                        if (name != null)
                        {
                            xml.WriteElementString("Name", persistInfo.Name);
                        }
                        // Available is written only when true; its absence reads back as not
                        // available.
                        if (available)
                        {
                            xml.WriteElementString("Available", "true");
                        }
                        xml.WriteEndElement(); // Link
                    }
                    xml.WriteEndElement(); // LinkInfo
                    // Write Controllers section
                    xml.WriteStartElement("Controllers");
                    foreach (PhyControllerGUI pcg in SharedController.controller.ControllerWorkingListGUI)
                    {
                        // Controllers are written in GUI list order, each matched to its
                        // master-list entry by comparing the GUI's hex ID string with RelayID.
                        var cont = SharedController.controller.ControllerMasterList.FirstOrDefault(o => Controller.stringIDEqualsUintID(pcg.controllerID, o.RelayID));
                        xml.WriteStartElement("Controller");
                        xml.WriteAttributeString("id", pcg.controllerID);
                        // ProductID is unpadded hex, e.g. 0x1F becomes 1F, which ReadFile reads
                        // back with AsHexUInt32.
                        xml.WriteElementString("ProductID", cont.productID.ToString("X", CultureInfo.InvariantCulture));
                        xml.WriteElementString("Password", Utility.ByteArrayToHexString(cont.Password));
                        // The flags collapse to one state with NeedsRefresh taking precedence: a
                        // controller needing both refresh and verify is written as NeedsRefresh,
                        // which ReadFile turns back into both flags set.
                        string state = cont.NeedsRefresh ? "NeedsRefresh" :
                                       cont.NeedsVerify ? "NeedsVerify" :
                                       cont.NeedsUpload ? "NeedsUpload" : "Ready";
                        xml.WriteElementString("State", state);
                        if (cont.Certified)
                        {
                            xml.WriteElementString("Certified", "true");
                        }
                        xml.WriteElementString("UpdatedDateTime", cont.lastUpdated.ToString(CultureInfo.InvariantCulture));
                        // Blank or whitespace names are omitted, and ReadFile then gives the GUI
                        // entry a null name.
                        if (!String.IsNullOrWhiteSpace(pcg.controllerName))
                        {
                            xml.WriteElementString("Name", pcg.controllerName);
                        }
                        // Write device Links
                        xml.WriteStartElement("Links");
                        // Every slot is written, and the loop counter becomes the decimal index
                        // attribute.
                        for (int i = 0; i < cont.Links.Count; ++i)
                        {
                            xml.WriteStartElement("Link");
                            xml.WriteAttributeString("index", i.ToString(CultureInfo.InvariantCulture));
                            var rec = cont.Links[i].Device;
                            xml.WriteElementString("ID", rec.ID.ToString("X8", CultureInfo.InvariantCulture));
                            xml.WriteElementString("EEP", rec.EEP.ToString("X6", CultureInfo.InvariantCulture));
                            xml.WriteElementString("Channel", rec.ChannelInfo.ToString("X2", CultureInfo.InvariantCulture));
                            var recNew = cont.Links[i].Update;
                            // NewID, NewEEP and NewChannel are emitted only for fields that
                            // differ, so a link with no pending change has just ID, EEP and
                            // Channel.
                            if (rec.ID != recNew.ID)
                            {
                                xml.WriteElementString("NewID", recNew.ID.ToString("X8", CultureInfo.InvariantCulture));
                            }
                            if (rec.EEP != recNew.EEP)
                            {
                                xml.WriteElementString("NewEEP", recNew.EEP.ToString("X6", CultureInfo.InvariantCulture));
                            }
                            if (rec.ChannelInfo != recNew.ChannelInfo)
                            {
                                xml.WriteElementString("NewChannel", recNew.ChannelInfo.ToString("X2", CultureInfo.InvariantCulture));
                            }
                            xml.WriteEndElement(); // Link
                        }
                        xml.WriteEndElement(); // Links
                        // Write Parameters
                        xml.WriteStartElement("Parameters");
                        ConfigList.ConfigList clist = cont.ConfigList;
                        // A controller without a ConfigList still gets an empty Parameters
                        // element, which ReadFile reads as no parameters.
                        if (clist != null)
                        {
                            // Parameters are found by reflecting over the list's public properties
                            // in whatever order reflection returns; properties whose names start
                            // with Ch, and names ParameterNameToIndex maps to -1, produce no
                            // Parameter element.
                            foreach (var prop in clist.GetType().GetProperties())
                            {
                                if (prop.Name.Substring(0, 2) == "Ch") continue;
                                int pnumber = clist.ParameterNameToIndex(prop.Name);
                                if (pnumber == -1) continue;
                                xml.WriteStartElement("Parameter");
                                xml.WriteAttributeString("index", pnumber.ToString(CultureInfo.InvariantCulture));
                                double? oldValue = clist.GetOldData((uint)pnumber);
                                double? newValue = clist.GetNewData((uint)pnumber);
                                // Null values are left out, and ReadFile turns the missing element
                                // back into null.
                                if (oldValue != null)
                                {
                                    // Invariant culture keeps the decimal separator a period
                                    // regardless of the user's locale.
                                    xml.WriteElementString("Old", oldValue.Value.ToString(CultureInfo.InvariantCulture));
                                }
                                if (newValue != null)
                                {
                                    xml.WriteElementString("New", newValue.Value.ToString(CultureInfo.InvariantCulture));
                                }
                                xml.WriteEndElement(); // Parameter
                            }
                        }
                        xml.WriteEndElement(); // Parameters
                        xml.WriteEndElement(); // Controller
                    }
                    xml.WriteEndElement(); // Controllers
                    xml.WriteEndDocument();
                }
                // Set only after the using block has closed the writer, so the file is complete
                // when the project is marked saved.
                SharedController.controller.ProjectSaved = true;
                return true;
            }
            catch (DirectoryNotFoundException)
            {
                throw new Exception("Directory not found");   // Directory Not Found Exception
            }
            catch (IOException)
            {
                throw new Exception("File write error");   // IO Exception
            }
        }
        /// <summary>
        /// Fixed location of the remembered names file inside the current user's application data
        /// folder; every project shares it.
        /// </summary>
        public static string PersistencePath { get; } = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\RenleZo\\Navigan\\NaviganPersistenceInfo.xml";
        /// <summary>
        /// Saves PersistentControllerInfo and PersistentLinkInfo to PersistencePath, creating the
        /// folder first. Any exception is swallowed and reported as false.
        /// </summary>
        public static bool WritePersistenceData()
        {
            try
            {
                // Creates every missing folder in the path; an existing folder is left as it is.
                Directory.CreateDirectory(Path.GetDirectoryName(PersistencePath));
                XmlWriterSettings xmlSettings = new XmlWriterSettings();
                xmlSettings.Indent = true;
                xmlSettings.IndentChars = "\t";
                using (var xml = XmlWriter.Create(PersistencePath, xmlSettings))
                {
                    xml.WriteStartDocument();
                    xml.WriteStartElement("NaviganPersistenceData");
                    // This time uses the current culture, unlike the project file, but
                    // ReadPersistenceData skips it, so its format does not matter.
                    xml.WriteElementString("DateTime", DateTime.Now.ToString(CultureInfo.CurrentCulture));
                    xml.WriteStartElement("Controllers");
                    foreach (var kvp in PersistentControllerInfo.dictionary)
                    {
                        xml.WriteStartElement("Controller");
                        xml.WriteAttributeString("id", kvp.Key.ToString("X8", CultureInfo.InvariantCulture));
                        // Name comes before ProductID, the order ReadPersistenceData reads them
                        // in.
                        xml.WriteElementString("Name", kvp.Value.Name);
                        xml.WriteElementString("ProductID", kvp.Value.ProductID.ToString("X8", CultureInfo.InvariantCulture));
                        xml.WriteEndElement();
                    }
                    xml.WriteEndElement();
                    xml.WriteStartElement("Links");
                    foreach (var kvp in PersistentLinkInfo.dictionary)
                    {
                        xml.WriteStartElement("Link");
                        xml.WriteAttributeString("id", kvp.Key.ID.ToString("X8", CultureInfo.InvariantCulture));
                        xml.WriteAttributeString("eep", kvp.Key.EEP.ToString("X6", CultureInfo.InvariantCulture));
                        xml.WriteAttributeString("type", kvp.Key.LinkType.ToString());
                        xml.WriteElementString("Name", kvp.Value.Name);
                        xml.WriteEndElement();
                    }
                    xml.WriteEndElement();
                    xml.WriteEndDocument();
                }
                return true;
            }
            catch(Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Loads the remembered names file back into PersistentControllerInfo and
        /// PersistentLinkInfo, returning false on any failure, including a missing file. Controller
        /// info is cleared before the try, so a failed read leaves it empty or partly filled, while
        /// link names are merged into whatever PersistentLinkInfo already holds.
        /// </summary>
        public static bool ReadPersistenceData()
        {
            PersistentControllerInfo.dictionary.Clear();
            try
            {
                using (XmlParser xml = new XmlParser(PersistencePath))
                {
                    xml.EnterElement("NaviganPersistenceData");
                    xml.SkipElement("DateTime");
                    xml.EnterElement("Controllers");
                    while (!xml.AtEnd)
                    {
                        xml.EnterElement("Controller");
                        var contID = xml.ReadAttribute("id").AsHexUInt32;
                        var name = xml.ReadOptionalElement("Name").AsString;
                        var productID = xml.ReadElement("ProductID").AsHexUInt32;
                        // ProductID is stored for every controller, while the name is applied only
                        // when a Name element exists.
                        PersistentControllerInfo.FromID(contID).ProductID = productID;
                        if (name != null)
                        {
                            PersistentControllerInfo.FromID(contID).Name = name;
                        }
                        xml.ExitElement("Controller");
                    }
                    xml.ExitElement("Controllers");
                    xml.EnterElement("Links");
                    while (!xml.AtEnd)
                    {
                        xml.EnterElement("Link");
                        uint linkID = xml.ReadAttribute("id").AsHexUInt32;
                        uint linkEEP = xml.ReadAttribute("eep").AsHexUInt32;
                        LinkType linkType;
                        // An unparseable type is raised as an exception so the catch below turns
                        // it into false, stopping the load at that link.
                        if (!Enum.TryParse(xml.ReadAttribute("type").AsString, out linkType))
                        {
                            throw new Exception("Could not parse LinkType field in persistence file");
                        }
                        var name = xml.ReadOptionalElement("Name").AsString;
                        // Links without a Name element are not recorded at all.
                        if (name != null)
                        {
                            PersistentLinkInfo.FromIdentity(linkID, linkEEP, linkType).Name = name;
                        }
                        xml.ExitElement("Link");
                    }
                    xml.ExitElement("Links");
                    xml.ExitElement("NaviganPersistenceData");
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }
    }
}
