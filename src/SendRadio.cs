/*
 * Builds outgoing radio telegrams of ESP3 packet type 0x01 and forwards incoming radio telegrams
 * from the same ESP3Packet to DeviceDataStore. Every send overload funnels into one of the two
 * private Send methods, which put the RORG byte before a payload of data bytes, a 4-byte
 * big-endian sender ID and a status byte. Overloads without a subtel or destination send no
 * optional data; those with either one add optional data of subtel, 4-byte destination and a
 * trailing 0xFF. Missing arguments come from the constants: sender 0, status 0x80, subtel 0x03,
 * destination 0xFFFFFFFF.
 */
#region

using System;
using System.Collections.Generic;
using WPFPageSwitch.Devices;

#endregion

namespace WPFPageSwitch {
    public class SendRadio {
        private readonly ESP3Packet esp3;

        //ESP3 constants
        private const byte PacketTypeRadio = 0x01;
        /// <summary>
        /// Used when a subtel but no destination is given, so the optional data carries FF FF FF
        /// FF.
        /// </summary>
        private const uint DefaultDestID = 0xFFFFFFFF;
        /// <summary>
        /// Default sender for overloads that take no sender; serialized as 00 00 00 00.
        /// </summary>
        private const uint ChipID = 0x00000000;

        private const byte sizeOfFunction = 2;
        private const byte sizeOfManID = 2;
        private const byte sizeOfID = 4;
        private const byte sizeOfEEP = 3;

        /// <summary>
        /// Last byte of every optional-data block built here, after subtel and destination.
        /// </summary>
        private const byte SendCase = 0xFF;

        /// <summary>
        /// Byte defaults cast in by the overloads; DefaultLearn is the fourth teach-in byte in
        /// send4BSLearn.
        /// </summary>
        public enum DEFAULT_VALUE : byte {
            DefaultLearn = 0x87,
            DefaultSubtel = 0x03,
            DefaultStatus = 0x80
        }


        /// <summary>
        /// Subscribes IncomingRadio to p's IncomingRadioEvent, so p holds a reference to this
        /// instance while the handler stays attached; a null p throws before anything is stored.
        /// </summary>
        public SendRadio(ESP3Packet p) {
            if(p == null)
                throw new ArgumentNullException("p");
            esp3 = p;
            p.IncomingRadioEvent += IncomingRadio;
        }

        private void IncomingRadio(byte[] radioPacket) {
            // The raw telegram is passed unchanged to DeviceDataStore.OnRadioTelegram inside the
            // delegate handed to App.OnUI.
            App.OnUI(() => { DeviceDataStore.OnRadioTelegram(radioPacket); });
        }

        /// <summary>
        /// Sends RORG followed by data with no optional data; for example RPS data 0x10 from sender
        /// 0 with default status gives [RORG] 10 00 00 00 00 80.
        /// </summary>
        private void Send(byte rorg, List<byte> data) {
            var radiodata = new List<byte>();
            radiodata.Add(rorg);
            radiodata.AddRange(data);
            esp3.sendESP3Packet(PacketTypeRadio, radiodata);
        }

        private void Send(byte rorg, List<byte> data, List<byte> optData) {
            var radiodata = new List<byte> {rorg};
            radiodata.AddRange(data);
            esp3.sendESP3Packet(PacketTypeRadio, radiodata, optData);
        }


        public void sendGenericRadio(byte rorg, string data) {
            sendGenericRadio(rorg, data, ChipID, (byte) DEFAULT_VALUE.DefaultStatus);
        }

        /// <summary>
        /// A literal such as 5 binds to this byte overload rather than the uint sender one, because
        /// byte is the better conversion; pass a uint-typed value to set the sender instead.
        /// </summary>
        public void sendGenericRadio(byte rorg, string data, byte status) {
            sendGenericRadio(rorg, data, ChipID, status);
        }

        public void sendGenericRadio(byte rorg, string data, uint sender) {
            sendGenericRadio(rorg, data, sender, (byte) DEFAULT_VALUE.DefaultStatus);
        }

        /// <summary>
        /// Packs the decoded bytes of data in order, then sender as four big-endian bytes, then
        /// status, and sends them with no optional data.
        /// </summary>
        public void sendGenericRadio(byte rorg, string data, uint sender, byte status) {
            var packeddata = new List<byte>();

            var bytedata = Utility.HexStringToByteArray(data);
            for(var i = 0; i < bytedata.Length; i++) {
                packeddata.Add(bytedata[i]);
            }

            var senderBytes = uintToByteArray(sender, sizeOfID);
            foreach(var item in senderBytes) {
                packeddata.Add(item);
            }

            packeddata.Add(status);

            Send(rorg, packeddata);
        }

