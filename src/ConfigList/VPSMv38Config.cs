/*
 * Maps a set of device configuration parameters between a property name, the numeric index of an
 * ISMPSMv38Def member, a byte width and a largest storable value, and holds a nullable value for
 * each parameter. A name goes to GetIndex to get an index, GetSize turns that index into a width
 * in bytes, and GetMax derives the upper bound from that width. Each parameter exists twice, as a
 * plain property and as a Ch-prefixed one, and both spellings resolve to the same index. Each
 * setter raises a change notification whose string is the exact name GetIndex accepts.
 */
using System;
using WPFPageSwitch.ConfigList.Definition;

namespace WPFPageSwitch.ConfigList
{
	/// <summary>
	/// VPSM config list v3.8
	/// </summary>
	[Serializable]
	public class VPSMv38Config : ConfigList
	{
		/// <summary>
		/// Get the index of a property using it's name
		/// </summary>
		/// <param name="propname"></param>
		/// <returns></returns>
		public override uint GetIndex(string propname)
		{
			// Holds the matched enum member; it is cast to uint only after the switch, because
			// unmatched names return early and never reach that cast.
			ISMPSMv38Def index;
			// Matching is an exact, case-sensitive string comparison, so a name with different
			// casing falls to the default branch. Each case pair lists the Ch-prefixed name first
			// and the plain name second, so both property sets resolve to one index.
			switch(propname)
			{
				case ("ChEgressTimeout"):
				case ("EgressTimeout"):
					index = ISMPSMv38Def.EGRESS_TIMEOUT;
				break;
					
				case ("ChLockoutTimeout"):
				case ("LockoutTimeout"):
					index = ISMPSMv38Def.LOCKOUT_TIMEOUT;
				break;
					
				case ("ChRockerSwitchAutoOffTimeout"):
				case ("RockerSwitchAutoOffTimeout"):
					index = ISMPSMv38Def.ROCKER_SWITCH_AUTO_OFF;
				break;
					
				case ("ChCustomRockerSwitchAutoOffTimeout"):
				case ("CustomRockerSwitchAutoOffTimeout"):
					index = ISMPSMv38Def.CUSTOM_ROCKER_SWITCH_AUTO_OFF;
				break;
					
				case ("ChOccSensorAutoOffTimeout"):
				case ("OccSensorAutoOffTimeout"):
					index = ISMPSMv38Def.OCC_SENSOR_AUTO_OFF;
				break;
					
				case ("ChCustomOccSensorAutoOffTimeout"):
				case ("CustomOccSensorAutoOffTimeout"):
					index = ISMPSMv38Def.CUSTOM_OCC_SENSOR_AUTO_OFF;
				break;
					
				// OccTimeout and CustomOccTimeout resolve to different members than the
				// OccSensorAutoOffTimeout pair above, even though the names are close.
				case ("ChOccTimeout"):
				case ("OccTimeout"):
					index = ISMPSMv38Def.OCC_TIMEOUT;
				break;
					
				case ("ChCustomOccTimeout"):
				case ("CustomOccTimeout"):
					index = ISMPSMv38Def.CUSTOM_OCC_TIMEOUT;
				break;
					
				case ("ChGracePeriodTimer"):
				case ("GracePeriodTimer"):
					index = ISMPSMv38Def.GRACE_PERIOD_TIMER;
				break;
					
				case ("ChRepeaterEnabled"):
				case ("RepeaterEnabled"):
					index = ISMPSMv38Def.REPEATER_ENABLED;
				break;
					
				case ("ChStatusMessageEnabled"):
				case ("StatusMessageEnabled"):
					index = ISMPSMv38Def.STATUS_MESSAGE_ENABLED;
				break;
					
				case ("ChAutoOnEnabled"):
				case ("AutoOnEnabled"):
					index = ISMPSMv38Def.AUTO_ON_ENABLED;
				break;
					
				case ("ChRelayLogicInverted"):
				case ("RelayLogicInverted"):
					index = ISMPSMv38Def.RELAY_LOGIC_INVERTED;
				break;
					
				case ("ChStatusMessagePeriod"):
				case ("StatusMessagePeriod"):
					index = ISMPSMv38Def.STATUS_MESSAGE_PERIOD;
				break;
					
				// BaseID is the only parameter that GetSize gives four bytes; BaseIDOffset and
				// UseBaseID below are one byte each.
				case ("ChBaseID"):
				case ("BaseID"):
					index = ISMPSMv38Def.BASE_ID;
				break;
					
				case ("ChBaseIDOffset"):
				case ("BaseIDOffset"):
					index = ISMPSMv38Def.BASE_ID_OFFSET;
				break;
					
				case ("ChUseBaseID"):
				case ("UseBaseID"):
					index = ISMPSMv38Def.USE_BASE_ID;
				break;
					
				case ("ChEnableDebugMessage"):
				case ("EnableDebugMessage"):
					index = ISMPSMv38Def.ENABLE_DEBUG_MESSAGE;
				break;
					
				case ("ChTemperatureSetPoint"):
				case ("TemperatureSetPoint"):
					index = ISMPSMv38Def.TEMPERATURE_SET_POINT;
				break;
					
				// The spelling Hysterisis has to match the property name and its notification
				// string letter for letter, because the comparison is literal.
				case ("ChTemperatureHysterisis"):
				case ("TemperatureHysterisis"):
					index = ISMPSMv38Def.TEMPERATURE_HYSTERISIS;
				break;
					
				case ("ChManualOverride"):
				case ("ManualOverride"):
					index = ISMPSMv38Def.MANUAL_OVERRIDE;
				break;
					
				// Any name outside these 21 pairs, including null, lands here and returns 0
				// without touching the enum.
				default:
					return 0;
			}
			// For the name ChBaseID, the switch picks BASE_ID, and this cast turns it into the
			// uint index that GetSize maps to 4 and GetDescription casts back.
			return (uint)index;
		}

