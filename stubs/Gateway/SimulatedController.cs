/*
 * Stand-in for a remote controller (a device) behind the simulated EnOcean USB gateway.
 * Compiled into the test project only.
 *
 * It answers the remote management requests that the program's Controller sends from its own
 * state: ID, product ID, EEP, security code, locked or not, inbound link slots, parameter values
 * and their defaults, output, last function and its return code. While locked it ignores all but
 * Unlock, Ping and QueryStatus. Its link table size and parameter sizes are the program's own
 * (SupportedControllerDevice and the product's ConfigList), so nothing is typed twice.
 */
using System.Collections.Generic;
using System.Linq;
using WPFPageSwitch;
using WPFPageSwitch.Links;

namespace Navigan.Stubs.Gateway
{
    public class SimulatedController
    {
        private const ushort Unlock = 0x0001;
        private const ushort SetCode = 0x0003;
        private const ushort QueryID = 0x0004;
        private const ushort Action = 0x0005;
        private const ushort Ping = 0x0006;
        private const ushort QueryStatus = 0x0008;
        private const ushort GetLinkTableContent = 0x0213;
        private const ushort SetLinkTableContent = 0x0214;
        private const ushort GetConfig = 0x0221;
        private const ushort SetConfig = 0x0222;
        private const ushort ApplyChanges = 0x0223;
        private const ushort ResetDefaults = 0x0224;
        private const ushort GetProductID = 0x0231;

        private const byte ReturnOK = 0x00;
        private const byte ReturnWrongCode = 0x02;
        private const byte ReturnWrongDataSize = 0x05;
        private const byte ReturnOutOfRange = 0x0D;

        /// <summary>Records per link-table or parameter answer; longer answers come in several frames.</summary>
        private const int RecordsPerFrame = 8;

        private readonly Dictionary<byte, byte> sizes = new Dictionary<byte, byte>();

        public uint ID { get; private set; }
        public uint ProductID { get; private set; }
        /// <summary>EEP reported to QueryID and Ping, e.g. 0xD24000.</summary>
        public uint EEP { get; set; }
        public byte[] Code { get; set; }
        public bool Unlocked { get; private set; }
        public byte SignalStrength { get; set; }
        public LinkRecord[] Links { get; private set; }
        public Dictionary<byte, uint> Parameters { get; private set; }
        public Dictionary<byte, uint> Defaults { get; private set; }
        public bool Output { get; private set; }
        public ushort LastFunction { get; private set; }
        public byte LastReturnCode { get; private set; }
        public byte LastApplyFlags { get; private set; }

        public SimulatedController(uint id, uint productID)
        {
            ID = id;
            ProductID = productID;
            EEP = 0xD24000;
            Code = (byte[])Controller.DefaultPassword.Clone();
            SignalStrength = 0x3D;
            Parameters = new Dictionary<byte, uint>();
            Defaults = new Dictionary<byte, uint>();

            Links = Enumerable.Repeat(LinkRecord.Empty, SupportedControllerDevice.getMaxInboundLinksFromProdNum(productID)).ToArray();

            var numParameters = SupportedControllerDevice.getNumOfParametersFromProdNum(productID);
            if (numParameters > 0)
            {
                var pc = new PhyController();
                pc.RelayID = id;
                pc.Configure(productID);
                for (byte idx = 0; idx < numParameters; idx++)
                {
                    var size = pc.ConfigList.GetSize(idx);
                    if (size == 0)
                        continue;
                    sizes[idx] = (byte)size;
                    Defaults[idx] = 0;
                    Parameters[idx] = 0;
                }
            }
        }

        /// <summary>Sets a parameter's default and its present value.</summary>
        public void SetDefault(byte index, uint value)
        {
            Defaults[index] = value;
            Parameters[index] = value;
        }

