/*
 * Holds one device configuration as two parallel sets of 37 nullable values, each exposed as a
 * property that raises a change notification, and answers per-parameter metadata queries for the
 * ConfigList base class. A property name, plain or Ch-prefixed, is turned into a LEDR1100v38Def
 * index by GetIndex. That index then feeds GetSize for the field width in bytes, GetMax for the
 * upper limit and GetDescription for the enum's description text. Both names of a pair share one
 * index, so they share width, limit and description while keeping separate stored values. The
 * lookup methods keep no state and never read the stored values, so they can be called in any
 * order, and unknown names or indices fall through to 0.
 */
using System;
using System.Windows;

using WPFPageSwitch.ConfigList.Definition;

namespace WPFPageSwitch.ConfigList
{
    /// <summary>
    /// Marks the type for runtime serialization, so all 74 backing fields, both sets of 37, are
    /// written and read with the object, and a property that was never assigned travels as null.
    /// </summary>
    [Serializable()]
    public class LEDR1100Config : ConfigList
    {
        /// <summary>
        /// Backing store for the first set of 37 parameters, one for each LEDR1100v38Def member
        /// that GetIndex can return. Each field starts as null until its property is set, so a
        /// parameter never assigned reads as null, not 0. The values are doubles even though
        /// GetSize gives every parameter a whole-byte width, and nothing in this class rounds or
        /// clamps them.
        /// </summary>
        private double? _rockerSwitchUp;
        private double? _rockerSwitchDown;
        private double? _relayDelay;
        private double? _sensorRampUp;
        private double? _sensorRampDown;
        private double? _minVoltage;
        private double? _maxVoltage;
        private double? _occAutoOn;
        private double? _occAutoOnLevel;
        private double? _occAutoOff;
        private double? _occAutoOffTimer;
        private double? _occGraceTimer;
        private double? _photoOnTresh;
        private double? _photoOffTresh;
        private double? _llsOverrideTime;
        private double? _occOverrideTime;
        private double? _rockerAutoOffTimer;
        private double? _modeAfterPowerLoss;
        private double? _dayMode;
        private double? _lev1;
        private double? _lev2;
        private double? _lev3;
        private double? _lev4;
        private double? _lev5;
        private double? _out1;
        private double? _out2;
        private double? _out3;
        private double? _out4;
        private double? _out5;
        private double? _ramp12;
        private double? _ramp23;
        private double? _ramp34;
        private double? _ramp45;
        private double? _statusMsgTimer;
        private double? _repeaterFunc;
        private double? _enableDebug;
        private double? _enableLinkChecker;

        /// <summary>
        /// Backing store for the Ch-prefixed set, matching the first set field for field. GetIndex
        /// sends each Ch name to the same index as its unprefixed twin, so a pair shares one width,
        /// limit and description but holds two independent values.
        /// </summary>
        private double? _chRockerSwitchUp;
        private double? _chRockerSwitchDown;
        private double? _chRelayDelay;
        private double? _chSensorRampUp;
        private double? _chSensorRampDown;
        private double? _chMinVoltage;
        private double? _chMaxVoltage;
        private double? _chOccAutoOn;
        private double? _chOccAutoOnLevel;
        private double? _chOccAutoOff;
        private double? _chOccAutoOffTimer;
        private double? _chOccGraceTimer;
        private double? _ChPhotoOnThresh;
        private double? _chPhotoOffThresh;
        private double? _chLLSOverrideTime;
        private double? _chOccOverrideTime;
        private double? _chRockerAutoOffTimer;
        private double? _chModeAfterPowerLoss;
        private double? _chDayMode;
        private double? _chLev1;
        private double? _chLev2;
        private double? _chLev3;
        private double? _chLev4;
        private double? _chLev5;
        private double? _chOut1;
        private double? _chOut2;
        private double? _chOut3;
        private double? _chOut4;
        private double? _chOut5;
        private double? _chRamp12;
        private double? _chRamp23;
        private double? _chRamp34;
        private double? _chRamp45;
        private double? _chStatusMsgTimer;
        private double? _chRepeaterFunc;
        private double? _chEnableDebug;
        private double? _chEnableLinkChecker;

        // Default Constructor
        public LEDR1100Config()
        {
        }

