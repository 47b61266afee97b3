/*
 * Encodes and decodes a second family of ESP3 type 0x07 remote-management packets, using the
 * function codes in its own FUNCTION_CODE enum. Every outgoing request passes through the
 * three-argument Send, which writes the two-byte function code and manufacturer ID 0x07FF before
 * the data and sends a given uint ID as four big-endian optional bytes. Incoming packets from
 * IncomingReManEvent are dispatched on bytes 6 and 7; the four response decoders read fixed
 * offsets and raise QueryIDResponseEvent, PingResponseEvent or QueryStatusResponseEvent, and
 * unmatched codes are ignored.
 */
#region

using System;
using System.Collections.Generic;

#endregion

namespace WPFPageSwitch {
    public class SendReMan {
        public enum FUNCTION_CODE : ushort {
            FunctionUnlock = 0x0001,
            FunctionLock = 0x0002,
            FunctionSetCode = 0x0003,
            FunctionQueryID = 0x0004,
            FunctionAction = 0x0005,
            FunctionPing = 0x0006,
            FunctionQueryFunction = 0x0007,
            FunctionQueryStatus = 0x0008,

            //---RESPONSE PACKET---
            FunctionQueryIDResponse = 0x0604,
            FunctionPingResponse = 0x0606,
            FunctionQueryStatusResponse = 0x0608,
            FunctionQueryIDResponse704 = 0x0704
        };

        /// <summary>
        /// Written as 07 FF in every request header.
        /// </summary>
        private const ushort DefaultManID = 0x07FF;

        //ESP3 constants
        private const byte PacketTypeReMan = 0x07;

        private const byte sizeOfFunction = 2;
        private const byte sizeOfManID = 2;
        private const byte sizeOfID = 4;
        private const byte sizeOfEEP = 3;

        private readonly ESP3Packet ESP3;

        /// <summary>
        /// A null p throws; otherwise this instance handles every packet raised by p's
        /// IncomingReManEvent.
        /// </summary>
        public SendReMan(ESP3Packet p) {
            if(p == null)
                throw new ArgumentNullException("p");
            ESP3 = p;
            p.IncomingReManEvent += IncomingPacket;
        }

        public event Action<uint, byte> QueryIDResponseEvent;
        public event Action<uint, byte[]> PingResponseEvent;
        public event Action<uint, byte[]> QueryStatusResponseEvent;

        //---- INCOMING PACKET ----
        public void IncomingPacket(byte[] packet) {
            if(packet == null)
                throw new ArgumentNullException("packet");

            // Big-endian code from bytes 6 and 7; e.g. 06 06 selects PingResponse.
            var function = (FUNCTION_CODE) (ushort) ((packet[6] << 8) | packet[7]);

            switch(function) {
                //---Communication check---

                case FUNCTION_CODE.FunctionQueryIDResponse:
                    QueryIDResponse(packet);
                    break;
                // Both QueryID response codes raise the same event but read from different
                // offsets.
                case FUNCTION_CODE.FunctionQueryIDResponse704:
                    QueryIDResponse704(packet);
                    break;
                case FUNCTION_CODE.FunctionPingResponse:
                    PingResponse(packet);
                    break;
                case FUNCTION_CODE.FunctionQueryStatusResponse:
                    QueryStatusResponse(packet);
                    break;
            }
        }

        private void QueryIDResponse(byte[] packet) {
            uint senderID = 0;
            var shift = 3;

            // Sender ID is read big-endian from bytes 17 to 20 and the manufacturer byte from 21,
            // so the packet needs at least 22 bytes.
            for(var i = 17; i <= 20; i++) {
                senderID |= (uint) (packet[i] << (shift*8));
                shift--;
            }
            var manID = packet[21];

            if(QueryIDResponseEvent != null)
                QueryIDResponseEvent(senderID, manID);
        }

        private void QueryIDResponse704(byte[] packet) {
            uint senderID = 0;
            var shift = 3;

            // One byte later than the 0x0604 layout: ID from bytes 18 to 21 and manufacturer byte
            // from 22, so a 0x0704 packet must hold at least 23 bytes.
            for(var i = 18; i <= 21; i++) {
                senderID |= (uint) (packet[i] << (shift*8));
                shift--;
            }

            var manID = packet[22];

            if(QueryIDResponseEvent != null)
                QueryIDResponseEvent(senderID, manID);
        }