		/// <summary>
		/// Get the byte-size of a property in the configlist
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		public override uint GetSize(uint index)
		{
			uint size;
			// The uint index is cast back to ISMPSMv38Def without a range check; a value with no
			// matching member misses every case and reaches the default.
			switch ((ISMPSMv38Def)index)
			{
				// BaseID takes 4 bytes, which GetMax turns into 4294967295.
				case ISMPSMv38Def.BASE_ID:
					size = 4;
				break;

				// These 11 parameters take 2 bytes each, so GetMax gives 65535 for all of them.
				case ISMPSMv38Def.EGRESS_TIMEOUT:
				case ISMPSMv38Def.LOCKOUT_TIMEOUT:
				case ISMPSMv38Def.ROCKER_SWITCH_AUTO_OFF:
				case ISMPSMv38Def.CUSTOM_ROCKER_SWITCH_AUTO_OFF:
				case ISMPSMv38Def.OCC_SENSOR_AUTO_OFF:
				case ISMPSMv38Def.CUSTOM_OCC_SENSOR_AUTO_OFF:
				case ISMPSMv38Def.OCC_TIMEOUT:
				case ISMPSMv38Def.CUSTOM_OCC_TIMEOUT:
				case ISMPSMv38Def.GRACE_PERIOD_TIMER:
				case ISMPSMv38Def.STATUS_MESSAGE_PERIOD:
				// ManualOverride is grouped with the timers, so it gets 2 bytes rather than the 1
				// byte of the group below.
				case ISMPSMv38Def.MANUAL_OVERRIDE:
					size = 2;
				break;

				// These 9 parameters take one byte each, which gives a GetMax of 255.
				case ISMPSMv38Def.REPEATER_ENABLED:
				case ISMPSMv38Def.STATUS_MESSAGE_ENABLED:
				case ISMPSMv38Def.AUTO_ON_ENABLED:
				case ISMPSMv38Def.RELAY_LOGIC_INVERTED:
				// BaseIDOffset is in the one-byte group even though BaseID itself is four bytes.
				case ISMPSMv38Def.BASE_ID_OFFSET:
				case ISMPSMv38Def.USE_BASE_ID:
				case ISMPSMv38Def.ENABLE_DEBUG_MESSAGE:
				case ISMPSMv38Def.TEMPERATURE_SET_POINT:
				case ISMPSMv38Def.TEMPERATURE_HYSTERISIS:
					size = 1;
				break;

				// An index with no listed member has size 0, which GetMax then turns into a
				// maximum of 0.
				default:
					return 0;
			}
			return size;
		}