        /// <summary>
        /// Maps a property name to the LEDR1100v38Def member it belongs to, returned as UInt32 so
        /// callers can pass it straight into GetSize, GetMax and GetDescription. The plain and the
        /// Ch-prefixed name of a parameter fall through to the same return; for example "Lev3" and
        /// "ChLev3" both yield LEV_3.
        /// </summary>
        public override UInt32 GetIndex(string propname)
        {
            // Matching is exact and case-sensitive against the same strings the setters below pass
            // to OnPropertyChanged, so renaming a property without changing its case label here
            // breaks the lookup for it. A null propname matches no case and reaches the final
            // return.
            switch (propname)
            {
                case "RockerSwitchUp":
                case "ChRockerSwitchUp": return (UInt32)LEDR1100v38Def.ROCKER_RAMP_UP;
                case "RockerSwitchDown":
                case "ChRockerSwitchDown": return (UInt32)LEDR1100v38Def.ROCKER_RAMP_DOWN;
                case "RelayDelay":
                case "ChRelayDelay": return (UInt32)LEDR1100v38Def.RELAY_DELAY;
                case "SensorRampUp":
                case "ChSensorRampUp": return (UInt32)LEDR1100v38Def.SENSOR_RAMP_UP;
                case "SensorRampDown":
                case "ChSensorRampDown": return (UInt32)LEDR1100v38Def.SENSOR_RAMP_DOWN;
                case "MinVoltage":
                case "ChMinVoltage": return (UInt32)LEDR1100v38Def.MIN_VOLTAGE;
                case "MaxVoltage":
                case "ChMaxVoltage": return (UInt32)LEDR1100v38Def.MAX_VOLTAGE;
                case "OccAutoOn":
                case "ChOccAutoOn": return (UInt32)LEDR1100v38Def.OCC_AUTO_ON;
                case "OccAutoOnLevel":
                case "ChOccAutoOnLevel": return (UInt32)LEDR1100v38Def.OCC_AUTO_ON_LEVEL;
                case "OccAutoOff":
                case "ChOccAutoOff": return (UInt32)LEDR1100v38Def.OCC_AUTO_OFF;
                case "OccAutoOffTimer":
                case "ChOccAutoOffTimer": return (UInt32)LEDR1100v38Def.OCC_AUTO_OFF_TIMER;
                case "OccGraceTimer":
                case "ChOccGraceTimer": return (UInt32)LEDR1100v38Def.OCC_GRACE_TIMER;
                // These labels spell Thresh while the enum members spell TRESH; the labels must
                // match the property names, not the enum member names.
                case "PhotoOnThresh":
                case "ChPhotoOnThresh": return (UInt32)LEDR1100v38Def.PHOTO_ON_TRESH;
                case "PhotoOffThresh":
                case "ChPhotoOffThresh": return (UInt32)LEDR1100v38Def.PHOTO_OFF_TRESH;
                case "LLSOverrideTime":
                case "ChLLSOverrideTime": return (UInt32)LEDR1100v38Def.LLS_OVERRIDE_TIMER;
                case "OccOverrideTime":
                case "ChOccOverrideTime": return (UInt32)LEDR1100v38Def.OCC_OVERRIDE_TIMER;
                case "RockerAutoOffTimer":
                case "ChRockerAutoOffTimer": return (UInt32)LEDR1100v38Def.ROCKER_AUTO_OFF_TIMER;
                case "ModeAfterPowerLoss":
                case "ChModeAfterPowerLoss": return (UInt32)LEDR1100v38Def.MODE_AFTER_PWR_LOSS;
                case "DayMode":
                case "ChDayMode": return (UInt32)LEDR1100v38Def.DAYLIGHT_MODE;
                case "Lev1":
                case "ChLev1": return (UInt32)LEDR1100v38Def.LEV_1;
                case "Lev2":
                case "ChLev2": return (UInt32)LEDR1100v38Def.LEV_2;
                case "Lev3":
                case "ChLev3": return (UInt32)LEDR1100v38Def.LEV_3;
                case "Lev4":
                case "ChLev4": return (UInt32)LEDR1100v38Def.LEV_4;
                case "Lev5":
                case "ChLev5": return (UInt32)LEDR1100v38Def.LEV_5;
                case "Out1":
                case "ChOut1": return (UInt32)LEDR1100v38Def.OUT_1;
                case "Out2":
                case "ChOut2": return (UInt32)LEDR1100v38Def.OUT_2;
                case "Out3":
                case "ChOut3": return (UInt32)LEDR1100v38Def.OUT_3;
                case "Out4":
                case "ChOut4": return (UInt32)LEDR1100v38Def.OUT_4;
                case "Out5":
                case "ChOut5": return (UInt32)LEDR1100v38Def.OUT_5;
                case "Ramp12":
                case "ChRamp12": return (UInt32)LEDR1100v38Def.RAMP_12;
                case "Ramp23":
                case "ChRamp23": return (UInt32)LEDR1100v38Def.RAMP_23;
                case "Ramp34":
                case "ChRamp34": return (UInt32)LEDR1100v38Def.RAMP_34;
                case "Ramp45":
                case "ChRamp45": return (UInt32)LEDR1100v38Def.RAMP_45;
                case "StatusMsgTimer":
                case "ChStatusMsgTimer": return (UInt32)LEDR1100v38Def.STATUS_MSG_TIMER;
                case "RepeaterFunc":
                case "ChRepeaterFunc": return (UInt32)LEDR1100v38Def.REPEATER_FUNC;
                case "EnableDebug":
                case "ChEnableDebug": return (UInt32)LEDR1100v38Def.ENABLE_DEBUG;
                case "EnableLinkChecker":
                case "ChEnableLinkChecker": return (UInt32)LEDR1100v38Def.ENABLE_LINK_CHECKER;
            }

            // Any name not listed, including null or a misspelled one, ends here with 0. GetSize
            // and GetMax also return 0 from their default branches.
            return 0;
        }

