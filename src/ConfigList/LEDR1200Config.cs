/*
 * Maps named LEDR1200 settings onto members of the LEDR1200v38Def enumeration and, for each
 * member, reports a byte size, an upper limit and a description. GetIndex comes first: it turns a
 * property name into a numeric index, and GetSize, GetMax and GetDescription each take that index.
 * The index methods read no instance state; each answers from a fixed switch. The rest of the
 * class holds two parallel sets of nullable double properties, one plain and one prefixed with
 * "Ch". Each property raises a change notification under its own name. GetIndex accepts either
 * form of a name, so both sets resolve to the same index table.
 */
using System;
using WPFPageSwitch.ConfigList.Definition;

namespace WPFPageSwitch.ConfigList
{
    /// <summary>
    /// Marked serializable, so runtime serialization can carry the nullable backing fields below.
    /// Every override here switches over the same 42 LEDR1200v38Def members, so adding a setting
    /// means adding a case to GetIndex, GetSize and GetMax together, plus the two properties.
    /// </summary>
    [Serializable]
    public class LEDR1200Config : ConfigList
    {
        #region Index Function
        /// <summary>
        /// Resolves a property name to its enum index by exact, case-sensitive string match. For
        /// example, "ChLev3" and "Lev3" both select LEV_3, and the method returns that member cast
        /// to uint. Any name not listed, including null or an empty string, takes the default
        /// branch and returns 0 instead of throwing.
        /// </summary>
        public override uint GetIndex(string propname)
        {
            // This starting value never reaches the caller: every matched case overwrites it, and
            // the default branch returns early. It exists only so the variable is definitely
            // assigned before the final cast.
            LEDR1200v38Def config_v38 = LEDR1200v38Def.ROCKER_RAMP_UP;
            // Each setting appears as a pair of labels, "Ch" plus the name and the bare name,
            // falling through to one assignment. A new setting therefore needs both labels, or one
            // of the two property sets will resolve to 0.
            switch (propname)
            {
                // rev 3.8
                case "ChRockerSwitchUp":
                // The bare labels match the strings passed to OnPropertyChanged in the plain
                // property set, and the "Ch" labels match those in the second set. A
                // notification's property name can therefore be fed straight into this method.
                case "RockerSwitchUp":
                    config_v38 = LEDR1200v38Def.ROCKER_RAMP_UP;
                    break;
                case "ChRockerSwitchDown":
                case "RockerSwitchDown":
                    config_v38 = LEDR1200v38Def.ROCKER_RAMP_DOWN;
                    break;
                case "ChRelayDelay":
                case "RelayDelay":
                    config_v38 = LEDR1200v38Def.RELAY_DELAY;
                    break;
                case "ChSensorRampUp":
                case "SensorRampUp":
                    config_v38 = LEDR1200v38Def.SENSOR_RAMP_UP;
                    break;
                case "ChSensorRampDown":
                case "SensorRampDown":
                    config_v38 = LEDR1200v38Def.SENSOR_RAMP_DOWN;
                    break;
                case "ChMinVoltage":
                case "MinVoltage":
                    config_v38 = LEDR1200v38Def.MIN_VOLTAGE;
                    break;
                case "ChMaxVoltage":
                case "MaxVoltage":
                    config_v38 = LEDR1200v38Def.MAX_VOLTAGE;
                    break;
                case "ChOccAutoOn":
                case "OccAutoOn":
                    config_v38 = LEDR1200v38Def.OCC_AUTO_ON;
                    break;
                case "ChOccAutoOnLevel":
                case "OccAutoOnLevel":
                    config_v38 = LEDR1200v38Def.OCC_AUTO_ON_LEVEL;
                    break;
                case "ChOccAutoOff":
                case "OccAutoOff":
                    config_v38 = LEDR1200v38Def.OCC_AUTO_OFF;
                    break;
                case "ChOccAutoOffTimer":
                case "OccAutoOffTimer":
                    config_v38 = LEDR1200v38Def.OCC_AUTO_OFF_TIMER;
                    break;
                case "ChOccGraceTimer":
                case "OccGraceTimer":
                    config_v38 = LEDR1200v38Def.OCC_GRACE_TIMER;
                    break;
                case "ChPhotoOnThresh":
                case "PhotoOnThresh":
                    config_v38 = LEDR1200v38Def.PHOTO_ON_TRESH;
                    break;
                case "ChPhotoOffThresh":
                case "PhotoOffThresh":
                    config_v38 = LEDR1200v38Def.PHOTO_OFF_TRESH;
                    break;
                case "ChLLSOverrideTime":
                case "LLSOverrideTime":
                    config_v38 = LEDR1200v38Def.LLS_OVERRIDE_TIMER;
                    break;
                case "ChOccOverrideTime":
                case "OccOverrideTime":
                    config_v38 = LEDR1200v38Def.OCC_OVERRIDE_TIMER;
                    break;
                case "ChRockerAutoOffTimer":
                case "RockerAutoOffTimer":
                    config_v38 = LEDR1200v38Def.ROCKER_AUTO_OFF_TIMER;
                    break;
                case "ChModeAfterPowerLoss":
                case "ModeAfterPowerLoss":
                    config_v38 = LEDR1200v38Def.MODE_AFTER_PWR_LOSS;
                    break;
                case "ChDayMode":
                case "DayMode":
                    config_v38 = LEDR1200v38Def.DAYLIGHT_MODE;
                    break;
                case "ChLev1":
                case "Lev1":
                    config_v38 = LEDR1200v38Def.LEV_1;
                    break;
                case "ChLev2":
                case "Lev2":
                    config_v38 = LEDR1200v38Def.LEV_2;
                    break;
                case "ChLev3":
                case "Lev3":
                    config_v38 = LEDR1200v38Def.LEV_3;
                    break;
                case "ChLev4":
                case "Lev4":
                    config_v38 = LEDR1200v38Def.LEV_4;
                    break;
                case "ChLev5":
                case "Lev5":
                    config_v38 = LEDR1200v38Def.LEV_5;
                    break;
                case "ChOut1":
                case "Out1":
                    config_v38 = LEDR1200v38Def.OUT_1;
                    break;
                case "ChOut2":
                case "Out2":
                    config_v38 = LEDR1200v38Def.OUT_2;
                    break;
                case "ChOut3":
                case "Out3":
                    config_v38 = LEDR1200v38Def.OUT_3;
                    break;
                case "ChOut4":
                case "Out4":
                    config_v38 = LEDR1200v38Def.OUT_4;
                    break;
                case "ChOut5":
                case "Out5":
                    config_v38 = LEDR1200v38Def.OUT_5;
                    break;
                case "ChRamp12":
                case "Ramp12":
                    config_v38 = LEDR1200v38Def.RAMP_12;
                    break;
                case "ChRamp23":
                case "Ramp23":
                    config_v38 = LEDR1200v38Def.RAMP_23;
                    break;
                case "ChRamp34":
                case "Ramp34":
                    config_v38 = LEDR1200v38Def.RAMP_34;
                    break;
                case "ChRamp45":
                case "Ramp45":
                    config_v38 = LEDR1200v38Def.RAMP_45;
                    break;
                case "ChStatusMsgTimer":
                case "StatusMsgTimer":
                    config_v38 = LEDR1200v38Def.STATUS_MSG_TIMER;
                    break;
                case "ChRepeaterFunc":
                case "RepeaterFunc":
                    config_v38 = LEDR1200v38Def.REPEATER_FUNC;
                    break;
                case "ChEnableDebug":
                case "EnableDebug":
                    config_v38 = LEDR1200v38Def.ENABLE_DEBUG;
                    break;
                case "ChEnableLinkChecker":
                case "EnableLinkChecker":
                    config_v38 = LEDR1200v38Def.ENABLE_LINK_CHECKER;
                    break;

                // These last five settings follow the same paired-label pattern. Each is also
                // handled in GetSize and GetMax, so it gets a nonzero size and limit.
                case "ChRockerDimmerRampUp":
                case "RockerDimmerRampUp":
                    config_v38 = LEDR1200v38Def.ROCKER_DIMMER_RAMP_UP;
                    break;
                case "ChRockerDimmerRampDown":
                case "RockerDimmerRampDown":
                    config_v38 = LEDR1200v38Def.ROCKER_DIMMER_RAMP_DOWN;
                    break;
                case "ChSwitchDimming":
                case "SwitchDimming":
                    config_v38 = LEDR1200v38Def.SWITCH_DIMMING;
                    break;
                case "ChRepeaterFilterIDLinked":
                case "RepeaterFilterIDLinked":
                    config_v38 = LEDR1200v38Def.REPEATER_FILTER_ID_LINKED;
                    break;
                case "ChLightVsOutputLearn":
                case "LightVsOutputLearn":
                    config_v38 = LEDR1200v38Def.LIGHT_VS_OUTPUT_LEARN;
                    break;

                // Unknown names end here. 0 is returned directly rather than through config_v38,
                // so it is not tied to any enumeration member.
                default:
                    return 0;
            }

            // The enum member's underlying value becomes the index passed on to GetSize, GetMax
            // and GetDescription.
            return (uint)config_v38;
        }

