/*
 * Moves ESP3 frames between a byte stream and the rest of the program. Construction starts two
 * background threads that share radioQueue: the reader thread alone reads the stream and keeps its
 * own byte buffer, and the radio thread drains the queue. When the stream ends or fails, the queue
 * is completed, so the radio thread hands on what is left and then stops too. Sending builds a
 * whole frame with both CRC8s and writes it under writeLock. getType7data cuts the message out of
 * a received remote management frame.
 */
#region

using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Threading;

#endregion

namespace WPFPageSwitch {
    /// <summary>
    ///     Serial link to the EnOcean USB gateway (ESP3 frames). A reader thread hunts the sync byte,
    ///     checks both CRC8s and hands every whole frame (sync byte to CRC8D) on: radio frames from a
    ///     thread of their own, so a busy UI thread never holds up remote management answers.
    /// </summary>
    public class ESP3Packet {
        //ESP3 constants
        private const byte SyncByte = 0x55;
        /// <summary>
        /// Packet type values found in byte 4 of a frame; Dispatch drops frames of any other type.
        /// </summary>
        private const byte PacketTypeRadio = 0x01;
        private const byte PacketTypeReMan = 0x07;

        /// <summary>
        /// The header is the sync byte, a two-byte data length, the optional length, the packet
        /// type and CRC8H, so data starts right after it at offsetOfData.
        /// </summary>
        private const int sizeOfHeader = 6;
        private const int sizeOfFunction = 2;
        private const int sizeOfManID = 2;
        private const int offsetOfData = 6;

        /// <summary>
        /// Only the reader thread reads it, while any caller may write to it through
        /// sendESP3Packet.
        /// </summary>
        private readonly Stream port;
        private readonly object writeLock = new object();
        /// <summary>
        /// Unbounded, so a slow radio handler lets frames pile up rather than stalling the reader.
        /// </summary>
        private readonly BlockingCollection<byte[]> radioQueue = new BlockingCollection<byte[]>();

        public ESP3Packet(Stream port) {
            this.port = port;

            // Both threads start before any handler can be attached, and a frame handed on while
            // its event has no handler is dropped.
            var reader = new Thread(ReadFrames) {IsBackground = true, Name = "ESP3 reader"};
            reader.Start();
            var radio = new Thread(HandOnRadio) {IsBackground = true, Name = "ESP3 radio"};
            radio.Start();
        }

        public event Action<byte[]> IncomingRadioEvent;
        public event Action<byte[]> IncomingReManEvent;

        //---- INCOMING PACKET ----
        private void ReadFrames() {
            var buffer = new List<byte>();
            var chunk = new byte[256];

            while(true) {
                int needed;
                // With fewer than six bytes the header can't be checked yet, so the loop falls
                // through to read more.
                if(buffer.Count < sizeOfHeader) {
                    needed = sizeOfHeader;
                } else if(buffer[0] != SyncByte) {
                    buffer.RemoveAt(0);
                    continue;
                } else if(crc8(buffer, 1, 4) != buffer[5]) {
                    //hunt again from the byte after this sync byte
                    buffer.RemoveAt(0);
                    continue;
                } else {
                    // Big-endian length, e.g. header bytes 00 07 07 01 give dataLength 7,
                    // optLength 7 and needed 6 + 7 + 7 + 1 = 21.
                    var dataLength = (buffer[1] << 8) | buffer[2];
                    var optLength = buffer[3];
                    needed = sizeOfHeader + dataLength + optLength + 1;
                    if(buffer.Count >= needed) {
                        // The frame leaves the buffer whatever its data CRC, so a frame with a bad
                        // CRC8D is dropped whole, without hunting inside it.
                        var frame = buffer.GetRange(0, needed).ToArray();
                        buffer.RemoveRange(0, needed);
                        if(crc8(frame, offsetOfData, dataLength + optLength) == frame[needed - 1])
                            Dispatch(frame);
                        continue;
                    }
                }

                int read;
                try {
                    // Blocks until at least one byte arrives or the stream ends.
                    read = port.Read(chunk, 0, chunk.Length);
                }
                catch(IOException) {
                    read = 0;
                }
                catch(ObjectDisposedException) {
                    read = 0;
                }
                // A stream that ends or fails counts as zero bytes, and CompleteAdding lets
                // HandOnRadio finish the queued frames and stop.
                if(read <= 0) {
                    radioQueue.CompleteAdding();
                    return;
                }
                for(var i = 0; i < read; i++) {
                    buffer.Add(chunk[i]);
                }
            }
        }

        private void Dispatch(byte[] frame) {
            switch(frame[4]) {
                case PacketTypeRadio:
                    radioQueue.Add(frame);
                    break;
                case PacketTypeReMan:
                    // Raised on the reader thread itself, so no further bytes are read until the
                    // handler returns.
                    if(IncomingReManEvent != null)
                        IncomingReManEvent(frame);
                    break;
            }
        }

        private void HandOnRadio() {
            // Blocks while the queue is empty and ends once it is completed and drained.
            foreach(var frame in radioQueue.GetConsumingEnumerable()) {
                if(IncomingRadioEvent != null)
                    IncomingRadioEvent(frame);
            }
        }

        /// <summary>
        ///     Message data of a type-7 frame: after function and manufacturer ID, before the optional data.
        /// </summary>
        public static byte[] getType7data(byte[] frame) {
            // For dataLength 10 the message is 6 bytes copied from index 10 (6 + 2 + 2);
            // dataLength must be at least 4.
            var dataLength = (frame[1] << 8) | frame[2];
            var message = new byte[dataLength - sizeOfFunction - sizeOfManID];
            Array.Copy(frame, offsetOfData + sizeOfFunction + sizeOfManID, message, 0, message.Length);
            return message;
        }

        //---- OUTGOING PACKET ----
        public void sendESP3Packet(byte packetType, List<byte> data) {
            sendESP3Packet(packetType, data, new List<byte>());
        }

        public void sendESP3Packet(byte packetType, List<byte> data, List<byte> optData) {
            // The casts keep only the low bits, so data must stay within 65535 bytes and optional
            // data within 255.
            var frame = new List<byte> {
                SyncByte,
                (byte) (data.Count >> 8),
                (byte) data.Count,
                (byte) optData.Count,
                packetType
            };
            // CRC8H covers bytes 1..4 and lands at index 5, which keeps data at offsetOfData for
            // the data CRC below.
            frame.Add(crc8(frame, 1, 4));
            frame.AddRange(data);
            frame.AddRange(optData);
            frame.Add(crc8(frame, offsetOfData, data.Count + optData.Count));

            var bytes = frame.ToArray();
            // Keeps frames from different threads from interleaving on the port; the flush is
            // inside so each frame is pushed out whole.
            lock(writeLock) {
                port.Write(bytes, 0, bytes.Length);
                port.Flush();
            }
        }

        /// <summary>
        ///     CRC8 of ESP3 (polynomial 0x07, initial value 0)
        /// </summary>
        private static byte crc8(IList<byte> bytes, int offset, int count) {
            // Worked example: for the single byte 01 the bit only reaches bit 7 after seven
            // shifts, and the eighth shift gives 00 ^ 07 = 07.
            byte crc = 0;
            for(var i = offset; i < offset + count; i++) {
                crc ^= bytes[i];
                for(var bit = 0; bit < 8; bit++) {
                    // Most significant bit first: when bit 7 is shifted out, the polynomial is
                    // XORed in, and the byte cast drops bit 8.
                    crc = (crc & 0x80) != 0 ? (byte) ((crc << 1) ^ 0x07) : (byte) (crc << 1);
                }
            }
            return crc;
        }
    }
}