        /// <summary>
        /// Returns the width in bytes of a parameter: 1, 2 or 4. Each of the 37 members GetIndex
        /// can return has an explicit case, so a width of 0 only comes from the default branch,
        /// meaning an index that none of these cases matches.
        /// </summary>
        public override UInt32 GetSize(UInt32 index)
        {
            // The cast from uint to the enum is unchecked, so any number converts and an unmatched
            // one reaches default rather than throwing.
            switch ((LEDR1100v38Def)index)
            {
                case LEDR1100v38Def.RELAY_DELAY:
                case LEDR1100v38Def.OCC_AUTO_ON:
                case LEDR1100v38Def.OCC_AUTO_ON_LEVEL:
                case LEDR1100v38Def.OCC_AUTO_OFF:
                case LEDR1100v38Def.MODE_AFTER_PWR_LOSS:
                case LEDR1100v38Def.DAYLIGHT_MODE:
                case LEDR1100v38Def.OUT_1:
                case LEDR1100v38Def.OUT_2:
                case LEDR1100v38Def.OUT_3:
                case LEDR1100v38Def.OUT_4:
                case LEDR1100v38Def.OUT_5:
                case LEDR1100v38Def.REPEATER_FUNC:
                case LEDR1100v38Def.ENABLE_DEBUG:
                case LEDR1100v38Def.ENABLE_LINK_CHECKER:
                    // Every member in this group has a GetMax of 0xFF or 0x80, both within one
                    // byte, so the width and the limit agree.
                    return 1;

                case LEDR1100v38Def.ROCKER_RAMP_UP:
                case LEDR1100v38Def.ROCKER_RAMP_DOWN:
                case LEDR1100v38Def.SENSOR_RAMP_UP:
                case LEDR1100v38Def.SENSOR_RAMP_DOWN:
                case LEDR1100v38Def.MIN_VOLTAGE:
                case LEDR1100v38Def.MAX_VOLTAGE:
                case LEDR1100v38Def.PHOTO_ON_TRESH:
                case LEDR1100v38Def.PHOTO_OFF_TRESH:
                case LEDR1100v38Def.LEV_1:
                case LEDR1100v38Def.LEV_2:
                case LEDR1100v38Def.LEV_3:
                case LEDR1100v38Def.LEV_4:
                case LEDR1100v38Def.LEV_5:
                case LEDR1100v38Def.RAMP_12:
                case LEDR1100v38Def.RAMP_23:
                case LEDR1100v38Def.RAMP_34:
                case LEDR1100v38Def.RAMP_45:
                    // Every member in this group has a GetMax of 0xFFFF (65535), the largest value
                    // a 16-bit field holds.
                    return 2;

                case LEDR1100v38Def.OCC_AUTO_OFF_TIMER:
                case LEDR1100v38Def.OCC_GRACE_TIMER:
                case LEDR1100v38Def.LLS_OVERRIDE_TIMER:
                case LEDR1100v38Def.OCC_OVERRIDE_TIMER:
                case LEDR1100v38Def.ROCKER_AUTO_OFF_TIMER:
                case LEDR1100v38Def.STATUS_MSG_TIMER:
                    // These are exactly the six members GetMax caps at 4294967, a value that does
                    // not fit in two bytes (65535 < 4294967) but stays far below the 4-byte
                    // maximum of 4294967295.
                    return 4;

                default:
                    return 0;
            }
        }