        #endregion

        #region Common Function

        /// <summary>
        /// Return the data size depending on the index
        /// </summary>
        /// <param name="index">object index</param>
        /// <returns>data size</returns>
        public override uint GetSize(uint index)
        {
            // Assigned on every branch of the switch below, including the default, so the compiler
            // accepts the single return at the end.
            uint ret;

            // Casting a uint to an enum never throws in C#, so any index can reach this switch.
            // Values that match no listed member fall to the default branch.
            switch ((LEDR1200v38Def)index)
            {
                // Sixteen settings are stored in a single byte. GetMax gives seven of them a limit
                // of 128 and the other nine a limit of 255, so the byte size and the limit agree
                // for every entry here.
                case LEDR1200v38Def.OCC_AUTO_ON:
                case LEDR1200v38Def.OCC_AUTO_ON_LEVEL:
                case LEDR1200v38Def.OCC_AUTO_OFF:
                case LEDR1200v38Def.MODE_AFTER_PWR_LOSS:
                case LEDR1200v38Def.DAYLIGHT_MODE:
                case LEDR1200v38Def.OUT_1:
                case LEDR1200v38Def.OUT_2:
                case LEDR1200v38Def.OUT_3:
                case LEDR1200v38Def.OUT_4:
                case LEDR1200v38Def.OUT_5:
                case LEDR1200v38Def.REPEATER_FUNC:
                case LEDR1200v38Def.ENABLE_DEBUG:
                case LEDR1200v38Def.ENABLE_LINK_CHECKER:
                case LEDR1200v38Def.SWITCH_DIMMING:
                case LEDR1200v38Def.REPEATER_FILTER_ID_LINKED:
                case LEDR1200v38Def.LIGHT_VS_OUTPUT_LEARN:
                    ret = 1;
                    break;

                // Twenty settings take two bytes. The same twenty appear in GetMax with 65535, the
                // largest unsigned 16-bit value. For example, GetIndex("Ramp12") returns RAMP_12,
                // which gives size 2 here and limit 65535 there.
                case LEDR1200v38Def.ROCKER_RAMP_UP:
                case LEDR1200v38Def.ROCKER_RAMP_DOWN:
                case LEDR1200v38Def.RELAY_DELAY:
                case LEDR1200v38Def.SENSOR_RAMP_UP:
                case LEDR1200v38Def.SENSOR_RAMP_DOWN:
                case LEDR1200v38Def.MIN_VOLTAGE:
                case LEDR1200v38Def.MAX_VOLTAGE:
                case LEDR1200v38Def.PHOTO_ON_TRESH:
                case LEDR1200v38Def.PHOTO_OFF_TRESH:
                case LEDR1200v38Def.LEV_1:
                case LEDR1200v38Def.LEV_2:
                case LEDR1200v38Def.LEV_3:
                case LEDR1200v38Def.LEV_4:
                case LEDR1200v38Def.LEV_5:
                case LEDR1200v38Def.RAMP_12:
                case LEDR1200v38Def.RAMP_23:
                case LEDR1200v38Def.RAMP_34:
                case LEDR1200v38Def.RAMP_45:
                case LEDR1200v38Def.ROCKER_DIMMER_RAMP_UP:
                case LEDR1200v38Def.ROCKER_DIMMER_RAMP_DOWN:
                    ret = 2;
                    break;

                // Six timer settings take four bytes. These are exactly the six that GetMax limits
                // to 4294967.
                case LEDR1200v38Def.OCC_AUTO_OFF_TIMER:
                case LEDR1200v38Def.OCC_GRACE_TIMER:
                case LEDR1200v38Def.LLS_OVERRIDE_TIMER:
                case LEDR1200v38Def.OCC_OVERRIDE_TIMER:
                case LEDR1200v38Def.ROCKER_AUTO_OFF_TIMER:
                case LEDR1200v38Def.STATUS_MSG_TIMER:
                    ret = 4;
                    break;

                // Indexes that match no listed member report size 0. That includes the 0 GetIndex
                // returns for unknown names, unless 0 happens to be the value of one of the listed
                // members.
                default:
                    ret = 0;
                    break;
            }

            // The three sizes together cover all 42 members GetIndex can return: 16 at one byte,
            // 20 at two and 6 at four.
            return ret;
        }