		/// <summary>
		/// Get the maximum value of a property using its index
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		public override uint GetMax(uint index)
		{
			// Computes two to the power of eight times the byte width, minus one, in double
			// arithmetic. Width 1 gives 256 − 1 = 255, width 2 gives 65536 − 1 = 65535, and width
			// 4 gives 4294967295, which a double holds exactly and which fits uint. Width 0 gives
			// 1 − 1 = 0.
			return (uint)(Math.Pow(2, 8 * GetSize(index)) - 1);
		}

		/// <summary>
		/// Get the description of a property using its index
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		public override string GetDescription(uint index)
		{
			// Casts the index to the enum and hands it to EnumHelper; any uint still casts, since
			// C# enums accept values that have no named member.
			return EnumHelper<ISMPSMv38Def>.GetEnumDescription((ISMPSMv38Def)index);
		}

		#region properties

		/// <summary>
		/// Property getter/setter
		/// </summary>
		public double? EgressTimeout
		{                                  
			// Every parameter is typed double?, so null can stand for a parameter with no value
			// yet; the getter returns the backing field as stored.
			get { return _egressTimeout; }
			// The setter assigns and notifies on every call, even when the value is unchanged, and
			// it passes the exact string that GetIndex accepts for this parameter.
			set { _egressTimeout = value; OnPropertyChanged("EgressTimeout"); }
		}
		/// <summary>
		/// Because the class is marked Serializable, its backing fields are what gets persisted, so
		/// renaming one changes the serialized form.
		/// </summary>
		private double? _egressTimeout;

		/// <summary>
		/// Property getter/setter
		/// </summary>
		public double? LockoutTimeout
		{                                  
			get { return _lockoutTimeout; }
			set { _lockoutTimeout = value; OnPropertyChanged("LockoutTimeout"); }
		}
		private double? _lockoutTimeout;

		/// <summary>
		/// Property getter/setter
		/// </summary>
		public double? RockerSwitchAutoOffTimeout
		{                                  
			get { return _rockerSwitchAutoOffTimeout; }
			set { _rockerSwitchAutoOffTimeout = value; OnPropertyChanged("RockerSwitchAutoOffTimeout"); }
		}
		private double? _rockerSwitchAutoOffTimeout;

		/// <summary>
		/// Property getter/setter
		/// </summary>
		public double? CustomRockerSwitchAutoOffTimeout
		{                                  
			get { return _customRockerSwitchAutoOffTimeout; }
			set { _customRockerSwitchAutoOffTimeout = value; OnPropertyChanged("CustomRockerSwitchAutoOffTimeout"); }
		}
		private double? _customRockerSwitchAutoOffTimeout;

		/// <summary>
		/// Property getter/setter
		/// </summary>
		public double? OccSensorAutoOffTimeout
		{                                  
			get { return _occSensorAutoOffTimeout; }
			set { _occSensorAutoOffTimeout = value; OnPropertyChanged("OccSensorAutoOffTimeout"); }
		}
		private double? _occSensorAutoOffTimeout;

		/// <summary>
		/// Property getter/setter
		/// </summary>
		public double? CustomOccSensorAutoOffTimeout
		{                                  
			// The backing field is named _customOccAutoOffTimeout; only the notification string,
			// not the field name, has to match a GetIndex case.
			get { return _customOccAutoOffTimeout; }
			set { _customOccAutoOffTimeout = value; OnPropertyChanged("CustomOccSensorAutoOffTimeout"); }
		}
		private double? _customOccAutoOffTimeout;

		/// <summary>
		/// Property getter/setter
		/// </summary>
		public double? OccTimeout
		{                                  
			get { return _occTimeout; }
			set { _occTimeout = value; OnPropertyChanged("OccTimeout"); }
		}
		private double? _occTimeout;

