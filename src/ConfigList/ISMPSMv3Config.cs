/*
 * Maps each setting of this config list between a property name, a numeric index, a byte width and
 * a maximum value, and holds the current value of every setting. GetIndex turns a property name
 * into an index of the ISMPSMv3Def enum. GetSize gives how many bytes that index takes, GetMax
 * derives the largest unsigned value fitting in those bytes, and GetDescription fetches the enum
 * value's text. Every setting exists twice, as a plain property and a "Ch"-prefixed property, each
 * with its own nullable field, and both names resolve to the same index. Each setter passes its
 * own property name to OnPropertyChanged, and that name is a string GetIndex accepts, so a change
 * notification's name can be fed to GetIndex, then GetSize and GetMax.
 */
using System;
using WPFPageSwitch.ConfigList.Definition;

namespace WPFPageSwitch.ConfigList
{
    /// <summary>
    /// Marked serializable, so the nullable backing fields at the end of the class are the state
    /// that travels with an instance.
    /// </summary>
    [Serializable]
    public class ISMPSMv3Config : ConfigList
    {
        /// <summary>
        /// Leaves all thirty-six backing fields null, so every setting starts with no value until a
        /// setter runs.
        /// </summary>
        public ISMPSMv3Config() { }

        /// <summary>
        /// Matches the name exactly and case-sensitively, so "egresstimeout" is unknown and yields
        /// 0; a null name also reaches the default branch, because no case tests for null.
        /// </summary>
        public override UInt32 GetIndex(string propname)
        {
            ISMPSMv3Def ret = ISMPSMv3Def.NOT_USED_IDX_0;

            switch (propname)
            {
                // The "Ch" name and the plain name fall through to the same enum value, so both
                // properties of a pair share one index, size and maximum; a new pair needs both
                // labels here.
                case "ChEgressTimeout":
                case "EgressTimeout":
                    ret = ISMPSMv3Def.EGRESS_TIMEOUT;
                    break;
                case "ChLockoutTimeout":
                case "LockoutTimeout":
                    ret = ISMPSMv3Def.LOCKOUT_TIMEOUT;
                    break;
                case "ChRockerSwitchAutoOffTimeout":
                case "RockerSwitchAutoOffTimeout":
                    ret = ISMPSMv3Def.ROCKER_SWITCH_AUTO_OFF;
                    break;
                case "ChCustomRockerSwitchAutoOffTimeout":
                case "CustomRockerSwitchAutoOffTimeout":
                    ret = ISMPSMv3Def.CUSTOM_ROCKER_SWITCH_AUTO_OFF;
                    break;
                case "ChOccSensorAutoOffTimeout":
                case "OccSensorAutoOffTimeout":
                    ret = ISMPSMv3Def.OCC_SENSOR_AUTO_OFF;
                    break;
                case "ChCustomOccSensorAutoOffTimeout":
                case "CustomOccSensorAutoOffTimeout":
                    ret = ISMPSMv3Def.CUSTOM_OCC_SENSOR_AUTO_OFF;
                    break;
                case "ChOccTimeout":
                case "OccTimeout":
                    ret = ISMPSMv3Def.OCC_TIMEOUT;
                    break;
                case "ChCustomOccTimeout":
                case "CustomOccTimeout":
                    ret = ISMPSMv3Def.CUSTOM_OCC_TIMEOUT;
                    break;
                case "ChGracePeriodTimer":
                case "GracePeriodTimer":
                    ret = ISMPSMv3Def.GRACE_PERIOD_TIMER;
                    break;
                case "ChRepeaterEnabled":
                case "RepeaterEnabled":
                    ret = ISMPSMv3Def.REPEATER_ENABLED;
                    break;
                case "ChStatusMessageEnabled":
                case "StatusMessageEnabled":
                    ret = ISMPSMv3Def.STATUS_MESSAGE_ENABLED;
                    break;
                case "ChAutoOnEnabled":
                case "AutoOnEnabled":
                    ret = ISMPSMv3Def.AUTO_ON_ENABLED;
                    break;
                case "ChEnableLEDsInGoMode":
                case "EnableLEDsInGoMode":
                    ret = ISMPSMv3Def.ENABLE_LEDS_IN_GO_MODE;
                    break;
                case "ChRelayLogicInverted":
                case "RelayLogicInverted":
                    ret = ISMPSMv3Def.RELAY_LOGIC_INVERTED;
                    break;
                case "ChBlinkWarnEnabled":
                case "BlinkWarnEnabled":
                    ret = ISMPSMv3Def.BLINK_WARN_ENABLED;
                    break;
                case "ChStatusMessagePeriod":
                case "StatusMessagePeriod":
                    ret = ISMPSMv3Def.STATUS_MESSAGE_PERIOD;
                    break;
                case "ChUseBaseID":
                case "UseBaseID":
                    ret = ISMPSMv3Def.USE_BASE_ID;
                    break;
                case "ChEnableDebugMessage":
                case "EnableDebugMessage":
                    ret = ISMPSMv3Def.ENABLE_DEBUG_MESSAGE;
                    break;
                // Unknown names return the literal 0 directly and skip the cast below, so the
                // initial value of ret is never returned.
                default:
                    return 0;
            }
            // For example, "ChEgressTimeout" and "EgressTimeout" both leave EGRESS_TIMEOUT in ret,
            // and the numeric value of that enum member is what the caller receives.
            return (UInt32)ret;
        }

