/*
 * Runs the program's Controller against simulated devices. Each test adds SimulatedController
 * objects to a SimulatedGateway, which the Controller reaches only through an ESP3Packet. It then
 * calls one Controller job and checks both the program's own records (PhyController,
 * FoundControllerListGUI, ConfigList) and the state each simulated device keeps. xUnit makes a new
 * class instance per test, so every test starts with an empty gateway and a fresh Controller. The
 * last test but one checks ResponseMonitor alone, without any device.
 */
using System;
using System.Linq;
using System.Text;
using System.Threading;
using Navigan.Stubs.Gateway;
using WPFPageSwitch;
using WPFPageSwitch.ConfigList;
using WPFPageSwitch.Links;
using Xunit;

namespace Navigan.Tests
{
    /// <summary>
    /// The Controller's device jobs through ESP3Packet, as the program joins them, against the
    /// simulated gateway and controllers in stubs/Gateway.
    /// </summary>
    public class ControllerTests : IDisposable
    {
        const uint LedID = 0x0185874A;
        const uint Led2ID = 0x0185874B;
        const uint LedProduct = 0x2E;      // LEDR2 DD08: LEDR1300Config, 32 link slots
        const uint Led2Product = 0x3D;     // LEDRU-W-EO DD12: LEDR1310Config
        /// <summary>
        /// A code the tests take to differ from Controller.DefaultPassword. A device set to it
        /// fails an unlock with the default code, and setPassword uses it as the new code.
        /// </summary>
        static readonly byte[] OtherCode = { 0x11, 0x22, 0x33, 0x44 };

        /// <summary>
        /// Devices added here stay reachable until Remove is called or the test ends.
        /// </summary>
        readonly SimulatedGateway gateway = new SimulatedGateway();
        readonly Controller controller;

        public ControllerTests()
        {
            controller = new Controller(new ESP3Packet(gateway));
        }

        /// <summary>
        /// Closing the gateway wakes any thread blocked in its Read, which then gets 0 bytes.
        /// </summary>
        public void Dispose()
        {
            gateway.Dispose();
        }

        /// <summary>
        /// The simulator reads the link table size and parameter sizes from the product ID. Only
        /// devices added to the gateway hear and answer requests.
        /// </summary>
        SimulatedController AddDevice(uint id, uint productID)
        {
            var device = new SimulatedController(id, productID);
            gateway.Add(device);
            return device;
        }

        /// <summary>
        /// Builds the program's record of a device with the same ID and product. It holds a copy of
        /// the device's present code, so later changes to one code leave the other as it was.
        /// </summary>
        static PhyController PhyFor(SimulatedController device)
        {
            var pc = new PhyController();
            pc.RelayID = device.ID;
            pc.Configure(device.ProductID);
            pc.Password = (byte[])device.Code.Clone();
            return pc;
        }

        [Fact]
        public void FindWithDefaultCodeFindsSupportedControllersThatHaveIt()
        {
            var led = AddDevice(LedID, LedProduct);
            led.SignalStrength = 0x3D;
            var led2 = AddDevice(Led2ID, Led2Product);
            led2.SignalStrength = 0x52;
            // With a code other than the default, the unlock fails. The device then ignores every
            // request except Unlock, Ping and QueryStatus, so it must not be listed.
            AddDevice(0x01000003, LedProduct).Code = OtherCode;
            AddDevice(0x01000004, 0x77);  // a product Navigan does not support
            var known = new PhyController();
            known.RelayID = Led2ID;
            known.Configure(Led2Product);
            known.Password = OtherCode;
            // A master list entry for Led2ID already exists with an outdated code. The search is
            // expected to update this object in place rather than add a second entry.
            controller.ControllerMasterList.Add(known);

            controller.FindControllers(Controller.DefaultPassword);

            // The IDs are sorted before comparing, so the order in which devices answer does not
            // matter.
            Assert.Equal(new[] { LedID, Led2ID }, controller.FoundControllerListGUI.Select(g => g.RelayID).OrderBy(id => id));
            // This counts the new entry for LedID plus the existing one for Led2ID. The device
            // with another code and the unsupported product add nothing.
            Assert.Equal(2, controller.ControllerMasterList.Count);
            Assert.Same(known, controller.ControllerMasterList.Single(pc => pc.RelayID == Led2ID));
            Assert.Equal(Controller.DefaultPassword, known.Password);

            var pcLed = controller.ControllerMasterList.Single(pc => pc.RelayID == LedID);
            Assert.Equal(LedProduct, pcLed.productID);
            Assert.Equal(Controller.DefaultPassword, pcLed.Password);
            // A newly found entry is expected to be marked for refresh, to carry
            // Controller.DefaultDateTime as its last update, and to have its product stored
            // through PersistentControllerInfo.
            Assert.True(pcLed.NeedsRefresh);
            Assert.Equal(Controller.DefaultDateTime, pcLed.lastUpdated);
            Assert.Equal(LedProduct, PersistentControllerInfo.FromID(LedID).ProductID);

            var row = controller.FoundControllerListGUI.Single(g => g.RelayID == LedID);
            // The ID is shown as eight upper-case hex digits, so 0x0185874A gives "0185874A".
            Assert.Equal("0185874A", row.controllerID);
            Assert.Equal(pcLed.getDeviceType(), row.controllerType);
            // The gateway puts each device's SignalStrength into the optional data of every
            // answer. Each row is therefore expected to carry its own device's value: 0x3D here
            // and 0x52 for Led2ID.
            Assert.Equal(0x3D, row.controllerSignalStrength);
            Assert.Equal(0x52, controller.FoundControllerListGUI.Single(g => g.RelayID == Led2ID).controllerSignalStrength);
        }