        /// <summary>
        /// Return the maximum value depending on the index
        /// </summary>
        /// <param name="index">object index</param>
        /// <returns>maximum value</returns>
        public override uint GetMax(uint index)
        {
            // As in GetSize, assigned on every branch, including the default.
            uint ret;

            // The grouping below uses the same members as GetSize, split by size. A change to one
            // method's grouping usually needs the matching change in the other.
            switch ((LEDR1200v38Def)index)
            {
                // The six four-byte timer entries share this limit. It is well below what four
                // bytes can hold, so a value accepted here always fits the field size GetSize
                // reports.
                case LEDR1200v38Def.OCC_AUTO_OFF_TIMER:
                case LEDR1200v38Def.OCC_GRACE_TIMER:
                case LEDR1200v38Def.LLS_OVERRIDE_TIMER:
                case LEDR1200v38Def.OCC_OVERRIDE_TIMER:
                case LEDR1200v38Def.ROCKER_AUTO_OFF_TIMER:
                case LEDR1200v38Def.STATUS_MSG_TIMER:
                    ret = 4294967;
                    break;
                // The twenty two-byte entries are capped at 65535, the full range of an unsigned
                // 16-bit field.
                case LEDR1200v38Def.ROCKER_RAMP_UP:
                case LEDR1200v38Def.ROCKER_RAMP_DOWN:
                case LEDR1200v38Def.RELAY_DELAY:
                case LEDR1200v38Def.SENSOR_RAMP_UP:
                case LEDR1200v38Def.SENSOR_RAMP_DOWN:
                case LEDR1200v38Def.MIN_VOLTAGE:
                case LEDR1200v38Def.MAX_VOLTAGE:
                case LEDR1200v38Def.PHOTO_ON_TRESH:
                case LEDR1200v38Def.PHOTO_OFF_TRESH:
                case LEDR1200v38Def.LEV_1:
                case LEDR1200v38Def.LEV_2:
                case LEDR1200v38Def.LEV_3:
                case LEDR1200v38Def.LEV_4:
                case LEDR1200v38Def.LEV_5:
                case LEDR1200v38Def.RAMP_12:
                case LEDR1200v38Def.RAMP_23:
                case LEDR1200v38Def.RAMP_34:
                case LEDR1200v38Def.RAMP_45:
                case LEDR1200v38Def.ROCKER_DIMMER_RAMP_UP:
                case LEDR1200v38Def.ROCKER_DIMMER_RAMP_DOWN:
                    ret = 65535;
                    break;
                // These seven one-byte entries stop at 128, lower than the 255 a byte allows. They
                // are OCC_AUTO_ON_LEVEL, OCC_AUTO_OFF and OUT_1 to OUT_5.
                case LEDR1200v38Def.OCC_AUTO_ON_LEVEL:
                case LEDR1200v38Def.OCC_AUTO_OFF:
                case LEDR1200v38Def.OUT_1:
                case LEDR1200v38Def.OUT_2:
                case LEDR1200v38Def.OUT_3:
                case LEDR1200v38Def.OUT_4:
                case LEDR1200v38Def.OUT_5:
                    ret = 128;
                    break;
                // The other nine one-byte entries may use the full byte, up to 255.
                case LEDR1200v38Def.OCC_AUTO_ON:
                case LEDR1200v38Def.MODE_AFTER_PWR_LOSS:
                case LEDR1200v38Def.DAYLIGHT_MODE:
                case LEDR1200v38Def.REPEATER_FUNC:
                case LEDR1200v38Def.ENABLE_DEBUG:
                case LEDR1200v38Def.ENABLE_LINK_CHECKER:
                case LEDR1200v38Def.SWITCH_DIMMING:
                case LEDR1200v38Def.REPEATER_FILTER_ID_LINKED:
                case LEDR1200v38Def.LIGHT_VS_OUTPUT_LEARN:
                    ret = 255;
                    break;
                // Unlisted indexes get a limit of 0, matching the size of 0 that GetSize returns
                // for them.
                default:
                    ret = 0;
                    break;
            }

            return ret;
        }

