/*
 * The program's model of the installation: the known controllers, the workspace and found rows,
 * the links on screen and the teach-in state. Reached through SharedController.controller.
 * The device operations talk to the controllers through the gateway link: each sends its
 * requests and waits, with a ResponseMonitor, for the answer from that controller's ID. They are
 * synchronous and touch no WPF type.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using WPFPageSwitch.Links;

namespace WPFPageSwitch
{
    public class Controller
    {
        // lastUpdated of a controller that was never refreshed.
        public static readonly DateTime DefaultDateTime = DateTime.MinValue;

        // The code the products ship with.
        public static readonly byte[] DefaultPassword = { 0x56, 0x65, 0x72, 0x76 };

        // The code that finding controllers uses.
        public static byte[] CurrentPassword { get; set; } = DefaultPassword;

        // GUI rows keep IDs as hex text ("X8"), the master list as numbers.
        public static bool stringIDEqualsUintID(string id, uint relayId)
        {
            uint value;
            return uint.TryParse(id, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out value) && value == relayId;
        }

        public List<PhyController> ControllerMasterList { get; private set; } = new List<PhyController>();

        public List<PhyControllerGUI> ControllerWorkingListGUI { get; private set; } = new List<PhyControllerGUI>();

        public List<PhyControllerGUI> FoundControllerListGUI { get; set; }

        public List<LinkDescriptor> LinksMasterList { get; private set; } = new List<LinkDescriptor>();

        public TeachInManager TeachInManager { get; private set; } = new TeachInManager();

        public bool walkThroughMode { get; set; } = true;

        public bool addControllersWindowIsOpen { get; set; }

        public string ProjectName { get; set; } = "New Project";

        // False after an edit that only the backup holds.
        public bool ProjectSaved { get; set; } = true;

        // Written by UploadParameters; read right after it.
        public bool uploadParametersSuccess { get; private set; }

        public string uploadParametersMessage { get; private set; }

        // How long to wait for one answer, for the answers to a discovery, and how often to ping.
        private const uint AnswerTimeout = 1000;
        private const uint DiscoveryTimeout = 2000;
        private const int PingTries = 3;

        // Function codes of the answers waited for, and of the requests QueryStatus confirms.
        private const ushort QueryIDAnswer = 0x0604;
        private const ushort PingAnswer = 0x0606;
        private const ushort QueryStatusAnswer = 0x0608;
        private const ushort LinkTableAnswer = 0x0813;
        private const ushort ConfigAnswer = 0x0821;
        private const ushort ProductIDAnswer = 0x0831;
        private const ushort SetCodeFunction = 0x0003;
        private const ushort ResetDefaultsFunction = 0x0224;

        // ResetDefaults flag for the inbound links; ApplyChanges flags.
        private const byte InboundLinksFlag = 0x40;
        private const byte LinksFlag = 0x80;
        private const byte ConfigurationFlag = 0x40;

        // The parameters that hold a device name: DEVICE_IDENTIFICATION_1..6, 4 ASCII bytes each.
        private const byte FirstNameParameter = 54;
        private const byte LastNameParameter = 59;

        private readonly SendReMan sendReMan;
        private readonly SendReComv3 sendReComv3;

        // The answer waited for (function code and sender) and what the answers brought.
        private ResponseMonitor monitor;
        private volatile ushort expectedFunction;
        private volatile uint expectedID;
        private Dictionary<uint, byte> foundSignals;
        private uint answerProductID;
        private byte[] answerStatus;
        private Link[] answerLinks;
        private Dictionary<byte, uint> expectedSizes;
        private Dictionary<byte, uint> answerParameters;

        public Controller(ESP3Packet esp3)
        {
            // SendRadio hands received radio telegrams to DeviceDataStore.
            new SendRadio(esp3);
            sendReMan = new SendReMan(esp3);
            sendReComv3 = new SendReComv3(esp3);

            sendReMan.QueryIDResponseEvent += QueryIDResponse;
            sendReMan.PingResponseEvent += PingResponse;
            sendReMan.QueryStatusResponseEvent += QueryStatusResponse;
            sendReComv3.GetProductIDResponseEvent += ProductIDResponse;
            sendReComv3.GetLinkTableContentResponseEvent += LinkTableContentResponse;
            sendReComv3.GetConfigResponseEvent += ConfigResponse;
        }

        //---- ANSWERS (on the gateway link's reader thread) ----
        private void QueryIDResponse(uint id, byte signal)
        {
            if (expectedFunction == QueryIDAnswer && monitor.MessageArrival())
            {
                foundSignals[id] = signal;
                monitor.MessageProcessed(true);
            }
        }

        private void PingResponse(uint id, byte[] data)
        {
            if (expectedFunction == PingAnswer && id == expectedID && monitor.MessageArrival())
                monitor.MessageProcessed(true);
        }

        private void QueryStatusResponse(uint id, byte[] status)
        {
            if (expectedFunction == QueryStatusAnswer && id == expectedID && monitor.MessageArrival())
            {
                answerStatus = status;
                monitor.MessageProcessed(true);
            }
        }

        private void ProductIDResponse(byte[] productCode, uint id, uint productID)
        {
            if (expectedFunction == ProductIDAnswer && id == expectedID && monitor.MessageArrival())
            {
                answerProductID = productID;
                monitor.MessageProcessed(true);
            }
        }

        // A table may come in several answers; it is complete when every index asked for is in.
        private void LinkTableContentResponse(uint id, List<Link> links)
        {
            if (expectedFunction != LinkTableAnswer || id != expectedID)
                return;

            foreach (Link link in links)
            {
                if (link.linkIndex < answerLinks.Length)
                    answerLinks[link.linkIndex] = link;
            }
            if (answerLinks.All(l => l != null) && monitor.MessageArrival())
                monitor.MessageProcessed(true);
        }

        // Selector 0x80, then records of index, length and value (length bytes, big-endian). The
        // answer is complete when every parameter asked for has come with its size.
        private void ConfigResponse(uint id, byte[] payload)
        {
            if (expectedFunction != ConfigAnswer || id != expectedID)
                return;

            int i = 1;
            while (i + 1 < payload.Length && i + 2 + payload[i + 1] <= payload.Length)
            {
                byte index = payload[i];
                byte length = payload[i + 1];
                uint value = 0;
                for (int k = 0; k < length; k++)
                    value = (value << 8) | payload[i + 2 + k];

                if (expectedSizes.ContainsKey(index) && expectedSizes[index] == length)
                    answerParameters[index] = value;
                i += 2 + length;
            }
            if (expectedSizes.Keys.All(answerParameters.ContainsKey) && monitor.MessageArrival())
                monitor.MessageProcessed(true);
        }

        // Sends a request and waits for the answer with that function code from that controller.
        private bool WaitForAnswer(ushort function, uint id, Action send)
        {
            expectedFunction = function;
            expectedID = id;
            monitor.Start();
            send();
            bool ok = monitor.WaitForResponse(AnswerTimeout) == ResponseStatus.Ok;
            expectedFunction = 0;
            return ok;
        }

        //---- DEVICE OPERATIONS ----

        /// <summary>
        /// Unlocks every controller that has this code and asks them for their IDs; each one that
        /// answers and whose product is supported joins the master list and the found rows.
        /// </summary>
        public void FindControllers(byte[] password)
        {
            foundSignals = new Dictionary<uint, byte>();
            expectedFunction = QueryIDAnswer;
            monitor.StartMulti();
            sendReMan.Unlock(password);
            sendReMan.QueryID(new byte[] { 0x00, 0x00, 0x00 });
            monitor.WaitForResponse(DiscoveryTimeout);
            expectedFunction = 0;

            if (FoundControllerListGUI == null)
                FoundControllerListGUI = new List<PhyControllerGUI>();

            foreach (KeyValuePair<uint, byte> found in foundSignals.ToList())
            {
                uint id = found.Key;
                if (!WaitForAnswer(ProductIDAnswer, id, () =>
                    {
                        sendReMan.Unlock(password, id);
                        sendReComv3.GetProductID(id);
                    }))
                    continue;

                uint productID = answerProductID;
                if (!SupportedControllerDevice.isProductSupported(productID))
                    continue;

                PhyController pc = ControllerMasterList.FirstOrDefault(p => p.RelayID == id);
                if (pc == null)
                {
                    pc = new PhyController();
                    pc.RelayID = id;
                    pc.Configure(productID);
                    pc.NeedsRefresh = true;
                    pc.lastUpdated = DefaultDateTime;
                    ControllerMasterList.Add(pc);
                }
                pc.Password = password;

                PersistentControllerInfo info = PersistentControllerInfo.FromID(id);
                info.ProductID = productID;

                // A controller found again by the same search keeps its row.
                PhyControllerGUI pcg = FoundControllerListGUI.FirstOrDefault(g => g.RelayID == id);
                if (pcg == null)
                {
                    pcg = new PhyControllerGUI();
                    pcg.controllerID = id.ToString("X8", CultureInfo.InvariantCulture);
                    pcg.controllerType = pc.getDeviceType();
                    if (!string.IsNullOrEmpty(info.Name))
                        pcg.controllerName = info.Name;
                    FoundControllerListGUI.Add(pcg);
                }
                pcg.controllerSignalStrength = found.Value;
            }
        }

        // Sets pc.online from a ping answer.
        public void Ping(PhyController pc)
        {
            pc.online = false;
            sendReMan.Unlock(pc.Password, pc.RelayID);
            for (int i = 0; i < PingTries && !pc.online; i++)
                pc.online = WaitForAnswer(PingAnswer, pc.RelayID, () => sendReMan.Ping(pc.RelayID));
        }

        // Locate: the controller toggles its output.
        public void Toggle(byte[] password, uint relayId)
        {
            sendReMan.Unlock(password, relayId);
            sendReMan.Action(relayId);
        }

        // Reads the inbound link table into Device, and into Update as well when refreshing.
        public bool GetLinks(PhyController pc, bool refresh)
        {
            sendReMan.Unlock(pc.Password, pc.RelayID);
            return ReadLinks(pc, refresh);
        }

        private bool ReadLinks(PhyController pc, bool refresh)
        {
            answerLinks = new Link[pc.Links.Count];
            if (!WaitForAnswer(LinkTableAnswer, pc.RelayID, () =>
                    sendReComv3.GetInboundLinkTableContent(0, (byte)(answerLinks.Length - 1), pc.RelayID)))
                return false;

            for (int i = 0; i < answerLinks.Length; i++)
            {
                Link link = answerLinks[i];
                LinkRecord record = new LinkRecord(link.linkID, link.linkEEP.AsUInt32, link.linkChannel);
                pc.Links[i].Device = record;
                if (refresh)
                    pc.Links[i].Update = record;
            }
            return true;
        }

        // Reads the parameters into the stored values, and into the edited ones as well when refreshing.
        public bool GetParameters(PhyController pc, bool refresh)
        {
            sendReMan.Unlock(pc.Password, pc.RelayID);
            return ReadParameters(pc, refresh);
        }

        private bool ReadParameters(PhyController pc, bool refresh)
        {
            if (pc.getNumParameters() == 0)
                return true;

            byte first = SupportedControllerDevice.FromProdNum(pc.productID).firstRefreshParameter;
            byte last = (byte)(pc.getNumParameters() - 1);
            Dictionary<byte, uint> sizes = new Dictionary<byte, uint>();
            for (uint index = first; index <= last; index++)
            {
                if (pc.ConfigList.GetSize(index) > 0)
                    sizes[(byte)index] = pc.ConfigList.GetSize(index);
            }

            Dictionary<byte, uint> values = ReadConfig(pc.RelayID, first, last, sizes);
            if (values == null)
                return false;

            foreach (KeyValuePair<byte, uint> value in values)
            {
                pc.ConfigList.SetOldData(value.Key, value.Value);
                if (refresh)
                    pc.ConfigList.SetNewData(value.Key, value.Value);
            }
            return true;
        }

        // The parameters start..end; null unless every one in sizes came with that size.
        private Dictionary<byte, uint> ReadConfig(uint id, byte start, byte end, Dictionary<byte, uint> sizes)
        {
            expectedSizes = sizes;
            answerParameters = new Dictionary<byte, uint>();
            if (!WaitForAnswer(ConfigAnswer, id, () => sendReComv3.GetParameters(0x80, start, end, id)))
                return null;
            return answerParameters;
        }

        /// <summary>
        /// Writes every link slot whose Update differs from Device and reads the table back into
        /// Device. Null when every slot matches, else what failed.
        /// </summary>
        public string UploadLinks(PhyController pc)
        {
            sendReMan.Unlock(pc.Password, pc.RelayID);
            foreach (LinkTableItem lti in pc.Links)
            {
                if (lti.Update == lti.Device)
                    continue;

                Link link = new Link();
                link.linkIndex = (byte)lti.Index;
                link.linkID = lti.Update.ID;
                link.linkEEP = new EEP(lti.Update.EEP);
                link.linkChannel = lti.Update.ChannelInfo;
                sendReComv3.SetInboundLinkTableContent(link, pc.RelayID);
            }

            if (!ReadLinks(pc, false))
                return "the link table could not be read back";

            int failed = pc.Links.Count(lti => lti.Update != lti.Device);
            if (failed > 0)
                return string.Format(CultureInfo.CurrentCulture, "{0} link table slot(s) did not take the new link", failed);
            return null;
        }

        /// <summary>
        /// Writes every parameter whose edited value differs from the stored one, reads the
        /// parameters back and sets uploadParametersSuccess and uploadParametersMessage.
        /// </summary>
        public void UploadParameters(PhyController pc)
        {
            List<uint> written = new List<uint>();
            sendReMan.Unlock(pc.Password, pc.RelayID);
            if (pc.getNumParameters() > 0)
            {
                byte first = SupportedControllerDevice.FromProdNum(pc.productID).firstRefreshParameter;
                for (uint index = first; index < pc.getNumParameters(); index++)
                {
                    uint size = pc.ConfigList.GetSize(index);
                    double? value = pc.ConfigList.GetNewData(index);
                    if (size == 0 || value == null || value == pc.ConfigList.GetOldData(index))
                        continue;

                    // The edited value becomes the one sent, so the read-back is judged on it.
                    uint raw = (uint)Math.Round(value.Value);
                    pc.ConfigList.SetNewData(index, raw);
                    byte[] payload = new byte[size];
                    for (int k = 0; k < size; k++)
                        payload[k] = (byte)(raw >> (int)(8 * (size - 1 - k)));
                    sendReComv3.SetParameter((byte)index, payload, pc.RelayID);
                    written.Add(index);
                }
            }

            if (!ReadParameters(pc, false))
            {
                uploadParametersSuccess = false;
                uploadParametersMessage = "The parameters could not be read back from the controller";
                return;
            }

            List<uint> failed = written.Where(index => pc.ConfigList.GetOldData(index) != pc.ConfigList.GetNewData(index)).ToList();
            if (failed.Count > 0)
            {
                uploadParametersSuccess = false;
                uploadParametersMessage = "The controller did not take parameter(s) " + string.Join(", ", failed);
                return;
            }
            uploadParametersSuccess = true;
            uploadParametersMessage = "Parameters successfully written to the controller";
        }

        // The controller takes the uploaded links and/or parameters into use.
        public void ApplyChanges(PhyController pc, DeviceChanges changes)
        {
            if (changes != DeviceChanges.None)
            {
                byte flags = 0;
                if ((changes & DeviceChanges.Links) != 0)
                    flags |= LinksFlag;
                if ((changes & DeviceChanges.Parameters) != 0)
                    flags |= ConfigurationFlag;

                sendReMan.Unlock(pc.Password, pc.RelayID);
                sendReComv3.CustomMessage(SendReComv3.FUNCTION_CODE.FunctionApplyChanges, new[] { flags }, pc.RelayID);
            }
            pc.UpdateStatus();
        }

        // Parameters back to their defaults; true when the controller confirms it.
        public bool FactoryReset(PhyController pc)
        {
            sendReMan.Unlock(pc.Password, pc.RelayID);
            sendReComv3.ResetParameterDefaults(pc.RelayID);
            return LastFunctionSucceeded(pc.RelayID, ResetDefaultsFunction);
        }

        // Empties the inbound link table and reads it back, so the model agrees with the device.
        public void DeleteAllInboundLinks(PhyController pc)
        {
            sendReMan.Unlock(pc.Password, pc.RelayID);
            sendReComv3.CustomMessage(SendReComv3.FUNCTION_CODE.FunctionResetDefaults, new[] { InboundLinksFlag }, pc.RelayID);
            ReadLinks(pc, true);
        }

        // A new security code; pc.Password follows when the controller confirms it.
        public bool setPassword(byte[] newPassword, PhyController pc)
        {
            sendReMan.Unlock(pc.Password, pc.RelayID);
            sendReMan.SetCode(newPassword, pc.RelayID);
            if (!LastFunctionSucceeded(pc.RelayID, SetCodeFunction))
                return false;

            pc.Password = newPassword;
            return true;
        }

        // QueryStatus: was the controller's last function this one, and did it return OK?
        private bool LastFunctionSucceeded(uint id, ushort function)
        {
            if (!WaitForAnswer(QueryStatusAnswer, id, () => sendReMan.QueryStatus(id)))
                return false;
            return ((answerStatus[1] << 8) | answerStatus[2]) == function && answerStatus[3] == 0x00;
        }

        // The name kept in the controller: 24 ASCII bytes, cut at the first 00 or FF.
        public bool GetDeviceName(PhyController pc)
        {
            sendReMan.Unlock(pc.Password, pc.RelayID);
            Dictionary<byte, uint> sizes = new Dictionary<byte, uint>();
            for (byte index = FirstNameParameter; index <= LastNameParameter; index++)
                sizes[index] = 4;

            Dictionary<byte, uint> values = ReadConfig(pc.RelayID, FirstNameParameter, LastNameParameter, sizes);
            if (values == null)
                return false;

            List<byte> bytes = new List<byte>();
            for (byte index = FirstNameParameter; index <= LastNameParameter; index++)
            {
                for (int k = 3; k >= 0; k--)
                    bytes.Add((byte)(values[index] >> (8 * k)));
            }
            int end = bytes.FindIndex(b => b == 0x00 || b == 0xFF);
            if (end >= 0)
                bytes = bytes.GetRange(0, end);

            pc.deviceName = Encoding.ASCII.GetString(bytes.ToArray()).Trim();
            return true;
        }

        //---- LINKS ON SCREEN AND PROJECT FILES ----

        // Rebuilds the viewable links from pc's table and shows them.
        public void relayLinksToViewableLinks(PhyController pc)
        {
            LinksMasterList = pc.Links.Enumerate();
            SharedMainWindow.mainWindow.UpdateLinks((byte)(pc.Links.Count - pc.Links.EmptySlotCount),
                (byte)pc.Links.EmptySlotCount, new ObservableCollection<LinkDescriptor>(LinksMasterList));
        }

        // Opens a project in place of the one open now.
        public bool ReadFile(string fileName)
        {
            ControllerMasterList.Clear();
            ControllerWorkingListGUI.Clear();
            LinksMasterList.Clear();
            TeachInManager.AvailableLinks.Clear();
            return ReadWrite.ReadFile(fileName);
        }

        public bool WriteFile(string fileName)
        {
            return ReadWrite.WriteFile(fileName);
        }

        private static string BackupFolder
        {
            get { return Path.Combine(Path.GetDirectoryName(ReadWrite.PersistencePath), "Backups"); }
        }

        // Keeps the project in a backup named after it; the project itself is then unsaved.
        public void AutoSave()
        {
            Directory.CreateDirectory(BackupFolder);
            ReadWrite.WriteFile(Path.Combine(BackupFolder, ProjectName + ".xml"));
            ProjectSaved = false;
        }

        // The names of the projects that have backups.
        public IEnumerable<string> ExistingProjectNames
        {
            get
            {
                if (!Directory.Exists(BackupFolder))
                    return Enumerable.Empty<string>();
                return Directory.GetFiles(BackupFolder, "*.xml").Select(Path.GetFileNameWithoutExtension);
            }
        }
    }
}
