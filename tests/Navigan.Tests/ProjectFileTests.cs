/*
 * Tests saving and reading through a temporary configuration folder, which a module initializer
 * sets through XDG_CONFIG_HOME before any test runs. Each test starts with a fresh static
 * Controller, and AddController registers controllers along with named rows. One test writes a
 * project with WriteFile and walks the XML with XmlParser in document order, comparing elements
 * with the model. Another checks the backup file that AutoSave writes and the list of project
 * names. A third round-trips the persistence dictionaries through WritePersistenceData and
 * ReadPersistenceData.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using Cyrovex.Utilities;
using WPFPageSwitch;
using WPFPageSwitch.ConfigList;
using WPFPageSwitch.Links;
using Xunit;

namespace Navigan.Tests
{
    // The persistence data and the backups go next to the user's configuration folder; the tests
    // point that folder at a temporary one and delete it when they end.
    static class TemporaryConfigFolder
    {
        /// <summary>
        /// A module initializer runs once when the test assembly loads, before any test, so every
        /// path built from the configuration folder already points at the temporary one.
        /// </summary>
        [ModuleInitializer]
        internal static void Use()
        {
            // CreateTempSubdirectory makes a new, uniquely named folder with this prefix under the
            // system temp folder.
            string folder = Directory.CreateTempSubdirectory("Navigan.Tests.").FullName;
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", folder + "/");
            // The folder is deleted recursively only when the process exits, so files that one
            // test writes stay visible to later tests in the same run.
            AppDomain.CurrentDomain.ProcessExit += (sender, e) => Directory.Delete(folder, true);
        }
    }

    public class ProjectFileTests
    {
        /// <summary>
        /// This is the same object as SharedController.controller, held here so the static helper
        /// AddController can reach it.
        /// </summary>
        static Controller controller;

        public ProjectFileTests()
        {
            // xUnit creates a new class instance for each test, so this constructor gives every
            // test an empty controller.
            controller = SharedController.controller = new Controller(new ESP3Packet(Stream.Null));
        }

        // A workspace row with its controller, as a project file or a search leaves them.
        static PhyController AddController(uint id, uint productID, string name)
        {
            // Each controller gets Controller.DefaultPassword, and the written file's Password
            // element is later compared with a fixed string.
            var pc = new PhyController { RelayID = id, Password = Controller.DefaultPassword };
            pc.Configure(productID);
            controller.ControllerMasterList.Add(pc);
            controller.ControllerWorkingListGUI.Add(new PhyControllerGUI { controllerID = id.ToString("X8"), controllerName = name });
            return pc;
        }

        [Fact]
        public void WrittenProjectReadsBackWithTheSameValues()
        {
            controller.ProjectName = "Two Rooms";
            PhyController hall = AddController(0x01000001, 0x3D, "Hall");
            PhyController office = AddController(0x01000002, 0x00010000, "Office");
            // Setting lastUpdated makes hall's UpdatedDateTime differ from
            // Controller.DefaultDateTime, which office keeps.
            hall.lastUpdated = new DateTime(2026, 12, 1, 8, 30, 0);
            // One pending link goes into slot 0. The file is expected to keep the slot's current
            // ID as FFFFFFFF and the pending link as NewID and NewEEP.
            Assert.Null(hall.Links.AddLink(0x0011AABB, 0xF60202, LinkType.SingleRocker));
            ((LEDR1310Config)hall.ConfigList).SetOldData(1, 3);
            ((LEDR1310Config)hall.ConfigList).ChRockerSwitchUp = 7;
            // Hall's parameter 1 now has old value 3 and new value 7, so hall is written with
            // State NeedsUpload and no Certified element. Office has nothing pending and is
            // certified, so it is written as Ready with Certified true.
            office.Certified = true;
            string file = Path.GetTempFileName();
            try
            {
                // WriteFile returns true on success, and afterwards ProjectSaved is set.
                Assert.True(controller.WriteFile(file));
                Assert.True(controller.ProjectSaved);

                // The reads follow the file's element order, and XmlParser throws on a mismatch,
                // so every skipped element must still be named.
                using (var xml = new XmlParser(file))
                {
                    xml.EnterElement("NaviganProject");
                    xml.SkipElement("FileVersion");
                    xml.SkipElement("NaviganVersion");
                    Assert.Equal("Two Rooms", xml.ReadElement("ProjectName").AsString);
                    xml.SkipElement("DateTime");
                    xml.SkipElement("LinkInfo");
                    xml.EnterElement("Controllers");

                    xml.EnterElement("Controller");
                    Assert.Equal(0x01000001u, xml.ReadAttribute("id").AsHexUInt32);
                    Assert.Equal(0x3Du, xml.ReadElement("ProductID").AsHexUInt32);
                    Assert.Equal("56657276", xml.ReadElement("Password").AsString);
                    Assert.Equal("NeedsUpload", xml.ReadElement("State").AsString);
                    Assert.Null(xml.ReadOptionalElement("Certified").AsBoolean);
                    Assert.Equal(hall.lastUpdated, xml.ReadElement("UpdatedDateTime").AsDateTime);
                    Assert.Equal("Hall", xml.ReadOptionalElement("Name").AsString);
                    xml.EnterElement("Links");
                    xml.EnterElement("Link");
                    Assert.Equal(0u, xml.ReadAttribute("index").AsUInt32);
                    Assert.Equal(0xFFFFFFFFu, xml.ReadElement("ID").AsHexUInt32);
                    xml.SkipElement("EEP");
                    xml.SkipElement("Channel");
                    Assert.Equal(0x0011AABBu, xml.ReadOptionalElement("NewID").AsHexUInt32);
                    Assert.Equal(0xF60202u, xml.ReadOptionalElement("NewEEP").AsHexUInt32);
                    xml.ReadOptionalElement("NewChannel");
                    xml.ExitElement("Link");
                    // Slot 0 was read above; the remaining slots are skipped one Link element
                    // each, up to hall.Links.Count.
                    for (int i = 1; i < hall.Links.Count; i++)
                        xml.SkipElement("Link");
                    xml.ExitElement("Links");
                    xml.EnterElement("Parameters");
                    // Each Parameter's Old and New elements are optional, and an absent one reads
                    // as null before being compared with the config list at that index.
                    while (!xml.AtEnd)
                    {
                        xml.EnterElement("Parameter");
                        uint index = xml.ReadAttribute("index").AsUInt32;
                        double? oldValue = xml.ReadOptionalElement("Old").AsDouble;
                        double? newValue = xml.ReadOptionalElement("New").AsDouble;
                        xml.ExitElement("Parameter");
                        Assert.Equal(hall.ConfigList.GetOldData(index), oldValue);
                        Assert.Equal(hall.ConfigList.GetNewData(index), newValue);
                    }
                    xml.ExitElement("Parameters");
                    xml.ExitElement("Controller");

                    xml.EnterElement("Controller");
                    Assert.Equal(0x01000002u, xml.ReadAttribute("id").AsHexUInt32);
                    Assert.Equal(0x00010000u, xml.ReadElement("ProductID").AsHexUInt32);
                    xml.SkipElement("Password");
                    Assert.Equal("Ready", xml.ReadElement("State").AsString);
                    Assert.True(xml.ReadOptionalElement("Certified").AsBoolean);
                    // Office's lastUpdated was never set, so its UpdatedDateTime is
                    // Controller.DefaultDateTime.
                    Assert.Equal(Controller.DefaultDateTime, xml.ReadElement("UpdatedDateTime").AsDateTime);
                    Assert.Equal("Office", xml.ReadOptionalElement("Name").AsString);
                }
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void AutoSaveWritesTheBackupAndKnowsItsName()
        {
            AddController(0x01000003, 0x14, "Store");
            controller.ProjectName = "AutoSaveTest";
            // The backup is expected at Backups/<ProjectName>.xml next to the persistence file,
            // and both lie under the temporary configuration folder.
            string backup = Path.Combine(Path.GetDirectoryName(ReadWrite.PersistencePath), "Backups", controller.ProjectName + ".xml");

            controller.AutoSave();

            Assert.True(File.Exists(backup));
            Assert.Contains(controller.ProjectName, controller.ExistingProjectNames);
            // AutoSave writes only the backup, so the project still counts as unsaved.
            Assert.False(controller.ProjectSaved);
        }

        [Fact]
        public void PersistenceDataKeepsControllerAndLinkNames()
        {
            AddController(0x01000004, 0x3D, "Lobby");
            // The name set on the entry that FromIdentity returns for this ID, EEP and type is
            // what WritePersistenceData writes.
            PersistentLinkInfo.FromIdentity(0x0022CCDD, 0xF60202, LinkType.SingleRocker).Name = "Lobby switch";
            Assert.True(ReadWrite.WritePersistenceData());
            // Clearing both dictionaries makes the names read below come from the file alone.
            PersistentControllerInfo.dictionary.Clear();
            PersistentLinkInfo.dictionary.Clear();

            Assert.True(ReadWrite.ReadPersistenceData());
            // "Lobby" was set only through AddController's row and controller registration, yet it
            // comes back as the persisted controller name.
            Assert.Equal("Lobby", PersistentControllerInfo.FromID(0x01000004).Name);
            Assert.Equal("Lobby switch", PersistentLinkInfo.FromIdentity(0x0022CCDD, 0xF60202, LinkType.SingleRocker).Name);
        }
    }
}