        /// <summary>
        /// Returns the upper limit for a parameter index as a raw integer whose size agrees with
        /// GetSize: one-byte members top out at 0xFF or 0x80, two-byte members at 0xFFFF, four-byte
        /// members at 4294967. No lower limit is given here, and this class does not apply the
        /// limit to the stored values itself.
        /// </summary>
        public override uint GetMax(uint index)
        {
            // Cases are grouped by limit rather than in GetSize's order. Each of the 37 members
            // GetIndex can return appears once, so adding a parameter means adding it to GetIndex,
            // GetSize and here.
            switch ((LEDR1100v38Def)index)
            {
                case LEDR1100v38Def.ROCKER_RAMP_UP:
                case LEDR1100v38Def.ROCKER_RAMP_DOWN:
                    return 0x0000FFFF;

                case LEDR1100v38Def.RELAY_DELAY:
                    return 0x000000FF;

                case LEDR1100v38Def.SENSOR_RAMP_UP:
                case LEDR1100v38Def.SENSOR_RAMP_DOWN:
                    return 0x0000FFFF;

                case LEDR1100v38Def.MIN_VOLTAGE:
                case LEDR1100v38Def.MAX_VOLTAGE:
                    return 0x0000FFFF;

                case LEDR1100v38Def.OCC_AUTO_ON:
                    return 0x000000FF;


                case LEDR1100v38Def.OCC_AUTO_ON_LEVEL:
                case LEDR1100v38Def.OCC_AUTO_OFF:
                    // 0x80 is 128, a lower cap than the other one-byte members. For example, an
                    // OccAutoOff value of 200 fits in the byte but exceeds this limit.
                    return 0x00000080;

                case LEDR1100v38Def.OCC_AUTO_OFF_TIMER:
                case LEDR1100v38Def.OCC_GRACE_TIMER:
                    // The same 4294967 limit is used again for the three timers below and for
                    // STATUS_MSG_TIMER, all of which GetSize sizes at 4 bytes.
                    return 4294967;

                case LEDR1100v38Def.PHOTO_ON_TRESH:
                case LEDR1100v38Def.PHOTO_OFF_TRESH:
                    return 0x0000FFFF;

                case LEDR1100v38Def.LLS_OVERRIDE_TIMER:
                case LEDR1100v38Def.OCC_OVERRIDE_TIMER:
                case LEDR1100v38Def.ROCKER_AUTO_OFF_TIMER:
                    return 4294967;

                case LEDR1100v38Def.MODE_AFTER_PWR_LOSS:
                    return 0x000000FF;   // 255

                case LEDR1100v38Def.DAYLIGHT_MODE:
                    return 0x000000FF;   // 255

                case LEDR1100v38Def.LEV_1:
                case LEDR1100v38Def.LEV_2:
                case LEDR1100v38Def.LEV_3:
                case LEDR1100v38Def.LEV_4:
                case LEDR1100v38Def.LEV_5:
                    return 0x0000FFFF;

                case LEDR1100v38Def.OUT_1:
                case LEDR1100v38Def.OUT_2:
                case LEDR1100v38Def.OUT_3:
                case LEDR1100v38Def.OUT_4:
                case LEDR1100v38Def.OUT_5:
                    // Out1 to Out5 share the 0x80 (128) cap of OCC_AUTO_ON_LEVEL and OCC_AUTO_OFF.
                    return 0x00000080;

                case LEDR1100v38Def.RAMP_12:
                case LEDR1100v38Def.RAMP_23:
                case LEDR1100v38Def.RAMP_34:
                case LEDR1100v38Def.RAMP_45:
                    return 0x0000FFFF;

                case LEDR1100v38Def.STATUS_MSG_TIMER:
                    return 4294967;

                case LEDR1100v38Def.REPEATER_FUNC:
                    // REPEATER_FUNC, ENABLE_DEBUG and ENABLE_LINK_CHECKER each get a separate case
                    // with the same 0xFF limit, the full range of their one-byte field.
                    return 0xFF;

                case LEDR1100v38Def.ENABLE_DEBUG:
                    return 0xFF;

                case LEDR1100v38Def.ENABLE_LINK_CHECKER:
                    return 0xFF;

                default:
                    // Unknown indices report a limit of 0, the same fallback GetSize uses.
                    return 0;
            }
        }