        /// <summary>Carries out one request addressed to this controller; returns the answers (function, message data).</summary>
        internal List<byte[]> Handle(ushort function, byte[] data)
        {
            var answers = new List<byte[]>();

            if (!Unlocked && function != Unlock && function != Ping && function != QueryStatus)
                return answers;

            var rc = ReturnOK;
            switch (function)
            {
                case Unlock:
                    Unlocked = data.Length == 4 && data.SequenceEqual(Code);
                    rc = Unlocked ? ReturnOK : ReturnWrongCode;
                    break;
                case SetCode:
                    if (data.Length == 4)
                        Code = data;
                    else
                        rc = ReturnWrongDataSize;
                    break;
                case QueryID:
                    answers.Add(Answer(0x0604, EEPBytes()));
                    break;
                case Action:
                    Output = !Output;
                    break;
                case Ping:
                    answers.Add(Answer(0x0606, EEPBytes().Concat(new[] { SignalStrength })));
                    return answers;
                case QueryStatus:
                    answers.Add(Answer(0x0608, new byte[] { (byte)(Code.Any(b => b != 0) ? 0x80 : 0x00), (byte)(LastFunction >> 8), (byte)LastFunction, LastReturnCode }));
                    return answers;
                case GetLinkTableContent:
                    {
                        var records = new List<byte[]>();
                        for (int idx = data[1]; idx <= data[2] && idx < Links.Length; idx++)
                        {
                            var l = Links[idx];
                            records.Add(new[] { (byte)idx, (byte)(l.ID >> 24), (byte)(l.ID >> 16), (byte)(l.ID >> 8), (byte)l.ID,
                                (byte)(l.EEP >> 16), (byte)(l.EEP >> 8), (byte)l.EEP, l.ChannelInfo });
                        }
                        answers.AddRange(Split(0x0813, data[0], records));
                    }
                    break;
                case SetLinkTableContent:
                    if (data[1] < Links.Length)
                        Links[data[1]] = new LinkRecord(SimulatedGateway.ReadUInt32(data, 2), (uint)((data[6] << 16) | (data[7] << 8) | data[8]), data[9]);
                    else
                        rc = ReturnOutOfRange;
                    break;
                case GetConfig:
                    {
                        var records = new List<byte[]>();
                        for (int i = data[1]; i <= data[2]; i++)
                        {
                            var idx = (byte)i;
                            if (!sizes.ContainsKey(idx))
                                continue;
                            var record = new List<byte> { idx, sizes[idx] };
                            for (var k = sizes[idx] - 1; k >= 0; k--)
                                record.Add((byte)(Parameters[idx] >> (8 * k)));
                            records.Add(record.ToArray());
                        }
                        answers.AddRange(Split(0x0821, data[0], records));
                    }
                    break;
                case SetConfig:
                    if (sizes.ContainsKey(data[1]) && data.Length - 2 == sizes[data[1]])
                    {
                        uint value = 0;
                        for (var k = 2; k < data.Length; k++)
                            value = (value << 8) | data[k];
                        Parameters[data[1]] = value;
                    }
                    else
                        rc = ReturnWrongDataSize;
                    break;
                case ApplyChanges:
                    LastApplyFlags = data.Length > 0 ? data[0] : (byte)0;
                    break;
                case ResetDefaults:
                    if ((data[0] & 0x80) != 0)
                        foreach (var idx in Defaults.Keys)
                            Parameters[idx] = Defaults[idx];
                    if ((data[0] & 0x40) != 0)
                        for (var i = 0; i < Links.Length; i++)
                            Links[i] = LinkRecord.Empty;
                    break;
                case GetProductID:
                    answers.Add(Answer(0x0831, new[] { (byte)(ProductID >> 24), (byte)(ProductID >> 16), (byte)(ProductID >> 8), (byte)ProductID }));
                    break;
                // Any other function, such as Lock (0x0002), gets no answer and leaves
                // LastFunction and LastReturnCode unchanged. A remote-management device locks
                // itself on Lock, but this stub stays unlocked after it.
                default:
                    return answers;
            }

            LastFunction = function;
            LastReturnCode = rc;
            return answers;
        }

        private byte[] EEPBytes()
        {
            return new[] { (byte)(EEP >> 16), (byte)(EEP >> 8), (byte)EEP };
        }

        private static byte[] Answer(ushort function, IEnumerable<byte> message)
        {
            return new[] { (byte)(function >> 8), (byte)function }.Concat(message).ToArray();
        }

        /// <summary>Answers of a selector/direction byte followed by records, at most RecordsPerFrame records each.</summary>
        private static IEnumerable<byte[]> Split(ushort function, byte first, List<byte[]> records)
        {
            for (var i = 0; i < records.Count; i += RecordsPerFrame)
                yield return Answer(function, new[] { first }.Concat(records.Skip(i).Take(RecordsPerFrame).SelectMany(r => r)));
        }
    }
}