        /// <summary>
        /// Casts the index to LEDR1200v38Def and delegates to EnumHelper, so the text comes from
        /// the enumeration definition rather than from this class. Like the other index methods, it
        /// does not validate the index before the cast.
        /// </summary>
        public override string GetDescription(uint index)
        {
            return EnumHelper<LEDR1200v38Def>.GetEnumDescription((LEDR1200v38Def)index);
        }

        #endregion

        #region LEDR1200 Specific getter/setter

        /// <summary>
        /// Every backing field in both property sets is a nullable double that starts as null. Null
        /// marks a setting that has no value yet, separate from a stored 0.
        /// </summary>
        private double? _rockerSwitchUp;
        /// <summary>
        /// Same pattern throughout: the getter returns the field, and the setter stores the value
        /// and raises a notification with the property's own name. Per GetSize and GetMax, this
        /// setting is a two-byte entry limited to 65535.
        /// </summary>
        public double? RockerSwitchUp
        {
            get { return _rockerSwitchUp; }
            set
            {
                // The field is written before the notification is raised, so any handler that
                // reads the property back during the notification sees the new value.
                _rockerSwitchUp = value;
                // The setter stores whatever it is given, including null, fractions or values
                // above GetMax, and notifies even when the value is unchanged. The name string
                // must match the property exactly, or listeners bound to it will not refresh.
                OnPropertyChanged("RockerSwitchUp");
            }
        }

        private double? _rockerSwitchDown;
        public double? RockerSwitchDown
        {
            get { return _rockerSwitchDown; }
            set
            {
                _rockerSwitchDown = value;
                OnPropertyChanged("RockerSwitchDown");
            }
        }

        private double? _relayDelay;
        public double? RelayDelay
        {
            get { return _relayDelay; }
            set
            {
                _relayDelay = value;
                OnPropertyChanged("RelayDelay");
            }
        }

        private double? _sensorRampUp;
        public double? SensorRampUp
        {
            get { return _sensorRampUp; }
            set
            {
                _sensorRampUp = value;
                OnPropertyChanged("SensorRampUp");
            }
        }

        private double? _sensorRampDown;
        public double? SensorRampDown
        {
            get { return _sensorRampDown; }
            set
            {
                _sensorRampDown = value;
                OnPropertyChanged("SensorRampDown");
            }
        }

        private double? _minVoltage;
        public double? MinVoltage
        {
            get { return _minVoltage; }
            set
            {
                _minVoltage = value;
                OnPropertyChanged("MinVoltage");
            }
        }

        private double? _maxVoltage;
        public double? MaxVoltage
        {
            get { return _maxVoltage; }
            set
            {
                _maxVoltage = value;
                OnPropertyChanged("MaxVoltage");
            }
        }

        /// <summary>
        /// OccAutoOn is a one-byte entry with a limit of 255, but it is held as a double like every
        /// other setting.
        /// </summary>
        private double? _occAutoOn;
        public double? OccAutoOn
        {
            get { return _occAutoOn; }
            set
            {
                _occAutoOn = value;
                OnPropertyChanged("OccAutoOn");
            }
        }

        /// <summary>
        /// OccAutoOnLevel is one of the seven one-byte entries limited to 128.
        /// </summary>
        private double? _occAutoOnLevel;
        public double? OccAutoOnLevel
        {
            get { return _occAutoOnLevel; }
            set
            {
                _occAutoOnLevel = value;
                OnPropertyChanged("OccAutoOnLevel");
            }
        }

        private double? _occAutoOff;
        public double? OccAutoOff
        {
            get { return _occAutoOff; }
            set
            {
                _occAutoOff = value;
                OnPropertyChanged("OccAutoOff");
            }
        }

        /// <summary>
        /// OccAutoOffTimer is one of the six four-byte timer entries, limited to 4294967 by GetMax.
        /// </summary>
        private double? _occAutoOffTimer;
        public double? OccAutoOffTimer
        {
            get { return _occAutoOffTimer; }
            set
            {
                _occAutoOffTimer = value;
                OnPropertyChanged("OccAutoOffTimer");
            }
        }

