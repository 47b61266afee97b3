/*
 * Tests the controller model through the static SharedController.controller. Each test builds a
 * fresh Controller over an ESP3Packet on Stream.Null and registers a PhyController together with
 * its working-list row. The tests then check how Configure picks configuration lists and link
 * tables, and how parameter edits drive NeedsUpload, Certified and the row status. They also check
 * how link slots fill and empty, and how raw radio frames given to DeviceDataStore.OnRadioTelegram
 * reach device stores, link counters, rows and the teach-in list. Device stores are looked up by
 * ID and EEP through DeviceDataStore, so the last test picks an ID no other test sends from.
 */
using System.IO;
using System.Linq;
using WPFPageSwitch;
using WPFPageSwitch.ConfigList;
using WPFPageSwitch.Devices;
using WPFPageSwitch.Links;
using Xunit;

// The program keeps one Controller in a static field, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Navigan.Tests
{
    public class ModelTests
    {
        /// <summary>
        /// Every controller that NewController creates gets this ID. Its row's controllerID is the
        /// same value as eight hex digits, "0185874A", and the radio test expects a frame sent from
        /// RelayID to count on that row.
        /// </summary>
        const uint RelayID = 0x0185874A;

        // A controller as FindControllers or a project file leaves it: in the master list, with its row.
        static PhyController NewController(uint productID)
        {
            // Replacing the static controller first gives each call an empty master list and an
            // empty working list, so the row added below sits at index 0. Stream.Null gives the
            // packet layer no bytes to read and discards whatever it writes.
            SharedController.controller = new Controller(new ESP3Packet(Stream.Null));
            var pc = new PhyController { RelayID = RelayID };
            // Configure chooses the configuration list and the link table from the product ID; the
            // theory below checks this for three product IDs.
            pc.Configure(productID);
            SharedController.controller.ControllerMasterList.Add(pc);
            SharedController.controller.ControllerWorkingListGUI.Add(new PhyControllerGUI { controllerID = RelayID.ToString("X8") });
            return pc;
        }

        [Fact]
        public void ChEditNeedsUploadAndClearsCertifiedUntilSetBack()
        {
            var pc = NewController(0x3D);
            var cfg = (LEDR1310Config)pc.ConfigList;
            var row = SharedController.controller.ControllerWorkingListGUI[0];
            // Parameter 1 gets equal old and new values, so nothing is pending before the edit.
            // The later test shows that ChRockerSwitchUp reads back through GetNewData(1), so
            // index 1 is the parameter edited here.
            cfg.SetOldData(1, 10);
            cfg.SetNewData(1, 10);
            // Certified is set only after the values match, and the row mirrors it: status OK and
            // Certified true.
            pc.Certified = true;
            Assert.Equal(ReportSeverity.OK, row.Status);
            Assert.True(row.Certified);

            // Setting 20 makes the new value differ from the old value of 10. The test expects
            // this to mark the controller as needing upload, to clear Certified on both controller
            // and row, and to turn the row's status to Warning.
            cfg.ChRockerSwitchUp = 20;
            Assert.True(pc.NeedsUpload);
            Assert.False(pc.Certified);
            Assert.False(row.Certified);
            Assert.Equal(ReportSeverity.Warning, row.Status);

            // Setting 10 again makes new equal old, so NeedsUpload clears and the row goes back to
            // OK.
            cfg.ChRockerSwitchUp = 10;
            Assert.False(pc.NeedsUpload);
            Assert.Equal(ReportSeverity.OK, row.Status);
        }

        /// <summary>
        /// Each product ID maps to a configuration list type and to a link table with a fixed slot
        /// count. For example, 0x14 gives ISMPSMv38Config with a 13-slot LinkTableV38. The table is
        /// compared by type name only.
        /// </summary>
        [Theory]
        [InlineData(0x00010000u, typeof(ISMPSMv3Config), "LinkTableV3", 10)]
        [InlineData(0x14u, typeof(ISMPSMv38Config), "LinkTableV38", 13)]
        [InlineData(0x38u, typeof(LEDR1300Config), "LEDxLinkTable", 32)]
        public void ConfigureGivesEachFamilyItsListAndTable(uint productID, System.Type config, string table, int size)
        {
            var pc = NewController(productID);
            Assert.IsType(config, pc.ConfigList);
            Assert.Equal(table, pc.Links.GetType().Name);
            Assert.Equal(size, pc.Links.Count);
        }

        [Fact]
        public void LEDR1310KeepsRockerSwitchUpAndMasterSlaveApart()
        {
            var cfg = (LEDR1310Config)NewController(0x3D).ConfigList;
            // The two parameters must have separate indices, and MasterSlave reports a size of 1.
            // Writing ChMasterSlave after ChRockerSwitchUp has to leave index 1 at 5, so the
            // second setter must not overwrite the first.
            Assert.NotEqual(cfg.ParameterNameToIndex("RockerSwitchUp"), cfg.ParameterNameToIndex("MasterSlave"));
            Assert.Equal(1u, cfg.GetSize((uint)cfg.ParameterNameToIndex("MasterSlave")));
            cfg.ChRockerSwitchUp = 5;
            cfg.ChMasterSlave = 1;
            Assert.Equal(5, cfg.GetNewData(1));
        }

        [Fact]
        public void RockersAndDoorContactLinkOnV3Slots()
        {
            var pc = NewController(0x00010000);
            // AddLink returns null on success and a message string on refusal. On this table the
            // single rocker takes slot 0, both halves of one dual rocker share slot 1, and the
            // D5-00-01 link takes slot 2. Adding the same single rocker again gives a message.
            Assert.Null(pc.Links.AddLink(0x11, 0xF60202, LinkType.SingleRocker));
            Assert.Null(pc.Links.AddLink(0x22, 0xF60202, LinkType.DualRockerLeft));
            Assert.Null(pc.Links.AddLink(0x22, 0xF60202, LinkType.DualRockerRight));
            Assert.Null(pc.Links.AddLink(0x33, 0xD50001, LinkType.General));
            Assert.NotNull(pc.Links.AddLink(0x11, 0xF60202, LinkType.SingleRocker));

            // Update holds each slot's pending record. The single rocker gets channel 0xFF, the
            // shared dual-rocker slot gets 0x03 with both halves present, and the general link
            // gets 0x00.
            Assert.Equal(new LinkRecord(0x11, 0xF60202, 0xFF), pc.Links[0].Update);
            Assert.Equal(new LinkRecord(0x22, 0xF60202, 0x03), pc.Links[1].Update);
            Assert.Equal(new LinkRecord(0x33, 0xD50001, 0x00), pc.Links[2].Update);
            // Enumerate yields one descriptor per link type rather than per slot, so shared slot 1
            // gives two entries and the count is 4 for three slots. All of them are still in
            // Adding mode.
            var links = pc.Links.Enumerate();
            Assert.Equal(4, links.Count);
            Assert.All(links, ld => Assert.Equal(LinkDescriptorMode.Adding, ld.Mode));
            Assert.Equal(LinkType.General, links.Single(ld => ld.ID == 0x33).LinkType);
            Assert.Equal(new[] { LinkType.DualRockerLeft, LinkType.DualRockerRight },
                links.Where(ld => ld.ID == 0x22).Select(ld => ld.LinkType).OrderBy(t => t));

            // Removing the left half leaves 0x01 out of 0x03, so the right half owns bit 0x01 and
            // the left half owns 0x02.
            Assert.Null(pc.Links.RemoveLink(0x22, 0xF60202, LinkType.DualRockerLeft));
            Assert.Equal(new LinkRecord(0x22, 0xF60202, 0x01), pc.Links[1].Update);
            // Removing the single rocker empties slot 0. A second removal finds no match and
            // returns a message.
            Assert.Null(pc.Links.RemoveLink(0x11, 0xF60202, LinkType.SingleRocker));
            Assert.True(pc.Links[0].Update.IsEmpty);
            Assert.NotNull(pc.Links.RemoveLink(0x11, 0xF60202, LinkType.SingleRocker));
        }

        [Fact]
        public void SecondLightSensorAndFullTableAreRefused()
        {
            var pc = NewController(0x3D);
            // One A5-06-02 light sensor is accepted. A second sensor of another A5-06 type is then
            // refused with a message mentioning light-level.
            Assert.Null(pc.Links.AddLink(0x44, 0xA50602, LinkType.General));
            Assert.Contains("light-level", pc.Links.AddLink(0x45, 0xA50603, LinkType.General));
            // Dual rockers on v38 take two slots (channels 00 and 01).
            Assert.Null(pc.Links.AddLink(0x46, 0xF60202, LinkType.DualRockerLeft));
            Assert.Null(pc.Links.AddLink(0x46, 0xF60202, LinkType.DualRockerRight));
            // Unlike the relay table above, where both halves shared one slot, here the dual
            // rocker's ID fills two slots.
            Assert.Equal(2, pc.Links.Count(lti => lti.Update.ID == 0x46));

            var relay = NewController(0x00010000);
            // The relay's table has 10 slots, as the theory shows, so ten distinct general links
            // fill it and the eleventh is refused.
            for (uint id = 1; id <= 10; id++)
                Assert.Null(relay.Links.AddLink(id, 0xA50701, LinkType.General));
            Assert.Contains("not enough empty link table slots", relay.Links.AddLink(11, 0xA50701, LinkType.General));
        }

        // A received radio frame as ESP3Packet hands it on (CRCs are not checked past ESP3Packet).
        static byte[] Radio(byte rorg, byte[] data, uint id, byte status, byte dBm)
        {
            // This builds an ESP3 header: the sync byte, a two-byte data length, optional length
            // 7, packet type 1 and a zero header CRC, followed by RORG and the payload. The data
            // length counts RORG, the payload, four ID bytes and the status byte, so a four-byte
            // payload gives 1+4+4+1 = 10.
            var frame = new System.Collections.Generic.List<byte> { 0x55, 0, (byte)(data.Length + 6), 7, 1, 0, rorg };
            frame.AddRange(data);
            // The sender ID is written most significant byte first, then the status byte. The
            // seven optional bytes are subtelegram count 1, destination FFFFFFFF, the dBm byte and
            // a security level of 0, and a zero data CRC closes the frame.
            frame.AddRange(new[] { (byte)(id >> 24), (byte)(id >> 16), (byte)(id >> 8), (byte)id, status, (byte)1, (byte)0xFF, (byte)0xFF, (byte)0xFF, (byte)0xFF, dBm, (byte)0, (byte)0 });
            return frame.ToArray();
        }

        [Fact]
        public void RadioTelegramsUpdateStoresLinksRowsAndTeachIn()
        {
            var pc = NewController(0x3D);
            var controller = SharedController.controller;
            // The link is registered in LinksMasterList, so a frame with this ID and EEP is
            // expected to raise its ActivityCounter and to store the frame's dBm byte as
            // SignalStrength.
            var light = new LinkDescriptor(0x0033EEFF, 0xA50603, LinkType.General, LinkDescriptorMode.Normal);
            controller.LinksMasterList.Add(light);

            // A5-06-03, 500 lx
            DeviceDataStore.OnRadioTelegram(Radio(0xA5, new byte[] { 0xFA, 0x7D, 0x00, 0x08 }, 0x0033EEFF, 0, 0x38));
            // FromIDAndEEP returns the store for this ID and EEP, here an A5-06 store whose
            // IlluminationLevel the frame set.
            Assert.Equal(500, ((DDS_A506xx)DeviceDataStore.FromIDAndEEP(0x0033EEFF, 0xA50603)).IlluminationLevel);
            Assert.Equal(1, light.ActivityCounter);
            Assert.Equal(0x38, light.SignalStrength);

            // D2-40-00 from the controller itself counts on its row
            DeviceDataStore.OnRadioTelegram(Radio(0xD2, new byte[] { 0xA0, 0x80 }, RelayID, 0, 0x30));
            // The frame's sender ID is RelayID, which matches row 0's controllerID, so that row's
            // counter reaches 1.
            Assert.Equal(1, controller.ControllerWorkingListGUI[0].ActivityCounter);

            // While learning, a 4BS teach-in (A5-06-03) and a rocker press are learned.
            controller.TeachInManager.IsLearning = true;
            // Three frames arrive while learning, but only two are learned: the A5 teach-in first
            // and the first F6 frame second. The F6 frame with payload 0x00 and status 0x20 does
            // not appear in the list.
            DeviceDataStore.OnRadioTelegram(Radio(0xA5, new byte[] { 0x18, 0x18, 0x00, 0x80 }, 0x00ABCDEF, 0, 0x40));
            DeviceDataStore.OnRadioTelegram(Radio(0xF6, new byte[] { 0x30 }, 0x00FEDCBA, 0x30, 0x41));
            DeviceDataStore.OnRadioTelegram(Radio(0xF6, new byte[] { 0x00 }, 0x00123456, 0x20, 0x41));
            var learned = controller.TeachInManager.AvailableLinks;
            // Learned entries keep their arrival order, and each keeps its frame's dBm byte (0x40
            // here) as SignalStrength.
            Assert.Equal(2, learned.Count);
            Assert.Equal(0xA50603u, learned[0].EEP);
            Assert.Equal(0x40, learned[0].SignalStrength);
            Assert.Equal(LinkType.SingleRocker, learned[1].LinkType);
        }

        [Fact]
        public void OutsideLearningModeTelegramsAreNotLearnedButAGatewayLinkIs()
        {
            // This fresh controller never sets IsLearning, and the two frames come from new IDs,
            // so neither reaches AvailableLinks. The link that Learn adds directly is the only
            // entry.
            var controller = SharedController.controller = new Controller(new ESP3Packet(Stream.Null));
            DeviceDataStore.OnRadioTelegram(Radio(0xA5, new byte[] { 0x18, 0x18, 0x00, 0x80 }, 0x00ABCDEE, 0, 0x40));
            DeviceDataStore.OnRadioTelegram(Radio(0xF6, new byte[] { 0x30 }, 0x00FEDCBB, 0x30, 0x41));

            // As the Advanced window's Status Reporting EEP "Gateway/Primary" does
            controller.TeachInManager.Learn(RelayID, 0xA53808, LinkType.General, 0x30);

            Assert.Equal(RelayID, controller.TeachInManager.AvailableLinks.Single().ID);
        }

        [Fact]
        public void StatusTelegramBeforeTheFirstReadOfTheStoreIsKept()
        {
            SharedController.controller = new Controller(new ESP3Packet(Stream.Null));
            // This controller is never added to the master list or given a row; only Configure
            // runs before the frame arrives.
            var pc = new PhyController { RelayID = 0x0185874C };  // an ID no other test uses
            pc.Configure(0x3D);

            // The status frame arrives before pc.Device is first read, and the store it fills must
            // be the one that pc.Device later returns.
            DeviceDataStore.OnRadioTelegram(Radio(0xD2, new byte[] { 0xA0, 0x80 }, pc.RelayID, 0, 0x30));

            // The second payload byte 0x80 is 128, and the expected voltage is 10 × 128 / 255 ≈
            // 5.019608, compared to six decimal places.
            Assert.Equal(10.0 * 128 / 255, ((DDS_D24000)pc.Device).CurrentVoltage.Value, 6);
        }
    }
}