        public void sendGenericRadio(byte rorg, string data, uint sender, byte status, uint dest) {
            sendGenericRadio(rorg, data, sender, status, (byte) DEFAULT_VALUE.DefaultSubtel, dest);
        }

        /// <summary>
        /// A small literal last argument resolves here as a byte subtel, not to the uint
        /// destination overload above; the destination then defaults to 0xFFFFFFFF.
        /// </summary>
        public void sendGenericRadio(byte rorg, string data, uint sender, byte status, byte subtel) {
            sendGenericRadio(rorg, data, sender, status, subtel, DefaultDestID);
        }

        /// <summary>
        /// Same radio data as the four-argument overload, plus optional data of subtel, big-endian
        /// destination and 0xFF; subtel 3 with dest 0x01A2B3C4 gives optional bytes 03 01 A2 B3 C4
        /// FF.
        /// </summary>
        public void sendGenericRadio(byte rorg, string data, uint sender, byte status, byte subtel, uint dest) {
            var packeddata = new List<byte>();
            var optData = new List<byte>();

            var bytedata = Utility.HexStringToByteArray(data);
            for(var i = 0; i < bytedata.Length; i++) {
                packeddata.Add(bytedata[i]);
            }

            var senderBytes = uintToByteArray(sender, sizeOfID);
            foreach(var item in senderBytes) {
                packeddata.Add(item);
            }

            packeddata.Add(status);

            optData.Add(subtel);
            var destBytes = uintToByteArray(dest, sizeOfID);
            for(var i = 0; i < destBytes.Length; i++) {
                optData.Add(destBytes[i]);
            }
            optData.Add(SendCase);

            Send(rorg, packeddata, optData);
        }

        public void send1BS(byte data) {
            send1BS(data, ChipID, (byte) DEFAULT_VALUE.DefaultStatus);
        }

        public void send1BS(byte data, byte status) {
            send1BS(data, ChipID, status);
        }

        public void send1BS(byte data, uint sender) {
            send1BS(data, sender, (byte) DEFAULT_VALUE.DefaultStatus);
        }

        /// <summary>
        /// 1BS layout is one data byte, sender big-endian, status: data 0x08, sender 0x0180ABCD,
        /// status 0x80 gives 08 01 80 AB CD 80.
        /// </summary>
        public void send1BS(byte data, uint sender, byte status) {
            var packeddata = new List<byte> {data};
            var senderBytes = uintToByteArray(sender, sizeOfID);
            foreach(var item in senderBytes) {
                packeddata.Add(item);
            }
            packeddata.Add(status);

            Send((byte) RORG_ENUM._1BS, packeddata);
        }

        public void send1BS(byte data, uint sender, byte status, uint dest) {
            send1BS(data, sender, status, (byte) DEFAULT_VALUE.DefaultSubtel, dest);
        }

        public void send1BS(byte data, uint sender, byte status, byte subtel) {
            send1BS(data, sender, status, subtel, DefaultDestID);
        }

        public void send1BS(byte data, uint sender, byte status, byte subtel, uint dest) {
            var packeddata = new List<byte>();
            var optData = new List<byte>();

            packeddata.Add(data);
            var senderBytes = uintToByteArray(sender, sizeOfID);
            foreach(var item in senderBytes) {
                packeddata.Add(item);
            }
            packeddata.Add(status);

            optData.Add(subtel);
            var destBytes = uintToByteArray(dest, sizeOfID);
            foreach(var item in destBytes) {
                optData.Add(item);
            }
            optData.Add(SendCase);

            Send((byte) RORG_ENUM._1BS, packeddata, optData);
        }

        public void send4BS(uint data) {
            send4BS(data, ChipID, (byte) DEFAULT_VALUE.DefaultStatus);
        }

        public void send4BS(uint data, byte status) {
            send4BS(data, ChipID, status);
        }

        public void send4BS(uint data, uint sender) {
            send4BS(data, sender, (byte) DEFAULT_VALUE.DefaultStatus);
        }

        public void send4BS(uint data, uint sender, byte status) {
            var bytedata = BitConverter.GetBytes(data);
            var packeddata = new List<byte>();
            // BitConverter returns host byte order; on a little-endian host this reversal sends
            // the most significant byte first, so 0x11223344 goes out as 11 22 33 44 before the
            // sender and status.
            for(var i = bytedata.Length - 1; i >= 0; i--) {
                packeddata.Add(bytedata[i]);
            }
            var senderBytes = uintToByteArray(sender, sizeOfID);
            foreach(var item in senderBytes) {
                packeddata.Add(item);
            }
            packeddata.Add(status);

            Send((byte) RORG_ENUM._4BS, packeddata);
        }

