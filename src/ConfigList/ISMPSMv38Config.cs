/*
 * Holds one device configuration's settings as nullable doubles and describes each setting's place
 * in a parameter table: its index, byte width, largest value and description. Every setting
 * appears twice, once plain and once with a "Ch" prefix, and each copy has its own backing field.
 * GetIndex resolves both names to the same enum member, so the two copies share size, range and
 * description. A property name goes through GetIndex to get an index, which GetSize, GetMax and
 * GetDescription then take; GetMax is computed from GetSize. Each setter stores its value and
 * raises a change notification named after the property.
 */
using System;
using WPFPageSwitch.ConfigList.Definition;

namespace WPFPageSwitch.ConfigList
{
    /// <summary>
    /// Marked serializable, so field-based .NET serializers store the private backing fields below,
    /// not the properties. Renaming a field therefore changes what such serializers read and write.
    /// </summary>
    [Serializable]
    public class ISMPSMv38Config : ConfigList
    {
        /// <summary>
        /// Backing fields for the plain settings. They start as null, so null means no value has
        /// been assigned since construction.
        /// </summary>
        private double? _egressTimeout;
        private double? _lockoutTimeout;
        private double? _rockerSwitchAutoOffTimeout;
        private double? _customRockerSwitchAutoOffTimeout;
        private double? _occSensorAutoOffTimeout;
        private double? _customOccAutoOffTimeout;
        private double? _occTimeout;
        private double? _customOccTimeout;
        private double? _gracePeriodTimer;
        private double? _repeaterEnabled;
        private double? _statusMessageEnabled;
        private double? _autoOnEnabled;
        private double? _relayLogicInverted;
        private double? _statusMessagePeriod;
        private double? _baseID;
        private double? _baseIDOffset;
        private double? _useBaseID;
        private double? _enableDebugMessage;

        /// <summary>
        /// Backing fields for the "Ch" copies. They are stored apart from the plain set, so
        /// assigning ChLockoutTimeout leaves LockoutTimeout untouched and the reverse.
        /// </summary>
        private double? _chEgressTimeout;
        private double? _chLockoutTimeout;
        private double? _chRockerSwitchAutoOffTimeout;
        private double? _chCustomRockerSwitchAutoOffTimeout;
        private double? _chOccSensorAutoOffTimeout;
        private double? _chCustomOccAutoOffTimeout;
        private double? _chOccTimeout;
        private double? _chCustomOccTimeout;
        private double? _chGracePeriodTimer;
        private double? _chRepeaterEnabled;
        private double? _chStatusMessageEnabled;
        private double? _chAutoOnEnabled;
        private double? _chRelayLogicInverted;
        private double? _chStatusMessagePeriod;
        private double? _chBaseID;
        private double? _chBaseIDOffset;
        private double? _chUseBaseID;
        private double? _chEnableDebugMessage;


        /// <summary>
        /// Sets nothing, so every setting in both sets starts as null.
        /// </summary>
        public ISMPSMv38Config()
        {

        }