        /// <summary>
        /// Returns the description text attached to the enum member, looked up through EnumHelper.
        /// The index is cast without a range check, so the result for an index outside
        /// LEDR1100v38Def depends on EnumHelper.
        /// </summary>
        public override String GetDescription(UInt32 index)
        {
            return EnumHelper<LEDR1100v38Def>.GetEnumDescription((LEDR1100v38Def)index);
        }

        /// <summary>
        /// Every property below follows this pattern: the getter returns the backing field, and the
        /// setter stores the value and then raises a notification through the inherited
        /// OnPropertyChanged with the property's own name. The setter neither compares against the
        /// old value nor checks GetMax. Assigning the same value twice raises two notifications,
        /// and 70000 is stored even though ROCKER_RAMP_UP is capped at 0xFFFF.
        /// </summary>
        public Double? RockerSwitchUp
        {
            get { return _rockerSwitchUp; }
            set { _rockerSwitchUp = value; OnPropertyChanged("RockerSwitchUp");  }
        }

        public Double? RockerSwitchDown
        {
            get { return _rockerSwitchDown; }
            set { _rockerSwitchDown = value; OnPropertyChanged("RockerSwitchDown"); }
        }

        /// <summary>
        /// RELAY_DELAY is one byte wide with a cap of 0xFF (255). The ramp values above it take two
        /// bytes and allow up to 0xFFFF.
        /// </summary>
        public Double? RelayDelay
        {
            get { return _relayDelay; }
            set { _relayDelay = value; OnPropertyChanged("RelayDelay"); }
        }

        public Double? SensorRampUp
        {
            get { return _sensorRampUp; }
            set { _sensorRampUp = value; OnPropertyChanged("SensorRampUp"); }
        }

        public Double? SensorRampDown
        {
            get { return _sensorRampDown; }
            set { _sensorRampDown = value; OnPropertyChanged("SensorRampDown"); }
        }

        public Double? MinVoltage
        {
            get { return _minVoltage; }
            set { _minVoltage = value; OnPropertyChanged("MinVoltage"); }
        }

        public Double? MaxVoltage
        {
            get { return _maxVoltage; }
            set { _maxVoltage = value; OnPropertyChanged("MaxVoltage"); }
        }

        public Double? OccAutoOn
        {
            get { return _occAutoOn; }
            set { _occAutoOn = value; OnPropertyChanged("OccAutoOn"); }
        }

        /// <summary>
        /// The name string passed to OnPropertyChanged and the label in GetIndex tie this property
        /// to OCC_AUTO_ON_LEVEL, so the two strings must stay identical.
        /// </summary>
        public Double? OccAutoOnLevel
        {
            get { return _occAutoOnLevel; }
            set { _occAutoOnLevel= value; OnPropertyChanged("OccAutoOnLevel"); }
        }

        public Double? OccAutoOff
        {
            get { return _occAutoOff; }
            set { _occAutoOff = value; OnPropertyChanged("OccAutoOff"); }
        }

        /// <summary>
        /// Maps to OCC_AUTO_OFF_TIMER, which is 4 bytes wide with a limit of 4294967.
        /// </summary>
        public Double? OccAutoOffTimer
        {
            get { return _occAutoOffTimer; }
            set { _occAutoOffTimer = value; OnPropertyChanged("OccAutoOffTimer"); }
        }