        public void send4BS(uint data, uint sender, byte status, uint dest) {
            send4BS(data, sender, status, (byte) DEFAULT_VALUE.DefaultSubtel, dest);
        }

        public void send4BS(uint data, uint sender, byte status, byte subtel) {
            send4BS(data, sender, status, subtel, DefaultDestID);
        }

        public void send4BS(uint data, uint sender, byte status, byte subtel, uint dest) {
            var packeddata = new List<byte>();
            var optData = new List<byte>();

            var bytedata = BitConverter.GetBytes(data);
            for(var i = bytedata.Length - 1; i >= 0; i--) {
                packeddata.Add(bytedata[i]);
            }
            var senderBytes = uintToByteArray(sender, sizeOfID);
            foreach(var item in senderBytes) {
                packeddata.Add(item);
            }
            packeddata.Add(status);

            optData.Add(subtel);
            var destBytes = uintToByteArray(dest, sizeOfID);
            foreach(var item in destBytes) {
                optData.Add(item);
            }
            optData.Add(SendCase);

            Send((byte) RORG_ENUM._4BS, packeddata, optData);
        }

        /// <summary>
        /// Packs func, type and the manufacturer bits into four teach-in bytes: byte 0 holds func
        /// shifted left two plus type's bits from 5 up, byte 1 holds type's low five bits shifted
        /// left three plus manID1, byte 2 is manID2, byte 3 is 0x87. For func 0x02, type 0x05,
        /// manID1 0x07, manID2 0xFF this gives 08 2F FF 87.
        /// </summary>
        public void send4BSLearn(byte func, byte type, byte manID1, byte manID2) {
            var teachInBytes = new[] {
                (byte)(func << 2 | type >> 5),
                (byte)(type << 3 | manID1),
                manID2,
                (byte) DEFAULT_VALUE.DefaultLearn
            };
            // Reassembles the bytes most significant first so send4BS emits them in the same
            // order; a first byte of 0x80 or more makes the int negative, but the uint cast keeps
            // the bit pattern.
            var data = (uint) (teachInBytes[0] << 24 | teachInBytes[1] << 16 | teachInBytes[2] << 8 | teachInBytes[3]);

            // Goes out with sender 0, status 0x80 and no optional data.
            send4BS(data);
        }

        public void sendRPS(byte data) {
            sendRPS(data, ChipID, (byte) DEFAULT_VALUE.DefaultStatus);
        }

        public void sendRPS(byte data, byte status) {
            sendRPS(data, ChipID, status);
        }

        public void sendRPS(byte data, uint sender) {
            sendRPS(data, sender, (byte) DEFAULT_VALUE.DefaultStatus);
        }

        /// <summary>
        /// RPS uses the same one-byte layout as 1BS: data, big-endian sender, status.
        /// </summary>
        public void sendRPS(byte data, uint sender, byte status) {
            var packeddata = new List<byte> {data};
            var senderBytes = uintToByteArray(sender, sizeOfID);
            foreach(var item in senderBytes) {
                packeddata.Add(item);
            }
            packeddata.Add(status);

            Send((byte) RORG_ENUM.RPS, packeddata);
        }

        public void sendRPS(byte data, uint sender, byte status, uint dest) {
            sendRPS(data, sender, status, (byte) DEFAULT_VALUE.DefaultSubtel, dest);
        }

        public void sendRPS(byte data, uint sender, byte status, byte subtel) {
            sendRPS(data, sender, status, subtel, DefaultDestID);
        }

        public void sendRPS(byte data, uint sender, byte status, byte subtel, uint dest) {
            var packeddata = new List<byte>();
            var optData = new List<byte>();

            packeddata.Add(data);
            var senderBytes = uintToByteArray(sender, sizeOfID);
            foreach(var item in senderBytes) {
                packeddata.Add(item);
            }
            packeddata.Add(status);

            optData.Add(subtel);
            var destBytes = uintToByteArray(dest, sizeOfID);
            foreach(var item in destBytes) {
                optData.Add(item);
            }
            optData.Add(SendCase);

            Send((byte) RORG_ENUM.RPS, packeddata, optData);
        }


        /// <summary>
        ///     Serialize an unsigned integer
        /// </summary>
        /// <param name="value">Unsigned int to serialize</param>
        /// <param name="arraySize">Length of array</param>
        /// <returns>Serialized value</returns>
        /// <remarks>Array is in FIFO</remarks>
        private static byte[] uintToByteArray(uint value, byte arraySize) {
            // Writes value big-endian into arraySize bytes; sizes below 4 keep only the low bytes,
            // e.g. 0x12345678 with size 2 gives 56 78, and 0x0210 with size 2 gives 02 10.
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