        [Fact]
        public void PingSetsOnlineForPresentAndAbsentController()
        {
            var pc = PhyFor(AddDevice(LedID, LedProduct));
            controller.Ping(pc);
            Assert.True(pc.online);

            // No added device has this ID, and the test expects a ping to it to leave the
            // controller offline.
            pc.RelayID = 0x0BADBAD0;
            controller.Ping(pc);
            Assert.False(pc.online);
        }

        [Fact]
        public void RefreshReadsLinksAndParameters()
        {
            var device = AddDevice(LedID, LedProduct);
            device.Links[0] = new LinkRecord(0x0011AABB, 0xF60202, 0xFF);
            // The simulator sends at most RecordsPerFrame (8) link records per answer frame. Slot
            // 31 therefore arrives several frames after slot 0, and reading it shows that the
            // later frames are put together.
            device.Links[31] = new LinkRecord(0x0033EEFF, 0xA50603, 0xFF);
            device.SetDefault(1, 1500);
            // 600000 is 0x0927C0, which needs three bytes. The simulator sends each value high
            // byte first, so this checks that a value wider than two bytes comes back whole.
            device.SetDefault(11, 600000);
            var pc = PhyFor(device);

            Assert.True(controller.GetLinks(pc, true));
            Assert.True(controller.GetParameters(pc, true));

            // Every slot, empty or not, is expected both as the device's record and as the pending
            // update. Equal records leave nothing to upload.
            for (var i = 0; i < device.Links.Length; i++)
            {
                Assert.Equal(device.Links[i], pc.Links[i].Device);
                Assert.Equal(device.Links[i], pc.Links[i].Update);
            }
            Assert.Equal(1500, pc.ConfigList.GetOldData(1));
            // Right after a read, the new value equals the value read.
            Assert.Equal(1500, pc.ConfigList.GetNewData(1));
            Assert.Equal(600000, pc.ConfigList.GetOldData(11));
            Assert.False(pc.NeedsUpload);
        }

        [Fact]
        public void UploadAfterAddLinkAndChEditChangesTheController()
        {
            var device = AddDevice(LedID, LedProduct);
            var pc = PhyFor(device);
            Assert.True(controller.GetLinks(pc, true));
            Assert.True(controller.GetParameters(pc, true));

            // The test takes a null result as success.
            Assert.Null(pc.Links.AddLink(0x0011AABB, 0xF60202, LinkType.SingleRocker));
            ((LEDR1300Config)pc.ConfigList).ChRockerSwitchUp = 500.4;  // a fraction, as a mean light level gives
            Assert.True(pc.NeedsUpload);

            // A null result from UploadLinks is taken as success; a failure gives a message
            // instead.
            Assert.Null(controller.UploadLinks(pc));
            controller.UploadParameters(pc);
            Assert.True(controller.uploadParametersSuccess);
            Assert.Equal("Parameters successfully written to the controller", controller.uploadParametersMessage);
            controller.ApplyChanges(pc, DeviceChanges.Links | DeviceChanges.Parameters);

            // Any slot may hold the new link, so the test only asks that the device has the
            // record, with channel info 0xFF.
            Assert.Contains(new LinkRecord(0x0011AABB, 0xF60202, 0xFF), device.Links);
            // The 500.4 set through ChRockerSwitchUp is expected at parameter 1 as 500, with the
            // fraction dropped.
            Assert.Equal(500u, device.Parameters[1]);
            // 0xC0 is 0x80 | 0x40, the two flags the next test finds for Links alone and for
            // Parameters alone.
            Assert.Equal(0xC0, device.LastApplyFlags);
            Assert.False(pc.NeedsUpload);
        }

        [Fact]
        public void ApplyChangesSendsTheFlagOfWhatChanged()
        {
            var device = AddDevice(LedID, LedProduct);
            var pc = PhyFor(device);

            controller.ApplyChanges(pc, DeviceChanges.Links);
            Assert.Equal(0x80, device.LastApplyFlags);

            controller.ApplyChanges(pc, DeviceChanges.Parameters);
            Assert.Equal(0x40, device.LastApplyFlags);
        }