        public Double? OccGraceTimer
        {
            get { return _occGraceTimer; }
            set { _occGraceTimer = value; OnPropertyChanged("OccGraceTimer"); }
        }

        /// <summary>
        /// The public name is PhotoOnThresh while the field is _photoOnTresh. Only the public name
        /// matters to the lookups, because it is what OnPropertyChanged sends and what GetIndex
        /// matches.
        /// </summary>
        public Double? PhotoOnThresh
        {
            get { return _photoOnTresh; }
            set { _photoOnTresh = value; OnPropertyChanged("PhotoOnThresh"); }
        }

        public Double? PhotoOffThresh
        {
            get { return _photoOffTresh; }
            set { _photoOffTresh = value; OnPropertyChanged("PhotoOffThresh"); }
        }

        public Double? LLSOverrideTime
        {
            get { return _llsOverrideTime; }
            set { _llsOverrideTime = value; OnPropertyChanged("LLSOverrideTime"); }
        }

        public Double? OccOverrideTime
        {
            get { return _occOverrideTime; }
            set { _occOverrideTime = value; OnPropertyChanged("OccOverrideTime"); }
        }

        public Double? RockerAutoOffTimer
        {
            get { return _rockerAutoOffTimer; }
            set { _rockerAutoOffTimer = value; OnPropertyChanged("RockerAutoOffTimer"); }
        }

        /// <summary>
        /// ModeAfterPowerLoss and DayMode are one byte each with a 0xFF cap.
        /// </summary>
        public Double? ModeAfterPowerLoss
        {
            get { return _modeAfterPowerLoss; }
            set { _modeAfterPowerLoss = value; OnPropertyChanged("ModeAfterPowerLoss"); }
        }

        public Double? DayMode
        {
            get { return _dayMode; }
            set { _dayMode = value; OnPropertyChanged("DayMode"); }
        }

        /// <summary>
        /// Lev1 to Lev5 each map to their own LEV_n index, two bytes wide with a cap of 0xFFFF. For
        /// example, GetIndex("Lev4") gives LEV_4, GetSize of that index gives 2 and GetMax gives
        /// 65535.
        /// </summary>
        public Double? Lev1
        {
            get { return _lev1; }
            set { _lev1 = value; OnPropertyChanged("Lev1"); }
        }

        public Double? Lev2
        {
            get { return _lev2; }
            set { _lev2 = value; OnPropertyChanged("Lev2"); }
        }

        public Double? Lev3
        {
            get { return _lev3; }
            set { _lev3 = value; OnPropertyChanged("Lev3"); }
        }

        public Double? Lev4
        {
            get { return _lev4; }
            set { _lev4 = value; OnPropertyChanged("Lev4"); }
        }

        public Double? Lev5
        {
            get { return _lev5; }
            set { _lev5 = value; OnPropertyChanged("Lev5"); }
        }

        /// <summary>
        /// Out1 to Out5 are one byte each but capped at 0x80, so 128 is the highest value the limit
        /// allows even though the byte could hold 255.
        /// </summary>
        public Double? Out1
        {
            get { return _out1; }
            set { _out1 = value; OnPropertyChanged("Out1"); }
        }

        public Double? Out2
        {
            get { return _out2; }
            set { _out2 = value; OnPropertyChanged("Out2"); }
        }

        public Double? Out3
        {
            get { return _out3; }
            set { _out3 = value; OnPropertyChanged("Out3"); }
        }

        public Double? Out4
        {
            get { return _out4; }
            set { _out4 = value; OnPropertyChanged("Out4"); }
        }

        public Double? Out5
        {
            get { return _out5; }
            set { _out5 = value; OnPropertyChanged("Out5"); }
        }

        /// <summary>
        /// Ramp12 to Ramp45 pair with RAMP_12 through RAMP_45, two bytes each with a limit of
        /// 0xFFFF.
        /// </summary>
        public Double? Ramp12
        {
            get { return _ramp12; }
            set { _ramp12 = value; OnPropertyChanged("Ramp12"); }
        }

        public Double? Ramp23
        {
            get { return _ramp23; }
            set { _ramp23 = value; OnPropertyChanged("Ramp23"); }
        }

        public Double? Ramp34
        {
            get { return _ramp34; }
            set { _ramp34 = value; OnPropertyChanged("Ramp34"); }
        }