		/// <summary>
		/// Property getter/setter
		/// </summary>
		public double? CustomOccTimeout
		{                                  
			get { return _customOccTimeout; }
			set { _customOccTimeout = value; OnPropertyChanged("CustomOccTimeout"); }
		}
		private double? _customOccTimeout;

		/// <summary>
		/// Property getter/setter
		/// </summary>
		public double? GracePeriodTimer
		{                                  
			get { return _gracePeriodTimer; }
			set { _gracePeriodTimer = value; OnPropertyChanged("GracePeriodTimer"); }
		}
		private double? _gracePeriodTimer;

		/// <summary>
		/// Property getter/setter
		/// </summary>
		public double? RepeaterEnabled
		{                                  
			// Flag-like parameters such as RepeaterEnabled are still typed double?; GetSize gives
			// them one byte, so GetMax bounds them at 255.
			get { return _repeaterEnabled; }
			set { _repeaterEnabled = value; OnPropertyChanged("RepeaterEnabled"); }
		}
		private double? _repeaterEnabled;

		/// <summary>
		/// Property getter/setter
		/// </summary>
		public double? StatusMessageEnabled
		{                                  
			get { return _statusMessageEnabled; }
			set { _statusMessageEnabled = value; OnPropertyChanged("StatusMessageEnabled"); }
		}
		private double? _statusMessageEnabled;

		/// <summary>
		/// Property getter/setter
		/// </summary>
		public double? AutoOnEnabled
		{                                  
			get { return _autoOnEnabled; }
			set { _autoOnEnabled = value; OnPropertyChanged("AutoOnEnabled"); }
		}
		private double? _autoOnEnabled;

		/// <summary>
		/// Property getter/setter
		/// </summary>
		public double? RelayLogicInverted
		{                                  
			get { return _relayLogicInverted; }
			set { _relayLogicInverted = value; OnPropertyChanged("RelayLogicInverted"); }
		}
		private double? _relayLogicInverted;

		/// <summary>
		/// Property getter/setter
		/// </summary>
		public double? StatusMessagePeriod
		{                                  
			get { return _statusMessagePeriod; }
			set { _statusMessagePeriod = value; OnPropertyChanged("StatusMessagePeriod"); }
		}
		private double? _statusMessagePeriod;

		/// <summary>
		/// Property getter/setter
		/// </summary>
		public double? BaseID
		{                                  
			// BaseID is held as double? like the rest, and a double holds any value up to the
			// four-byte bound 4294967295 exactly.
			get { return _baseID; }
			set { _baseID = value; OnPropertyChanged("BaseID"); }
		}
		private double? _baseID;

		/// <summary>
		/// Property getter/setter
		/// </summary>
		public double? BaseIDOffset
		{                                  
			get { return _baseIDOffset; }
			set { _baseIDOffset = value; OnPropertyChanged("BaseIDOffset"); }
		}
		private double? _baseIDOffset;

		/// <summary>
		/// Property getter/setter
		/// </summary>
		public double? UseBaseID
		{                                  
			// UseBaseID and BaseIDOffset are independent properties; nothing in this class ties
			// their values to BaseID.
			get { return _useBaseID; }
			set { _useBaseID = value; OnPropertyChanged("UseBaseID"); }
		}
		private double? _useBaseID;

		/// <summary>
		/// Property getter/setter
		/// </summary>
		public double? EnableDebugMessage
		{                                  
			get { return _enableDebugMessage; }
			set { _enableDebugMessage = value; OnPropertyChanged("EnableDebugMessage"); }
		}
		private double? _enableDebugMessage;

		/// <summary>
		/// Property getter/setter
		/// </summary>
		public double? TemperatureSetPoint
		{                                  
			get { return _temperatureSetPoint; }
			// TemperatureSetPoint has a one-byte width in GetSize, but the setter stores any
			// double without comparing it to GetMax.
			set { _temperatureSetPoint = value; OnPropertyChanged("TemperatureSetPoint"); }
		}
		private double? _temperatureSetPoint;

