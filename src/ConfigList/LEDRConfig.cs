/*
 * Holds a set of numeric settings for data binding and lookup. Each setting is held twice, once in
 * a plain property and once in a Ch-prefixed twin, both as nullable doubles that start null. The
 * ConfigList overrides turn a property name into a LEDRv38Def index with GetIndex, then turn that
 * index into a byte width with GetSize, an upper limit with GetMax and a text with GetDescription.
 * To look up the other three by name, a caller must call GetIndex first. Every setter stores its
 * value and then raises OnPropertyChanged with its own property name, which is also the key that
 * GetIndex accepts. Each of the thirty-six settings appears in all four lookups, and the two twins
 * of a setting always resolve to the same index.
 */
using System;
using WPFPageSwitch.ConfigList.Definition;

namespace WPFPageSwitch.ConfigList
{
    /// <summary>
    /// [Serializable] lets runtime serialization include every instance field declared here, both
    /// the plain and the Ch sets, so a new field added here is written too unless it is marked
    /// NonSerialized.
    /// </summary>
    [Serializable]
    public class LEDRConfig : ConfigList
    {
        /// <summary>
        /// Backing fields for the plain settings. Null means no value has been set, since the
        /// constructor leaves every field at its default. Each field pairs with a property below
        /// and, through that property's name, with one LEDRv38Def case in GetIndex.
        /// </summary>
        private Nullable<Double> _rockerSwitchUp;
        private Nullable<Double> _rockerSwitchDown;
        private Nullable<Double> _relayDelay;
        private Nullable<Double> _sensorRampUp;
        private Nullable<Double> _sensorRampDown;
        private Nullable<Double> _minDim;
        private Nullable<Double> _maxDim;
        private Nullable<Double> _occAutoOn;
        private Nullable<Double> _occAutoOnLevel;
        private Nullable<Double> _occAutoOff;
        private Nullable<Double> _occAutoOffTimer;
        private Nullable<Double> _occGraceTimer;
        /// <summary>
        /// _photoOnTresh and _photoOffTresh back PhotoOnThresh and PhotoOffThresh. The field
        /// spelling does not matter to GetIndex or to change notification, because both use the
        /// property name.
        /// </summary>
        private Nullable<Double> _photoOnTresh;
        private Nullable<Double> _photoOffTresh;
        private Nullable<Double> _manualOverrideTime;
        private Nullable<Double> _rockerAutoOffTimer;
        private Nullable<Double> _modeAfterPowerLoss;
        private Nullable<Double> _dayMode;
        private Nullable<Double> _lev1;
        private Nullable<Double> _lev2;
        private Nullable<Double> _lev3;
        private Nullable<Double> _lev4;
        private Nullable<Double> _lev5;
        private Nullable<Double> _out1;
        private Nullable<Double> _out2;
        private Nullable<Double> _out3;
        private Nullable<Double> _out4;
        private Nullable<Double> _out5;
        private Nullable<Double> _ramp12;
        private Nullable<Double> _ramp23;
        private Nullable<Double> _ramp34;
        private Nullable<Double> _ramp45;
        private Nullable<Double> _statusMsgTimer;
        private Nullable<Double> _repeaterFunc;
        private Nullable<Double> _enableDebug;
        private Nullable<Double> _enableLinkChecker;
        /// <summary>
        /// Backing fields for the Ch twins, one per plain field and in the same order. Each twin's
        /// property name resolves in GetIndex to the same index as its plain counterpart, so the
        /// two share width, limit and description.
        /// </summary>
        private Nullable<Double> _chRockerSwitchUp;
        private Nullable<Double> _chRockerSwitchDown;
        private Nullable<Double> _chRelayDelay;
        private Nullable<Double> _chSensorRampUp;
        private Nullable<Double> _chSensorRampDown;
        private Nullable<Double> _chMinDim;
        private Nullable<Double> _chMaxDim;
        private Nullable<Double> _chOccAutoOn;
        private Nullable<Double> _chOccAutoOnLevel;
        private Nullable<Double> _chOccAutoOff;
        private Nullable<Double> _chOccAutoOffTimer;
        private Nullable<Double> _chOccGraceTimer;
        /// <summary>
        /// _ChPhotoOnThresh backs ChPhotoOnThresh, and its capital letter affects nothing outside
        /// the two accessors of that property.
        /// </summary>
        private Nullable<Double> _ChPhotoOnThresh;
        private Nullable<Double> _chPhotoOffThresh;
        private Nullable<Double> _chManualOverrideTime;
        private Nullable<Double> _chRockerAutoOffTimer;
        private Nullable<Double> _chModeAfterPowerLoss;
        private Nullable<Double> _chDayMode;
        private Nullable<Double> _chLev1;
        private Nullable<Double> _chLev2;
        private Nullable<Double> _chLev3;
        private Nullable<Double> _chLev4;
        private Nullable<Double> _chLev5;
        private Nullable<Double> _chOut1;
        private Nullable<Double> _chOut2;
        private Nullable<Double> _chOut3;
        private Nullable<Double> _chOut4;
        private Nullable<Double> _chOut5;
        private Nullable<Double> _chRamp12;
        private Nullable<Double> _chRamp23;
        private Nullable<Double> _chRamp34;
        private Nullable<Double> _chRamp45;
        private Nullable<Double> _chStatusMsgTimer;
        private Nullable<Double> _chRepeaterFunc;
        private Nullable<Double> _chEnableDebug;
        private Nullable<Double> _chEnableLinkChecker;