        /// <summary>
        /// Maps a property name to its table index by returning the matching ISMPSMv38Def member as
        /// a uint. The case strings must match the property names and the names passed to
        /// OnPropertyChanged exactly; renaming a property without changing its case here sends that
        /// name to the default branch.
        /// </summary>
        public override uint GetIndex(string propname)
        {
            ISMPSMv38Def ret;
            // A C# string switch compares ordinally and is case-sensitive, so "egresstimeout" does
            // not match. A null name falls to the default branch rather than throwing.
            switch (propname)
            {
                // Each pair of labels sends the "Ch" name and the plain name to the same member.
                // For example, both "ChLockoutTimeout" and "LockoutTimeout" yield
                // (uint)ISMPSMv38Def.LOCKOUT_TIMEOUT.
                case "ChEgressTimeout":
                case "EgressTimeout":
                    ret = ISMPSMv38Def.EGRESS_TIMEOUT;
                    break;
                case "ChLockoutTimeout":
                case "LockoutTimeout":
                    ret = ISMPSMv38Def.LOCKOUT_TIMEOUT;
                    break;
                case "ChRockerSwitchAutoOffTimeout":
                case "RockerSwitchAutoOffTimeout":
                    ret = ISMPSMv38Def.ROCKER_SWITCH_AUTO_OFF;
                    break;
                case "ChCustomRockerSwitchAutoOffTimeout":
                case "CustomRockerSwitchAutoOffTimeout":
                    ret = ISMPSMv38Def.CUSTOM_ROCKER_SWITCH_AUTO_OFF;
                    break;
                case "ChOccSensorAutoOffTimeout":
                case "OccSensorAutoOffTimeout":
                    ret = ISMPSMv38Def.OCC_SENSOR_AUTO_OFF;
                    break;
                // These strings use the longer "CustomOccSensorAutoOffTimeout" form, matching the
                // property names, even though the backing fields are named
                // _customOccAutoOffTimeout and _chCustomOccAutoOffTimeout.
                case "ChCustomOccSensorAutoOffTimeout":
                case "CustomOccSensorAutoOffTimeout":
                    ret = ISMPSMv38Def.CUSTOM_OCC_SENSOR_AUTO_OFF;
                    break;
                case "ChOccTimeout":
                case "OccTimeout":
                    ret = ISMPSMv38Def.OCC_TIMEOUT;
                    break;
                case "ChCustomOccTimeout":
                case "CustomOccTimeout":
                    ret = ISMPSMv38Def.CUSTOM_OCC_TIMEOUT;
                    break;
                case "ChGracePeriodTimer":
                case "GracePeriodTimer":
                    ret = ISMPSMv38Def.GRACE_PERIOD_TIMER;
                    break;
                case "ChRepeaterEnabled":
                case "RepeaterEnabled":
                    ret = ISMPSMv38Def.REPEATER_ENABLED;
                    break;
                case "ChStatusMessageEnabled":
                case "StatusMessageEnabled":
                    ret = ISMPSMv38Def.STATUS_MESSAGE_ENABLED;
                    break;
                case "ChAutoOnEnabled":
                case "AutoOnEnabled":
                    ret = ISMPSMv38Def.AUTO_ON_ENABLED;
                    break;
                case "ChRelayLogicInverted":
                case "RelayLogicInverted":
                    ret = ISMPSMv38Def.RELAY_LOGIC_INVERTED;
                    break;
                case "ChStatusMessagePeriod":
                case "StatusMessagePeriod":
                    ret = ISMPSMv38Def.STATUS_MESSAGE_PERIOD;
                    break;
                case "ChBaseID":
                case "BaseID":
                    ret = ISMPSMv38Def.BASE_ID;
                    break;
                case "ChBaseIDOffset":
                case "BaseIDOffset":
                    ret = ISMPSMv38Def.BASE_ID_OFFSET;
                    break;
                case "ChUseBaseID":
                case "UseBaseID":
                    ret = ISMPSMv38Def.USE_BASE_ID;
                    break;
                case "ChEnableDebugMessage":
                case "EnableDebugMessage":
                    ret = ISMPSMv38Def.ENABLE_DEBUG_MESSAGE;
                    break;
                // Unlisted names return 0 straight away, without assigning ret, so the cast below
                // only runs for a matched name.
                default:
                    return 0;
            }
            // Converts the enum member to its underlying numeric value, which GetSize, GetMax and
            // GetDescription cast back.
            return (uint)ret;
        }

