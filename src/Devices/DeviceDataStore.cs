using System;
using System.Collections.Generic;
using System.Linq;
using WPFPageSwitch.Links;

namespace WPFPageSwitch.Devices
{
	/// <summary>
	/// Abstract base class to implement handling of device data.
	/// </summary>
	public abstract class DeviceDataStore
	{
		protected static readonly DiagnosticsLog dlog = new DiagnosticsLog("DeviceDataStore");

		private static Dictionary<uint, List<DeviceDataStore>> storehouse = new Dictionary<uint, List<DeviceDataStore>>();

		private uint id;
		private uint eep;
		private byte signalStrength;

		/// <summary>
		/// General description of the device (same for any device answering to this EEP)
		/// </summary>
		public abstract string GeneralDescription { get; }

		/// <summary>
		/// Device unique ID
		/// </summary>
		public uint ID
		{
			get { return id; }
		}

		/// <summary>
		/// Device matching EEP
		/// </summary>
		public uint EEP
		{
			get { return eep; }
		}

		/// <summary>
		/// Plausibility of the device data
		/// </summary>
		public DDSPlausibility Plausibility { get; protected set; }

		/// <summary>
		/// Signal strength (dBm)
		/// </summary>
		public byte SignalStrength
		{
			get { return signalStrength; }
		}

		/// <summary>
		/// Device abstract reset method - get ready to receive data.
		/// </summary>
		protected abstract void Reset();

		/// <summary>
		/// Notifies current device incoherency with radio telegram
		/// </summary>
		protected virtual void OnFault()
		{
			Plausibility = DDSPlausibility.Contradicted;
		}

		/// <summary>
		/// Validates RORGs that need to be verified on more than one device.
		/// That's because the FromID call previously created a DeviceDataStore
		/// instance when none was found. These DeviceDataStore instances
		/// would then answer to all devices. This broke device co-existence.
		/// </summary>
		/// <param name="ID">current device's ID</param>
		/// <param name="rorg">expected rorg</param>
		private static void ValidateRORGs(uint ID, byte rorg, byte signalStrength)
		{
			foreach (DeviceDataStore dds in FromID(ID))
			{
				if (dds.EEP >> 16 != rorg)
				{
					dds.OnFault();
				}
				else
				{
					dds.SetSignalStrength(signalStrength);
				}
			}
		}

		/// <summary>
		/// Propagates the new signal strength
		/// </summary>
		private void SetSignalStrength(byte value)
		{
			signalStrength = value;
			foreach (LinkDescriptor ld in LinkDescriptors)
			{
				ld.SignalStrength = value;
			}
		}

		/// <summary>
		/// Indicates a device action (button press, top or bottom press,
		/// ...) to Device links with respect to link type and user action.
		/// </summary>
		/// <param name="types">type(s) of link to notify</param>
		protected void OnLinkActivity(params LinkType[] types)
		{
			foreach (LinkDescriptor ld in LinkDescriptors)
			{
				if (types.Contains(ld.LinkType))
				{
					ld.OnActivity();
				}
			}
		}

		/// <summary>
		/// Indicates a device action (button press, top or bottom press,
		/// ...) to Phy Controllers that can order more actions.
		/// </summary>
		/// <param name="ID">answering device's ID</param>
		private static void OnControllerActivity(uint ID)
		{
			// Search for specified device inside working controller(s)
			foreach (PhyControllerGUI c in
				SharedController.controller.ControllerWorkingListGUI)
			{
				if (c.RelayID == ID)
				{
					c.OnActivity();
				}
			}
			// Search for specified device inside found controller(s)
			if (SharedController.controller.FoundControllerListGUI != null)
			{
				foreach (PhyControllerGUI c in
					SharedController.controller.FoundControllerListGUI)
				{
					if (c.RelayID == ID)
					{
						c.OnActivity();
					}
				}
			}
		}