        /// <summary>
        /// Configlist Size
        /// </summary>
        public override UInt32 GetSize(UInt32 index)
        {
            // Gives the number of bytes a setting occupies, which GetMax uses as its width;
            // indexes not listed give 0.
            uint ret = 0;

            // The raw index is cast to the enum before matching, so any number can be passed in
            // and the ones with no matching case fall to the default.
            switch ((ISMPSMv3Def)index)
            {
                // This is the only 4-byte entry; no name in GetIndex resolves to it, so it is
                // reached only through an index obtained some other way.
                case ISMPSMv3Def.NOT_USED_IDX_20:
                    ret = 4;
                    break;
                // Two-byte entries cover all the timeout and timer settings, the status message
                // period, and indexes 9 through 12, which have no property.
                case ISMPSMv3Def.EGRESS_TIMEOUT:
                case ISMPSMv3Def.LOCKOUT_TIMEOUT:
                case ISMPSMv3Def.ROCKER_SWITCH_AUTO_OFF:
                case ISMPSMv3Def.CUSTOM_ROCKER_SWITCH_AUTO_OFF:
                case ISMPSMv3Def.OCC_SENSOR_AUTO_OFF:
                case ISMPSMv3Def.CUSTOM_OCC_SENSOR_AUTO_OFF:
                case ISMPSMv3Def.OCC_TIMEOUT:
                case ISMPSMv3Def.CUSTOM_OCC_TIMEOUT:
                case ISMPSMv3Def.GRACE_PERIOD_TIMER:
                case ISMPSMv3Def.NOT_USED_IDX_9:
                case ISMPSMv3Def.NOT_USED_IDX_10:
                case ISMPSMv3Def.NOT_USED_IDX_11:
                case ISMPSMv3Def.NOT_USED_IDX_12:
                case ISMPSMv3Def.STATUS_MESSAGE_PERIOD:
                    ret = 2;
                    break;
                // One-byte entries cover the on/off style settings, plus index 21, which has no
                // property.
                case ISMPSMv3Def.REPEATER_ENABLED:
                case ISMPSMv3Def.STATUS_MESSAGE_ENABLED:
                case ISMPSMv3Def.AUTO_ON_ENABLED:
                case ISMPSMv3Def.ENABLE_LEDS_IN_GO_MODE:
                case ISMPSMv3Def.RELAY_LOGIC_INVERTED:
                case ISMPSMv3Def.BLINK_WARN_ENABLED:
                case ISMPSMv3Def.NOT_USED_IDX_21:
                case ISMPSMv3Def.USE_BASE_ID:
                case ISMPSMv3Def.ENABLE_DEBUG_MESSAGE:
                    ret = 1;
                    break;
                // Width 0 makes GetMax return 0, because 2 to the power 0, minus 1, is 0.
                default: 
                    ret = 0;
                    break;
            }
            return ret;
        }

