/*
 * Holds a fixed, process-wide catalogue of controller products and answers lookups by product
 * number. Static EEP groups and RecomProductV38 descriptors are built first. Each descriptor in
 * the static device list is then passed to the SupportedControllerDevice constructor, which picks
 * parameter counts, link limits, a version flag and the accepted EEP groups by comparing the
 * descriptor's reference against those static fields. The static lookup methods scan that list
 * from the top and return a field of the first entry whose productID matches, with a fallback per
 * method when none does. EEP holds a three-byte profile (rorg, func, type) and converts it to and
 * from a packed integer and a six-digit hex string.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace WPFPageSwitch
{
    // This class stores a list of controller devices supported by the app.

    public class SupportedControllerDevice
    {
        /// <summary>
        /// Each EEP list is one group of profiles a device may accept. These list objects go into
        /// every device's supportedEEPs by reference, so adding to or removing from one changes
        /// what every device that includes it reports.
        /// </summary>
        private static List<EEP> switchEEP = new List<EEP>() { new EEP(0xf6, 0x02, 0x02) };
        private static List<EEP> keycardEEP = new List<EEP>() { new EEP(0xf6, 0x04, 0x01) };
        /// <summary>
        /// Three occupancy profiles, func 0x07 with types 0x01 to 0x03, kept together as one group.
        /// </summary>
        private static List<EEP> occSensorEEPs = new List<EEP>() { new EEP(0xa5, 0x07, 0x01), new EEP(0xa5, 0x07, 0x02), new EEP(0xa5, 0x07, 0x03) };
        private static List<EEP> doorContactEEPs = new List<EEP>() { new EEP(0xd5, 0x00, 0x01) };
        private static List<EEP> centralGatewayEEPs = new List<EEP>() { new EEP(0xa5, 0x38, 0x08), new EEP(0x15, 0x38, 0x08) };
        /// <summary>
        /// The LED branches of the constructor copy only entries 1 and 2 of this list (types 0x02
        /// and 0x03) into a fresh list, so reordering it changes which profiles those devices
        /// accept.
        /// </summary>
        private static List<EEP> lightLevelEEPs = new List<EEP>() { new EEP(0xa5, 0x06, 0x01), new EEP(0xa5, 0x06, 0X02), new EEP(0xa5, 0x06, 0x03) };
        /// <summary>
        /// The group holds exactly 25 types: 0x01 to 0x0B, 0x10 to 0x1B, then 0x20 and 0x30, with
        /// nothing in the gaps between them.
        /// </summary>
        private static List<EEP> temperatureSensorEEPs = new List<EEP> { new EEP(0xa5, 0x02, 0x01), new EEP(0xa5, 0x02, 0x02), new EEP(0xa5, 0x02, 0x03), new EEP(0xa5, 0x02, 0x04), new EEP(0xa5, 0x02, 0x05), new EEP(0xa5, 0x02, 0x06), new EEP(0xa5, 0x02, 0x07), new EEP(0xa5, 0x02, 0x08), new EEP(0xa5, 0x02, 0x09), new EEP(0xa5, 0x02, 0x0A), new EEP(0xa5, 0x02, 0x0B), new EEP(0xa5, 0x02, 0x10), new EEP(0xa5, 0x02, 0x11), new EEP(0xa5, 0x02, 0x12), new EEP(0xa5, 0x02, 0x13), new EEP(0xa5, 0x02, 0x14), new EEP(0xa5, 0x02, 0x15), new EEP(0xa5, 0x02, 0x16), new EEP(0xa5, 0x02, 0x17), new EEP(0xa5, 0x02, 0x18), new EEP(0xa5, 0x02, 0x19), new EEP(0xa5, 0x02, 0x1A), new EEP(0xa5, 0x02, 0x1B), new EEP(0xa5, 0x02, 0x20), new EEP(0xa5, 0x02, 0x30) };
        private static List<EEP> temperatureHumiditySensorEEPs = new List<EEP> { new EEP(0xa5, 0x04, 0x01), new EEP(0xa5, 0x04, 0x02), new EEP(0xa5, 0x04, 0x03), new EEP(0xa5, 0x04, 0x04) };

        // supported power controllers
        private static RecomProductV38 ism1030ProductV3 = new RecomProductV38(0x0B, 0x00010000, "Inline Relay", "1.0.3.0", "Old Recom ISM", "EnOcean ISM-U");
        /// <summary>
        /// Every descriptor uses manufacturer ID 0x0B. The product number is the only key the
        /// lookup methods match on.
        /// </summary>
        private static RecomProductV38 psm1030ProductV3 = new RecomProductV38(0x0B, 0x00020000, "Plug-In Relay", "1.0.3.0", "Old Recom PSM", "EnOcean PSM-U");
        private static RecomProductV38 zhsm1020ProductV3 = new RecomProductV38(0x0B, 0xFFFFFF01, "Zeno HSM", "1.0.2.0", "Old Recom HSM for Zeno", "Zeno HSM");
        private static RecomProductV38 ehsm1100ProductV3 = new RecomProductV38(0x0B, 0xFFFFFFFF, "EHSM", "1.1.0.0", "EHSM for testing", "EHSM");

        /// <summary>
        /// The argument order is manufacturer ID, product number, device name, firmware version,
        /// comment, application name. The SupportedControllerDevice constructor copies the device
        /// name into deviceType and builds appDescription from the last argument and the firmware
        /// version.
        /// </summary>
        private static RecomProductV38 ism1100ProductV38 = new RecomProductV38(0x0B, 0x00000014, "Inline Relay", "1.1.0.0", "v38 ReCom", "EnOcean ISM-U");
        private static RecomProductV38 psm1100ProductV38 = new RecomProductV38(0x0B, 0x00000015, "Plug-In Relay", "1.1.0.0", "v38 ReCom", "EnOcean PSM-U");
        private static RecomProductV38 vpsm1100ProductV38 = new RecomProductV38(0x0B, 0x0000005C, "V Plug-In Relay", "1.1.0.0", "v38 ReCom", "EnOcean VPSM-U");
        private static RecomProductV38 ehsmDC1100ProductV38 = new RecomProductV38(0x0B, 0x00000021, "EHSMU-W-DC", "1.1.0.0", "v38 ReCom", "EnOcean LVSM-U");

        // supported LED controllers 
        private static RecomProductV38 ledr1000ProductV38 = new RecomProductV38(0x0B, 0x00000018, "LEDR", "1.0.0.0", "Prerelease Beta Test", "EnOcean LEDR");

        private static RecomProductV38 LEDRU1100ProductV38 = new RecomProductV38(0x0B, 0x0000001B, "LEDR", "1.1.0.0", "LEDR DEMO based on ISM, Old Recom", "EnOcean LEDR");

        private static RecomProductV38 LEDD1200ProductV38 = new RecomProductV38(0x0B, 0x00000019, "LEDD", "1.2.2.0", "LEDD", "EnOcean LEDD");
        private static RecomProductV38 TCM3301200ProductV38 = new RecomProductV38(0x0B, 0x0000001A, "OEM LED Ctrlr", "1.2.0.0", "OEM LED Controller", "EnOcean OEM LED Controller");
        private static RecomProductV38 LEDRU1200ProductV38 = new RecomProductV38(0x0B, 0x0000001D, "LEDR", "1.2.0.0", "LEDR DEMO based on ISM, Old Recom", "EnOcean LEDR");
        private static RecomProductV38 LEDRU1210ProductV38 = new RecomProductV38(0x0B, 0x0000001E, "LEDR", "1.2.2.0", "LEDR DEMO based on ISM, Old Recom", "EnOcean LEDR");
        private static RecomProductV38 TCM3301210ProductV38 = new RecomProductV38(0x0B, 0x0000001F, "OEM LED Ctrlr", "1.2.2.0", "OEM LED Controller", "EnOcean OEM LED Controller");

        private static RecomProductV38 LED2OEMProductV38 = new RecomProductV38(0x0B, 0x00000028, "OEM LED2 Ctrlr", "1.0.0.0", "OEM LED2 Controller", "EnOcean OEM LEDR2 Controller");
        /// <summary>
        /// The descriptors numbered 0x28 to 0x3C fall into the 65-parameter constructor branch.
        /// Those numbered 0x3D, 0x3E, 0x3F and 0x5A fall into the 67-parameter branch, which also
        /// accepts the keycard group.
        /// </summary>
        private static RecomProductV38 LEDR2UProductV38 = new RecomProductV38(0x0B, 0x0000002E, "LEDR2 DD08", "1.4.0.0", "LEDR2 Recom", "EnOcean LEDR2 DD08");
        private static RecomProductV38 LEDR21UProductV38 = new RecomProductV38(0x0B, 0x00000038, "LEDRA DD09", "1.4.2.0", "LEDR21 Recom", "EnOcean LEDRA DD09");
        private static RecomProductV38 LEDD21UProductV38 = new RecomProductV38(0x0B, 0x00000039, "LEDRU DD09", "1.4.2.0", "LEDD21 Recom", "EnOcean LEDRU DD09");
        private static RecomProductV38 LEDD2UProductV38 = new RecomProductV38(0x0B, 0x0000002F, "LEDD2 DC04", "1.4.3.0", "LEDD2 Recom", "EnOcean LEDD2 DC04");
        private static RecomProductV38 LEDR22UProductV38 = new RecomProductV38(0x0B, 0x0000003A, "LEDRU-W-EO DD10", "1.4.3.0", "LEDRU-W-EO DD10", "EnOcean LEDRU-W-EO DD10");
        private static RecomProductV38 LEDR23UProductV38 = new RecomProductV38(0x0B, 0x0000003B, "LEDRU-W-AU DD10", "1.4.3.0", "LEDRU-W-AU DD10", "EnOcean LEDRU-W-AU DD10");
        private static RecomProductV38 LEDR24UProductV38 = new RecomProductV38(0x0B, 0x0000003C, "LEDRA-W-MO DD10", "1.4.3.0", "LEDRA-W-MO DD10", "EnOcean LEDRA-W-MO DD10");
        private static RecomProductV38 LEDR25UProductV38 = new RecomProductV38(0x0B, 0x0000003D, "LEDRU-W-EO DD12", "1.4.4.0", "LEDRA-W-EO DD12", "EnOcean LEDRU-W-EO DD12");
        private static RecomProductV38 LEDR26UProductV38 = new RecomProductV38(0x0B, 0x0000003E, "LEDRU-W-AU DD12", "1.4.4.0", "LEDRA-W-AU DD12", "EnOcean LEDRU-W-AU DD12");
        private static RecomProductV38 LEDR27UProductV38 = new RecomProductV38(0x0B, 0x0000003F, "LEDRA-W-MO DD12", "1.4.4.0", "LEDRA-W-MO DD12", "EnOcean LEDRA-W-MO DD12");
        private static RecomProductV38 LEDR28UProductV38 = new RecomProductV38(0x0B, 0x0000005A, "LEDDU-W-EO DC05", "1.4.4.0", "LEDDU-W-EO DC05", "EnOcean LEDDU-W-EO DC05");

        /// <summary>
        /// Declared after every descriptor and EEP field because C# runs static initializers in
        /// textual order. Moved above them, each constructor call would receive null and throw,
        /// failing the type's initialization. The lookups return the first matching productID, so a
        /// second entry reusing a product number would never be found. Only descriptors listed here
        /// are visible to the static lookup methods.
        /// </summary>
        private static List<SupportedControllerDevice> supportedControllerDeviceList = new List<SupportedControllerDevice>
        {
            // v3 controllers:
            new SupportedControllerDevice(ism1030ProductV3),
            new SupportedControllerDevice(psm1030ProductV3),
            
            // v38 controllers
            new SupportedControllerDevice(vpsm1100ProductV38),
            new SupportedControllerDevice(psm1100ProductV38),
            new SupportedControllerDevice(ehsmDC1100ProductV38),
            new SupportedControllerDevice(ism1100ProductV38),
            
            // LED controllers
            new SupportedControllerDevice(ledr1000ProductV38), //Version 1.0.0.0
                
            new SupportedControllerDevice(LEDRU1100ProductV38), // prod 0x1B

            new SupportedControllerDevice(LEDD1200ProductV38),
            new SupportedControllerDevice(TCM3301200ProductV38),
            new SupportedControllerDevice(LEDRU1200ProductV38),
            new SupportedControllerDevice(TCM3301210ProductV38),
            new SupportedControllerDevice(LEDRU1210ProductV38),

            new SupportedControllerDevice(LED2OEMProductV38),
            new SupportedControllerDevice(LEDR2UProductV38),
            new SupportedControllerDevice(LEDD2UProductV38),
            new SupportedControllerDevice(LEDR21UProductV38),
            new SupportedControllerDevice(LEDD21UProductV38),
            new SupportedControllerDevice(LEDR22UProductV38),
            new SupportedControllerDevice(LEDR23UProductV38),
            new SupportedControllerDevice(LEDR24UProductV38),
            new SupportedControllerDevice(LEDR25UProductV38),
            new SupportedControllerDevice(LEDR26UProductV38),
            new SupportedControllerDevice(LEDR27UProductV38),
            new SupportedControllerDevice(LEDR28UProductV38),
        };

        /// <summary>
        /// numParameters, firstRefreshParameter and isV38 are assigned only inside the
        /// constructor's branches. A descriptor that matches no branch leaves them at 0 and false.
        /// </summary>
        public byte numParameters { get; private set; }
        public byte firstRefreshParameter { get; private set; }
        public uint productID { get; private set; }
        /// <summary>
        /// Widened from the descriptor's ushort manufacturer ID.
        /// </summary>
        public uint manID { get; private set; }
        public bool isV38 { get; private set; }

        /// <summary>
        /// Unlike the properties above, these public fields can be reassigned by any caller after
        /// construction, and the lookup methods hand out these same objects and arrays.
        /// </summary>
        public byte[] defaultPassword;
        public string deviceType;
        public string appName;
        public string appDescription;
        public string fwVersion;
        public string comment;

        /// <summary>
        /// maxOutboundLinks is assigned only in the 65- and 67-parameter LED branches (value 1) and
        /// stays 0 everywhere else. Only maxInboundLinks has a static lookup.
        /// </summary>
        private ushort maxInboundLinks;
        private ushort maxOutboundLinks;

        /// <summary>
        /// The outer list holds EEP groups. The shared static groups are placed in it by reference,
        /// while the light-level group is a new list for each device. It stays null when the
        /// descriptor matches no constructor branch.
        /// </summary>
        public List<List<EEP>> supportedEEPs;

        /// <summary>
        /// Chooses a configuration by reference identity. RecomProductV38 does not overload ==, so
        /// only the exact static descriptor objects match a branch. A new descriptor with equal
        /// values falls through every branch and keeps zero counts, zero links and null
        /// supportedEEPs.
        /// </summary>
        public SupportedControllerDevice(RecomProductV38 productToSupport)
        {
            if (productToSupport == null) throw new ArgumentNullException("productToSupport");

            productID = productToSupport.prodNum;
            manID = productToSupport.manID;
            deviceType = productToSupport.deviceName;
            appName = productToSupport.appName;
 
            appDescription = productToSupport.appName + " v" + productToSupport.fwVersion;
            // Each device gets its own four-byte array, so changing one device's array leaves the
            // others untouched.
            defaultPassword = new byte[] { 0x56, 0x65, 0x72, 0x76 };
            
            // The two first relay descriptors share one configuration: 24 parameters, refresh
            // starting at parameter 0, 10 inbound links and no light-level group.
            if (productToSupport == ism1030ProductV3 || productToSupport == psm1030ProductV3)
            {
                maxInboundLinks = 10;
                numParameters = 24;
                firstRefreshParameter = 0;
                isV38 = false;
                supportedEEPs = new List<List<EEP>> 
                { 
                    switchEEP, 
                    keycardEEP, 
                    occSensorEEPs, 
                    doorContactEEPs, 
                    centralGatewayEEPs, 
                    temperatureSensorEEPs, 
                    temperatureHumiditySensorEEPs 
                }; // v3 controller
            }
            else if (productToSupport == ledr1000ProductV38)
            {   
                // Differs from the branch below only in numParameters, 37 here versus 38 there.
                numParameters = 37;
                maxInboundLinks = 33;
                firstRefreshParameter = 1;
                isV38 = true;
                // Built fresh for each device from entries 1 and 2 of lightLevelEEPs, that is
                // A5-06-02 and A5-06-03. A5-06-01 is left out.
                List<EEP> ledLightLevelEEPs = new List<EEP>();
                ledLightLevelEEPs.Add(lightLevelEEPs[1]);
                ledLightLevelEEPs.Add(lightLevelEEPs[2]);
                
                supportedEEPs = new List<List<EEP>> 
                { 
                    switchEEP, 
                    occSensorEEPs, 
                    centralGatewayEEPs,
                    ledLightLevelEEPs
                }; 
            }
            else if (productToSupport == LEDRU1100ProductV38)
            {
                numParameters = 38;
                firstRefreshParameter = 1;
                maxInboundLinks = 33;
                isV38 = true;
                List<EEP> ledLightLevelEEPs = new List<EEP>();
                ledLightLevelEEPs.Add(lightLevelEEPs[1]);
                ledLightLevelEEPs.Add(lightLevelEEPs[2]);
                
                supportedEEPs = new List<List<EEP>> 
                { 
                    switchEEP, 
                    occSensorEEPs, 
                    centralGatewayEEPs,
                    ledLightLevelEEPs
                }; 
            }
            else if (productToSupport == LEDRU1200ProductV38 || productToSupport == LEDD1200ProductV38 || 
                     productToSupport == TCM3301200ProductV38 || productToSupport == LEDRU1210ProductV38 ||
                     productToSupport == TCM3301210ProductV38)
            {
                // Five descriptors share this 43-parameter setup. It has the same 33 inbound links
                // and the same EEP groups as the two branches above.
                numParameters = 43;
                firstRefreshParameter = 1;
                maxInboundLinks = 33;
                isV38 = true;
                List<EEP> ledLightLevelEEPs = new List<EEP>();
                ledLightLevelEEPs.Add(lightLevelEEPs[1]);
                ledLightLevelEEPs.Add(lightLevelEEPs[2]);
                
                supportedEEPs = new List<List<EEP>> 
                { 
                    switchEEP, 
                    occSensorEEPs, 
                    centralGatewayEEPs,
                    ledLightLevelEEPs
                }; 
            } else if (productToSupport == LED2OEMProductV38 || productToSupport == LEDR2UProductV38 || productToSupport == LEDD2UProductV38 ||  
                productToSupport == LEDD21UProductV38 || productToSupport == LEDR21UProductV38 ||
                productToSupport == LEDR22UProductV38 || productToSupport == LEDR23UProductV38 || productToSupport == LEDR24UProductV38)
            {
                // Inbound links drop to 32, and an outbound limit of 1 is set only here and in the
                // next branch.
                numParameters = 65;
                firstRefreshParameter = 1;
                maxInboundLinks = 32;
                maxOutboundLinks = 1;
                isV38 = true;
                List<EEP> ledLightLevelEEPs = new List<EEP>();
                ledLightLevelEEPs.Add(lightLevelEEPs[1]);
                ledLightLevelEEPs.Add(lightLevelEEPs[2]);
                supportedEEPs = new List<List<EEP>> 
                { 
                    switchEEP, 
                    occSensorEEPs, 
                    centralGatewayEEPs,
                    ledLightLevelEEPs
                }; 
            }
            else if (productToSupport == LEDR25UProductV38 || productToSupport == LEDR26UProductV38 || productToSupport == LEDR27UProductV38 ||
                     productToSupport == LEDR28UProductV38)
            {
                // Same as the previous branch except for 67 parameters and the keycard group
                // inserted after the switch group. Group indices therefore differ: occupancy sits
                // at index 2 here but at index 1 for the 65-parameter devices.
                numParameters = 67;
                firstRefreshParameter = 1;
                maxInboundLinks = 32;
                maxOutboundLinks = 1;
                isV38 = true;
                List<EEP> ledLightLevelEEPs = new List<EEP>();
                ledLightLevelEEPs.Add(lightLevelEEPs[1]);
                ledLightLevelEEPs.Add(lightLevelEEPs[2]);
                supportedEEPs = new List<List<EEP>> 
                { 
                    switchEEP, 
                    keycardEEP,
                    occSensorEEPs, 
                    centralGatewayEEPs,
                    ledLightLevelEEPs
                }; 
            }
            else if (productToSupport == ism1100ProductV38 || productToSupport == psm1100ProductV38 || productToSupport == ehsmDC1100ProductV38)
            {
                // These three relays get 19 parameters and 13 inbound links. The central gateway
                // group is placed last here, while the v3 ordering puts the temperature groups
                // last.
                numParameters = 19;
                firstRefreshParameter = 1;
                maxInboundLinks = 13;
                isV38 = true;
                supportedEEPs = new List<List<EEP>> 
                { 
                    switchEEP, 
                    keycardEEP,
                    occSensorEEPs, 
                    doorContactEEPs, 
                    temperatureSensorEEPs, 
                    temperatureHumiditySensorEEPs,
                    centralGatewayEEPs
                }; 
            }
            else if (productToSupport == vpsm1100ProductV38)
            {
                // Identical to the branch above except that numParameters is 22.
                numParameters = 22;
                firstRefreshParameter = 1;
                maxInboundLinks = 13;
                isV38 = true;
                supportedEEPs = new List<List<EEP>> 
                { 
                    switchEEP, 
                    keycardEEP,
                    occSensorEEPs, 
                    doorContactEEPs, 
                    temperatureSensorEEPs, 
                    temperatureHumiditySensorEEPs,
                    centralGatewayEEPs
                }; 
            }
            else if (productToSupport == zhsm1020ProductV3)
            {
                numParameters = 0;
                firstRefreshParameter = 0;
                maxInboundLinks = 10;
                isV38 = false;
                supportedEEPs = new List<List<EEP>> 
                { 
                    switchEEP, 
                    keycardEEP, 
                    occSensorEEPs, 
                    doorContactEEPs, 
                    centralGatewayEEPs, 
                    temperatureSensorEEPs, 
                    temperatureHumiditySensorEEPs 
                };
            }
            else if (productToSupport == ehsm1100ProductV3)
            {
                numParameters = 0;
                firstRefreshParameter = 0;
                maxInboundLinks = 13;
                // isV38 is true here. The otherwise matching branch above sets it false and keeps
                // 10 inbound links instead of 13.
                isV38 = true;
                supportedEEPs = new List<List<EEP>> 
                { 
                    switchEEP, 
                    keycardEEP, 
                    occSensorEEPs, 
                    doorContactEEPs, 
                    centralGatewayEEPs, 
                    temperatureSensorEEPs, 
                    temperatureHumiditySensorEEPs 
                };
            }
        }

        /// <summary>
        /// Linear scan over the device list. Every lookup below repeats the same scan, so each
        /// call's cost grows with the list's length.
        /// </summary>
        public static bool isProductSupported(uint prodNum)
        {
            foreach (SupportedControllerDevice s in supportedControllerDeviceList)
                if (s.productID == prodNum) return true;
            return false;
        }

        /// <summary>
        /// Returns an empty string, not null, for an unknown product number, as
        /// getAppNameFromProdNum does. getAppInfo and getSupportedEEPsFromProdNum return null
        /// instead, so callers must handle both kinds of fallback.
        /// </summary>
        public static string getDeviceTypeFromProdNum(uint prodNum)
        {
            foreach (SupportedControllerDevice s in supportedControllerDeviceList)
                if (s.productID == prodNum) return s.deviceType;
            return "";
        }

        public static string getAppNameFromProdNum(uint prodNum)
        {
            foreach (SupportedControllerDevice s in supportedControllerDeviceList)
                if (s.productID == prodNum) return s.appName;
            return "";
        }

        /// <summary>
        /// Returns the device's stored array itself, so a caller writing into it changes the
        /// default password that every later lookup sees. For an unknown product the fallback is a
        /// one-byte zero array, whose length differs from the four-byte defaults.
        /// </summary>
        public static byte[] getDeviceDefaultPasswordFromProdNum(uint prodNum)
        {
            foreach (SupportedControllerDevice s in supportedControllerDeviceList)
                if (s.productID == prodNum) return s.defaultPassword;
            return new byte[1];
        }

        /// <summary>
        /// Widens the ushort field to int and returns 0 for an unknown product.
        /// </summary>
        public static int getMaxInboundLinksFromProdNum(uint prodNum)
        {
            foreach (SupportedControllerDevice s in supportedControllerDeviceList)
                if (s.productID == prodNum) return s.maxInboundLinks;
            return 0;
        }

        /// <summary>
        /// Returns the whole configuration object through FirstOrDefault, or null when no entry
        /// matches. The other lookups are single-field shortcuts over the same scan.
        /// </summary>
        public static SupportedControllerDevice FromProdNum(uint prodNum)
        {
            return supportedControllerDeviceList.FirstOrDefault(scd => scd.productID == prodNum);
        }

        /// <summary>
        /// Widens the byte count to ushort. For example, product 0x3D yields 67 and an unknown
        /// number yields 0.
        /// </summary>
        public static ushort getNumOfParametersFromProdNum(uint prodNum)
        {
            foreach (SupportedControllerDevice s in supportedControllerDeviceList)
                if (s.productID == prodNum) return s.numParameters;
            return 0;
        }

        /// <summary>
        /// Returns the device's own outer list, not a copy. Its inner groups are the shared static
        /// lists, so mutating them affects all devices. Returns null for unknown products.
        /// </summary>
        public static List<List<EEP>> getSupportedEEPsFromProdNum(uint prodNum)
        {
            foreach (SupportedControllerDevice s in supportedControllerDeviceList)
                if (s.productID == prodNum) return s.supportedEEPs;
            return null;
        }

        /// <summary>
        /// Returns the appDescription built in the constructor, or null when nothing matches,
        /// unlike the empty-string fallback of the name lookups.
        /// </summary>
        public static string getAppInfo(uint prodNum)
        {
            foreach (SupportedControllerDevice s in supportedControllerDeviceList)
            {
                if (s.productID == prodNum)
                {
                    return s.appDescription;
                }
                    
            } 
            return null;
        }
    }

    /// <summary>
    /// Plain descriptor of one product. The catalogue uses each instance's identity, not its
    /// values, as the key for choosing a configuration.
    /// </summary>
    public class RecomProductV38
    {
        public ushort manID { get; set; }
        public uint prodNum { get; set; }
        public string deviceName { get; set; }
        public string fwVersion { get; set; }
        /// <summary>
        /// Private, so the comment passed to the constructor is stored but cannot be read outside
        /// this class.
        /// </summary>
        private string comment { get; set; }
        public string appName { get; set; }

        public RecomProductV38(ushort manID, uint prodNum, string deviceName, string fwVersion, string comment, string appName)
        {
            this.manID = manID;
            this.prodNum = prodNum;
            this.deviceName = deviceName;
            this.fwVersion = fwVersion;
            this.comment = comment;
            this.appName = appName;
        }
    }

    /// <summary>
    /// A three-byte profile identifier. Equals and == are not overridden, so value comparison must
    /// go through isEqual, and searches such as List.Contains compare references.
    /// </summary>
    public class EEP
    {
        public byte rorg { get; set; }
        public byte func { get; set; }
        public byte type { get; set; }
        /// <summary>
        /// All three constants are 0xFF, so an EEP built from them prints as "FFFFFF" and packs to
        /// 0xFFFFFF.
        /// </summary>
        public const byte blankRorg = 0xFF;
        public const byte blankFunc = 0xFF;
        public const byte blankType = 0xFF;

        /// <summary>
        /// Leaves all three bytes at 0.
        /// </summary>
        public EEP() { }
        /// <summary>
        /// Unpacks bits 16-23, 8-15 and 0-7. In the default unchecked context the byte casts drop
        /// higher bits, so 0x12A50701 and 0xA50701 both give rorg 0xA5, func 0x07 and type 0x01.
        /// </summary>
        public EEP(uint value)
        {
            this.rorg = (byte)(value >> 16);
            this.func = (byte)(value >> 8);
            this.type = (byte)(value);
        }
        public EEP(byte rorg, byte func, byte type)
        {
            this.rorg = rorg;
            this.func = func;
            this.type = type;
        }
        /// <summary>
        /// Requires exactly six characters and parses them as three two-character pairs, so
        /// "A50701" gives 0xA5, 0x07 and 0x01. The length check runs first so Substring never reads
        /// past the end. How a non-hex pair is handled is left to Utility.HexStringToUInt32.
        /// </summary>
        public EEP(string value)
        {
            if (value == null) throw new ArgumentNullException("value");
            if (value.Length != 6) throw new ArgumentException("String must be 6 hexadecimal digits", "value");
            this.rorg = (byte)Utility.HexStringToUInt32(value.Substring(0, 2));
            this.func = (byte)Utility.HexStringToUInt32(value.Substring(2, 2));
            this.type = (byte)Utility.HexStringToUInt32(value.Substring(4, 2));
        }

        /// <summary>
        /// Inverse of the string constructor. Each byte is written as two uppercase hex digits in
        /// the invariant culture, so rorg 0xA5, func 0x07 and type 0x01 give "A50701".
        /// </summary>
        public override string ToString()
        {
            return string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:X2}{1:X2}{2:X2}", this.rorg, this.func, this.type);
        }

        public bool isEqual(EEP other)
        {
            // A null argument is reported as unequal rather than throwing.
            if (other == null) return false;

            if (rorg == other.rorg && func == other.func && type == other.type)
                return true;
            return false;
        }

        /// <summary>
        /// Inverse of the uint constructor. Each part is at most 0xFF, so the shifted values never
        /// overlap and the sum equals a bitwise OR. For example, 0xA50000 + 0x0700 + 0x01 =
        /// 0xA50701.
        /// </summary>
        public UInt32 AsUInt32
        {
            get
            {
                UInt32 r;
                r = (UInt32)(rorg<<16);
                r += (UInt32)(func<<8);
                r += type;
                return r;
            }
        }

    }
}