        public Double? Ramp45
        {
            get { return _ramp45; }
            set { _ramp45 = value; OnPropertyChanged("Ramp45"); }
        }

        /// <summary>
        /// StatusMsgTimer is the only four-byte member besides the occupancy, override and rocker
        /// timers, and it shares their 4294967 limit.
        /// </summary>
        public Double? StatusMsgTimer
        {
            get { return _statusMsgTimer; }
            set { _statusMsgTimer = value; OnPropertyChanged("StatusMsgTimer"); }
        }

        public Double? RepeaterFunc
        {
            get { return _repeaterFunc; }
            set { _repeaterFunc = value; OnPropertyChanged("RepeaterFunc"); }
        }

        public Double? EnableDebug
        {
            get { return _enableDebug; }
            set { _enableDebug = value; OnPropertyChanged("EnableDebug"); }
        }

        public Double? EnableLinkChecker
        {
            get { return _enableLinkChecker; }
            set { _enableLinkChecker = value; OnPropertyChanged("EnableLinkChecker"); }
        }

        /// <summary>
        /// First of the Ch-prefixed properties. Each one matches its unprefixed counterpart in
        /// type, index, size and limit, but stores its own value and raises its own notification
        /// name, so setting ChRockerSwitchUp leaves RockerSwitchUp unchanged.
        /// </summary>
        public Double? ChRockerSwitchUp
        {
            get { return _chRockerSwitchUp; }
            set { _chRockerSwitchUp = value; OnPropertyChanged("ChRockerSwitchUp"); }
        }

        public Double? ChRockerSwitchDown
        {
            get { return _chRockerSwitchDown; }
            set { _chRockerSwitchDown = value; OnPropertyChanged("ChRockerSwitchDown"); }
        }

        public Double? ChRelayDelay
        {
            get { return _chRelayDelay; }
            set { _chRelayDelay = value; OnPropertyChanged("ChRelayDelay"); }
        }

        public Double? ChSensorRampUp
        {
            get { return _chSensorRampUp; }
            set { _chSensorRampUp = value; OnPropertyChanged("ChSensorRampUp"); }
        }

        public Double? ChSensorRampDown
        {
            get { return _chSensorRampDown; }
            set { _chSensorRampDown = value; OnPropertyChanged("ChSensorRampDown"); }
        }

        public Double? ChMinVoltage
        {
            get { return _chMinVoltage; }
            set { _chMinVoltage = value; OnPropertyChanged("ChMinVoltage"); }
        }

        public Double? ChMaxVoltage
        {
            get { return _chMaxVoltage; }
            set { _chMaxVoltage = value; OnPropertyChanged("ChMaxVoltage"); }
        }

        public Double? ChOccAutoOn
        {
            get { return _chOccAutoOn; }
            set { _chOccAutoOn = value; OnPropertyChanged("ChOccAutoOn"); }
        }

        public Double? ChOccAutoOnLevel
        {
            get { return _chOccAutoOnLevel; }
            set { _chOccAutoOnLevel = value; OnPropertyChanged("ChOccAutoOnLevel"); }
        }

        public Double? ChOccAutoOff
        {
            get { return _chOccAutoOff; }
            set { _chOccAutoOff = value; OnPropertyChanged("ChOccAutoOff"); }
        }

        public Double? ChOccAutoOffTimer
        {
            get { return _chOccAutoOffTimer; }
            set { _chOccAutoOffTimer = value; OnPropertyChanged("ChOccAutoOffTimer"); }
        }

        public Double? ChOccGraceTimer
        {
            get { return _chOccGraceTimer; }
            set { _chOccGraceTimer = value; OnPropertyChanged("ChOccGraceTimer"); }
        }

        /// <summary>
        /// The backing field here is _ChPhotoOnThresh, capitalised unlike its neighbours; the
        /// getter and setter refer to it by that exact name.
        /// </summary>
        public Double? ChPhotoOnThresh
        {
            get { return _ChPhotoOnThresh; }
            set { _ChPhotoOnThresh = value; OnPropertyChanged("ChPhotoOnThresh"); }
        }

        public Double? ChPhotoOffThresh
        {
            get { return _chPhotoOffThresh; }
            set { _chPhotoOffThresh = value; OnPropertyChanged("ChPhotoOffThresh"); }
        }