		/// <summary>
		/// Process incoming radio packet
		/// </summary>
		/// <param name="radioPacket"></param>
		public static void OnRadioTelegram(byte[] radioPacket)
		{
			if (radioPacket == null || radioPacket.Length < 7)
			{
				return;
			}
			RORG_ENUM rorg = (RORG_ENUM)radioPacket[6];
			switch (rorg)
			{
				case RORG_ENUM._4BS:
					if (radioPacket.Length < 22)
					{
						break;
					}
					uint ID4BS = Utility.ExtractUInt32(radioPacket, 11);
					byte signal4BS = radioPacket[21];
					uint data4BS = Utility.ExtractUInt32(radioPacket, 7);

					if ((data4BS & 0x00000008) == 0)
					{
						if ((data4BS & 0x00000080) != 0)
						{
							byte func = (byte)(data4BS >> 26);
							byte type = (byte)((data4BS >> 19) & 0x7F);
							uint EEP = 0xA50000 | ((uint)func << 8) | type;
							SharedController.controller.TeachInManager.On4BSTeachinTelegram(
								ID4BS, EEP, signal4BS);
							foreach (DeviceDataStore dds in FromID(ID4BS))
							{
								if (dds.EEP != EEP)
								{
									dds.OnFault();
								}
								else
								{
									dds.SetSignalStrength(signal4BS);
								}
							}
						}
						else
						{
							ValidateRORGs(ID4BS, (byte)RORG_ENUM._4BS, signal4BS);
						}
					}
					else
					{
						foreach (DeviceDataStore dds in FromID(ID4BS))
						{
							if (dds.On4BSTelegram(data4BS, signal4BS))
							{
								dds.SetSignalStrength(signal4BS);
							}
							else
							{
								dds.OnFault();
							}
						}
					}
					OnControllerActivity(ID4BS);
					break;
				case RORG_ENUM.VLD:
					int dataLength = Utility.ExtractUInt16(radioPacket, 1) - 6;
					if (dataLength >= 1 && dataLength <= 14
						&& radioPacket.Length >= 18 + dataLength)
					{
						uint IDVLD = Utility.ExtractUInt32(radioPacket, 7 + dataLength);
						byte signalVLD = radioPacket[17 + dataLength];
						byte[] dataVLD = Utility.ExtractByteArray(radioPacket, 7, dataLength);
						foreach (DeviceDataStore dds in FromID(IDVLD))
						{
							if (dds.OnVLDTelegram(dataVLD, signalVLD))
							{
								dds.SetSignalStrength(signalVLD);
							}
							else
							{
								dds.OnFault();
							}
						}
						OnControllerActivity(IDVLD);
					}
					break;
				case RORG_ENUM._1BS:
					if (radioPacket.Length < 19)
					{
						break;
					}
					byte data1BS = radioPacket[7];
					uint ID1BS = Utility.ExtractUInt32(radioPacket, 8);
					byte signal1BS = radioPacket[18];
					if ((data1BS & 0x08) == 0)
					{
						SharedController.controller.TeachInManager.On1BSTeachinTelegram(
							ID1BS, data1BS, signal1BS);
						ValidateRORGs(ID1BS, (byte)RORG_ENUM._1BS, signal1BS);
					}
					else
					{
						foreach (DeviceDataStore dds in FromID(ID1BS))
						{
							if (dds.On1BSTelegram(data1BS, signal1BS))
							{
								dds.SetSignalStrength(signal1BS);
							}
							else
							{
								dds.OnFault();
							}
						}
					}
					OnControllerActivity(ID1BS);
					break;
				case RORG_ENUM.RPS:
					if (radioPacket.Length < 19)
					{
						break;
					}
					byte dataRPS = radioPacket[7];
					uint IDRPS = Utility.ExtractUInt32(radioPacket, 8);
					byte statusRPS = radioPacket[12];
					byte signalRPS = radioPacket[18];
					SharedController.controller.TeachInManager.OnRPSTelegram(
						IDRPS, statusRPS, dataRPS, signalRPS);
					foreach (DeviceDataStore dds in FromID(IDRPS))
					{
						if (dds.OnRPSTelegram(statusRPS, dataRPS, signalRPS))
						{
							dds.SetSignalStrength(signalRPS);
						}
						else
						{
							dds.OnFault();
						}
					}
					OnControllerActivity(IDRPS);
					break;
				default:
					break;
			}
		}

		private IEnumerable<LinkDescriptor> LinkDescriptors
		{
			get
			{
				foreach (LinkDescriptor ld in
					SharedController.controller.LinksMasterList)
				{
					if (ld.ID == ID && ld.EEP == EEP)
					{
						yield return ld;
					}
				}
				foreach (LinkDescriptor ld in
					SharedController.controller.TeachInManager.AvailableLinks)
				{
					if (ld.ID == ID && ld.EEP == EEP)
					{
						yield return ld;
					}
				}
			}
		}