        /// <summary>
        /// ConfigList Max
        /// </summary>
        /// <returns>Max</returns>
        public override UInt32 GetMax(UInt32 index)
        {
            // Derives the largest unsigned value that fits in the setting's byte width; no setter
            // in this class checks values against it.
            uint ret = 0;

            // Traced: EGRESS_TIMEOUT has size 2, so 2^16 - 1 = 65535; REPEATER_ENABLED has size 1,
            // so 2^8 - 1 = 255; NOT_USED_IDX_20 has size 4, so 2^32 - 1 = 4294967295, which a
            // double holds exactly and UInt32 can still hold.
            ret = (UInt32)(Math.Pow(2, 8 * GetSize(index)) - 1);

            return ret;
        }

        public override string GetDescription(UInt32 index)
        {
            // Casts the raw index to the enum and hands it to EnumHelper, so the text comes from
            // the ISMPSMv3Def definition rather than from this class.
            return EnumHelper<ISMPSMv3Def>.GetEnumDescription((ISMPSMv3Def)index);
        }

        /// <summary>
        /// Every property below follows the same shape: the getter returns its field, and the
        /// setter stores the value unchanged, null included, then raises OnPropertyChanged even
        /// when the new value equals the old one.
        /// </summary>
        public Nullable<Double> EgressTimeout
        {
            get { return _egressTimeout; }
            set
            {
                _egressTimeout = value;
                // The string must stay identical to the property name and to a case label in
                // GetIndex; renaming the property without updating both breaks the name-to-index
                // lookup.
                OnPropertyChanged("EgressTimeout");

            }
        }

        public Nullable<Double> LockoutTimeout
        {
            get { return _lockoutTimeout; }
            set
            {
                _lockoutTimeout = value;
                OnPropertyChanged("LockoutTimeout");

            }
        }

        public Nullable<Double> RockerSwitchAutoOffTimeout
        {
            get { return _rockerSwitchAutoOffTimeout; }
            set
            {
                _rockerSwitchAutoOffTimeout = value;
                OnPropertyChanged("RockerSwitchAutoOffTimeout");

            }
        }

        public Nullable<Double> CustomRockerSwitchAutoOffTimeout
        {
            get { return _customRockerSwitchAutoOffTimeout; }
            set
            {
                _customRockerSwitchAutoOffTimeout = value;
                OnPropertyChanged("CustomRockerSwitchAutoOffTimeout");

            }
        }

        public Nullable<Double> OccSensorAutoOffTimeout
        {
            get { return _occSensorAutoOffTimeout; }
            set
            {
                _occSensorAutoOffTimeout = value;
                OnPropertyChanged("OccSensorAutoOffTimeout");

            }
        }

        /// <summary>
        /// The backing field's name drops "Sensor", but it is the field for this property alone,
        /// separate from _customOccTimeout.
        /// </summary>
        public Nullable<Double> CustomOccSensorAutoOffTimeout
        {
            get { return _customOccAutoOffTimeout; }
            set
            {
                _customOccAutoOffTimeout = value;
                OnPropertyChanged("CustomOccSensorAutoOffTimeout");

            }
        }

        public Nullable<Double> OccTimeout
        {
            get { return _occTimeout; }
            set
            {
                _occTimeout = value;
                OnPropertyChanged("OccTimeout");

            }
        }

        public Nullable<Double> CustomOccTimeout
        {
            get { return _customOccTimeout; }
            set
            {
                _customOccTimeout = value;
                OnPropertyChanged("CustomOccTimeout");

            }
        }

        public Nullable<Double> GracePeriodTimer
        {
            get { return _gracePeriodTimer; }
            set
            {
                _gracePeriodTimer = value;
                OnPropertyChanged("GracePeriodTimer");

            }
        }

        /// <summary>
        /// Flag-like settings are also stored as nullable doubles; GetSize gives them 1 byte, so
        /// GetMax allows 0 to 255 for them.
        /// </summary>
        public Nullable<Double> RepeaterEnabled
        {
            get { return _repeaterEnabled; }
            set
            {
                _repeaterEnabled = value;
                OnPropertyChanged("RepeaterEnabled");

            }
        }

        public Nullable<Double> StatusMessageEnabled
        {
            get { return _statusMessageEnabled; }
            set
            {
                _statusMessageEnabled = value;
                OnPropertyChanged("StatusMessageEnabled");

            }
        }

        public Nullable<Double> AutoOnEnabled
        {
            get { return _autoOnEnabled; }
            set
            {
                _autoOnEnabled = value;
                OnPropertyChanged("AutoOnEnabled");

            }
        }