        /// <summary>
        /// Does no setup, so all seventy-two fields start as null and a fresh instance reports
        /// HasValue false for every setting until a setter runs.
        /// </summary>
        public LEDRConfig()
        {
            
        }

        /// <summary>
        /// Maps a property name to its LEDRv38Def value as a uint, for example both "MinDim" and
        /// "ChMinDim" return (uint)LEDRv38Def.MIN_DIM. Matching is exact and case-sensitive, so
        /// "minDim" or a field name such as "_minDim" matches nothing. A null or unknown name falls
        /// through to 0 without throwing. Whether 0 is also a real LEDRv38Def value depends on the
        /// enum, so a caller cannot tell the two apart from this result alone.
        /// </summary>
        public override uint GetIndex(string propname)
        {
            // Each pair of case labels shares one return. Adding a setting therefore means adding
            // both its plain and Ch names here, plus matching cases in GetSize and GetMax.
            switch (propname)
            {
                case "ChRockerSwitchUp":
                case "RockerSwitchUp":
                    return (uint)LEDRv38Def.ROCKER_RAMP_UP;
                case "ChRockerSwitchDown":
                case "RockerSwitchDown":
                    return (uint)LEDRv38Def.ROCKER_RAMP_DOWN;
                case "ChRelayDelay":
                case "RelayDelay":
                    return (uint)LEDRv38Def.RELAY_DELAY;
                case "ChSensorRampUp":
                case "SensorRampUp":
                    return (uint)LEDRv38Def.SENSOR_RAMP_UP;
                case "ChSensorRampDown":
                case "SensorRampDown":
                    return (uint)LEDRv38Def.SENSOR_RAMP_DOWN;
                case "ChMinDim":
                case "MinDim":
                    return (uint)LEDRv38Def.MIN_DIM;
                case "ChMaxDim":
                case "MaxDim":
                    return (uint)LEDRv38Def.MAX_DIM;
                case "ChOccAutoOn":
                case "OccAutoOn":
                    return (uint)LEDRv38Def.OCC_AUTO_ON;
                case "ChOccAutoOnLevel":
                case "OccAutoOnLevel":
                    return (uint)LEDRv38Def.OCC_AUTO_ON_LEVEL;
                case "ChOccAutoOff":
                case "OccAutoOff":
                    return (uint)LEDRv38Def.OCC_AUTO_OFF;
                case "ChOccAutoOffTimer":
                case "OccAutoOffTimer":
                    return (uint)LEDRv38Def.OCC_AUTO_OFF_TIMER;
                case "ChOccGraceTimer":
                case "OccGraceTimer":
                    return (uint)LEDRv38Def.OCC_GRACE_TIMER;
                case "ChPhotoOnThresh":
                case "PhotoOnThresh":
                    // The labels use the property spelling Thresh while the enum members use
                    // TRESH; the string must match the property name, not the enum member.
                    return (uint)LEDRv38Def.PHOTO_ON_TRESH;
                case "ChPhotoOffThresh":
                case "PhotoOffThresh":
                    return (uint)LEDRv38Def.PHOTO_OFF_TRESH;
                case "ChManualOverrideTime":
                case "ManualOverrideTime":
                    return (uint)LEDRv38Def.MANUAL_OVERRIDE_TIMER;
                case "ChRockerAutoOffTimer":
                case "RockerAutoOffTimer":
                    return (uint)LEDRv38Def.ROCKER_AUTO_OFF_TIMER;
                case "ChModeAfterPowerLoss":
                case "ModeAfterPowerLoss":
                    return (uint)LEDRv38Def.MODE_AFTER_PWR_LOSS;
                case "ChDayMode":
                case "DayMode":
                    return (uint)LEDRv38Def.DAYLIGHT_MODE;
                case "ChLev1":
                case "Lev1":
                    return (uint)LEDRv38Def.LEV_1;
                case "ChLev2":
                case "Lev2":
                    return (uint)LEDRv38Def.LEV_2;
                case "ChLev3":
                case "Lev3":
                    return (uint)LEDRv38Def.LEV_3;
                case "ChLev4":
                case "Lev4":
                    return (uint)LEDRv38Def.LEV_4;
                case "ChLev5":
                case "Lev5":
                    return (uint)LEDRv38Def.LEV_5;
                case "ChOut1":
                case "Out1":
                    return (uint)LEDRv38Def.OUT_1;
                case "ChOut2":
                case "Out2":
                    return (uint)LEDRv38Def.OUT_2;
                case "ChOut3":
                case "Out3":
                    return (uint)LEDRv38Def.OUT_3;
                case "ChOut4":
                case "Out4":
                    return (uint)LEDRv38Def.OUT_4;
                case "ChOut5":
                case "Out5":
                    return (uint)LEDRv38Def.OUT_5;
                case "ChRamp12":
                case "Ramp12":
                    return (uint)LEDRv38Def.RAMP_12;
                case "ChRamp23":
                case "Ramp23":
                    return (uint)LEDRv38Def.RAMP_23;
                case "ChRamp34":
                case "Ramp34":
                    return (uint)LEDRv38Def.RAMP_34;
                case "ChRamp45":
                case "Ramp45":
                    return (uint)LEDRv38Def.RAMP_45;
                case "ChStatusMsgTimer":
                case "StatusMsgTimer":
                    return (uint)LEDRv38Def.STATUS_MSG_TIMER;
                case "ChRepeaterFunc":
                case "RepeaterFunc":
                    return (uint)LEDRv38Def.REPEATER_FUNC;
                case "ChEnableDebug":
                case "EnableDebug":
                    return (uint)LEDRv38Def.ENABLE_DEBUG;
                case "ChEnableLinkChecker":
                case "EnableLinkChecker":
                    return (uint)LEDRv38Def.ENABLE_LINK_CHECKER;
            }
            // Reached only when no case label matched.
            return 0;
        }
        /// <summary>
        /// Gives the width in bytes of the setting at an index: 1, 2 or 4. The uint is cast
        /// straight to LEDRv38Def, and in C# that cast never fails even for values the enum does
        /// not define; such values fall through to 0.
        /// </summary>
        public override uint GetSize(uint index)
        {
            switch ((LEDRv38Def)index)
            {
                // Sixteen one-byte settings; GetMax gives each of them a limit of 128 or 0xff,
                // both within one byte.
                case LEDRv38Def.RELAY_DELAY:
                case LEDRv38Def.MIN_DIM:
                case LEDRv38Def.MAX_DIM:
                case LEDRv38Def.OCC_AUTO_ON:
                case LEDRv38Def.OCC_AUTO_ON_LEVEL:
                case LEDRv38Def.OCC_AUTO_OFF:
                case LEDRv38Def.MODE_AFTER_PWR_LOSS:
                case LEDRv38Def.DAYLIGHT_MODE:
                case LEDRv38Def.OUT_1:
                case LEDRv38Def.OUT_2:
                case LEDRv38Def.OUT_3:
                case LEDRv38Def.OUT_4:
                case LEDRv38Def.OUT_5:
                case LEDRv38Def.REPEATER_FUNC:
                case LEDRv38Def.ENABLE_DEBUG:
                case LEDRv38Def.ENABLE_LINK_CHECKER:

                    return 1;
                // Fifteen two-byte settings; GetMax gives each of them 0xffff, 65535, which fills
                // two bytes exactly.
                case LEDRv38Def.ROCKER_RAMP_UP:
                case LEDRv38Def.ROCKER_RAMP_DOWN:
                case LEDRv38Def.SENSOR_RAMP_UP:
                case LEDRv38Def.SENSOR_RAMP_DOWN:
                case LEDRv38Def.PHOTO_ON_TRESH:
                case LEDRv38Def.PHOTO_OFF_TRESH:
                case LEDRv38Def.LEV_1:
                case LEDRv38Def.LEV_2:
                case LEDRv38Def.LEV_3:
                case LEDRv38Def.LEV_4:
                case LEDRv38Def.LEV_5:
                case LEDRv38Def.RAMP_12:
                case LEDRv38Def.RAMP_23:
                case LEDRv38Def.RAMP_34:
                case LEDRv38Def.RAMP_45:
                    return 2;
                // Five four-byte settings, the only ones that GetMax caps at 4294967.
                case LEDRv38Def.OCC_AUTO_OFF_TIMER:
                case LEDRv38Def.OCC_GRACE_TIMER:
                case LEDRv38Def.MANUAL_OVERRIDE_TIMER:
                case LEDRv38Def.ROCKER_AUTO_OFF_TIMER:
                case LEDRv38Def.STATUS_MSG_TIMER:
                    return 4;
            }
            // Returns 0 for an index with no known width.
            return 0;
        }
        /// <summary>
        /// Gives the largest value allowed for the setting at an index, using the same cast and
        /// fall-through as GetSize. The thirty-six members handled here are exactly those GetSize
        /// handles, so a new member needs a case in both. This class gives no lower bound.
        /// </summary>
        public override uint GetMax(uint index)
        {
            switch ((LEDRv38Def)index)
            {
                // 4294967 is 4294967295, the largest 32-bit unsigned value, divided by 1000 and
                // rounded down. A value at this limit multiplied by 1000 therefore still fits in
                // the four bytes GetSize reports.
                case LEDRv38Def.OCC_AUTO_OFF_TIMER:
                case LEDRv38Def.OCC_GRACE_TIMER:
                case LEDRv38Def.MANUAL_OVERRIDE_TIMER:
                case LEDRv38Def.ROCKER_AUTO_OFF_TIMER:
                case LEDRv38Def.STATUS_MSG_TIMER:
                    return 4294967;
                case LEDRv38Def.ROCKER_RAMP_UP:
                case LEDRv38Def.ROCKER_RAMP_DOWN:
                case LEDRv38Def.SENSOR_RAMP_UP:
                case LEDRv38Def.SENSOR_RAMP_DOWN:
                case LEDRv38Def.PHOTO_ON_TRESH:
                case LEDRv38Def.PHOTO_OFF_TRESH:
                case LEDRv38Def.LEV_1:
                case LEDRv38Def.LEV_2:
                case LEDRv38Def.LEV_3:
                case LEDRv38Def.LEV_4:
                case LEDRv38Def.LEV_5:
                case LEDRv38Def.RAMP_12:
                case LEDRv38Def.RAMP_23:
                case LEDRv38Def.RAMP_34:
                case LEDRv38Def.RAMP_45:
                    return 0xffff;
                // RELAY_DELAY is one byte and capped at 0xff, 255, the full byte range. It is
                // listed apart from the later 0xff group but returns the same limit.
                case LEDRv38Def.RELAY_DELAY:
                    return 0xff;
                // These one-byte settings stop at 128 rather than 255, so values from 129 to 255
                // fit the width but exceed this limit.
                case LEDRv38Def.MIN_DIM:
                case LEDRv38Def.MAX_DIM:
                case LEDRv38Def.OCC_AUTO_ON_LEVEL:
                case LEDRv38Def.OCC_AUTO_OFF:
                case LEDRv38Def.OUT_1:
                case LEDRv38Def.OUT_2:
                case LEDRv38Def.OUT_3:
                case LEDRv38Def.OUT_4:
                case LEDRv38Def.OUT_5:
                    return 128;

                // These one-byte settings allow the full byte, 0 to 255 read as unsigned.
                case LEDRv38Def.OCC_AUTO_ON:
                case LEDRv38Def.MODE_AFTER_PWR_LOSS:
                case LEDRv38Def.DAYLIGHT_MODE:
                case LEDRv38Def.REPEATER_FUNC:
                case LEDRv38Def.ENABLE_DEBUG:
                case LEDRv38Def.ENABLE_LINK_CHECKER:
                    return 0xff;
            }
            // Returns 0 for any index not listed, as GetSize does.
            return 0;
        }
        /// <summary>
        /// Returns the description for an index by casting it to LEDRv38Def and passing it to
        /// EnumHelper. Since the text comes from the enum member, both twins of a setting get the
        /// same description.
        /// </summary>
        public override string GetDescription(uint index)
        {
            return EnumHelper<LEDRv38Def>.GetEnumDescription((LEDRv38Def)index);
        }
        /// <summary>
        /// Name maps in GetIndex to ROCKER_RAMP_UP, which GetSize gives 2 bytes and GetMax a limit
        /// of 65535. The setter stores the value without a range check and raises OnPropertyChanged
        /// even when the new value equals the old one.
        /// </summary>
        public Nullable<Double> RockerSwitchUp
        {
            get { return _rockerSwitchUp; }
            set
            {
                _rockerSwitchUp = value;
                // The notification string must equal both the property name and the GetIndex key.
                // If it differs, listeners matching on the name miss the change, and looking up
                // this string returns 0.
                OnPropertyChanged("RockerSwitchUp");
            }
        }
        public Nullable<Double> RockerSwitchDown
        {
            get { return _rockerSwitchDown; }
            set
            {
                _rockerSwitchDown = value;
                OnPropertyChanged("RockerSwitchDown");
            }
        }
        /// <summary>
        /// Maps to RELAY_DELAY: 1 byte, limit 255.
        /// </summary>
        public Nullable<Double> RelayDelay
        {
            get { return _relayDelay; }
            set
            {
                _relayDelay = value;
                OnPropertyChanged("RelayDelay");
            }
        }
        public Nullable<Double> SensorRampUp
        {
            get { return _sensorRampUp; }
            set
            {
                _sensorRampUp = value;
                OnPropertyChanged("SensorRampUp");
            }
        }
        public Nullable<Double> SensorRampDown
        {
            get { return _sensorRampDown; }
            set
            {
                _sensorRampDown = value;
                OnPropertyChanged("SensorRampDown");
            }
        }