		/// <summary>
		/// Property getter/setter
		/// </summary>
		public double? TemperatureHysterisis
		{                                  
			get { return _temperatureHysterisis; }
			set { _temperatureHysterisis = value; OnPropertyChanged("TemperatureHysterisis"); }
		}
		private double? _temperatureHysterisis;

		/// <summary>
		/// Property getter/setter
		/// </summary>
		public double? ManualOverride
		{                                  
			get { return _manualOverride; }
			set { _manualOverride = value; OnPropertyChanged("ManualOverride"); }
		}
		private double? _manualOverride;
		#endregion

		#region Custom properties functions

		/// <summary>
		/// Property getter/setter
		/// </summary>
		public double? ChEgressTimeout
		{                                  
			// The Ch-prefixed properties have their own backing fields, so a Ch value and its
			// plain counterpart can hold different numbers even though GetIndex gives both the
			// same index.
			get { return _chEgressTimeout; }
			// The notification string keeps the Ch prefix, which GetIndex accepts as the first
			// name of each case pair.
			set { _chEgressTimeout = value; OnPropertyChanged("ChEgressTimeout"); }
		}
		private double? _chEgressTimeout;

		/// <summary>
		/// Property getter/setter
		/// </summary>
		public double? ChLockoutTimeout
		{                                  
			get { return _chLockoutTimeout; }
			set { _chLockoutTimeout = value; OnPropertyChanged("ChLockoutTimeout"); }
		}
		private double? _chLockoutTimeout;

		/// <summary>
		/// Property getter/setter
		/// </summary>
		public double? ChRockerSwitchAutoOffTimeout
		{                                  
			get { return _chRockerSwitchAutoOffTimeout; }
			set { _chRockerSwitchAutoOffTimeout = value; OnPropertyChanged("ChRockerSwitchAutoOffTimeout"); }
		}
		private double? _chRockerSwitchAutoOffTimeout;

		/// <summary>
		/// Property getter/setter
		/// </summary>
		public double? ChCustomRockerSwitchAutoOffTimeout
		{                                  
			get { return _chCustomRockerSwitchAutoOffTimeout; }
			set { _chCustomRockerSwitchAutoOffTimeout = value; OnPropertyChanged("ChCustomRockerSwitchAutoOffTimeout"); }
		}
		private double? _chCustomRockerSwitchAutoOffTimeout;

		/// <summary>
		/// Property getter/setter
		/// </summary>
		public double? ChOccSensorAutoOffTimeout
		{                                  
			get { return _chOccSensorAutoOffTimeout; }
			set { _chOccSensorAutoOffTimeout = value; OnPropertyChanged("ChOccSensorAutoOffTimeout"); }
		}
		private double? _chOccSensorAutoOffTimeout;

		/// <summary>
		/// Property getter/setter
		/// </summary>
		public double? ChCustomOccSensorAutoOffTimeout
		{                                  
			// As with the plain property, this backing field leaves the word Sensor out of its
			// name.
			get { return _chCustomOccAutoOffTimeout; }
			set { _chCustomOccAutoOffTimeout = value; OnPropertyChanged("ChCustomOccSensorAutoOffTimeout"); }
		}
		private double? _chCustomOccAutoOffTimeout;

		/// <summary>
		/// Property getter/setter
		/// </summary>
		public double? ChOccTimeout
		{                                  
			get { return _chOccTimeout; }
			set { _chOccTimeout = value; OnPropertyChanged("ChOccTimeout"); }
		}
		private double? _chOccTimeout;

		/// <summary>
		/// Property getter/setter
		/// </summary>
		public double? ChCustomOccTimeout
		{                                  
			get { return _chCustomOccTimeout; }
			set { _chCustomOccTimeout = value; OnPropertyChanged("ChCustomOccTimeout"); }
		}
		private double? _chCustomOccTimeout;

		/// <summary>
		/// Property getter/setter
		/// </summary>
		public double? ChGracePeriodTimer
		{                                  
			get { return _chGracePeriodTimer; }
			set { _chGracePeriodTimer = value; OnPropertyChanged("ChGracePeriodTimer"); }
		}
		private double? _chGracePeriodTimer;