        /// <summary>
        /// Returns a setting's width in bytes: 2 for timers and the status period, 4 for the base
        /// ID, 1 for flags and the base ID offset, and 0 for anything else.
        /// </summary>
        public override uint GetSize(uint index)
        {
            // The cast does not check that index is a defined member; any value not listed below
            // goes to the default branch.
            switch ((ISMPSMv38Def)index)
            {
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
                    // Two-byte settings, which GetMax bounds at 2^16 − 1 = 65535.
                    return 2;
                case ISMPSMv38Def.BASE_ID:
                    // BaseID alone is four bytes wide, so GetMax gives 2^32 − 1 = 4294967295 for
                    // it.
                    return 4;
                case ISMPSMv38Def.REPEATER_ENABLED:
                case ISMPSMv38Def.STATUS_MESSAGE_ENABLED:
                case ISMPSMv38Def.AUTO_ON_ENABLED:
                case ISMPSMv38Def.RELAY_LOGIC_INVERTED:
                case ISMPSMv38Def.BASE_ID_OFFSET:
                case ISMPSMv38Def.USE_BASE_ID:
                case ISMPSMv38Def.ENABLE_DEBUG_MESSAGE:
                    // One-byte settings, bounded at 255 by GetMax, including the enable flags,
                    // which this table does not restrict to 0 and 1.
                    return 1;
                default:
                    // An unknown index reports width 0, which makes GetMax return 2^0 − 1 = 0 for
                    // it.
                    return 0;
            }
        }

        /// <summary>
        /// Derives the largest unsigned value that fits in the setting's width, so changing a width
        /// in GetSize changes the range here too.
        /// </summary>
        public override uint GetMax(uint index)
        {
            // Math.Pow works in double, and every result for widths up to 4 bytes is exact. Width
            // 4 gives 4294967295, which equals uint.MaxValue, so the cast is in range; a width
            // above 4 would exceed what a uint can hold.
            return (uint)(Math.Pow(2,(8*GetSize(index)))-1);
        }

        /// <summary>
        /// Looks up the display text for an index by casting it back to ISMPSMv38Def and passing it
        /// to EnumHelper. Like GetSize, the cast does not check that the index is defined.
        /// </summary>
        public override string GetDescription(uint index)
        {
            return EnumHelper<ISMPSMv38Def>.GetEnumDescription((ISMPSMv38Def)index);
        }

        /// <summary>
        /// Every setter here follows one pattern: store the value, then raise OnPropertyChanged
        /// with the property's own name. Nothing compares the old and new values, so assigning the
        /// same value still notifies, and nothing checks the value against GetMax.
        /// </summary>
        public double? EgressTimeout
        {
            get
            {
                return _egressTimeout;
            }
            set
            {
                _egressTimeout = value;
                OnPropertyChanged("EgressTimeout");
            }
        }

        public double? LockoutTimeout
        {
            get
            {
                return _lockoutTimeout;
            }
            set
            {
                _lockoutTimeout = value;
                OnPropertyChanged("LockoutTimeout");
            }
        }

        public double? RockerSwitchAutoOffTimeout
        {
            get
            {
                return _rockerSwitchAutoOffTimeout;
            }
            set
            {
                _rockerSwitchAutoOffTimeout = value;
                OnPropertyChanged("RockerSwitchAutoOffTimeout");
            }
        }

        public double? CustomRockerSwitchAutoOffTimeout
        {
            get
            {
                return _customRockerSwitchAutoOffTimeout;
            }
            set
            {
                _customRockerSwitchAutoOffTimeout = value;
                OnPropertyChanged("CustomRockerSwitchAutoOffTimeout");
            }
        }

        public double? OccSensorAutoOffTimeout
        {
            get
            {
                return _occSensorAutoOffTimeout;
            }
            set
            {
                _occSensorAutoOffTimeout = value;
                OnPropertyChanged("OccSensorAutoOffTimeout");
            }
        }

        /// <summary>
        /// The property and its notification use the name "CustomOccSensorAutoOffTimeout", which is
        /// also the GetIndex key. The backing field's shorter name appears only inside this class.
        /// </summary>
        public double? CustomOccSensorAutoOffTimeout
        {
            get
            {
                return _customOccAutoOffTimeout;
            }
            set
            {
                _customOccAutoOffTimeout = value;
                OnPropertyChanged("CustomOccSensorAutoOffTimeout");
            }
        }

        public double? OccTimeout
        {
            get
            {
                return _occTimeout;
            }
            set
            {
                _occTimeout = value;
                OnPropertyChanged("OccTimeout");
            }
        }

        public double? CustomOccTimeout
        {
            get
            {
                return _customOccTimeout;
            }
            set
            {
                _customOccTimeout = value;
                OnPropertyChanged("CustomOccTimeout");
            }
        }