        [Fact]
        public void UploadToControllerThatStoppedAnsweringReturnsTheError()
        {
            var device = AddDevice(LedID, LedProduct);
            var pc = PhyFor(device);
            Assert.True(controller.GetLinks(pc, true));
            Assert.True(controller.GetParameters(pc, true));
            pc.Links.AddLink(0x0011AABB, 0xF60202, LinkType.SingleRocker);
            // Once removed, the device hears nothing. The gateway still answers each frame with
            // RESPONSE OK, but no remote answer comes back.
            gateway.Remove(device);

            // The error comes back as a non-empty string. The link stays pending, so NeedsUpload
            // remains true.
            Assert.False(string.IsNullOrEmpty(controller.UploadLinks(pc)));
            Assert.True(pc.NeedsUpload);
        }

        [Fact]
        public void UnlinkAllEmptiesTheTableAndLeavesNoLinkPendingRemoval()
        {
            var device = AddDevice(LedID, LedProduct);
            device.Links[0] = new LinkRecord(0x0011AABB, 0xF60202, 0xFF);
            device.Links[5] = new LinkRecord(0x0033EEFF, 0xA50603, 0xFF);
            var pc = PhyFor(device);
            Assert.True(controller.GetLinks(pc, true));

            controller.DeleteAllInboundLinks(pc);

            // Both the device table and the program's copy are expected to be empty, with no
            // record left waiting to be removed.
            Assert.All(device.Links, l => Assert.True(l.IsEmpty));
            Assert.All(pc.Links, lti => Assert.True(lti.Device.IsEmpty));
            Assert.False(pc.NeedsUpload);
        }

        [Fact]
        public void FactoryResetBringsBackTheDefaults()
        {
            var device = AddDevice(LedID, LedProduct);
            device.SetDefault(1, 1500);
            // Parameter 1 is moved away from its default so that the reset has something to
            // restore.
            device.Parameters[1] = 300;
            var pc = PhyFor(device);

            // The simulator restores parameters only when the first byte of the reset request has
            // bit 0x80 set, so this also checks that the flag is sent.
            Assert.True(controller.FactoryReset(pc));

            Assert.Equal(1500u, device.Parameters[1]);
            // Reading the parameters back shows that the program sees the restored value too.
            Assert.True(controller.GetParameters(pc, true));
            Assert.Equal(1500, pc.ConfigList.GetOldData(1));
        }

        [Fact]
        public void NewSecurityCodeIsTakenOnlyWithTheCurrentOneAndFindsTheController()
        {
            var device = AddDevice(LedID, LedProduct);
            var pc = PhyFor(device);
            byte[] wrongCode = { 0x55, 0x66, 0x77, 0x88 };

            pc.Password = wrongCode;
            // With the wrong current code the unlock fails, so the device ignores SetCode and
            // keeps the default code. The PhyController's Password is expected to stay unchanged.
            Assert.False(controller.setPassword(OtherCode, pc));
            Assert.Equal(Controller.DefaultPassword, device.Code);
            Assert.Equal(wrongCode, pc.Password);

            pc.Password = Controller.DefaultPassword;
            Assert.True(controller.setPassword(OtherCode, pc));

            Assert.Equal(OtherCode, device.Code);
            Assert.Equal(OtherCode, pc.Password);
            // A search with the new code is expected to find exactly this device.
            controller.FindControllers(OtherCode);
            Assert.Equal(LedID, controller.FoundControllerListGUI.Single().RelayID);
        }

        [Fact]
        public void LocateTogglesTheOutput()
        {
            var device = AddDevice(LedID, LedProduct);
            var pc = PhyFor(device);

            // Each Action request flips Output in the simulator, so a second call brings it back.
            controller.Toggle(pc.Password, pc.RelayID);
            Assert.True(device.Output);

            controller.Toggle(pc.Password, pc.RelayID);
            Assert.False(device.Output);
        }

        [Fact]
        public void AWaitThatEndsLeavesAnotherMonitorsTimeoutRunning()
        {
            var search = new ResponseMonitor();
            search.StartMulti();
            // The search waits up to 300 ms on a background thread, so a wait that never ends
            // cannot keep the test process alive.
            var searching = new Thread(() => search.WaitForResponse(300)) { IsBackground = true };
            searching.Start();
            Thread.Sleep(50);
            var ping = new ResponseMonitor();
            ping.Start();

            // The ping's own 50 ms wait is expected to time out. If its end stopped the search's
            // timer, the search thread would not finish and Join would return false after 5 s.
            Assert.Equal(ResponseStatus.Timeout, ping.WaitForResponse(50));
            Assert.True(searching.Join(5000));
        }

        [Fact]
        public void FindNamesReadsTheName()
        {
            var device = AddDevice(LedID, LedProduct);
            // "Office 12 " has 10 characters. Fourteen zero bytes pad it to 24 bytes: six
            // parameters of four bytes each.
            var name = Encoding.ASCII.GetBytes("Office 12 ").Concat(new byte[14]).ToArray();
            for (byte i = 0; i < 6; i++)
                device.SetDefault((byte)(54 + i), (uint)(name[4 * i] << 24 | name[4 * i + 1] << 16 | name[4 * i + 2] << 8 | name[4 * i + 3]));
            var pc = PhyFor(device);

            Assert.True(controller.GetDeviceName(pc));

            // The trailing space and the zero padding are expected to be trimmed from the name.
            Assert.Equal("Office 12", pc.deviceName);
        }
    }
}