        private double? _occGraceTimer;
        public double? OccGraceTimer
        {
            get { return _occGraceTimer; }
            set
            {
                _occGraceTimer = value;
                OnPropertyChanged("OccGraceTimer");
            }
        }

        /// <summary>
        /// The backing field's spelling differs from the property name. The notification string and
        /// the GetIndex labels use the property name, PhotoOnThresh.
        /// </summary>
        private double? _photoOnTresh;
        /// <summary>
        /// Two-byte entry, limited to 65535, and resolved by GetIndex to PHOTO_ON_TRESH.
        /// </summary>
        public double? PhotoOnThresh
        {
            get { return _photoOnTresh; }
            set
            {
                _photoOnTresh = value;
                OnPropertyChanged("PhotoOnThresh");
            }
        }

        private double? _photoOffTresh;
        public double? PhotoOffThresh
        {
            get { return _photoOffTresh; }
            set
            {
                _photoOffTresh = value;
                OnPropertyChanged("PhotoOffThresh");
            }
        }

        /// <summary>
        /// LLSOverrideTime resolves to LLS_OVERRIDE_TIMER, a four-byte timer entry.
        /// </summary>
        private double? _llsOverrideTime;
        public double? LLSOverrideTime
        {
            get { return _llsOverrideTime; }
            set
            {
                _llsOverrideTime = value;
                OnPropertyChanged("LLSOverrideTime");
            }
        }

        private double? _occOverrideTime;
        public double? OccOverrideTime
        {
            get { return _occOverrideTime; }
            set
            {
                _occOverrideTime = value;
                OnPropertyChanged("OccOverrideTime");
            }
        }

        private double? _rockerAutoOffTimer;
        public double? RockerAutoOffTimer
        {
            get { return _rockerAutoOffTimer; }
            set
            {
                _rockerAutoOffTimer = value;
                OnPropertyChanged("RockerAutoOffTimer");
            }
        }

        /// <summary>
        /// One-byte entry with a limit of 255, resolved from "ModeAfterPowerLoss" to
        /// MODE_AFTER_PWR_LOSS.
        /// </summary>
        private double? _modeAfterPowerLoss;
        public double? ModeAfterPowerLoss
        {
            get { return _modeAfterPowerLoss; }
            set
            {
                _modeAfterPowerLoss = value;
                OnPropertyChanged("ModeAfterPowerLoss");
            }
        }


        /// <summary>
        /// DayMode resolves to DAYLIGHT_MODE, a one-byte entry limited to 255.
        /// </summary>
        private double? _dayMode;
        public double? DayMode
        {
            get { return _dayMode; }
            set
            {
                _dayMode = value;
                OnPropertyChanged("DayMode");
            }
        }


        /// <summary>
        /// Lev1 to Lev5 each map to LEV_1 to LEV_5, all two-byte entries limited to 65535.
        /// </summary>
        private double? _lev1;
        public double? Lev1
        {
            get { return _lev1; }
            set
            {
                _lev1 = value;
                OnPropertyChanged("Lev1");
            }
        }


        private double? _lev2;
        public double? Lev2
        {
            get { return _lev2; }
            set
            {
                _lev2 = value;
                OnPropertyChanged("Lev2");
            }
        }


        private double? _lev3;
        public double? Lev3
        {
            get { return _lev3; }
            set
            {
                _lev3 = value;
                OnPropertyChanged("Lev3");
            }
        }

        private double? _lev4;
        public double? Lev4
        {
            get { return _lev4; }
            set
            {
                _lev4 = value;
                OnPropertyChanged("Lev4");
            }
        }


        private double? _lev5;
        public double? Lev5
        {
            get { return _lev5; }
            set
            {
                _lev5 = value;
                OnPropertyChanged("Lev5");
            }
        }

        /// <summary>
        /// Out1 to Out5 each map to OUT_1 to OUT_5, one-byte entries limited to 128 rather than the
        /// full byte.
        /// </summary>
        private double? _out1;
        public double? Out1
        {
            get { return _out1; }
            set
            {
                _out1 = value;
                OnPropertyChanged("Out1");
            }
        }


        private double? _out2;
        public double? Out2
        {
            get { return _out2; }
            set
            {
                _out2 = value;
                OnPropertyChanged("Out2");
            }
        }


        private double? _out3;
        public double? Out3
        {
            get { return _out3; }
            set
            {
                _out3 = value;
                OnPropertyChanged("Out3");
            }
        }


        private double? _out4;
        public double? Out4
        {
            get { return _out4; }
            set
            {
                _out4 = value;
                OnPropertyChanged("Out4");
            }
        }


        private double? _out5;
        public double? Out5
        {
            get { return _out5; }
            set
            {
                _out5 = value;
                OnPropertyChanged("Out5");
            }
        }


        /// <summary>
        /// Ramp12, Ramp23, Ramp34 and Ramp45 map to RAMP_12 to RAMP_45, all two-byte entries
        /// limited to 65535.
        /// </summary>
        private double? _ramp12;
        public double? Ramp12
        {
            get { return _ramp12; }
            set
            {
                _ramp12 = value;
                OnPropertyChanged("Ramp12");
            }
        }


        private double? _ramp23;
        public double? Ramp23
        {
            get { return _ramp23; }
            set
            {
                _ramp23 = value;
                OnPropertyChanged("Ramp23");
            }
        }