        public double? GracePeriodTimer
        {
            get
            {
                return _gracePeriodTimer;
            }
            set
            {
                _gracePeriodTimer = value;
                OnPropertyChanged("GracePeriodTimer");
            }
        }

        /// <summary>
        /// The enable flags are held as doubles like the other settings. GetSize gives them one
        /// byte, so GetMax allows 0 to 255, and only the code that reads them gives meaning to
        /// particular values.
        /// </summary>
        public double? RepeaterEnabled
        {
            get
            {
                return _repeaterEnabled;
            }
            set
            {
                _repeaterEnabled = value;
                OnPropertyChanged("RepeaterEnabled");
            }
        }
        public double? StatusMessageEnabled
        {
            get
            {
                return _statusMessageEnabled;
            }
            set
            {
                _statusMessageEnabled = value;
                OnPropertyChanged("StatusMessageEnabled");
            }
        }
        public double? AutoOnEnabled
        {
            get
            {
                return _autoOnEnabled;
            }
            set
            {
                _autoOnEnabled = value;
                OnPropertyChanged("AutoOnEnabled");
            }
        }
        public double? RelayLogicInverted
        {
            get
            {
                return _relayLogicInverted;
            }
            set
            {
                _relayLogicInverted = value;
                OnPropertyChanged("RelayLogicInverted");
            }
        }
        /// <summary>
        /// StatusMessagePeriod is grouped with the timers in GetSize: two bytes, maximum 65535.
        /// </summary>
        public double? StatusMessagePeriod
        {
            get
            {
                return _statusMessagePeriod;
            }
            set
            {
                _statusMessagePeriod = value;
                OnPropertyChanged("StatusMessagePeriod");
            }
        }
        /// <summary>
        /// BaseID is the only four-byte setting. A double holds every integer up to 4294967295
        /// exactly, so any in-range value survives storage here.
        /// </summary>
        public double? BaseID
        {
            get
            {
                return _baseID;
            }
            set
            {
                _baseID = value;
                OnPropertyChanged("BaseID");
            }
        }
        /// <summary>
        /// BaseIDOffset is one byte wide, unlike BaseID, so its range from GetMax is 0 to 255.
        /// </summary>
        public double? BaseIDOffset
        {
            get
            {
                return _baseIDOffset;
            }
            set
            {
                _baseIDOffset = value;
                OnPropertyChanged("BaseIDOffset");
            }
        }
        public double? UseBaseID
        {
            get
            {
                return _useBaseID;
            }
            set
            {
                _useBaseID = value;
                OnPropertyChanged("UseBaseID");
            }
        }
        public double? EnableDebugMessage
        {
            get
            {
                return _enableDebugMessage;
            }
            set
            {
                _enableDebugMessage = value;
                OnPropertyChanged("EnableDebugMessage");
            }
        }

        /// <summary>
        /// The "Ch" properties repeat the plain set. Each has its own field and notification name,
        /// but GetIndex gives it the same index, width and range as its plain counterpart.
        /// </summary>
        public double? ChEgressTimeout
        {
            get
            {
                return _chEgressTimeout;
            }
            set
            {
                _chEgressTimeout = value;
                OnPropertyChanged("ChEgressTimeout");
            }
        }

        public double? ChLockoutTimeout
        {
            get
            {
                return _chLockoutTimeout;
            }
            set
            {
                _chLockoutTimeout = value;
                OnPropertyChanged("ChLockoutTimeout");
            }
        }

        public double? ChRockerSwitchAutoOffTimeout
        {
            get
            {
                return _chRockerSwitchAutoOffTimeout;
            }
            set
            {
                _chRockerSwitchAutoOffTimeout = value;
                OnPropertyChanged("ChRockerSwitchAutoOffTimeout");
            }
        }

        public double? ChCustomRockerSwitchAutoOffTimeout
        {
            get
            {
                return _chCustomRockerSwitchAutoOffTimeout;
            }
            set
            {
                _chCustomRockerSwitchAutoOffTimeout = value;
                OnPropertyChanged("ChCustomRockerSwitchAutoOffTimeout");
            }
        }