        private void PingResponse(byte[] packet) {
            var eepAndSignal = new byte[4];
            // Copies bytes 10 to 13 raw; the ID comes from bytes 18 to 21 via
            // GetIDFromReManPacket.
            Array.Copy(packet, 10, eepAndSignal, 0, 4);
            var senderID = GetIDFromReManPacket(packet);

            if(PingResponseEvent != null)
                PingResponseEvent(senderID, eepAndSignal);
        }

        private void QueryStatusResponse(byte[] packet) {
            var senderID = GetIDFromReManPacket(packet);
            var stateParameters = new byte[4];
            // Same offsets as PingResponse: state bytes 10 to 13, ID from 18 to 21.
            Array.Copy(packet, 10, stateParameters, 0, 4);

            if(QueryStatusResponseEvent != null)
                QueryStatusResponseEvent(senderID, stateParameters);
        }

        /// <summary>
        /// Unlike GetIDFromReComv3Packet, the position is fixed rather than counted from the packet
        /// end; bytes 01 02 03 04 there give 0x01020304.
        /// </summary>
        private static uint GetIDFromReManPacket(byte[] packet) {
            uint senderID = 0;
            var shift = 3;
            for(var i = 18; i <= 21; i++) {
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
            // optData 0x0180ABCD goes out as optional bytes 01 80 AB CD.
            Send(function, data, uintToByteArray(optData, sizeOfID));
        }

        public void Unlock(byte[] data) {
            Send(FUNCTION_CODE.FunctionUnlock, data);
        }

        public void Unlock(byte[] data, uint optData) {
            Send(FUNCTION_CODE.FunctionUnlock, data, uintToByteArray(optData, sizeOfID));
        }

        public void Lock(byte[] data) {
            Send(FUNCTION_CODE.FunctionLock, data);
        }

        public void Lock(byte[] data, uint optData) {
            Send(FUNCTION_CODE.FunctionLock, data, uintToByteArray(optData, sizeOfID));
        }

        public void SetCode(byte[] data) {
            Send(FUNCTION_CODE.FunctionSetCode, data);
        }

        public void SetCode(byte[] data, uint optData) {
            Send(FUNCTION_CODE.FunctionSetCode, data, uintToByteArray(optData, sizeOfID));
        }

        public void QueryID(byte[] data) {
            Send(FUNCTION_CODE.FunctionQueryID, data);
        }

        /// <summary>
        /// Sends just the four header bytes 00 05 07 FF with empty optional data.
        /// </summary>
        public void Action() {
            Send(FUNCTION_CODE.FunctionAction);
        }

        public void Action(uint optData) {
            Send(FUNCTION_CODE.FunctionAction, null, uintToByteArray(optData, sizeOfID));
        }

        public void Ping(uint optData) {
            // Sends header 00 06 07 FF with no further data and the target ID as optional data; a
            // 0x0606 reply is raised through PingResponseEvent.
            Send(FUNCTION_CODE.FunctionPing, null, uintToByteArray(optData, sizeOfID));
        }

        public void QueryFunction(uint optData) {
            Send(FUNCTION_CODE.FunctionQueryFunction, null, uintToByteArray(optData, sizeOfID));
        }

        public void QueryStatus(uint optData) {
            Send(FUNCTION_CODE.FunctionQueryStatus, null, uintToByteArray(optData, sizeOfID));
        }


        public void Send(FUNCTION_CODE function) {
            Send(function, null, null);
        }

        public void Send(FUNCTION_CODE function, byte[] data) {
            Send(function, data, null);
        }

        /// <summary>
        /// Header bytes come first, then data; null data or optData contribute nothing, and
        /// optional data is then an empty list, not null.
        /// </summary>
        public void Send(FUNCTION_CODE function, byte[] data, byte[] optData) {
            var packeddata = new List<byte>();
            var optDataPacked = new List<byte>();
            var funcBytes = uintToByteArray((ushort) function, sizeOfFunction);
            foreach(var item in funcBytes) {
                packeddata.Add(item);
            }

            var manIDBytes = uintToByteArray(DefaultManID, sizeOfManID);
            foreach(var item in manIDBytes) {
                packeddata.Add(item);
            }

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


        /// <summary>
        ///     Serialize an unsigned integer
        /// </summary>
        /// <param name="value">Unsigned int to serialize</param>
        /// <param name="arraySize">Length of array</param>
        /// <returns>Serialized value</returns>
        /// <remarks>Array is in FIFO</remarks>
        private static byte[] uintToByteArray(uint value, byte arraySize) {
            // Big-endian in arraySize bytes, dropping high bytes when arraySize is under 4;
            // function 0x0003 with size 2 gives 00 03.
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