        private double? _ramp34;
        public double? Ramp34
        {
            get { return _ramp34; }
            set
            {
                _ramp34 = value;
                OnPropertyChanged("Ramp34");
            }
        }


        private double? _ramp45;
        public double? Ramp45
        {
            get { return _ramp45; }
            set
            {
                _ramp45 = value;
                OnPropertyChanged("Ramp45");
            }
        }



        /// <summary>
        /// StatusMsgTimer is a four-byte timer entry limited to 4294967.
        /// </summary>
        private double? _statusMsgTimer;
        public double? StatusMsgTimer
        {
            get { return _statusMsgTimer; }
            set
            {
                _statusMsgTimer = value;
                OnPropertyChanged("StatusMsgTimer");
            }
        }

        /// <summary>
        /// RepeaterFunc, EnableDebug and EnableLinkChecker are one-byte entries, each limited to
        /// 255.
        /// </summary>
        private double? _repeaterFunc;
        public double? RepeaterFunc
        {
            get { return _repeaterFunc; }
            set
            {
                _repeaterFunc = value;
                OnPropertyChanged("RepeaterFunc");
            }
        }

        private double? _enableDebug;
        public double? EnableDebug
        {
            get { return _enableDebug; }
            set
            {
                _enableDebug = value;
                OnPropertyChanged("EnableDebug");
            }
        }

        private double? _enableLinkChecker;
        public double? EnableLinkChecker
        {
            get { return _enableLinkChecker; }
            set
            {
                _enableLinkChecker = value;
                OnPropertyChanged("EnableLinkChecker");
            }
        }

        /// <summary>
        /// This and the next four backing fields start with a capital letter. The properties and
        /// notification strings still use the names GetIndex matches, such as "RockerDimmerRampUp".
        /// </summary>
        private double? _RockerDimmerRampUp;
        /// <summary>
        /// Maps to ROCKER_DIMMER_RAMP_UP, a two-byte entry limited to 65535.
        /// </summary>
        public double? RockerDimmerRampUp
        {
            get { return _RockerDimmerRampUp; }
            set
            {
                _RockerDimmerRampUp = value;
                OnPropertyChanged("RockerDimmerRampUp");
            }
        }

        private double? _RockerDimmerRampDown;
        public double? RockerDimmerRampDown
        {
            get { return _RockerDimmerRampDown; }
            set
            {
                _RockerDimmerRampDown = value;
                OnPropertyChanged("RockerDimmerRampDown");
            }
        }

        /// <summary>
        /// SwitchDimming maps to SWITCH_DIMMING, a one-byte entry limited to 255.
        /// </summary>
        private double? _SwitchDimming;
        public double? SwitchDimming
        {
            get { return _SwitchDimming; }
            set
            {
                _SwitchDimming = value;
                OnPropertyChanged("SwitchDimming");
            }
        }

        private double? _RepeaterFilterIDLinked;
        public double? RepeaterFilterIDLinked
        {
            get { return _RepeaterFilterIDLinked; }
            set
            {
                _RepeaterFilterIDLinked = value;
                OnPropertyChanged("RepeaterFilterIDLinked");
            }
        }

        /// <summary>
        /// LightVsOutputLearn maps to LIGHT_VS_OUTPUT_LEARN, a one-byte entry limited to 255. It is
        /// the last setting in the plain set.
        /// </summary>
        private double? _LightVsOutputLearn;
        public double? LightVsOutputLearn
        {
            get { return _LightVsOutputLearn; }
            set
            {
                _LightVsOutputLearn = value;
                OnPropertyChanged("LightVsOutputLearn");
            }
        }


        #endregion

        #region CH CONFIG LED R1200

        #region CH PROPTERIES
        /// <summary>
        /// The "Ch" set repeats each plain setting with its own independent field. Writing
        /// ChRockerSwitchUp leaves RockerSwitchUp untouched, even though GetIndex resolves both
        /// names to ROCKER_RAMP_UP.
        /// </summary>
        private double? _chRockerSwitchUp;
        /// <summary>
        /// Same getter and setter pattern as the plain set. The notification name carries the "Ch"
        /// prefix, which GetIndex also accepts.
        /// </summary>
        public double? ChRockerSwitchUp
        {
            get { return _chRockerSwitchUp; }
            set
            {
                _chRockerSwitchUp = value;
                OnPropertyChanged("ChRockerSwitchUp");
            }
        }

        private double? _chRockerSwitchDown;
        public double? ChRockerSwitchDown
        {
            get { return _chRockerSwitchDown; }
            set
            {
                _chRockerSwitchDown = value;
                OnPropertyChanged("ChRockerSwitchDown");
            }
        }

        private double? _chRelayDelay;
        public double? ChRelayDelay
        {
            get { return _chRelayDelay; }
            set
            {
                _chRelayDelay = value;
                OnPropertyChanged("ChRelayDelay");
            }
        }

        private double? _chSensorRampUp;
        public double? ChSensorRampUp
        {
            get { return _chSensorRampUp; }
            set
            {
                _chSensorRampUp = value;
                OnPropertyChanged("ChSensorRampUp");
            }
        }

        private double? _chSensorRampDown;
        public double? ChSensorRampDown
        {
            get { return _chSensorRampDown; }
            set
            {
                _chSensorRampDown = value;
                OnPropertyChanged("ChSensorRampDown");
            }
        }