		/// <summary>
		/// Called for telegram processing - to be overridden
		/// </summary>
		/// <param name="status"></param>
		/// <param name="data"></param>
		/// <param name="msgSignalStrength"></param>
		/// <returns></returns>
		protected virtual bool OnRPSTelegram(byte status, byte data, byte msgSignalStrength) { return false; }

		/// <summary>
		/// Called for telegram processing - to be overridden
		/// </summary>
		/// <param name="data"></param>
		/// <param name="msgSignalStrength"></param>
		/// <returns></returns>
		protected virtual bool On1BSTelegram(byte data, byte msgSignalStrength) { return false; }

		/// <summary>
		/// Called for telegram processing - to be overridden
		/// </summary>
		/// <param name="data"></param>
		/// <param name="msgSignalStrength"></param>
		/// <returns></returns>
		protected virtual bool On4BSTelegram(uint data, byte msgSignalStrength) { return false; }

		/// <summary>
		/// Called for telegram processing - to be overridden
		/// </summary>
		/// <param name="data"></param>
		/// <param name="msgSignalStrength"></param>
		/// <returns></returns>
		protected virtual bool OnVLDTelegram(byte[] data, byte msgSignalStrength) { return false; }

		/// <summary>
		/// Factory method to get an existing DDS  for the device Id or
		/// create a new one
		/// </summary>
		/// <param name="ID">the device id</param>
		/// <returns></returns>
		public static IEnumerable<DeviceDataStore> FromID(uint ID)
		{
			if (storehouse.ContainsKey(ID))
			{
				return storehouse[ID];
			}
			else
			{
				return new List<DeviceDataStore>();
			}
		}

		/// <summary>
		/// Factory method to get an existing DDS  for the device Id
		/// or returns a new one
		/// </summary>
		/// <param name="ID">the device id</param>
		/// <returns></returns>
		public static DeviceDataStore FromIDAndEEP(uint ID, uint EEP)
		{
			List<DeviceDataStore> list;
			if (storehouse.ContainsKey(ID))
			{
				list = storehouse[ID];
			}
			else
			{
				list = new List<DeviceDataStore>();
				storehouse.Add(ID, list);
			}
			DeviceDataStore dds = list.FirstOrDefault(d => d.EEP == EEP);
			if (dds != null)
			{
				return dds;
			}
			else
			{
				switch (EEP)
				{
					case 0xF60202:
						dds = new DDS_F60202();
						break;

					case 0xA50401:
					case 0xA50402:
					case 0xA50403:
					case 0xA50404:
						dds = new DDS_A504xx();
						break;

					case 0xA50201:
					case 0xA50202:
					case 0xA50203:
					case 0xA50204:
					case 0xA50205:
					case 0xA50206:
					case 0xA50207:
					case 0xA50208:
					case 0xA50209:
					case 0xA5020A:
					case 0xA5020B:
					case 0xA50210:
					case 0xA50211:
					case 0xA50212:
					case 0xA50213:
					case 0xA50214:
					case 0xA50215:
					case 0xA50216:
					case 0xA50217:
					case 0xA50218:
					case 0xA50219:
					case 0xA5021A:
					case 0xA5021B:
					case 0xA50220:
					case 0xA50230:
						dds = new DDS_A502xx();
						break;

					case 0xF60401:
						dds = new DDS_F60401();
						break;

					case 0xD50001:
						dds = new DDS_D50001();
						break;

					case 0xA50701:
					case 0xA50702:
					case 0xA50703:
						dds = new DDS_A507xx();
						break;

					case 0xA50602:
					case 0xA50603:
						dds = new DDS_A506xx();
						break;

					case 0xD24000:
						dds = new DDS_D24000();
						break;

					case 0xA53808:
						dds = new DDS_A538xx();
						break;

					default:
						dds = new DDS_Unknown();
						break;
				}
				dds.id = ID;
				dds.eep = EEP;
				dds.Reset();
				dds.signalStrength = 0xFF;
				list.Add(dds);
				return dds;
			}
		}
	}
}
