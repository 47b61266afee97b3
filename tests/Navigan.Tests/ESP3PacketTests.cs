/*
 * Checks ESP3Packet's framing without the simulated gateway. The tests feed it fixed byte chunks
 * through ScriptedStream and read back what it writes. Incoming bytes come out as whole frames on
 * IncomingRadioEvent or IncomingReManEvent, and outgoing frames collect in ScriptedStream.Written.
 * ScriptedStream holds its chunks back until Start, so handlers can be attached before any frame
 * arrives. Disposing the stream wakes a blocked Read with 0. Two tests bypass the stream: one
 * hands frames straight to IncomingPacket, and one sends on a closed MemoryStream.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using WPFPageSwitch;
using Xunit;

namespace Navigan.Tests
{
    public class ESP3PacketTests
    {
        // Worked frames: a Ping answer (type 7) from 0185874A and a rocker telegram (type 1).
        static readonly byte[] PingAnswer = Hex("55 00 08 0A 07 C6 06 06 07 FF D2 40 00 2D FF FF FF FF 01 85 87 4A 3D 00 E2");
        static readonly byte[] Rocker = Hex("55 00 07 07 01 7A F6 10 00 11 AA BB 30 01 FF FF FF FF 2D 00 12");

        [Fact]
        public void FrameWithBadCrcIsDropped()
        {
            var badData = (byte[])PingAnswer.Clone();
            // The last byte is the data CRC, so flipping one bit spoils only the data check.
            badData[badData.Length - 1] ^= 0x01;
            var badHeader = (byte[])PingAnswer.Clone();
            // The sixth byte is the header CRC, so this copy fails at the header check instead.
            badHeader[5] ^= 0x01;

            using (var stream = new ScriptedStream(badData, badHeader, PingAnswer))
            {
                var esp3 = new ESP3Packet(stream);
                var frames = new BlockingCollection<byte[]>();
                esp3.IncomingReManEvent += frames.Add;
                stream.Start();

                // Frames are handed on in order, so the good frame is the first one that arrives.
                Assert.True(frames.TryTake(out var first, 1000));
                Assert.Equal(PingAnswer, first);
                // Neither spoiled copy may come out later either.
                Assert.False(frames.TryTake(out _, 100));
            }
        }

        [Fact]
        public void FrameSplitOverSeveralReadsIsPutTogether()
        {
            // Leading bytes, one of them 0x55, come before the first real frame, so the reader has
            // to skip ahead to find the true header.
            var bytes = new byte[] { 0x00, 0x55, 0x12 }.Concat(Rocker).Concat(PingAnswer).ToArray();
            var chunks = new List<byte[]>();
            // Five-byte chunks split both frames' headers and data over several reads, so no frame
            // arrives in a single Read.
            for (var i = 0; i < bytes.Length; i += 5)
                chunks.Add(bytes.Skip(i).Take(5).ToArray());

            using (var stream = new ScriptedStream(chunks.ToArray()))
            {
                var esp3 = new ESP3Packet(stream);
                var radio = new BlockingCollection<Tuple<byte[], int>>();
                var reman = new BlockingCollection<Tuple<byte[], int>>();
                esp3.IncomingRadioEvent += f => radio.Add(Tuple.Create(f, Thread.CurrentThread.ManagedThreadId));
                esp3.IncomingReManEvent += f => reman.Add(Tuple.Create(f, Thread.CurrentThread.ManagedThreadId));
                stream.Start();

                Assert.True(radio.TryTake(out var r, 1000));
                Assert.True(reman.TryTake(out var m, 1000));
                Assert.Equal(Rocker, r.Item1);
                Assert.Equal(PingAnswer, m.Item1);
                // The two events are expected to fire on different threads.
                Assert.NotEqual(m.Item2, r.Item2);
            }
        }

        [Fact]
        public void SentFrameAndType7DataFollowTheLayout()
        {
            using (var stream = new ScriptedStream())
            {
                var esp3 = new ESP3Packet(stream);
                // The expected bytes wrap these four data bytes and four optional bytes in the
                // sync byte, both lengths, the type and the two CRCs.
                esp3.sendESP3Packet(0x07, new List<byte> { 0x00, 0x06, 0x07, 0xFF }, new List<byte> { 0x01, 0x85, 0x87, 0x4A });
                Assert.Equal(Hex("55 00 04 04 07 EA 00 06 07 FF 01 85 87 4A DB"), stream.Written);
            }

            // PingAnswer's data is 06 06 07 FF D2 40 00 2D. The message after the function and 07
            // FF is its last four bytes.
            Assert.Equal(Hex("D2 40 00 2D"), ESP3Packet.getType7data(PingAnswer));

            // An addressed telegram keeps its subtelegram and destination in the optional data.
            using (var stream = new ScriptedStream())
            {
                new SendRadio(new ESP3Packet(stream)).sendGenericRadio(0xF6, "10", 0x0011AABBu, 0x30, 0x0185874Au);
                // The header gives seven data bytes and six optional bytes, so the optional data
                // starts at 6 + 7 = 13.
                Assert.Equal(Hex("55 00 07 06 01"), stream.Written.Take(5));
                Assert.Equal(Hex("03 01 85 87 4A FF"), stream.Written.Skip(13).Take(6));
            }
        }

        [Fact]
        public void AnswersReachTheirEventsWithTheirFields()
        {
            using (var stream = new ScriptedStream())
            {
                var esp3 = new ESP3Packet(stream);
                var reMan = new SendReMan(esp3);
                var reCom = new SendReComv3(esp3);
                uint id = 0;
                byte signal = 0;
                byte[] info = null;
                reMan.QueryIDResponseEvent += (i, s) => { id = i; signal = s; };
                reCom.GetLinkTableInfoResponseEvent += b => info = b;

                // These frames go straight to IncomingPacket, so no stream is read. The test
                // expects them to be handled although their CRC bytes are 00.
                reMan.IncomingPacket(Hex("55 00 08 0A 07 00 07 04 07 FF D2 40 00 00 FF FF FF FF 01 85 87 4A 3D 00 00"));
                reCom.IncomingPacket(Hex("55 00 09 0A 07 00 08 10 07 FF 50 00 00 03 18 FF FF FF FF 01 85 87 4A 3D 00 00"));

                // The ID comes from the four source bytes after FF FF FF FF in the optional data,
                // and the signal comes from the byte after them.
                Assert.Equal(0x0185874Au, id);
                Assert.Equal(0x3D, signal);
                // The event is expected to get the message that follows the function 08 10 and 07
                // FF.
                Assert.Equal(Hex("50 00 00 03 18"), info);
            }
        }

        [Fact]
        public void ParameterSentOnAClosedPortThrows()
        {
            var port = new MemoryStream();
            port.Dispose();
            var reCom = new SendReComv3(new ESP3Packet(port));
            // Writing to a disposed MemoryStream throws ObjectDisposedException, and SetParameter
            // is expected to let it through.
            Assert.Throws<ObjectDisposedException>(() => reCom.SetParameter(1, new byte[] { 0x01, 0xF4 }, 0x0185874A));
        }

        static byte[] Hex(string text)
        {
            // Tokens must be separated by single spaces. A token that is not hex makes
            // Convert.ToByte throw.
            return text.Split(' ').Select(h => Convert.ToByte(h, 16)).ToArray();
        }

        /// <summary>Hands out the given chunks, one per Read, after Start; then blocks until disposed.</summary>
        sealed class ScriptedStream : Stream
        {
            readonly Queue<byte[]> chunks;
            readonly MemoryStream written = new MemoryStream();
            /// <summary>
            /// Read blocks until Start sets started; closed ends every wait.
            /// </summary>
            bool started, closed;

            public ScriptedStream(params byte[][] chunks)
            {
                this.chunks = new Queue<byte[]>(chunks);
            }

            /// <summary>
            /// A copy is taken under the same lock that Write uses, so a test can read it while
            /// another thread writes.
            /// </summary>
            public byte[] Written { get { lock (written) { return written.ToArray(); } } }

            public void Start()
            {
                lock (chunks) { started = true; Monitor.PulseAll(chunks); }
            }

            public override int Read(byte[] buffer, int offset, int count)
            {
                lock (chunks)
                {
                    // With all chunks handed out, Read blocks instead of returning 0, so a reader
                    // does not take the stream as ended until it is disposed.
                    while (!closed && (!started || chunks.Count == 0))
                        Monitor.Wait(chunks);
                    if (closed)
                        return 0;
                    var chunk = chunks.Dequeue();
                    // The whole chunk is copied whatever count is, so every chunk must fit in the
                    // reader's buffer.
                    Array.Copy(chunk, 0, buffer, offset, chunk.Length);
                    return chunk.Length;
                }
            }

            public override void Write(byte[] buffer, int offset, int count)
            {
                // Every write is kept in order for Written.
                lock (written) { written.Write(buffer, offset, count); }
            }

            protected override void Dispose(bool disposing)
            {
                // Setting closed under the lock and pulsing wakes a waiting Read, which then
                // returns 0.
                lock (chunks) { closed = true; Monitor.PulseAll(chunks); }
                base.Dispose(disposing);
            }

            public override bool CanRead { get { return true; } }
            public override bool CanWrite { get { return true; } }
            public override bool CanSeek { get { return false; } }
            public override long Length { get { throw new NotSupportedException(); } }
            public override long Position { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
            public override void Flush() { }
            public override long Seek(long offset, SeekOrigin origin) { throw new NotSupportedException(); }
            public override void SetLength(long value) { throw new NotSupportedException(); }
        }
    }
}