        /// <summary>
        /// MinDim and MaxDim map to MIN_DIM and MAX_DIM: 1 byte each, limit 128, and each is stored
        /// independently of the other.
        /// </summary>
        public Nullable<Double> MinDim
        {
            get { return _minDim; }
            set
            {
                _minDim = value;
                OnPropertyChanged("MinDim");
            }
        }
        public Nullable<Double> MaxDim
        {
            get { return _maxDim; }
            set
            {
                _maxDim = value;
                OnPropertyChanged("MaxDim");
            }
        }
        /// <summary>
        /// Maps to OCC_AUTO_ON: 1 byte with limit 255, unlike OccAutoOnLevel below, which is capped
        /// at 128.
        /// </summary>
        public Nullable<Double> OccAutoOn
        {
            get { return _occAutoOn; }
            set
            {
                _occAutoOn = value;
                OnPropertyChanged("OccAutoOn");
            }
        }
        public Nullable<Double> OccAutoOnLevel
        {
            get { return _occAutoOnLevel; }
            set
            {
                _occAutoOnLevel = value;
                OnPropertyChanged("OccAutoOnLevel");
            }
        }
        public Nullable<Double> OccAutoOff
        {
            get { return _occAutoOff; }
            set
            {
                _occAutoOff = value;
                OnPropertyChanged("OccAutoOff");
            }
        }
        /// <summary>
        /// OccAutoOffTimer and OccGraceTimer map to four-byte entries limited to 4294967, and a
        /// double holds every integer in that range exactly.
        /// </summary>
        public Nullable<Double> OccAutoOffTimer
        {
            get { return _occAutoOffTimer; }
            set
            {
                _occAutoOffTimer = value;
                OnPropertyChanged("OccAutoOffTimer");
            }
        }
        public Nullable<Double> OccGraceTimer
        {
            get { return _occGraceTimer; }
            set
            {
                _occGraceTimer = value;
                OnPropertyChanged("OccGraceTimer");
            }
        }
        /// <summary>
        /// Maps to PHOTO_ON_TRESH: 2 bytes, limit 65535, the same as PhotoOffThresh below.
        /// </summary>
        public Nullable<Double> PhotoOnThresh
        {
            get { return _photoOnTresh; }
            set
            {
                _photoOnTresh = value;
                OnPropertyChanged("PhotoOnThresh");
            }
        }
        public Nullable<Double> PhotoOffThresh
        {
            get { return _photoOffTresh; }
            set
            {
                _photoOffTresh = value;
                OnPropertyChanged("PhotoOffThresh");
            }
        }
        /// <summary>
        /// ManualOverrideTime maps to MANUAL_OVERRIDE_TIMER, another four-byte entry limited to
        /// 4294967, as does RockerAutoOffTimer.
        /// </summary>
        public Nullable<Double> ManualOverrideTime
        {
            get { return _manualOverrideTime; }
            set
            {
                _manualOverrideTime = value;
                OnPropertyChanged("ManualOverrideTime");
            }
        }
        public Nullable<Double> RockerAutoOffTimer
        {
            get { return _rockerAutoOffTimer; }
            set
            {
                _rockerAutoOffTimer = value;
                OnPropertyChanged("RockerAutoOffTimer");
            }
        }
        /// <summary>
        /// ModeAfterPowerLoss maps to MODE_AFTER_PWR_LOSS and DayMode maps to DAYLIGHT_MODE: 1 byte
        /// each, limit 255.
        /// </summary>
        public Nullable<Double> ModeAfterPowerLoss
        {
            get { return _modeAfterPowerLoss; }
            set
            {
                _modeAfterPowerLoss = value;
                OnPropertyChanged("ModeAfterPowerLoss");
            }
        }
        public Nullable<Double> DayMode
        {
            get { return _dayMode; }
            set
            {
                _dayMode = value;
                OnPropertyChanged("DayMode");
            }
        }
        /// <summary>
        /// Lev1 to Lev5 map to LEV_1 to LEV_5: 2 bytes each, limit 65535.
        /// </summary>
        public Nullable<Double> Lev1
        {
            get { return _lev1; }
            set
            {
                _lev1 = value;
                OnPropertyChanged("Lev1");
            }
        }
        public Nullable<Double> Lev2
        {
            get { return _lev2; }
            set
            {
                _lev2 = value;
                OnPropertyChanged("Lev2");
            }
        }
        public Nullable<Double> Lev3
        {
            get { return _lev3; }
            set
            {
                _lev3 = value;
                OnPropertyChanged("Lev3");
            }
        }
        public Nullable<Double> Lev4
        {
            get { return _lev4; }
            set
            {
                _lev4 = value;
                OnPropertyChanged("Lev4");
            }
        }
        public Nullable<Double> Lev5
        {
            get { return _lev5; }
            set
            {
                _lev5 = value;
                OnPropertyChanged("Lev5");
            }
        }
        /// <summary>
        /// Out1 to Out5 map to OUT_1 to OUT_5. Unlike Lev1 to Lev5, they are one byte each with a
        /// limit of 128.
        /// </summary>
        public Nullable<Double> Out1
        {
            get { return _out1; }
            set
            {
                _out1 = value;
                OnPropertyChanged("Out1");
            }
        }
        public Nullable<Double> Out2
        {
            get { return _out2; }
            set
            {
                _out2 = value;
                OnPropertyChanged("Out2");
            }
        }
        public Nullable<Double> Out3
        {
            get { return _out3; }
            set
            {
                _out3 = value;
                OnPropertyChanged("Out3");
            }
        }
        public Nullable<Double> Out4
        {
            get { return _out4; }
            set
            {
                _out4 = value;
                OnPropertyChanged("Out4");
            }
        }
        public Nullable<Double> Out5
        {
            get { return _out5; }
            set
            {
                _out5 = value;
                OnPropertyChanged("Out5");
            }
        }
        /// <summary>
        /// Ramp12 to Ramp45 map to RAMP_12 to RAMP_45, four entries named by adjacent digit pairs
        /// from 1-2 to 4-5: 2 bytes each, limit 65535.
        /// </summary>
        public Nullable<Double> Ramp12
        {
            get { return _ramp12; }
            set
            {
                _ramp12 = value;
                OnPropertyChanged("Ramp12");
            }
        }
        public Nullable<Double> Ramp23
        {
            get { return _ramp23; }
            set
            {
                _ramp23 = value;
                OnPropertyChanged("Ramp23");
            }
        }
        public Nullable<Double> Ramp34
        {
            get { return _ramp34; }
            set
            {
                _ramp34 = value;
                OnPropertyChanged("Ramp34");
            }
        }
        public Nullable<Double> Ramp45
        {
            get { return _ramp45; }
            set
            {
                _ramp45 = value;
                OnPropertyChanged("Ramp45");
            }
        }
        /// <summary>
        /// Maps to STATUS_MSG_TIMER: 4 bytes, limit 4294967.
        /// </summary>
        public Nullable<Double> StatusMsgTimer
        {
            get { return _statusMsgTimer; }
            set
            {
                _statusMsgTimer = value;
                OnPropertyChanged("StatusMsgTimer");
            }
        }
        /// <summary>
        /// RepeaterFunc, EnableDebug and EnableLinkChecker are one-byte entries limited to 255. The
        /// type is still a nullable double, so the setter accepts a value such as 0.5.
        /// </summary>
        public Nullable<Double> RepeaterFunc
        {
            get { return _repeaterFunc; }
            set
            {
                _repeaterFunc = value;
                OnPropertyChanged("RepeaterFunc");
            }
        }
        public Nullable<Double> EnableDebug
        {
            get { return _enableDebug; }
            set
            {
                _enableDebug = value;
                OnPropertyChanged("EnableDebug");
            }
        }
        public Nullable<Double> EnableLinkChecker
        {
            get { return _enableLinkChecker; }
            set
            {
                _enableLinkChecker = value;
                OnPropertyChanged("EnableLinkChecker");
            }
        }
        /// <summary>
        /// First of the Ch twins. ChRockerSwitchUp resolves to ROCKER_RAMP_UP like RockerSwitchUp,
        /// so both report 2 bytes and a limit of 65535. Each keeps its own field and its own change
        /// notification, and setting one leaves the other unchanged.
        /// </summary>
        public Nullable<Double> ChRockerSwitchUp
        {
            get { return _chRockerSwitchUp; }
            set
            {
                _chRockerSwitchUp = value;
                // Raises only the Ch name, so listeners of RockerSwitchUp are not notified.
                OnPropertyChanged("ChRockerSwitchUp");
            }
        }
        public Nullable<Double> ChRockerSwitchDown
        {
            get { return _chRockerSwitchDown; }
            set
            {
                _chRockerSwitchDown = value;
                OnPropertyChanged("ChRockerSwitchDown");
            }
        }
        /// <summary>
        /// ChRelayDelay shares RELAY_DELAY with RelayDelay: 1 byte, limit 255.
        /// </summary>
        public Nullable<Double> ChRelayDelay
        {
            get { return _chRelayDelay; }
            set
            {
                _chRelayDelay = value;
                OnPropertyChanged("ChRelayDelay");
            }
        }
        public Nullable<Double> ChSensorRampUp
        {
            get { return _chSensorRampUp; }
            set
            {
                _chSensorRampUp = value;
                OnPropertyChanged("ChSensorRampUp");
            }
        }
        public Nullable<Double> ChSensorRampDown
        {
            get { return _chSensorRampDown; }
            set
            {
                _chSensorRampDown = value;
                OnPropertyChanged("ChSensorRampDown");
            }
        }
        /// <summary>
        /// ChMinDim and ChMaxDim share MIN_DIM and MAX_DIM with the plain pair: 1 byte, limit 128.
        /// </summary>
        public Nullable<Double> ChMinDim
        {
            get { return _chMinDim; }
            set
            {
                _chMinDim = value;
                OnPropertyChanged("ChMinDim");
            }
        }
        public Nullable<Double> ChMaxDim
        {
            get { return _chMaxDim; }
            set
            {
                _chMaxDim = value;
                OnPropertyChanged("ChMaxDim");
            }
        }
        public Nullable<Double> ChOccAutoOn
        {
            get { return _chOccAutoOn; }
            set
            {
                _chOccAutoOn = value;
                OnPropertyChanged("ChOccAutoOn");
            }
        }
        public Nullable<Double> ChOccAutoOnLevel
        {
            get { return _chOccAutoOnLevel; }
            set
            {
                _chOccAutoOnLevel = value;
                OnPropertyChanged("ChOccAutoOnLevel");
            }
        }
        public Nullable<Double> ChOccAutoOff
        {
            get { return _chOccAutoOff; }
            set
            {
                _chOccAutoOff = value;
                OnPropertyChanged("ChOccAutoOff");
            }
        }
        /// <summary>
        /// ChOccAutoOffTimer and ChOccGraceTimer share the four-byte entries limited to 4294967.
        /// </summary>
        public Nullable<Double> ChOccAutoOffTimer
        {
            get { return _chOccAutoOffTimer; }
            set
            {
                _chOccAutoOffTimer = value;
                OnPropertyChanged("ChOccAutoOffTimer");
            }
        }
        public Nullable<Double> ChOccGraceTimer
        {
            get { return _chOccGraceTimer; }
            set
            {
                _chOccGraceTimer = value;
                OnPropertyChanged("ChOccGraceTimer");
            }
        }
        /// <summary>
        /// Reads and writes _ChPhotoOnThresh. Its GetIndex key is ChPhotoOnThresh, which resolves
        /// to PHOTO_ON_TRESH like PhotoOnThresh.
        /// </summary>
        public Nullable<Double> ChPhotoOnThresh
        {
            get { return _ChPhotoOnThresh; }
            set
            {
                _ChPhotoOnThresh = value;
                OnPropertyChanged("ChPhotoOnThresh");
            }
        }
        public Nullable<Double> ChPhotoOffThresh
        {
            get { return _chPhotoOffThresh; }
            set
            {
                _chPhotoOffThresh = value;
                OnPropertyChanged("ChPhotoOffThresh");
            }
        }
        public Nullable<Double> ChManualOverrideTime
        {
            get { return _chManualOverrideTime; }
            set
            {
                _chManualOverrideTime = value;
                OnPropertyChanged("ChManualOverrideTime");
            }
        }
        public Nullable<Double> ChRockerAutoOffTimer
        {
            get { return _chRockerAutoOffTimer; }
            set
            {
                _chRockerAutoOffTimer = value;
                OnPropertyChanged("ChRockerAutoOffTimer");
            }
        }
        public Nullable<Double> ChModeAfterPowerLoss
        {
            get { return _chModeAfterPowerLoss; }
            set
            {
                _chModeAfterPowerLoss = value;
                OnPropertyChanged("ChModeAfterPowerLoss");
            }
        }
        public Nullable<Double> ChDayMode
        {
            get { return _chDayMode; }
            set
            {
                _chDayMode = value;
                OnPropertyChanged("ChDayMode");
            }
        }
        /// <summary>
        /// ChLev1 to ChLev5 share LEV_1 to LEV_5 with the plain Lev properties: 2 bytes, limit
        /// 65535.
        /// </summary>
        public Nullable<Double> ChLev1
        {
            get { return _chLev1; }
            set
            {
                _chLev1 = value;
                OnPropertyChanged("ChLev1");
            }
        }
        public Nullable<Double> ChLev2
        {
            get { return _chLev2; }
            set
            {
                _chLev2 = value;
                OnPropertyChanged("ChLev2");
            }
        }
        public Nullable<Double> ChLev3
        {
            get { return _chLev3; }
            set
            {
                _chLev3 = value;
                OnPropertyChanged("ChLev3");
            }
        }
        public Nullable<Double> ChLev4
        {
            get { return _chLev4; }
            set
            {
                _chLev4 = value;
                OnPropertyChanged("ChLev4");
            }
        }
        public Nullable<Double> ChLev5
        {
            get { return _chLev5; }
            set
            {
                _chLev5 = value;
                OnPropertyChanged("ChLev5");
            }
        }
        /// <summary>
        /// ChOut1 to ChOut5 share OUT_1 to OUT_5: 1 byte, limit 128.
        /// </summary>
        public Nullable<Double> ChOut1
        {
            get { return _chOut1; }
            set
            {
                _chOut1 = value;
                OnPropertyChanged("ChOut1");
            }
        }
        public Nullable<Double> ChOut2
        {
            get { return _chOut2; }
            set
            {
                _chOut2 = value;
                OnPropertyChanged("ChOut2");
            }
        }
        public Nullable<Double> ChOut3
        {
            get { return _chOut3; }
            set
            {
                _chOut3 = value;
                OnPropertyChanged("ChOut3");
            }
        }
        public Nullable<Double> ChOut4
        {
            get { return _chOut4; }
            set
            {
                _chOut4 = value;
                OnPropertyChanged("ChOut4");
            }
        }
        public Nullable<Double> ChOut5
        {
            get { return _chOut5; }
            set
            {
                _chOut5 = value;
                OnPropertyChanged("ChOut5");
            }
        }
        /// <summary>
        /// ChRamp12 to ChRamp45 share RAMP_12 to RAMP_45: 2 bytes, limit 65535.
        /// </summary>
        public Nullable<Double> ChRamp12
        {
            get { return _chRamp12; }
            set
            {
                _chRamp12 = value;
                OnPropertyChanged("ChRamp12");
            }
        }
        public Nullable<Double> ChRamp23
        {
            get { return _chRamp23; }
            set
            {
                _chRamp23 = value;
                OnPropertyChanged("ChRamp23");
            }
        }
        public Nullable<Double> ChRamp34
        {
            get { return _chRamp34; }
            set
            {
                _chRamp34 = value;
                OnPropertyChanged("ChRamp34");
            }
        }
        public Nullable<Double> ChRamp45
        {
            get { return _chRamp45; }
            set
            {
                _chRamp45 = value;
                OnPropertyChanged("ChRamp45");
            }
        }
        /// <summary>
        /// ChStatusMsgTimer shares STATUS_MSG_TIMER: 4 bytes, limit 4294967.
        /// </summary>
        public Nullable<Double> ChStatusMsgTimer
        {
            get { return _chStatusMsgTimer; }
            set
            {
                _chStatusMsgTimer = value;
                OnPropertyChanged("ChStatusMsgTimer");
            }
        }
        public Nullable<Double> ChRepeaterFunc
        {
            get { return _chRepeaterFunc; }
            set
            {
                _chRepeaterFunc = value;
                OnPropertyChanged("ChRepeaterFunc");
            }
        }
        public Nullable<Double> ChEnableDebug
        {
            get { return _chEnableDebug; }
            set
            {
                _chEnableDebug = value;
                OnPropertyChanged("ChEnableDebug");
            }
        }
        /// <summary>
        /// Last Ch twin. With it, each of the thirty-six plain settings has exactly one Ch
        /// counterpart, matching the two names listed in every case pair of GetIndex.
        /// </summary>
        public Nullable<Double> ChEnableLinkChecker
        {
            get { return _chEnableLinkChecker; }
            set
            {
                _chEnableLinkChecker = value;
                OnPropertyChanged("ChEnableLinkChecker");
            }
        }
    }
}