        private double? _chMinVoltage;
        public double? ChMinVoltage
        {
            get { return _chMinVoltage; }
            set
            {
                _chMinVoltage = value;
                OnPropertyChanged("ChMinVoltage");
            }
        }

        private double? _chMaxVoltage;
        public double? ChMaxVoltage
        {
            get { return _chMaxVoltage; }
            set
            {
                _chMaxVoltage = value;
                OnPropertyChanged("ChMaxVoltage");
            }
        }

        /// <summary>
        /// ChOccAutoOn shares OCC_AUTO_ON with OccAutoOn, so both report size 1 and limit 255.
        /// </summary>
        private double? _chOccAutoOn;
        public double? ChOccAutoOn
        {
            get { return _chOccAutoOn; }
            set
            {
                _chOccAutoOn = value;
                OnPropertyChanged("ChOccAutoOn");
            }
        }

        private double? _chOccAutoOnLevel;
        public double? ChOccAutoOnLevel
        {
            get { return _chOccAutoOnLevel; }
            set
            {
                _chOccAutoOnLevel = value;
                OnPropertyChanged("ChOccAutoOnLevel");
            }
        }

        private double? _chOccAutoOff;
        public double? ChOccAutoOff
        {
            get { return _chOccAutoOff; }
            set
            {
                _chOccAutoOff = value;
                OnPropertyChanged("ChOccAutoOff");
            }
        }

        /// <summary>
        /// ChOccAutoOffTimer shares OCC_AUTO_OFF_TIMER with the plain property, a four-byte entry
        /// limited to 4294967.
        /// </summary>
        private double? _chOccAutoOffTimer;
        public double? ChOccAutoOffTimer
        {
            get { return _chOccAutoOffTimer; }
            set
            {
                _chOccAutoOffTimer = value;
                OnPropertyChanged("ChOccAutoOffTimer");
            }
        }

        private double? _chOccGraceTimer;
        public double? ChOccGraceTimer
        {
            get { return _chOccGraceTimer; }
            set
            {
                _chOccGraceTimer = value;
                OnPropertyChanged("ChOccGraceTimer");
            }
        }


        /// <summary>
        /// Unlike its neighbours, this backing field starts with "_Ch". The notification string is
        /// still the property name, ChPhotoOnThresh.
        /// </summary>
        private double? _ChPhotoOnThresh;
        public double? ChPhotoOnThresh
        {
            get { return _ChPhotoOnThresh; }
            set
            {
                _ChPhotoOnThresh = value;
                OnPropertyChanged("ChPhotoOnThresh");
            }
        }

        private double? _chPhotoOffThresh;
        public double? ChPhotoOffThresh
        {
            get { return _chPhotoOffThresh; }
            set
            {
                _chPhotoOffThresh = value;
                OnPropertyChanged("ChPhotoOffThresh");
            }
        }

        private double? _chLLSOverrideTime;
        public double? ChLLSOverrideTime
        {
            get { return _chLLSOverrideTime; }
            set
            {
                _chLLSOverrideTime = value;
                OnPropertyChanged("ChLLSOverrideTime");
            }
        }

        private double? _chOccOverrideTime;
        public double? ChOccOverrideTime
        {
            get { return _chOccOverrideTime; }
            set
            {
                _chOccOverrideTime = value;
                OnPropertyChanged("ChOccOverrideTime");
            }
        }

        private double? _chRockerAutoOffTimer;
        public double? ChRockerAutoOffTimer
        {
            get { return _chRockerAutoOffTimer; }
            set
            {
                _chRockerAutoOffTimer = value;
                OnPropertyChanged("ChRockerAutoOffTimer");
            }
        }

        /// <summary>
        /// ChModeAfterPowerLoss resolves to MODE_AFTER_PWR_LOSS, one byte, limit 255.
        /// </summary>
        private double? _chModeAfterPowerLoss;
        public double? ChModeAfterPowerLoss
        {
            get { return _chModeAfterPowerLoss; }
            set
            {
                _chModeAfterPowerLoss = value;
                OnPropertyChanged("ChModeAfterPowerLoss");
            }
        }


        private double? _chDayMode;
        public double? ChDayMode
        {
            get { return _chDayMode; }
            set
            {
                _chDayMode = value;
                OnPropertyChanged("ChDayMode");
            }
        }


        /// <summary>
        /// ChLev1 to ChLev5 resolve to the same LEV_1 to LEV_5 indexes as Lev1 to Lev5: two bytes
        /// each, limit 65535.
        /// </summary>
        private double? _chLev1;
        public double? ChLev1
        {
            get { return _chLev1; }
            set
            {
                _chLev1 = value;
                OnPropertyChanged("ChLev1");
            }
        }


        private double? _chLev2;
        public double? ChLev2
        {
            get { return _chLev2; }
            set
            {
                _chLev2 = value;
                OnPropertyChanged("ChLev2");
            }
        }


        private double? _chLev3;
        public double? ChLev3
        {
            get { return _chLev3; }
            set
            {
                _chLev3 = value;
                OnPropertyChanged("ChLev3");
            }
        }

        private double? _chLev4;
        public double? ChLev4
        {
            get { return _chLev4; }
            set
            {
                _chLev4 = value;
                OnPropertyChanged("ChLev4");
            }
        }


        private double? _chLev5;
        public double? ChLev5
        {
            get { return _chLev5; }
            set
            {
                _chLev5 = value;
                OnPropertyChanged("ChLev5");
            }
        }