        public Double? ChLLSOverrideTime
        {
            get { return _chLLSOverrideTime; }
            set { _chLLSOverrideTime = value; OnPropertyChanged("ChLLSOverrideTime"); }
        }

        public Double? ChOccOverrideTime
        {
            get { return _chOccOverrideTime; }
            set { _chOccOverrideTime = value; OnPropertyChanged("ChOccOverrideTime"); }
        }

        public Double? ChRockerAutoOffTimer
        {
            get { return _chRockerAutoOffTimer; }
            set { _chRockerAutoOffTimer = value; OnPropertyChanged("ChRockerAutoOffTimer"); }
        }

        public Double? ChModeAfterPowerLoss
        {
            get { return _chModeAfterPowerLoss; }
            set { _chModeAfterPowerLoss = value; OnPropertyChanged("ChModeAfterPowerLoss"); }
        }

        public Double? ChDayMode
        {
            get { return _chDayMode; }
            set { _chDayMode = value; OnPropertyChanged("ChDayMode"); }
        }

        public Double? ChLev1
        {
            get { return _chLev1; }
            set { _chLev1 = value; OnPropertyChanged("ChLev1"); }
        }

        public Double? ChLev2
        {
            get { return _chLev2; }
            set { _chLev2 = value; OnPropertyChanged("ChLev2"); }
        }

        public Double? ChLev3
        {
            get { return _chLev3; }
            set { _chLev3 = value; OnPropertyChanged("ChLev3"); }
        }

        public Double? ChLev4
        {
            get { return _chLev4; }
            set { _chLev4 = value; OnPropertyChanged("ChLev4"); }
        }

        public Double? ChLev5
        {
            get { return _chLev5; }
            set { _chLev5 = value; OnPropertyChanged("ChLev5"); }
        }

        public Double? ChOut1
        {
            get { return _chOut1; }
            set { _chOut1 = value; OnPropertyChanged("ChOut1"); }
        }

        public Double? ChOut2
        {
            get { return _chOut2; }
            set { _chOut2 = value; OnPropertyChanged("ChOut2"); }
        }

        public Double? ChOut3
        {
            get { return _chOut3; }
            set { _chOut3 = value; OnPropertyChanged("ChOut3"); }
        }

        public Double? ChOut4
        {
            get { return _chOut4; }
            set { _chOut4 = value; OnPropertyChanged("ChOut4"); }
        }

        public Double? ChOut5
        {
            get { return _chOut5; }
            set { _chOut5 = value; OnPropertyChanged("ChOut5"); }
        }

        public Double? ChRamp12
        {
            get { return _chRamp12; }
            set { _chRamp12 = value; OnPropertyChanged("ChRamp12"); }
        }

        public Double? ChRamp23
        {
            get { return _chRamp23; }
            set { _chRamp23 = value; OnPropertyChanged("ChRamp23"); }
        }

        public Double? ChRamp34
        {
            get { return _chRamp34; }
            set { _chRamp34 = value; OnPropertyChanged("ChRamp34"); }
        }

        public Double? ChRamp45
        {
            get { return _chRamp45; }
            set { _chRamp45 = value; OnPropertyChanged("ChRamp45"); }
        }

        public Double? ChStatusMsgTimer
        {
            get { return _chStatusMsgTimer; }
            set { _chStatusMsgTimer = value; OnPropertyChanged("ChStatusMsgTimer"); }
        }

        public Double? ChRepeaterFunc
        {
            get { return _chRepeaterFunc; }
            set { _chRepeaterFunc = value; OnPropertyChanged("ChRepeaterFunc"); }
        }

        public Double? ChEnableDebug
        {
            get { return _chEnableDebug; }
            set { _chEnableDebug = value; OnPropertyChanged("ChEnableDebug"); }
        }

        /// <summary>
        /// Last of the 37 Ch-prefixed properties. A new parameter needs a field and a property in
        /// each set, both names in GetIndex, and its index in GetSize and GetMax.
        /// </summary>
        public Double? ChEnableLinkChecker
        {
            get { return _chEnableLinkChecker; }
            set { _chEnableLinkChecker = value; OnPropertyChanged("ChEnableLinkChecker"); }
        }
    }
}