        public double? ChOccSensorAutoOffTimeout
        {
            get
            {
                return _chOccSensorAutoOffTimeout;
            }
            set
            {
                _chOccSensorAutoOffTimeout = value;
                OnPropertyChanged("ChOccSensorAutoOffTimeout");
            }
        }

        /// <summary>
        /// Stores into _chCustomOccAutoOffTimeout, while the notification and the GetIndex key use
        /// "ChCustomOccSensorAutoOffTimeout".
        /// </summary>
        public double? ChCustomOccSensorAutoOffTimeout
        {
            get
            {
                return _chCustomOccAutoOffTimeout;
            }
            set
            {
                _chCustomOccAutoOffTimeout = value;
                OnPropertyChanged("ChCustomOccSensorAutoOffTimeout");
            }
        }

        public double? ChOccTimeout
        {
            get
            {
                return _chOccTimeout;
            }
            set
            {
                _chOccTimeout = value;
                OnPropertyChanged("ChOccTimeout");
            }
        }

        public double? ChCustomOccTimeout
        {
            get
            {
                return _chCustomOccTimeout;
            }
            set
            {
                _chCustomOccTimeout = value;
                OnPropertyChanged("ChCustomOccTimeout");
            }
        }

        public double? ChGracePeriodTimer
        {
            get
            {
                return _chGracePeriodTimer;
            }
            set
            {
                _chGracePeriodTimer = value;
                OnPropertyChanged("ChGracePeriodTimer");
            }
        }

        public double? ChRepeaterEnabled
        {
            get
            {
                return _chRepeaterEnabled;
            }
            set
            {
                _chRepeaterEnabled = value;
                OnPropertyChanged("ChRepeaterEnabled");
            }
        }
        public double? ChStatusMessageEnabled
        {
            get
            {
                return _chStatusMessageEnabled;
            }
            set
            {
                _chStatusMessageEnabled = value;
                OnPropertyChanged("ChStatusMessageEnabled");
            }
        }
        public double? ChAutoOnEnabled
        {
            get
            {
                return _chAutoOnEnabled;
            }
            set
            {
                _chAutoOnEnabled = value;
                OnPropertyChanged("ChAutoOnEnabled");
            }
        }
        public double? ChRelayLogicInverted
        {
            get
            {
                return _chRelayLogicInverted;
            }
            set
            {
                _chRelayLogicInverted = value;
                OnPropertyChanged("ChRelayLogicInverted");
            }
        }
        public double? ChStatusMessagePeriod
        {
            get
            {
                return _chStatusMessagePeriod;
            }
            set
            {
                _chStatusMessagePeriod = value;
                OnPropertyChanged("ChStatusMessagePeriod");
            }
        }
        /// <summary>
        /// ChBaseID shares BaseID's four-byte width and 4294967295 maximum, since both resolve to
        /// ISMPSMv38Def.BASE_ID.
        /// </summary>
        public double? ChBaseID
        {
            get
            {
                return _chBaseID;
            }
            set
            {
                _chBaseID = value;
                OnPropertyChanged("ChBaseID");
            }
        }
        public double? ChBaseIDOffset
        {
            get
            {
                return _chBaseIDOffset;
            }
            set
            {
                _chBaseIDOffset = value;
                OnPropertyChanged("ChBaseIDOffset");
            }
        }
        public double? ChUseBaseID
        {
            get
            {
                return _chUseBaseID;
            }
            set
            {
                _chUseBaseID = value;
                OnPropertyChanged("ChUseBaseID");
            }
        }
        /// <summary>
        /// The last "Ch" setting, which GetIndex maps to ENABLE_DEBUG_MESSAGE, so it has one byte
        /// and a maximum of 255, the same as EnableDebugMessage.
        /// </summary>
        public double? ChEnableDebugMessage
        {
            get
            {
                return _chEnableDebugMessage;
            }
            set
            {
                _chEnableDebugMessage = value;
                OnPropertyChanged("ChEnableDebugMessage");
            }
        }
    }
}