        public Nullable<Double> EnableLEDsInGoMode
        {
            get { return _enableLEDsInGoMode; }
            set
            {
                _enableLEDsInGoMode = value;
                OnPropertyChanged("EnableLEDsInGoMode");

            }
        }

        public Nullable<Double> RelayLogicInverted
        {
            get { return _relayLogicInverted; }
            set
            {
                _relayLogicInverted = value;
                OnPropertyChanged("RelayLogicInverted");

            }
        }

        public Nullable<Double> BlinkWarnEnabled
        {
            get { return _blinkWarnEnabled; }
            set
            {
                _blinkWarnEnabled = value;
                OnPropertyChanged("BlinkWarnEnabled");

            }
        }

        /// <summary>
        /// Unlike the other status message setting, this one is 2 bytes wide, so its maximum is
        /// 65535 instead of 255.
        /// </summary>
        public Nullable<Double> StatusMessagePeriod
        {
            get { return _statusMessagePeriod; }
            set
            {
                _statusMessagePeriod = value;
                OnPropertyChanged("StatusMessagePeriod");

            }
        }

        public Nullable<Double> UseBaseID
        {
            get { return _useBaseID; }
            set
            {
                _useBaseID = value;
                OnPropertyChanged("UseBaseID");

            }
        }

        public Nullable<Double> EnableDebugMessage
        {
            get { return _enableDebugMessage; }
            set
            {
                _enableDebugMessage = value;
                OnPropertyChanged("EnableDebugMessage");

            }
        }

        /// <summary>
        /// The "Ch" properties form a second full set with their own fields, so setting
        /// ChEgressTimeout does not change EgressTimeout even though both map to the same index.
        /// </summary>
        public Nullable<Double> ChEgressTimeout
        {
            get { return _chEgressTimeout; }
            set
            {
                _chEgressTimeout = value;
                OnPropertyChanged("ChEgressTimeout");
            }
        }

        public Nullable<Double> ChLockoutTimeout
        {
            get { return _chLockoutTimeout; }
            set
            {
                _chLockoutTimeout = value;
                OnPropertyChanged("ChLockoutTimeout");

            }
        }

        public Nullable<Double> ChRockerSwitchAutoOffTimeout
        {
            get { return _chRockerSwitchAutoOffTimeout; }
            set
            {
                _chRockerSwitchAutoOffTimeout = value;
                OnPropertyChanged("ChRockerSwitchAutoOffTimeout");

            }
        }

        public Nullable<Double> ChCustomRockerSwitchAutoOffTimeout
        {
            get { return _chCustomRockerSwitchAutoOffTimeout; }
            set
            {
                _chCustomRockerSwitchAutoOffTimeout = value;
                OnPropertyChanged("ChCustomRockerSwitchAutoOffTimeout");

            }
        }

        public Nullable<Double> ChOccSensorAutoOffTimeout
        {
            get { return _chOccSensorAutoOffTimeout; }
            set
            {
                _chOccSensorAutoOffTimeout = value;
                OnPropertyChanged("ChOccSensorAutoOffTimeout");

            }
        }

        /// <summary>
        /// Backed by _chCustomOccAutoOffTimeout, which likewise drops "Sensor" from the property
        /// name.
        /// </summary>
        public Nullable<Double> ChCustomOccSensorAutoOffTimeout
        {
            get { return _chCustomOccAutoOffTimeout; }
            set
            {
                _chCustomOccAutoOffTimeout = value;
                OnPropertyChanged("ChCustomOccSensorAutoOffTimeout");

            }
        }

        public Nullable<Double> ChOccTimeout
        {
            get { return _chOccTimeout; }
            set
            {
                _chOccTimeout = value;
                OnPropertyChanged("ChOccTimeout");

            }
        }

        public Nullable<Double> ChCustomOccTimeout
        {
            get { return _chCustomOccTimeout; }
            set
            {
                _chCustomOccTimeout = value;
                OnPropertyChanged("ChCustomOccTimeout");

            }
        }

        public Nullable<Double> ChGracePeriodTimer
        {
            get { return _chGracePeriodTimer; }
            set
            {
                _chGracePeriodTimer = value;
                OnPropertyChanged("ChGracePeriodTimer");

            }
        }

        public Nullable<Double> ChRepeaterEnabled
        {
            get { return _chRepeaterEnabled; }
            set
            {
                _chRepeaterEnabled = value;
                OnPropertyChanged("ChRepeaterEnabled");

            }
        }

