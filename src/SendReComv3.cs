/*
 * Encodes and decodes remote-management packets of ESP3 type 0x07 that carry the function codes
 * listed in FUNCTION_CODE. Outgoing requests all reach the three-argument Send, which puts the
 * two-byte function code and the fixed manufacturer ID 0x07FF before the data and turns an
 * optional uint target ID into four big-endian bytes of optional data. Incoming packets arrive
 * through the ESP3Packet's IncomingReManEvent, are dispatched on the function code in bytes 6 and
 * 7, decoded by fixed offsets and reported through the public events. Codes not matched by the
 * switch are dropped.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;

#endregion

namespace WPFPageSwitch {
    public class SendReComv3 {
        //ReCom v3.0 Function Codes
        public enum FUNCTION_CODE : ushort {
            FunctionGetLinkTableInfo = 0x0210,
            FunctionSetInboundRemoteTeach = 0x0211,
            FunctionTriggerOutboundRemoteTeach = 0x0212,
            FunctionGetLinkTableContent = 0x0213,
            FunctionSetLinkTableContent = 0x0214,

            FunctionGetConfigMgmtInfo = 0x0220,
            FunctionGetConfig = 0x0221,
            FunctionSetConfig = 0x0222,
            FunctionApplyChanges = 0x0223,
            FunctionResetDefaults = 0x0224,

            FunctionProductID = 0x0231,
            FunctionRadioLinkTestControl = 0x0233,

            //---RESPONSE PACKET---
            FunctionGetLinkTableInfoResponse = 0x0810,
            FunctionGetConfigMgmtInfoResponse = 0x0820,
            FunctionGetConfigResponse = 0x0821,
            FunctionGetLinkTableContentResponse = 0x0813,
            FunctionGetProductIDResponse = 0x0831,
            FunctionRadioLinkTestControlResponse = 0x0833
        };

        /// <summary>
        /// Sent as 07 FF after the function code in every outgoing packet.
        /// </summary>
        private const ushort DefaultManID = 0x07FF;

        //ESP3 constants
        private const byte PacketTypeReMan = 0x07;

        private const byte sizeOfFunction = 2;
        private const byte sizeOfManID = 2;
        private const byte sizeOfID = 4;
        private const byte sizeOfEEP = 3;

        /// <summary>
        /// Leading byte of SetParameter data and the only data byte of ResetParameterDefaults.
        /// </summary>
        private const byte defaultParameterFlag = 0x80;

        private readonly ESP3Packet ESP3;

        /// <summary>
        /// If a SendReMan is built on the same ESP3Packet, both receive each packet and each
        /// handles only its own codes, which do not overlap between the two enums.
        /// </summary>
        public SendReComv3(ESP3Packet p) {
            if(p == null)
                throw new ArgumentNullException("p");
            ESP3 = p;
            p.IncomingReManEvent += IncomingPacket;
        }

        public event Action<byte[]> GetLinkTableInfoResponseEvent;
        public event Action<byte> GetConfigMgmtInfoEvent;
        public event Action<uint, List<Link>> GetLinkTableContentResponseEvent;
        public event Action<uint, byte[]> GetConfigResponseEvent;
        public event Action<byte[], uint, uint> GetProductIDResponseEvent;

        //---- INCOMING PACKET ----

        public void IncomingPacket(byte[] packet) {
            if(packet == null)
                throw new ArgumentNullException("packet");

            // The function code is big-endian in bytes 6 and 7; e.g. 08 13 selects the link table
            // content response. A packet shorter than eight bytes throws IndexOutOfRangeException.
            var function = (FUNCTION_CODE) (ushort) ((packet[6] << 8) | packet[7]);

            switch(function) {
                //---REPEATER FUNCTIONS WITH RESPONSE---
                case FUNCTION_CODE.FunctionGetLinkTableInfoResponse:
                    GetLinkTableInfoResponse(packet);
                    break;
                case FUNCTION_CODE.FunctionGetLinkTableContentResponse:
                    GetLinkTableContentResponse(packet);
                    break;
                    //---CONFIG MANAGEMENT---
                case FUNCTION_CODE.FunctionGetConfigMgmtInfoResponse:
                    GetConfigMgmtInfoResponse(packet);
                    break;
                case FUNCTION_CODE.FunctionGetConfigResponse:
                    GetConfigResponse(packet);
                    break;
                    //---TEST FUNCTIONS---
                case FUNCTION_CODE.FunctionGetProductIDResponse:
                    GetProductIDResponse(packet);
                    break;
            }
        }

        /// <summary>
        /// Passes the sender ID and the payload returned by ESP3Packet.getType7data unchanged to
        /// GetConfigResponseEvent.
        /// </summary>
        private void GetConfigResponse(byte[] getParameterResponsePacket) {
            var deviceID = GetIDFromReComv3Packet(getParameterResponsePacket);
            var dataPayload = ESP3Packet.getType7data(getParameterResponsePacket);

            if(GetConfigResponseEvent != null)
                GetConfigResponseEvent(deviceID, dataPayload);
        }

        private void GetLinkTableInfoResponse(byte[] packet) {
            var linkTableInfo = new byte[5];
            // The five bytes from offset 10 onward are copied out raw; the packet needs at least
            // 15 bytes or Array.Copy throws.
            Array.Copy(packet, 10, linkTableInfo, 0, 5);

            if(GetLinkTableInfoResponseEvent != null)
                GetLinkTableInfoResponseEvent(linkTableInfo);
        }

        private void GetProductIDResponse(byte[] packet) {
            var productCode = new byte[4];
            Array.Copy(packet, 10, productCode, 0, 4);
            // The same four bytes are raised both as an array and as a big-endian uint, e.g. 01 02
            // 03 04 gives 0x01020304.
            var productCodeUint = (uint) ((productCode[0] << 24) | (productCode[1] << 16) | (productCode[2] << 8) |
                                          productCode[3]);
            var ID = GetIDFromReComv3Packet(packet);

            if(GetProductIDResponseEvent != null)
                GetProductIDResponseEvent(productCode, ID, productCodeUint);
        }

        private void GetLinkTableContentResponse(byte[] linkTableResponsePacket) {
            var links = new List<Link>();
            var ID = GetIDFromReComv3Packet(linkTableResponsePacket);
            var tableData = ESP3Packet.getType7data(linkTableResponsePacket);
            // Payload byte 0 is skipped and the rest is cut into 9-byte records; integer division
            // drops a partial trailing record, e.g. 20 payload bytes give (20 - 1) / 9 = 2 links.
            var numInfoReceived = (byte) ((tableData.Length - 1)/9);
            for(var i = 1; i <= numInfoReceived; i++) {
                var link = new Link();
                // Record i starts at 1 + (i - 1) * 9 with the index, then four ID bytes, then
                // rorg, func, type and channel; for i = 2 the index is payload[10] and the ID
                // payload[11..14].
                link.linkIndex = tableData[((i - 1)*9) + 0 + 1];

                var shift = 3;
                for(var j = 2; j < 6; j++) {
                    // Builds the ID most significant byte first as shift goes from 3 down to 0.
                    link.linkID |= (uint) (tableData[((i - 1)*9) + j] << (shift*8));
                    shift--;
                }
                link.linkEEP.rorg = tableData[((i - 1)*9) + 6];
                link.linkEEP.func = tableData[((i - 1)*9) + 7];
                link.linkEEP.type = tableData[((i - 1)*9) + 8];
                link.linkChannel = tableData[((i - 1)*9) + 9];

                links.Add(link);
            }

            // Raised even with an empty list when the payload holds fewer than ten bytes.
            if(GetLinkTableContentResponseEvent != null)
                GetLinkTableContentResponseEvent(ID, links);
        }

        /// <summary>
        /// Public, unlike the other decoders, and raises only byte 10 of the packet.
        /// </summary>
        public void GetConfigMgmtInfoResponse(byte[] packet) {
            if(packet == null)
                throw new ArgumentNullException("packet");

            if(GetConfigMgmtInfoEvent != null)
                GetConfigMgmtInfoEvent(packet[10]);
        }

        /// <summary>
        /// Reads the four bytes ending three bytes before the end of the packet as a big-endian ID;
        /// for a 20-byte packet that is bytes 13 to 16.
        /// </summary>
        private static uint GetIDFromReComv3Packet(byte[] packet) {
            uint senderID = 0;
            var shift = 3;
            for(var i = packet.Length - 7; i <= packet.Length - 4; i++) {
                senderID |= (uint) (packet[i] << (shift*8));
                shift--;
            }
            return senderID;
        }

        //---- OUTGOING PACKET ----
        public void CustomMessage(FUNCTION_CODE function) {
            Send(function);
        }

        public void CustomMessage(FUNCTION_CODE function, byte[] data) {
            Send(function, data);
        }

        public void CustomMessage(FUNCTION_CODE function, byte[] data, uint optData) {
            // optData becomes four big-endian bytes of optional data, e.g. 0x0180ABCD gives 01 80
            // AB CD.
            Send(function, data, uintToByteArray(optData, sizeOfID));
        }

        public void GetLinkTableInfo(uint optData) {
            // Data is only the header 02 10 07 FF, with the target ID as optional data.
            Send(FUNCTION_CODE.FunctionGetLinkTableInfo, null, uintToByteArray(optData, sizeOfID));
        }

        public void SetInboundRemoteTeachMode(byte[] data, uint optData) {
            Send(FUNCTION_CODE.FunctionSetInboundRemoteTeach, data, uintToByteArray(optData, sizeOfID));
        }

        public void TriggerOutboundRemoteTeach(byte[] data, uint optData) {
            Send(FUNCTION_CODE.FunctionTriggerOutboundRemoteTeach, data, uintToByteArray(optData, sizeOfID));
        }

        public void GetLinkTableContent(byte[] data, uint optData) {
            Send(FUNCTION_CODE.FunctionGetLinkTableContent, data, uintToByteArray(optData, sizeOfID));
        }

        /// <summary>
        /// Data is direction, first index, last index; the Inbound and Outbound helpers below fix
        /// direction to 0x00 and 0x01.
        /// </summary>
        public void GetLinkTableContent(byte tableDirection, byte startIndex, byte endIndex, uint optData) {
            var data = new[] {
                tableDirection,
                startIndex,
                endIndex
            };
            Send(FUNCTION_CODE.FunctionGetLinkTableContent, data, uintToByteArray(optData, sizeOfID));
        }

        public void GetInboundLinkTableContent(byte startIndex, byte endIndex, uint optData) {
            GetLinkTableContent(0x00, startIndex, endIndex, optData);
        }

        public void GetOutboundLinkTableContent(byte startIndex, byte endIndex, uint optData) {
            GetLinkTableContent(0x01, startIndex, endIndex, optData);
        }

        /// <summary>
        /// No optional data is sent here; the caller supplies all record bytes.
        /// </summary>
        public void SetLinkTableContent(byte[] data) {
            Send(FUNCTION_CODE.FunctionSetLinkTableContent, data);
        }

        /// <summary>
        /// Data is direction, index, four big-endian ID bytes, rorg, func, type, channel, in the
        /// same record order GetLinkTableContentResponse parses.
        /// </summary>
        public void SetLinkTableContent(byte tableDirection, Link link, uint optData) {
            if(link == null)
                throw new ArgumentNullException("link");

            var linkData = new List<byte> {
                tableDirection,
                link.linkIndex
            };

            foreach(var i in uintToByteArray(link.linkID, sizeOfID)) {
                linkData.Add(i);
            }
            linkData.Add(link.linkEEP.rorg);
            linkData.Add(link.linkEEP.func);
            linkData.Add(link.linkEEP.type);
            linkData.Add(link.linkChannel);

            Send(FUNCTION_CODE.FunctionSetLinkTableContent, linkData.ToArray(), uintToByteArray(optData, sizeOfID));
        }

        public void SetInboundLinkTableContent(Link link, uint optData) {
            SetLinkTableContent(0x00, link, optData);
        }

        public void SetOutboundLinkTableContent(Link link, uint optData) {
            SetLinkTableContent(0x01, link, optData);
        }

        public void GetConfigManagementInfo(uint optData) {
            Send(FUNCTION_CODE.FunctionGetConfigMgmtInfo, null, uintToByteArray(optData, sizeOfID));
        }

        public void GetParameters(byte fileOrParameter, byte startIndex, byte endIndex, uint optData) {
            var data = new[] {
                fileOrParameter,
                startIndex,
                endIndex
            };
            Send(FUNCTION_CODE.FunctionGetConfig, data, uintToByteArray(optData, sizeOfID));
        }

        public void GetConfig(byte[] data, uint optData) {
            Send(FUNCTION_CODE.FunctionGetConfig, data, uintToByteArray(optData, sizeOfID));
        }

        /// <summary>
        /// Data is 0x80, index, then payload in order; an empty payload sends just those two bytes.
        /// </summary>
        public void SetParameter(byte index, byte[] payload, uint optData) {
            if(payload == null)
                throw new ArgumentNullException("payload");

            var data = new List<byte> {
                defaultParameterFlag,
                index
            };
            foreach(var b in payload) {
                data.Add(b);
            }
            Send(FUNCTION_CODE.FunctionSetConfig, data.ToArray(), uintToByteArray(optData, sizeOfID));
        }

        public void ResetParameterDefaults(uint optData) {
            Send(FUNCTION_CODE.FunctionResetDefaults, new[] {defaultParameterFlag}, uintToByteArray(optData, sizeOfID));
        }

        public void RadioLinkTestControl(byte[] data, uint optData) {
            Send(FUNCTION_CODE.FunctionRadioLinkTestControl, data, uintToByteArray(optData, sizeOfID));
        }

        /// <summary>
        /// Without an ID the optional data block is an empty list.
        /// </summary>
        public void GetProductID() {
            Send(FUNCTION_CODE.FunctionProductID);
        }

        public void GetProductID(uint optData) {
            Send(FUNCTION_CODE.FunctionProductID, null, uintToByteArray(optData, sizeOfID));
        }

        public void Send(FUNCTION_CODE function) {
            Send(function, null, null);
        }

        public void Send(FUNCTION_CODE function, byte[] data) {
            Send(function, data, null);
        }

        /// <summary>
        /// Data is startPacket's four header bytes then data; null data or null optData add
        /// nothing, so omitted optional data goes out as an empty list rather than null.
        /// </summary>
        public void Send(FUNCTION_CODE function, byte[] data, byte[] optData) {
            var packeddata = startPacket(function);
            var optDataPacked = new List<byte>();
            if(data != null) {
                foreach(var item in data) {
                    packeddata.Add(item);
                }
            }

            if(optData != null) {
                foreach(var item in optData) {
                    optDataPacked.Add(item);
                }
            }

            ESP3.sendESP3Packet(PacketTypeReMan, packeddata, optDataPacked);
        }

        private static List<byte> startPacket(FUNCTION_CODE function) {
            var data = new List<byte>();
            // Casting the ushort code to uint and keeping two bytes gives e.g. 0x0231 as 02 31.
            var funcBytes = uintToByteArray((ushort) function, sizeOfFunction);
            foreach(var item in funcBytes) {
                data.Add(item);
            }

            var manIDBytes = uintToByteArray(DefaultManID, sizeOfManID);
            foreach(var item in manIDBytes) {
                data.Add(item);
            }

            return data;
        }

        /// <summary>
        ///     Serialize an unsigned integer
        /// </summary>
        /// <param name="value">Unsigned int to serialize</param>
        /// <param name="arraySize">Length of array</param>
        /// <returns>Serialized value</returns>
        /// <remarks>Array is in FIFO</remarks>
        private static byte[] uintToByteArray(uint value, byte arraySize) {
            // Big-endian into arraySize bytes, keeping only the low bytes when arraySize is below
            // 4; 0x12345678 with size 2 gives 56 78.
            var array = new byte[arraySize];
            var i = arraySize - 1;
            for(var j = 0; j < arraySize; j++) {
                array[j] = (byte) (value >> (i*8));
                i--;
            }

            return array;
        }
    }
}
