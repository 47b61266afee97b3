/*
 * Stand-in for the EnOcean USB gateway and the remote controllers, which are devices that cannot be
 * had here. Compiled into the test project only.
 *
 * SimulatedGateway is the duplex Stream that ESP3Packet is built on. Every valid host frame is
 * answered with RESPONSE OK; a REMOTE_MAN_COMMAND (type 7) frame is handed to each
 * SimulatedController it addresses (its destination ID, or broadcast when the optional data
 * holds none), and their answers are framed as type 7 with optional data
 * destination FFFFFFFF, source ID, dBm, 0. Everything is answered at once, in order, inside Write.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;

namespace Navigan.Stubs.Gateway
{
    public class SimulatedGateway : Stream
    {
        private const byte SyncByte = 0x55;
        private const byte PacketTypeResponse = 0x02;
        private const byte PacketTypeReMan = 0x07;
        private const uint Broadcast = 0xFFFFFFFF;

        private readonly List<SimulatedController> controllers = new List<SimulatedController>();
        private readonly List<byte> fromHost = new List<byte>();
        private readonly Queue<byte> toHost = new Queue<byte>();
        private bool closed;

        public void Add(SimulatedController controller)
        {
            lock (controllers) { controllers.Add(controller); }
        }

        /// <summary>Takes a controller out of range: it hears and answers nothing more.</summary>
        public void Remove(SimulatedController controller)
        {
            lock (controllers) { controllers.Remove(controller); }
        }

        public override bool CanRead { get { return true; } }
        public override bool CanWrite { get { return true; } }
        public override bool CanSeek { get { return false; } }
        public override long Length { get { throw new NotSupportedException(); } }
        public override long Position
        {
            get { throw new NotSupportedException(); }
            set { throw new NotSupportedException(); }
        }
        public override long Seek(long offset, SeekOrigin origin) { throw new NotSupportedException(); }
        public override void SetLength(long value) { throw new NotSupportedException(); }
        public override void Flush() { }

        /// <summary>Blocks until the gateway has bytes for the host; 0 once closed.</summary>
        public override int Read(byte[] buffer, int offset, int count)
        {
            lock (toHost)
            {
                while (toHost.Count == 0 && !closed)
                    Monitor.Wait(toHost);
                var n = 0;
                while (n < count && toHost.Count > 0)
                    buffer[offset + n++] = toHost.Dequeue();
                return n;
            }
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            lock (fromHost)
            {
                for (var i = 0; i < count; i++)
                    fromHost.Add(buffer[offset + i]);

                while (fromHost.Count >= 6)
                {
                    if (fromHost[0] != SyncByte || Crc8(fromHost, 1, 4) != fromHost[5])
                    {
                        fromHost.RemoveAt(0);
                        continue;
                    }
                    var dataLength = (fromHost[1] << 8) | fromHost[2];
                    var optLength = fromHost[3];
                    var length = 7 + dataLength + optLength;
                    if (fromHost.Count < length)
                        break;
                    var frame = fromHost.GetRange(0, length).ToArray();
                    fromHost.RemoveRange(0, length);
                    if (Crc8(frame, 6, dataLength + optLength) == frame[length - 1])
                        HostFrame(frame[4], frame.Skip(6).Take(dataLength).ToArray(), frame.Skip(6 + dataLength).Take(optLength).ToArray());
                }
            }
        }

        /// <summary>
        /// Disposing only wakes blocked readers. Read then returns 0 once the queue is empty, and
        /// Write still takes and answers frames. .NET streams such as FileStream throw
        /// ObjectDisposedException on either call after disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            lock (toHost)
            {
                closed = true;
                Monitor.PulseAll(toHost);
            }
            base.Dispose(disposing);
        }

        private void HostFrame(byte packetType, byte[] data, byte[] optData)
        {
            // Every frame gets a one-byte RESPONSE holding return code 0 and no more data, even
            // common commands such as CO_RD_VERSION or CO_RD_IDBASE. An ESP3 gateway returns the
            // requested values in that response.
            ToHost(PacketTypeResponse, new byte[] { 0x00 }, new byte[0]);
            if (packetType != PacketTypeReMan || data.Length < 4)
                return;

            var function = (ushort)((data[0] << 8) | data[1]);
            var message = data.Skip(4).ToArray();
            var destination = optData.Length >= 4 ? ReadUInt32(optData, 0) : Broadcast;

            List<SimulatedController> addressed;
            lock (controllers)
            {
                addressed = controllers.Where(c => destination == Broadcast || destination == c.ID).ToList();
            }
            foreach (var controller in addressed)
            {
                foreach (var answer in controller.Handle(function, message))
                {
                    // answer = function (2 bytes) and message data; the manufacturer ID goes between them
                    var answerData = new List<byte> { answer[0], answer[1], 0x07, 0xFF };
                    answerData.AddRange(answer.Skip(2));
                    var answerOpt = new byte[] { 0xFF, 0xFF, 0xFF, 0xFF,
                        (byte)(controller.ID >> 24), (byte)(controller.ID >> 16), (byte)(controller.ID >> 8), (byte)controller.ID,
                        controller.SignalStrength, 0x00 };
                    ToHost(PacketTypeReMan, answerData.ToArray(), answerOpt);
                }
            }
        }

        private void ToHost(byte packetType, byte[] data, byte[] optData)
        {
            var frame = new List<byte> { SyncByte, (byte)(data.Length >> 8), (byte)data.Length, (byte)optData.Length, packetType };
            frame.Add(Crc8(frame, 1, 4));
            frame.AddRange(data);
            frame.AddRange(optData);
            frame.Add(Crc8(frame, 6, data.Length + optData.Length));

            lock (toHost)
            {
                foreach (var b in frame)
                    toHost.Enqueue(b);
                Monitor.PulseAll(toHost);
            }
        }

        internal static uint ReadUInt32(IList<byte> bytes, int offset)
        {
            return (uint)((bytes[offset] << 24) | (bytes[offset + 1] << 16) | (bytes[offset + 2] << 8) | bytes[offset + 3]);
        }

        private static byte Crc8(IList<byte> bytes, int offset, int count)
        {
            byte crc = 0;
            for (var i = offset; i < offset + count; i++)
            {
                crc ^= bytes[i];
                for (var bit = 0; bit < 8; bit++)
                    crc = (crc & 0x80) != 0 ? (byte)((crc << 1) ^ 0x07) : (byte)(crc << 1);
            }
            return crc;
        }
    }
}