        /// <summary>
        /// ChOut1 to ChOut5 resolve to OUT_1 to OUT_5: one byte each, limit 128.
        /// </summary>
        private double? _chOut1;
        public double? ChOut1
        {
            get { return _chOut1; }
            set
            {
                _chOut1 = value;
                OnPropertyChanged("ChOut1");
            }
        }


        private double? _chOut2;
        public double? ChOut2
        {
            get { return _chOut2; }
            set
            {
                _chOut2 = value;
                OnPropertyChanged("ChOut2");
            }
        }


        private double? _chOut3;
        public double? ChOut3
        {
            get { return _chOut3; }
            set
            {
                _chOut3 = value;
                OnPropertyChanged("ChOut3");
            }
        }


        private double? _chOut4;
        public double? ChOut4
        {
            get { return _chOut4; }
            set
            {
                _chOut4 = value;
                OnPropertyChanged("ChOut4");
            }
        }


        private double? _chOut5;
        public double? ChOut5
        {
            get { return _chOut5; }
            set
            {
                _chOut5 = value;
                OnPropertyChanged("ChOut5");
            }
        }


        /// <summary>
        /// ChRamp12 to ChRamp45 resolve to RAMP_12 to RAMP_45: two bytes each, limit 65535.
        /// </summary>
        private double? _chRamp12;
        public double? ChRamp12
        {
            get { return _chRamp12; }
            set
            {
                _chRamp12 = value;
                OnPropertyChanged("ChRamp12");
            }
        }


        private double? _chRamp23;
        public double? ChRamp23
        {
            get { return _chRamp23; }
            set
            {
                _chRamp23 = value;
                OnPropertyChanged("ChRamp23");
            }
        }


        private double? _chRamp34;
        public double? ChRamp34
        {
            get { return _chRamp34; }
            set
            {
                _chRamp34 = value;
                OnPropertyChanged("ChRamp34");
            }
        }


        private double? _chRamp45;
        public double? ChRamp45
        {
            get { return _chRamp45; }
            set
            {
                _chRamp45 = value;
                OnPropertyChanged("ChRamp45");
            }
        }



        /// <summary>
        /// ChStatusMsgTimer resolves to STATUS_MSG_TIMER, a four-byte entry limited to 4294967.
        /// </summary>
        private double? _chStatusMsgTimer;
        public double? ChStatusMsgTimer
        {
            get { return _chStatusMsgTimer; }
            set
            {
                _chStatusMsgTimer = value;
                OnPropertyChanged("ChStatusMsgTimer");
            }
        }

        private double? _chRepeaterFunc;
        public double? ChRepeaterFunc
        {
            get { return _chRepeaterFunc; }
            set
            {
                _chRepeaterFunc = value;
                OnPropertyChanged("ChRepeaterFunc");
            }
        }

        private double? _chEnableDebug;
        public double? ChEnableDebug
        {
            get { return _chEnableDebug; }
            set
            {
                _chEnableDebug = value;
                OnPropertyChanged("ChEnableDebug");
            }
        }

        private double? _chEnableLinkChecker;
        public double? ChEnableLinkChecker
        {
            get { return _chEnableLinkChecker; }
            set
            {
                _chEnableLinkChecker = value;
                OnPropertyChanged("ChEnableLinkChecker");
            }
        }

        /// <summary>
        /// ChRockerDimmerRampUp and ChRockerDimmerRampDown resolve to the two-byte rocker dimmer
        /// ramp entries, each limited to 65535.
        /// </summary>
        private double? _chRockerDimmerRampUp;
        public double? ChRockerDimmerRampUp
        {
            get { return _chRockerDimmerRampUp; }
            set
            {
                _chRockerDimmerRampUp = value;
                OnPropertyChanged("ChRockerDimmerRampUp");
            }
        }

        private double? _chRockerDimmerRampDown;
        public double? ChRockerDimmerRampDown
        {
            get { return _chRockerDimmerRampDown; }
            set
            {
                _chRockerDimmerRampDown = value;
                OnPropertyChanged("ChRockerDimmerRampDown");
            }
        }

        private double? _chSwitchDimming;
        public double? ChSwitchDimming
        {
            get { return _chSwitchDimming; }
            set
            {
                _chSwitchDimming = value;
                OnPropertyChanged("ChSwitchDimming");
            }
        }

        private double? _chRepeaterFilterIDLinked;
        public double? ChRepeaterFilterIDLinked
        {
            get { return _chRepeaterFilterIDLinked; }
            set
            {
                _chRepeaterFilterIDLinked = value;
                OnPropertyChanged("ChRepeaterFilterIDLinked");
            }
        }

        /// <summary>
        /// The final "Ch" setting resolves to LIGHT_VS_OUTPUT_LEARN, one byte, limit 255. Both sets
        /// end with the same 42 settings, matching the 42 name pairs in GetIndex.
        /// </summary>
        private double? _chLightVsOutputLearn;
        public double? ChLightVsOutputLearn
        {
            get { return _chLightVsOutputLearn; }
            set
            {
                // As in every setter here, the value is stored unchecked and the notification
                // follows. Range checks against GetMax, if any, must happen outside these
                // properties.
                _chLightVsOutputLearn = value;
                OnPropertyChanged("ChLightVsOutputLearn");
            }
        }


        #endregion
        #endregion
    }
}