        public Nullable<Double> ChStatusMessageEnabled
        {
            get { return _chStatusMessageEnabled; }
            set
            {
                _chStatusMessageEnabled = value;
                OnPropertyChanged("ChStatusMessageEnabled");

            }
        }

        public Nullable<Double> ChAutoOnEnabled
        {
            get { return _chAutoOnEnabled; }
            set
            {
                _chAutoOnEnabled = value;
                OnPropertyChanged("ChAutoOnEnabled");

            }
        }

        public Nullable<Double> ChEnableLEDsInGoMode
        {
            get { return _chEnableLEDsInGoMode; }
            set
            {
                _chEnableLEDsInGoMode = value;
                OnPropertyChanged("ChEnableLEDsInGoMode");

            }
        }

        public Nullable<Double> ChRelayLogicInverted
        {
            get { return _chRelayLogicInverted; }
            set
            {
                _chRelayLogicInverted = value;
                OnPropertyChanged("ChRelayLogicInverted");

            }
        }

        public Nullable<Double> ChBlinkWarnEnabled
        {
            get { return _chBlinkWarnEnabled; }
            set
            {
                _chBlinkWarnEnabled = value;
                OnPropertyChanged("ChBlinkWarnEnabled");

            }
        }

        public Nullable<Double> ChStatusMessagePeriod
        {
            get { return _chStatusMessagePeriod; }
            set
            {
                _chStatusMessagePeriod = value;
                OnPropertyChanged("ChStatusMessagePeriod");

            }
        }

        public Nullable<Double> ChUseBaseID
        {
            get { return _chUseBaseID; }
            set
            {
                _chUseBaseID = value;
                OnPropertyChanged("ChUseBaseID");

            }
        }

        public Nullable<Double> ChEnableDebugMessage
        {
            get { return _chEnableDebugMessage; }
            set
            {
                _chEnableDebugMessage = value;
                OnPropertyChanged("ChEnableDebugMessage");

            }
        }

        /// <summary>
        /// Backing fields for the plain properties; each is read and written only through its
        /// property, so the change notification always fires on assignment.
        /// </summary>
        Nullable<Double> _egressTimeout;
        Nullable<Double> _lockoutTimeout;
        Nullable<Double> _rockerSwitchAutoOffTimeout;
        Nullable<Double> _customRockerSwitchAutoOffTimeout;
        Nullable<Double> _occSensorAutoOffTimeout;
        Nullable<Double> _customOccAutoOffTimeout;
        Nullable<Double> _occTimeout;
        Nullable<Double> _customOccTimeout;
        Nullable<Double> _gracePeriodTimer;
        Nullable<Double> _repeaterEnabled;
        Nullable<Double> _statusMessageEnabled;
        Nullable<Double> _autoOnEnabled;
        Nullable<Double> _enableLEDsInGoMode;
        Nullable<Double> _relayLogicInverted;
        Nullable<Double> _blinkWarnEnabled;
        Nullable<Double> _statusMessagePeriod;
        Nullable<Double> _useBaseID;
        Nullable<Double> _enableDebugMessage;

        /// <summary>
        /// Backing fields for the "Ch" properties, kept apart from the plain set so the two values
        /// of a pair can differ.
        /// </summary>
        Nullable<Double> _chEgressTimeout;
        Nullable<Double> _chLockoutTimeout;
        Nullable<Double> _chRockerSwitchAutoOffTimeout;
        Nullable<Double> _chCustomRockerSwitchAutoOffTimeout;
        Nullable<Double> _chOccSensorAutoOffTimeout;
        Nullable<Double> _chCustomOccAutoOffTimeout;
        Nullable<Double> _chOccTimeout;
        Nullable<Double> _chCustomOccTimeout;
        Nullable<Double> _chGracePeriodTimer;
        Nullable<Double> _chRepeaterEnabled;
        Nullable<Double> _chStatusMessageEnabled;
        Nullable<Double> _chAutoOnEnabled;
        Nullable<Double> _chEnableLEDsInGoMode;
        Nullable<Double> _chRelayLogicInverted;
        Nullable<Double> _chBlinkWarnEnabled;
        Nullable<Double> _chStatusMessagePeriod;
        Nullable<Double> _chUseBaseID;
        Nullable<Double> _chEnableDebugMessage;
    }
}