		/// <summary>
		/// Property getter/setter
		/// </summary>
		public double? ChRepeaterEnabled
		{                                  
			get { return _chRepeaterEnabled; }
			set { _chRepeaterEnabled = value; OnPropertyChanged("ChRepeaterEnabled"); }
		}
		private double? _chRepeaterEnabled;

		/// <summary>
		/// Property getter/setter
		/// </summary>
		public double? ChStatusMessageEnabled
		{                                  
			get { return _chStatusMessageEnabled; }
			set { _chStatusMessageEnabled = value; OnPropertyChanged("ChStatusMessageEnabled"); }
		}
		private double? _chStatusMessageEnabled;

		/// <summary>
		/// Property getter/setter
		/// </summary>
		public double? ChAutoOnEnabled
		{                                  
			get { return _chAutoOnEnabled; }
			set { _chAutoOnEnabled = value; OnPropertyChanged("ChAutoOnEnabled"); }
		}
		private double? _chAutoOnEnabled;

		/// <summary>
		/// Property getter/setter
		/// </summary>
		public double? ChRelayLogicInverted
		{                                  
			get { return _chRelayLogicInverted; }
			set { _chRelayLogicInverted = value; OnPropertyChanged("ChRelayLogicInverted"); }
		}
		private double? _chRelayLogicInverted;

		/// <summary>
		/// Property getter/setter
		/// </summary>
		public double? ChStatusMessagePeriod
		{                                  
			get { return _chStatusMessagePeriod; }
			set { _chStatusMessagePeriod = value; OnPropertyChanged("ChStatusMessagePeriod"); }
		}
		private double? _chStatusMessagePeriod;

		/// <summary>
		/// Property getter/setter
		/// </summary>
		public double? ChBaseID
		{                                  
			// ChBaseID resolves to the same index as BaseID, so it shares BaseID's four-byte width
			// and its maximum of 4294967295.
			get { return _chBaseID; }
			set { _chBaseID = value; OnPropertyChanged("ChBaseID"); }
		}
		private double? _chBaseID;

		/// <summary>
		/// Property getter/setter
		/// </summary>
		public double? ChBaseIDOffset
		{                                  
			get { return _chBaseIDOffset; }
			set { _chBaseIDOffset = value; OnPropertyChanged("ChBaseIDOffset"); }
		}
		private double? _chBaseIDOffset;

		/// <summary>
		/// Property getter/setter
		/// </summary>
		public double? ChUseBaseID
		{                                  
			get { return _chUseBaseID; }
			set { _chUseBaseID = value; OnPropertyChanged("ChUseBaseID"); }
		}
		private double? _chUseBaseID;

		/// <summary>
		/// Property getter/setter
		/// </summary>
		public double? ChEnableDebugMessage
		{                                  
			get { return _chEnableDebugMessage; }
			set { _chEnableDebugMessage = value; OnPropertyChanged("ChEnableDebugMessage"); }
		}
		private double? _chEnableDebugMessage;

		/// <summary>
		/// Property getter/setter
		/// </summary>
		public double? ChTemperatureSetPoint
		{                                  
			get { return _chTemperatureSetPoint; }
			set { _chTemperatureSetPoint = value; OnPropertyChanged("ChTemperatureSetPoint"); }
		}
		private double? _chTemperatureSetPoint;

		/// <summary>
		/// Property getter/setter
		/// </summary>
		public double? ChTemperatureHysterisis
		{                                  
			get { return _chTemperatureHysterisis; }
			set { _chTemperatureHysterisis = value; OnPropertyChanged("ChTemperatureHysterisis"); }
		}
		private double? _chTemperatureHysterisis;

		/// <summary>
		/// Property getter/setter
		/// </summary>
		public double? ChManualOverride
		{                                  
			// This property completes the Ch set, and each of the 21 plain properties has exactly
			// one Ch counterpart in this region.
			get { return _chManualOverride; }
			set { _chManualOverride = value; OnPropertyChanged("ChManualOverride"); }
		}
		private double? _chManualOverride;
		#endregion
	}
}
