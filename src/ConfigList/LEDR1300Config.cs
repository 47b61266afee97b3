/*
 * Holds one nullable double per LEDR1300 configuration parameter, twice over: a plain property and
 * a separately stored Ch-prefixed twin. Each setter stores its value and passes its own property
 * name to the inherited OnPropertyChanged. GetIndex turns either name of a pair into the numeric
 * value of the same Definition.LEDR1300v38Def member. GetSize, GetMax and GetDescription take that
 * number and return the parameter's byte width, its upper bound and its descriptive text. A
 * parameter added here needs a property, a GetIndex case and entries in both GetSize and GetMax,
 * otherwise those lookups fall to their default of 0.
 */
using System;

namespace WPFPageSwitch.ConfigList
{
    /// <summary>
    /// Marks the class for serializers that honour this attribute, such as BinaryFormatter; those
    /// write the private backing fields rather than the properties, so renaming a field changes the
    /// serialized form.
    /// </summary>
    [Serializable]
    public class LEDR1300Config : ConfigList
    {

        /// <summary>
        /// Every backing field starts as null, the default for double?, and stays null until its
        /// setter runs, so null means no value has been assigned yet.
        /// </summary>
        private double? _rockerSwitchUp;

        /// <summary>
        /// GetIndex maps this name to ROCKER_RAMP_UP rather than to a member named after the
        /// property; that member is 2 bytes wide with a GetMax of 65535.
        /// </summary>
        public double? RockerSwitchUp
        {
            get { return _rockerSwitchUp; }
            // The setter stores the value as given, with no comparison to the old value and no
            // check against GetMax, then notifies; assigning the same value twice notifies twice,
            // and null is stored like any other value.
            set 
            {
                _rockerSwitchUp = value;
                // This string must spell the property name exactly, because GetIndex switches on
                // the same text; a misspelt name here would be one GetIndex answers with 0.
                OnPropertyChanged("RockerSwitchUp");
            }
        }

        private double? _rockerSwitchDown;

        /// <summary>
        /// Looked up as ROCKER_RAMP_DOWN: 2 bytes, bounded by 65535 in GetMax.
        /// </summary>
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

        /// <summary>
        /// GetIndex gives RELAY_DELAY, which GetSize sizes at 2 bytes and GetMax caps at 65535.
        /// </summary>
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

        /// <summary>
        /// Maps to SENSOR_RAMP_UP, a 2-byte parameter with maximum 65535.
        /// </summary>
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

        /// <summary>
        /// Maps to SENSOR_RAMP_DOWN, 2 bytes with maximum 65535, the same layout as SensorRampUp.
        /// </summary>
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

        /// <summary>
        /// Maps to MIN_VOLTAGE, 2 bytes, maximum 65535; nothing in this class relates its value to
        /// MaxVoltage.
        /// </summary>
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

        /// <summary>
        /// Maps to MAX_VOLTAGE, also 2 bytes with maximum 65535, each bound checked only against
        /// its own GetMax.
        /// </summary>
        public double? MaxVoltage
        {
            get { return _maxVoltage; }
            set
            {
                _maxVoltage = value;
                OnPropertyChanged("MaxVoltage");
            }
        }

        private double? _occAutoOn;

        /// <summary>
        /// Maps to OCC_AUTO_ON, a 1-byte parameter whose GetMax is the full byte range of 255.
        /// </summary>
        public double? OccAutoOn
        {
            get { return _occAutoOn; }
            set
            {
                _occAutoOn = value;
                OnPropertyChanged("OccAutoOn");
            }
        }

        private double? _occAutoOnLevel;

        /// <summary>
        /// Maps to OCC_AUTO_ON_LEVEL, 1 byte but capped at 128 by GetMax, not 255 like OccAutoOn.
        /// </summary>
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

        /// <summary>
        /// Maps to OCC_AUTO_OFF, 1 byte with maximum 255.
        /// </summary>
        public double? OccAutoOff
        {
            get { return _occAutoOff; }
            set
            {
                _occAutoOff = value;
                OnPropertyChanged("OccAutoOff");
            }
        }

        private double? _occAutoOffTimer;

        /// <summary>
        /// Maps to OCC_AUTO_OFF_TIMER, 4 bytes with the lower maximum 4294967 rather than the full
        /// 32-bit range.
        /// </summary>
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

        /// <summary>
        /// Maps to OCC_GRACE_TIMER, sized and bounded like OccAutoOffTimer: 4 bytes, maximum
        /// 4294967.
        /// </summary>
        public double? OccGraceTimer
        {
            get { return _occGraceTimer; }
            set
            {
                _occGraceTimer = value;
                OnPropertyChanged("OccGraceTimer");
            }
        }

        private double? _photoOnTresh;

        /// <summary>
        /// Maps to PHOTO_ON_TRESH, 2 bytes with maximum 65535; the backing field and the enum
        /// member keep that spelling, while the property and its notified name use Thresh.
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

        /// <summary>
        /// Maps to PHOTO_OFF_TRESH, 2 bytes, maximum 65535.
        /// </summary>
        public double? PhotoOffThresh
        {
            get { return _photoOffTresh; }
            set
            {
                _photoOffTresh = value;
                OnPropertyChanged("PhotoOffThresh");
            }
        }

        private double? _llsOverrideTime;

        /// <summary>
        /// GetIndex sends this name to LLS_OVERRIDE_TIMER: 4 bytes, maximum 4294967.
        /// </summary>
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

        /// <summary>
        /// Maps to OCC_OVERRIDE_TIMER, 4 bytes with maximum 4294967.
        /// </summary>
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

        /// <summary>
        /// Maps to ROCKER_AUTO_OFF_TIMER, 4 bytes with maximum 4294967.
        /// </summary>
        public double? RockerAutoOffTimer
        {
            get { return _rockerAutoOffTimer; }
            set
            {
                _rockerAutoOffTimer = value;
                OnPropertyChanged("RockerAutoOffTimer");
            }
        }

        private double? _modeAfterPowerLoss;

        /// <summary>
        /// Maps to MODE_AFTER_PWR_LOSS, 1 byte with maximum 255.
        /// </summary>
        public double? ModeAfterPowerLoss
        {
            get { return _modeAfterPowerLoss; }
            set
            {
                _modeAfterPowerLoss = value;
                OnPropertyChanged("ModeAfterPowerLoss");
            }
        }

        private double? _dayMode;

        /// <summary>
        /// Maps to DAYLIGHT_MODE, 1 byte with maximum 255.
        /// </summary>
        public double? DayMode
        {
            get { return _dayMode; }
            set
            {
                _dayMode = value;
                OnPropertyChanged("DayMode");
            }
        }

        private double? _lev1;

        /// <summary>
        /// Lev1 maps to LEV_1; like Lev2 to Lev5, it is 2 bytes with maximum 65535.
        /// </summary>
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

        /// <summary>
        /// Maps to LEV_2: 2 bytes, maximum 65535.
        /// </summary>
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

        /// <summary>
        /// Maps to LEV_3: 2 bytes, maximum 65535.
        /// </summary>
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

        /// <summary>
        /// Maps to LEV_4: 2 bytes, maximum 65535.
        /// </summary>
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

        /// <summary>
        /// Maps to LEV_5, the last of the five level parameters, all 2 bytes wide.
        /// </summary>
        public double? Lev5
        {
            get { return _lev5; }
            set
            {
                _lev5 = value;
                OnPropertyChanged("Lev5");
            }
        }

        private double? _out1;

        /// <summary>
        /// Out1 maps to OUT_1, 1 byte with maximum 128; the five Out properties share that layout,
        /// unlike the 2-byte Lev ones.
        /// </summary>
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

        /// <summary>
        /// Maps to OUT_2: 1 byte, maximum 128.
        /// </summary>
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

        /// <summary>
        /// Maps to OUT_3: 1 byte, maximum 128.
        /// </summary>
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

        /// <summary>
        /// Maps to OUT_4: 1 byte, maximum 128.
        /// </summary>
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

        /// <summary>
        /// Maps to OUT_5: 1 byte, maximum 128.
        /// </summary>
        public double? Out5
        {
            get { return _out5; }
            set
            {
                _out5 = value;
                OnPropertyChanged("Out5");
            }
        }

        private double? _ramp12;

        /// <summary>
        /// Maps to RAMP_12, 2 bytes with maximum 65535; the four Ramp properties each pair adjacent
        /// level numbers in their names.
        /// </summary>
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

        /// <summary>
        /// Maps to RAMP_23: 2 bytes, maximum 65535.
        /// </summary>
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

        /// <summary>
        /// Maps to RAMP_34: 2 bytes, maximum 65535.
        /// </summary>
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

        /// <summary>
        /// Maps to RAMP_45: 2 bytes, maximum 65535.
        /// </summary>
        public double? Ramp45
        {
            get { return _ramp45; }
            set
            {
                _ramp45 = value;
                OnPropertyChanged("Ramp45");
            }
        }

     

        private double? _statusMsgTimer;

        /// <summary>
        /// Maps to STATUS_MSG_TIMER, 4 bytes with maximum 4294967.
        /// </summary>
        public double? StatusMsgTimer
        {
            get { return _statusMsgTimer; }
            set
            {
                _statusMsgTimer = value;
                OnPropertyChanged("StatusMsgTimer");
            }
        }

        private double? _repeaterFunc;

        /// <summary>
        /// Maps to REPEATER_FUNC, 1 byte with maximum 255.
        /// </summary>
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

        /// <summary>
        /// Maps to ENABLE_DEBUG, 1 byte with maximum 255; the double type adds no restriction to
        /// particular values here.
        /// </summary>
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

        /// <summary>
        /// Maps to ENABLE_LINK_CHECKER, 1 byte with maximum 255.
        /// </summary>
        public double? EnableLinkChecker
        {
            get { return _enableLinkChecker; }
            set
            {
                _enableLinkChecker = value;
                OnPropertyChanged("EnableLinkChecker");
            }
        }

        private double? _RockerDimmerRampUp;

        /// <summary>
        /// Maps to ROCKER_DIMMER_RAMP_UP, a separate member from ROCKER_RAMP_UP that RockerSwitchUp
        /// uses, though both are 2 bytes with maximum 65535.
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

        /// <summary>
        /// Maps to ROCKER_DIMMER_RAMP_DOWN: 2 bytes, maximum 65535.
        /// </summary>
        public double? RockerDimmerRampDown
        {
            get { return _RockerDimmerRampDown; }
            set
            {
                _RockerDimmerRampDown = value;
                OnPropertyChanged("RockerDimmerRampDown");
            }
        }

        private double? _SwitchDimming;

        /// <summary>
        /// Maps to SWITCH_DIMMING, 1 byte with maximum 255; SwitchDimmingCurve is a different
        /// member.
        /// </summary>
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

        /// <summary>
        /// Maps to REPEATER_FILTER_ID_LINKED, 1 byte with maximum 255.
        /// </summary>
        public double? RepeaterFilterIDLinked
        {
            get { return _RepeaterFilterIDLinked; }
            set
            {
                _RepeaterFilterIDLinked = value;
                OnPropertyChanged("RepeaterFilterIDLinked");
            }
        }

        private double? _LightVsOutputLearn;

        /// <summary>
        /// Maps to LIGHT_VS_OUTPUT_LEARN, 1 byte with maximum 255.
        /// </summary>
        public double? LightVsOutputLearn
        {
            get { return _LightVsOutputLearn; }
            set
            {
                _LightVsOutputLearn = value;
                OnPropertyChanged("LightVsOutputLearn");
            }
        }





        #region Ch enable
        private double? _chRockerSwitchUp;

        /// <summary>
        /// First Ch twin: it stores its own value apart from RockerSwitchUp, yet GetIndex maps both
        /// names to ROCKER_RAMP_UP, so every lookup for it returns the same size, bound and
        /// description as its plain counterpart.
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

        /// <summary>
        /// Twin of RockerSwitchDown; it shares ROCKER_RAMP_DOWN, 2 bytes, maximum 65535.
        /// </summary>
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

        /// <summary>
        /// Twin of RelayDelay; it shares RELAY_DELAY and its 2-byte, 65535 layout.
        /// </summary>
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

        /// <summary>
        /// Twin of SensorRampUp; same index, 2 bytes, maximum 65535.
        /// </summary>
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

        /// <summary>
        /// Twin of SensorRampDown; same index, 2 bytes, maximum 65535.
        /// </summary>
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

        /// <summary>
        /// Twin of MinVoltage; it shares MIN_VOLTAGE, 2 bytes, maximum 65535.
        /// </summary>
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

        /// <summary>
        /// Twin of MaxVoltage; it shares MAX_VOLTAGE, 2 bytes, maximum 65535.
        /// </summary>
        public double? ChMaxVoltage
        {
            get { return _chMaxVoltage; }
            set
            {
                _chMaxVoltage = value;
                OnPropertyChanged("ChMaxVoltage");
            }
        }

        private double? _chOccAutoOn;

        /// <summary>
        /// Twin of OccAutoOn; it shares OCC_AUTO_ON, 1 byte, maximum 255.
        /// </summary>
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

        /// <summary>
        /// Twin of OccAutoOnLevel; it shares its 1-byte size and 128 cap.
        /// </summary>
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

        /// <summary>
        /// Twin of OccAutoOff; 1 byte, maximum 255.
        /// </summary>
        public double? ChOccAutoOff
        {
            get { return _chOccAutoOff; }
            set
            {
                _chOccAutoOff = value;
                OnPropertyChanged("ChOccAutoOff");
            }
        }

        private double? _chOccAutoOffTimer;

        /// <summary>
        /// Twin of OccAutoOffTimer; 4 bytes, maximum 4294967.
        /// </summary>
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

        /// <summary>
        /// Twin of OccGraceTimer; 4 bytes, maximum 4294967.
        /// </summary>
        public double? ChOccGraceTimer
        {
            get { return _chOccGraceTimer; }
            set
            {
                _chOccGraceTimer = value;
                OnPropertyChanged("ChOccGraceTimer");
            }
        }

        private double? _ChPhotoOnThresh;

        /// <summary>
        /// Twin of PhotoOnThresh, mapped to PHOTO_ON_TRESH; 2 bytes, maximum 65535.
        /// </summary>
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

        /// <summary>
        /// Twin of PhotoOffThresh, mapped to PHOTO_OFF_TRESH; 2 bytes, maximum 65535.
        /// </summary>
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

        /// <summary>
        /// Twin of LLSOverrideTime; it shares LLS_OVERRIDE_TIMER, 4 bytes, maximum 4294967.
        /// </summary>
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

        /// <summary>
        /// Twin of OccOverrideTime; 4 bytes, maximum 4294967.
        /// </summary>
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

        /// <summary>
        /// Twin of RockerAutoOffTimer; 4 bytes, maximum 4294967.
        /// </summary>
        public double? ChRockerAutoOffTimer
        {
            get { return _chRockerAutoOffTimer; }
            set
            {
                _chRockerAutoOffTimer = value;
                OnPropertyChanged("ChRockerAutoOffTimer");
            }
        }

        private double? _chModeAfterPowerLoss;

        /// <summary>
        /// Twin of ModeAfterPowerLoss; 1 byte, maximum 255.
        /// </summary>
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

        /// <summary>
        /// Twin of DayMode, mapped to DAYLIGHT_MODE; 1 byte, maximum 255.
        /// </summary>
        public double? ChDayMode
        {
            get { return _chDayMode; }
            set
            {
                _chDayMode = value;
                OnPropertyChanged("ChDayMode");
            }
        }

        private double? _chLev1;

        /// <summary>
        /// Twin of Lev1; it shares LEV_1, 2 bytes, maximum 65535.
        /// </summary>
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

        /// <summary>
        /// Twin of Lev2; 2 bytes, maximum 65535.
        /// </summary>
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

        /// <summary>
        /// Twin of Lev3; 2 bytes, maximum 65535.
        /// </summary>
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

        /// <summary>
        /// Twin of Lev4; 2 bytes, maximum 65535.
        /// </summary>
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

        /// <summary>
        /// Twin of Lev5; 2 bytes, maximum 65535.
        /// </summary>
        public double? ChLev5
        {
            get { return _chLev5; }
            set
            {
                _chLev5 = value;
                OnPropertyChanged("ChLev5");
            }
        }

        private double? _chOut1;

        /// <summary>
        /// Twin of Out1; it shares OUT_1, 1 byte, maximum 128.
        /// </summary>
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

        /// <summary>
        /// Twin of Out2; 1 byte, maximum 128.
        /// </summary>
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

        /// <summary>
        /// Twin of Out3; 1 byte, maximum 128.
        /// </summary>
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

        /// <summary>
        /// Twin of Out4; 1 byte, maximum 128.
        /// </summary>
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

        /// <summary>
        /// Twin of Out5; 1 byte, maximum 128.
        /// </summary>
        public double? ChOut5
        {
            get { return _chOut5; }
            set
            {
                _chOut5 = value;
                OnPropertyChanged("ChOut5");
            }
        }

        private double? _chRamp12;

        /// <summary>
        /// Twin of Ramp12; 2 bytes, maximum 65535.
        /// </summary>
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

        /// <summary>
        /// Twin of Ramp23; 2 bytes, maximum 65535.
        /// </summary>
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

        /// <summary>
        /// Twin of Ramp34; 2 bytes, maximum 65535.
        /// </summary>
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

        /// <summary>
        /// Twin of Ramp45; 2 bytes, maximum 65535.
        /// </summary>
        public double? ChRamp45
        {
            get { return _chRamp45; }
            set
            {
                _chRamp45 = value;
                OnPropertyChanged("ChRamp45");
            }
        }

      

        private double? _chStatusMsgTimer;

        /// <summary>
        /// Twin of StatusMsgTimer; 4 bytes, maximum 4294967.
        /// </summary>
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

        /// <summary>
        /// Twin of RepeaterFunc; 1 byte, maximum 255.
        /// </summary>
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

        /// <summary>
        /// Twin of EnableDebug; 1 byte, maximum 255.
        /// </summary>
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

        /// <summary>
        /// Twin of EnableLinkChecker; 1 byte, maximum 255.
        /// </summary>
        public double? ChEnableLinkChecker
        {
            get { return _chEnableLinkChecker; }
            set
            {
                _chEnableLinkChecker = value;
                OnPropertyChanged("ChEnableLinkChecker");
            }
        }

        private double? _chRockerDimmerRampUp;

        /// <summary>
        /// Twin of RockerDimmerRampUp; 2 bytes, maximum 65535.
        /// </summary>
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

        /// <summary>
        /// Twin of RockerDimmerRampDown; 2 bytes, maximum 65535.
        /// </summary>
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

        /// <summary>
        /// Twin of SwitchDimming; 1 byte, maximum 255.
        /// </summary>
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

        /// <summary>
        /// Twin of RepeaterFilterIDLinked; 1 byte, maximum 255.
        /// </summary>
        public double? ChRepeaterFilterIDLinked
        {
            get { return _chRepeaterFilterIDLinked; }
            set
            {
                _chRepeaterFilterIDLinked = value;
                OnPropertyChanged("ChRepeaterFilterIDLinked");
            }
        }

        private double? _chLightVsOutputLearn;

        /// <summary>
        /// Twin of LightVsOutputLearn; 1 byte, maximum 255.
        /// </summary>
        public double? ChLightVsOutputLearn
        {
            get { return _chLightVsOutputLearn; }
            set
            {
                _chLightVsOutputLearn = value;
                OnPropertyChanged("ChLightVsOutputLearn");
            }
        }

        private double? _chSwitchDimmingCurve;

        /// <summary>
        /// Twin of SwitchDimmingCurve, which is declared further down; 1 byte, maximum 255.
        /// </summary>
        public double? ChSwitchDimmingCurve
        {
            get { return _chSwitchDimmingCurve; }
            set
            {
                _chSwitchDimmingCurve = value;
                OnPropertyChanged("ChSwitchDimmingCurve");
            }
        }

        private double? _chEnableFixedOnLevel;

        /// <summary>
        /// Twin of EnableFixedOnLevel; 1 byte, maximum 255.
        /// </summary>
        public double? ChEnableFixedOnLevel
        {
            get { return _chEnableFixedOnLevel; }
            set
            {
                _chEnableFixedOnLevel = value;
                OnPropertyChanged("ChEnableFixedOnLevel");
            }
        }

        private double? _chEnableRelayOnPermanently;

        /// <summary>
        /// Twin of EnableRelayOnPermanently; 1 byte, maximum 255.
        /// </summary>
        public double? ChEnableRelayOnPermanently
        {
            get { return _chEnableRelayOnPermanently; }
            set
            {
                _chEnableRelayOnPermanently = value;
                OnPropertyChanged("ChEnableRelayOnPermanently");
            }
        }

        private double? _chAccumulatedUptimeValue;

        /// <summary>
        /// Twin of AccumulatedUptimeValue; it shares the 4-byte size and full 4294967295 bound.
        /// </summary>
        public double? ChAccumulatedUptimeValue
        {
            get { return _chAccumulatedUptimeValue; }
            set
            {
                _chAccumulatedUptimeValue = value;
                OnPropertyChanged("ChAccumulatedUptimeValue");
            }
        }

        private double? _chAverageOutputValue;

        /// <summary>
        /// Twin of AverageOutputValue; 1 byte, maximum 128.
        /// </summary>
        public double? ChAverageOutputValue
        {
            get { return _chAverageOutputValue; }
            set
            {
                _chAverageOutputValue = value;
                OnPropertyChanged("ChAverageOutputValue");
            }
        }

        private double? _chFixedOutputLevelPercent;

        /// <summary>
        /// Twin of FixedOutputLevelPercent; 1 byte, maximum 128.
        /// </summary>
        public double? ChFixedOutputLevelPercent
        {
            get { return _chFixedOutputLevelPercent; }
            set
            {
                _chFixedOutputLevelPercent = value;
                OnPropertyChanged("ChFixedOutputLevelPercent");
            }
        }

        private double? _chOccupancyAutoOffLevel2Percent;

        /// <summary>
        /// Twin of OccupancyAutoOffLevel2Percent; 1 byte, maximum 128.
        /// </summary>
        public double? ChOccupancyAutoOffLevel2Percent
        {
            get { return _chOccupancyAutoOffLevel2Percent; }
            set
            {
                _chOccupancyAutoOffLevel2Percent = value;
                OnPropertyChanged("ChOccupancyAutoOffLevel2Percent");
            }
        }

        private double? _chOccupancyAutoOffTimer2;

        /// <summary>
        /// Twin of OccupancyAutoOffTimer2; 4 bytes, maximum 4294967.
        /// </summary>
        public double? ChOccupancyAutoOffTimer2
        {
            get { return _chOccupancyAutoOffTimer2; }
            set
            {
                _chOccupancyAutoOffTimer2 = value;
                OnPropertyChanged("ChOccupancyAutoOffTimer2");
            }
        }

        private double? _chStatusReportingEEP;

        /// <summary>
        /// Twin of StatusReportingEEP; 1 byte, maximum 255.
        /// </summary>
        public double? ChStatusReportingEEP
        {
            get { return _chStatusReportingEEP; }
            set
            {
                _chStatusReportingEEP = value;
                OnPropertyChanged("ChStatusReportingEEP");
            }
        }

        private double? _chLinkHealthMode;

        /// <summary>
        /// Twin of LinkHealthMode; 1 byte, maximum 255.
        /// </summary>
        public double? ChLinkHealthMode
        {
            get { return _chLinkHealthMode; }
            set
            {
                _chLinkHealthMode = value;
                OnPropertyChanged("ChLinkHealthMode");
            }
        }

        private double? _chSecureTelegramType;

        /// <summary>
        /// Twin of SecureTelegramType; 1 byte, maximum 255.
        /// </summary>
        public double? ChSecureTelegramType
        {
            get { return _chSecureTelegramType; }
            set
            {
                _chSecureTelegramType = value;
                OnPropertyChanged("ChSecureTelegramType");
            }
        }

        private double? _switchDimmingCurve;

        /// <summary>
        /// The plain counterparts of the last thirteen Ch properties start here. This one maps to
        /// SWITCH_DIMMING_CURVE, 1 byte with maximum 255.
        /// </summary>
        public double? SwitchDimmingCurve
        {
            get { return _switchDimmingCurve; }
            set
            {
                _switchDimmingCurve = value;
                OnPropertyChanged("SwitchDimmingCurve");
            }
        }

        private double? _enableFixedOnLevel;

        /// <summary>
        /// Maps to ENABLE_FIXED_ON_LEVEL, 1 byte with maximum 255.
        /// </summary>
        public double? EnableFixedOnLevel
        {
            get { return _enableFixedOnLevel; }
            set
            {
                _enableFixedOnLevel = value;
                OnPropertyChanged("EnableFixedOnLevel");
            }
        }

        private double? _enableRelayOnPermanently;

        /// <summary>
        /// Maps to ENABLE_RELAY_ON_PERMANENTLY, 1 byte with maximum 255.
        /// </summary>
        public double? EnableRelayOnPermanently
        {
            get { return _enableRelayOnPermanently; }
            set
            {
                _enableRelayOnPermanently = value;
                OnPropertyChanged("EnableRelayOnPermanently");
            }
        }

        private double? _accumulatedUptimeValue;

        /// <summary>
        /// Maps to ACCUMULATED_UPTIME_VALUE, 4 bytes with the full 32-bit maximum 4294967295, which
        /// a double represents exactly since it is below 2^53.
        /// </summary>
        public double? AccumulatedUptimeValue
        {
            get { return _accumulatedUptimeValue; }
            set
            {
                _accumulatedUptimeValue = value;
                OnPropertyChanged("AccumulatedUptimeValue");
            }
        }

        private double? _averageOutputValue;

        /// <summary>
        /// Maps to AVERAGE_OUTPUT_VALUE, 1 byte with maximum 128, the same cap as the Out
        /// properties.
        /// </summary>
        public double? AverageOutputValue
        {
            get { return _averageOutputValue; }
            set
            {
                _averageOutputValue = value;
                OnPropertyChanged("AverageOutputValue");
            }
        }

        private double? _fixedOutputLevelPercent;

        /// <summary>
        /// Maps to FIXED_OUTPUT_LEVEL_PERCENT, 1 byte with maximum 128.
        /// </summary>
        public double? FixedOutputLevelPercent
        {
            get { return _fixedOutputLevelPercent; }
            set
            {
                _fixedOutputLevelPercent = value;
                OnPropertyChanged("FixedOutputLevelPercent");
            }
        }

        private double? _occupancyAutoOffLevel2Percent;

        /// <summary>
        /// Maps to OCCUPANCY_AUTO_OFF_LEVEL_2_PERCENT, 1 byte with maximum 128.
        /// </summary>
        public double? OccupancyAutoOffLevel2Percent
        {
            get { return _occupancyAutoOffLevel2Percent; }
            set
            {
                _occupancyAutoOffLevel2Percent = value;
                OnPropertyChanged("OccupancyAutoOffLevel2Percent");
            }
        }

        private double? _occupancyAutoOffTimer2;

        /// <summary>
        /// Maps to OCCUPANCY_AUTO_OFF_TIMER_2, 4 bytes with maximum 4294967, the same layout as
        /// OccAutoOffTimer.
        /// </summary>
        public double? OccupancyAutoOffTimer2
        {
            get { return _occupancyAutoOffTimer2; }
            set
            {
                _occupancyAutoOffTimer2 = value;
                OnPropertyChanged("OccupancyAutoOffTimer2");
            }
        }

        private double? _statusReportingEEP;

        /// <summary>
        /// Maps to STATUS_REPORTING_EEP, 1 byte with maximum 255.
        /// </summary>
        public double? StatusReportingEEP
        {
            get { return _statusReportingEEP; }
            set
            {
                _statusReportingEEP = value;
                OnPropertyChanged("StatusReportingEEP");
            }
        }

        private double? _linkHealthMode;

        /// <summary>
        /// Maps to LINK_HEALTH_MODE, 1 byte with maximum 255.
        /// </summary>
        public double? LinkHealthMode
        {
            get { return _linkHealthMode; }
            set
            {
                _linkHealthMode = value;
                OnPropertyChanged("LinkHealthMode");
            }
        }

        private double? _secureTelegramType;

        /// <summary>
        /// Maps to SECURE_TELEGRAM_TYPE, 1 byte with maximum 255.
        /// </summary>
        public double? SecureTelegramType
        {
            get { return _secureTelegramType; }
            set
            {
                _secureTelegramType = value;
                OnPropertyChanged("SecureTelegramType");
            }
        }

        private double? _DeviceIdentification_1;

        /// <summary>
        /// DeviceIdentification_1 maps to DEVICE_IDENTIFICATION_1; all six of these are 4 bytes
        /// with maximum 4294967295.
        /// </summary>
        public double? DeviceIdentification_1
        {
            get { return _DeviceIdentification_1; }
            set
            {
                _DeviceIdentification_1 = value;
                OnPropertyChanged("DeviceIdentification_1");
            }
        }

        private double? _DeviceIdentification_2;

        /// <summary>
        /// Maps to DEVICE_IDENTIFICATION_2: 4 bytes, maximum 4294967295.
        /// </summary>
        public double? DeviceIdentification_2
        {
            get { return _DeviceIdentification_2; }
            set
            {
                _DeviceIdentification_2 = value;
                OnPropertyChanged("DeviceIdentification_2");
            }
        }

        private double? _DeviceIdentification_3;

        /// <summary>
        /// Maps to DEVICE_IDENTIFICATION_3: 4 bytes, maximum 4294967295.
        /// </summary>
        public double? DeviceIdentification_3
        {
            get { return _DeviceIdentification_3; }
            set
            {
                _DeviceIdentification_3 = value;
                OnPropertyChanged("DeviceIdentification_3");
            }
        }

        private double? _DeviceIdentification_4;

        /// <summary>
        /// Maps to DEVICE_IDENTIFICATION_4: 4 bytes, maximum 4294967295.
        /// </summary>
        public double? DeviceIdentification_4
        {
            get { return _DeviceIdentification_4; }
            set
            {
                _DeviceIdentification_4 = value;
                OnPropertyChanged("DeviceIdentification_4");
            }
        }
        private double? _DeviceIdentification_5;

        /// <summary>
        /// Maps to DEVICE_IDENTIFICATION_5: 4 bytes, maximum 4294967295.
        /// </summary>
        public double? DeviceIdentification_5
        {
            get { return _DeviceIdentification_5; }
            set
            {
                _DeviceIdentification_5 = value;
                OnPropertyChanged("DeviceIdentification_5");
            }
        }

        private double? _DeviceIdentification_6;

        /// <summary>
        /// Maps to DEVICE_IDENTIFICATION_6: 4 bytes, maximum 4294967295.
        /// </summary>
        public double? DeviceIdentification_6
        {
            get { return _DeviceIdentification_6; }
            set
            {
                _DeviceIdentification_6 = value;
                OnPropertyChanged("DeviceIdentification_6");
            }
        }

        private double? _WiredOccSensorInput;

        /// <summary>
        /// Maps to WIRED_OCC_SENSOR_INPUT, 1 byte with maximum 255.
        /// </summary>
        public double? WiredOccSensorInput
        {
            get { return _WiredOccSensorInput; }
            set
            {
                _WiredOccSensorInput = value;
                OnPropertyChanged("WiredOccSensorInput");
            }
        }

        private double? _SceneSwitch_1;

        /// <summary>
        /// SceneSwitch_1 maps to SCENE_SWITCH_1; all four scene switches are 1 byte with maximum
        /// 255.
        /// </summary>
        public double? SceneSwitch_1
        {
            get { return _SceneSwitch_1; }
            set
            {
                _SceneSwitch_1 = value;
                OnPropertyChanged("SceneSwitch_1");
            }
        }

        private double? _SceneSwitch_2;

        /// <summary>
        /// Maps to SCENE_SWITCH_2: 1 byte, maximum 255.
        /// </summary>
        public double? SceneSwitch_2
        {
            get { return _SceneSwitch_2; }
            set
            {
                _SceneSwitch_2 = value;
                OnPropertyChanged("SceneSwitch_2");
            }
        }

        private double? _SceneSwitch_3;

        /// <summary>
        /// Maps to SCENE_SWITCH_3: 1 byte, maximum 255.
        /// </summary>
        public double? SceneSwitch_3
        {
            get { return _SceneSwitch_3; }
            set
            {
                _SceneSwitch_3 = value;
                OnPropertyChanged("SceneSwitch_3");
            }
        }

        private double? _SceneSwitch_4;

        /// <summary>
        /// Maps to SCENE_SWITCH_4: 1 byte, maximum 255.
        /// </summary>
        public double? SceneSwitch_4
        {
            get { return _SceneSwitch_4; }
            set
            {
                _SceneSwitch_4 = value;
                OnPropertyChanged("SceneSwitch_4");
            }
        }

        private double? _MasterSlave;

        /// <summary>
        /// Maps to MASTER_SLAVE, 1 byte with maximum 255; it is the last of the 65 parameters
        /// GetIndex knows.
        /// </summary>
        public double? MasterSlave
        {
            get { return _MasterSlave; }
            set
            {
                _MasterSlave = value;
                OnPropertyChanged("MasterSlave");
            }
        }

        private double? _chDeviceIdentification_1;

        /// <summary>
        /// Twin of DeviceIdentification_1; 4 bytes, maximum 4294967295.
        /// </summary>
        public double? ChDeviceIdentification_1
        {
            get { return _chDeviceIdentification_1; }
            set
            {
                _chDeviceIdentification_1 = value;
                OnPropertyChanged("ChDeviceIdentification_1");
            }
        }

        private double? _chDeviceIdentification_2;

        /// <summary>
        /// Twin of DeviceIdentification_2; 4 bytes, maximum 4294967295.
        /// </summary>
        public double? ChDeviceIdentification_2
        {
            get { return _chDeviceIdentification_2; }
            set
            {
                _chDeviceIdentification_2 = value;
                OnPropertyChanged("ChDeviceIdentification_2");
            }
        }

        private double? _chDeviceIdentification_3;

        /// <summary>
        /// Twin of DeviceIdentification_3; 4 bytes, maximum 4294967295.
        /// </summary>
        public double? ChDeviceIdentification_3
        {
            get { return _chDeviceIdentification_3; }
            set
            {
                _chDeviceIdentification_3 = value;
                OnPropertyChanged("ChDeviceIdentification_3");
            }
        }

        private double? _chDeviceIdentification_4;

        /// <summary>
        /// Twin of DeviceIdentification_4; 4 bytes, maximum 4294967295.
        /// </summary>
        public double? ChDeviceIdentification_4
        {
            get { return _chDeviceIdentification_4; }
            set
            {
                _chDeviceIdentification_4 = value;
                OnPropertyChanged("ChDeviceIdentification_4");
            }
        }

        private double? _chDeviceIdentification_5;

        /// <summary>
        /// Twin of DeviceIdentification_5; 4 bytes, maximum 4294967295.
        /// </summary>
        public double? ChDeviceIdentification_5
        {
            get { return _chDeviceIdentification_5; }
            set
            {
                _chDeviceIdentification_5 = value;
                OnPropertyChanged("ChDeviceIdentification_5");
            }
        }

        private double? _chDeviceIdentification_6;

        /// <summary>
        /// Twin of DeviceIdentification_6; 4 bytes, maximum 4294967295.
        /// </summary>
        public double? ChDeviceIdentification_6
        {
            get { return _chDeviceIdentification_6; }
            set
            {
                _chDeviceIdentification_6 = value;
                OnPropertyChanged("ChDeviceIdentification_6");
            }
        }

        private double? _chWiredOccSensorInput;

        /// <summary>
        /// Twin of WiredOccSensorInput; 1 byte, maximum 255.
        /// </summary>
        public double? ChWiredOccSensorInput
        {
            get { return _chWiredOccSensorInput; }
            set
            {
                _chWiredOccSensorInput = value;
                OnPropertyChanged("ChWiredOccSensorInput");
            }
        }

        private double? _chSceneSwitch_1;

        /// <summary>
        /// Twin of SceneSwitch_1; 1 byte, maximum 255.
        /// </summary>
        public double? ChSceneSwitch_1
        {
            get { return _chSceneSwitch_1; }
            set
            {
                _chSceneSwitch_1 = value;
                OnPropertyChanged("ChSceneSwitch_1");
            }
        }

        private double? _chSceneSwitch_2;

        /// <summary>
        /// Twin of SceneSwitch_2; 1 byte, maximum 255.
        /// </summary>
        public double? ChSceneSwitch_2
        {
            get { return _chSceneSwitch_2; }
            set
            {
                _chSceneSwitch_2 = value;
                OnPropertyChanged("ChSceneSwitch_2");
            }
        }

        private double? _chSceneSwitch_3;

        /// <summary>
        /// Twin of SceneSwitch_3; 1 byte, maximum 255.
        /// </summary>
        public double? ChSceneSwitch_3
        {
            get { return _chSceneSwitch_3; }
            set
            {
                _chSceneSwitch_3 = value;
                OnPropertyChanged("ChSceneSwitch_3");
            }
        }

        private double? _chSceneSwitch_4;

        /// <summary>
        /// Twin of SceneSwitch_4; 1 byte, maximum 255.
        /// </summary>
        public double? ChSceneSwitch_4
        {
            get { return _chSceneSwitch_4; }
            set
            {
                _chSceneSwitch_4 = value;
                OnPropertyChanged("ChSceneSwitch_4");
            }
        }

        private double? _chMasterSlave;

        /// <summary>
        /// Twin of MasterSlave; 1 byte, maximum 255.
        /// </summary>
        public double? ChMasterSlave
        {
            get { return _chMasterSlave; }
            set
            {
                _chMasterSlave = value;
                OnPropertyChanged("ChMasterSlave");
            }
        }
        #endregion
        #region GetPropertyMetadata
        /// <summary>
        /// Turns a property name into a parameter index. For example, "ChOut2" and "Out2" both
        /// select LEDR1300v38Def.OUT_2 and return its underlying value, for which GetSize gives 1
        /// and GetMax gives 128. Matching is an ordinal, case-sensitive string switch.
        /// </summary>
        public override uint GetIndex(string propname)
        {
            // Left unassigned at declaration: every case assigns it before break, and the default
            // returns early, so it is definitely assigned when the cast at the end reads it.
            Definition.LEDR1300v38Def ret;
            switch (propname)
            {
                // Each case lists the Ch-prefixed name and the plain name together, so a pair can
                // never map to different members; a new pair needs both labels.
                case "ChRockerSwitchUp":
                case "RockerSwitchUp":
                    ret = Definition.LEDR1300v38Def.ROCKER_RAMP_UP;
                    break;
                case "ChRockerSwitchDown":
                case "RockerSwitchDown":
                    ret = Definition.LEDR1300v38Def.ROCKER_RAMP_DOWN;
                    break;
                case "ChRelayDelay":
                case "RelayDelay":
                    ret = Definition.LEDR1300v38Def.RELAY_DELAY;
                    break;
                case "ChSensorRampUp":
                case "SensorRampUp":
                    ret = Definition.LEDR1300v38Def.SENSOR_RAMP_UP;
                    break;
                case "ChSensorRampDown":
                case "SensorRampDown":
                    ret = Definition.LEDR1300v38Def.SENSOR_RAMP_DOWN;
                    break;
                case "ChMinVoltage":
                case "MinVoltage":
                    ret = Definition.LEDR1300v38Def.MIN_VOLTAGE;
                    break;
                case "ChMaxVoltage":
                case "MaxVoltage":
                    ret = Definition.LEDR1300v38Def.MAX_VOLTAGE;
                    break;
                case "ChOccAutoOn":
                case "OccAutoOn":
                    ret = Definition.LEDR1300v38Def.OCC_AUTO_ON;
                    break;
                case "ChOccAutoOnLevel":
                case "OccAutoOnLevel":
                    ret = Definition.LEDR1300v38Def.OCC_AUTO_ON_LEVEL;
                    break;
                case "ChOccAutoOff":
                case "OccAutoOff":
                    ret = Definition.LEDR1300v38Def.OCC_AUTO_OFF;
                    break;
                case "ChOccAutoOffTimer":
                case "OccAutoOffTimer":
                    ret = Definition.LEDR1300v38Def.OCC_AUTO_OFF_TIMER;
                    break;
                case "ChOccGraceTimer":
                case "OccGraceTimer":
                    ret = Definition.LEDR1300v38Def.OCC_GRACE_TIMER;
                    break;
                case "ChPhotoOnThresh":
                case "PhotoOnThresh":
                    ret = Definition.LEDR1300v38Def.PHOTO_ON_TRESH;
                    break;
                case "ChPhotoOffThresh":
                case "PhotoOffThresh":
                    ret = Definition.LEDR1300v38Def.PHOTO_OFF_TRESH;
                    break;
                case "ChLLSOverrideTime":
                case "LLSOverrideTime":
                    ret = Definition.LEDR1300v38Def.LLS_OVERRIDE_TIMER;
                    break;
                case "ChOccOverrideTime":
                case "OccOverrideTime":
                    ret = Definition.LEDR1300v38Def.OCC_OVERRIDE_TIMER;
                    break;
                case "ChRockerAutoOffTimer":
                case "RockerAutoOffTimer":
                    ret = Definition.LEDR1300v38Def.ROCKER_AUTO_OFF_TIMER;
                    break;
                case "ChModeAfterPowerLoss":
                case "ModeAfterPowerLoss":
                    ret = Definition.LEDR1300v38Def.MODE_AFTER_PWR_LOSS;
                    break;
                case "ChDayMode":
                case "DayMode":
                    ret = Definition.LEDR1300v38Def.DAYLIGHT_MODE;
                    break;
                case "ChLev1":
                case "Lev1":
                    ret = Definition.LEDR1300v38Def.LEV_1;
                    break;
                case "ChLev2":
                case "Lev2":
                    ret = Definition.LEDR1300v38Def.LEV_2;
                    break;
                case "ChLev3":
                case "Lev3":
                    ret = Definition.LEDR1300v38Def.LEV_3;
                    break;
                case "ChLev4":
                case "Lev4":
                    ret = Definition.LEDR1300v38Def.LEV_4;
                    break;
                case "ChLev5":
                case "Lev5":
                    ret = Definition.LEDR1300v38Def.LEV_5;
                    break;
                case "ChOut1":
                case "Out1":
                    ret = Definition.LEDR1300v38Def.OUT_1;
                    break;
                case "ChOut2":
                case "Out2":
                    ret = Definition.LEDR1300v38Def.OUT_2;
                    break;
                case "ChOut3":
                case "Out3":
                    ret = Definition.LEDR1300v38Def.OUT_3;
                    break;
                case "ChOut4":
                case "Out4":
                    ret = Definition.LEDR1300v38Def.OUT_4;
                    break;
                case "ChOut5":
                case "Out5":
                    ret = Definition.LEDR1300v38Def.OUT_5;
                    break;
                case "ChRamp12":
                case "Ramp12":
                    ret = Definition.LEDR1300v38Def.RAMP_12;
                    break;
                case "ChRamp23":
                case "Ramp23":
                    ret = Definition.LEDR1300v38Def.RAMP_23;
                    break;
                case "ChRamp34":
                case "Ramp34":
                    ret = Definition.LEDR1300v38Def.RAMP_34;
                    break;
                case "ChRamp45":
                case "Ramp45":
                    ret = Definition.LEDR1300v38Def.RAMP_45;
                    break;
                case "ChStatusMsgTimer":
                case "StatusMsgTimer":
                    ret = Definition.LEDR1300v38Def.STATUS_MSG_TIMER;
                    break;
                case "ChRepeaterFunc":
                case "RepeaterFunc":
                    ret = Definition.LEDR1300v38Def.REPEATER_FUNC;
                    break;
                case "ChEnableDebug":
                case "EnableDebug":
                    ret = Definition.LEDR1300v38Def.ENABLE_DEBUG;
                    break;
                case "ChEnableLinkChecker":
                case "EnableLinkChecker":
                    ret = Definition.LEDR1300v38Def.ENABLE_LINK_CHECKER;
                    break;
                case "ChRockerDimmerRampUp":
                case "RockerDimmerRampUp":
                    ret = Definition.LEDR1300v38Def.ROCKER_DIMMER_RAMP_UP;
                    break;
                case "ChRockerDimmerRampDown":
                case "RockerDimmerRampDown":
                    ret = Definition.LEDR1300v38Def.ROCKER_DIMMER_RAMP_DOWN;
                    break;
                case "ChSwitchDimming":
                case "SwitchDimming":
                    ret = Definition.LEDR1300v38Def.SWITCH_DIMMING;
                    break;
                case "ChRepeaterFilterIDLinked":
                case "RepeaterFilterIDLinked":
                    ret = Definition.LEDR1300v38Def.REPEATER_FILTER_ID_LINKED;
                    break;
                case "ChLightVsOutputLearn":
                case "LightVsOutputLearn":
                    ret = Definition.LEDR1300v38Def.LIGHT_VS_OUTPUT_LEARN;
                    break;
                case "ChSwitchDimmingCurve":
                case "SwitchDimmingCurve":
                    ret = Definition.LEDR1300v38Def.SWITCH_DIMMING_CURVE;
                    break;
                case "ChEnableFixedOnLevel":
                case "EnableFixedOnLevel":
                    ret = Definition.LEDR1300v38Def.ENABLE_FIXED_ON_LEVEL;
                    break;
                case "ChEnableRelayOnPermanently":
                case "EnableRelayOnPermanently":
                    ret = Definition.LEDR1300v38Def.ENABLE_RELAY_ON_PERMANENTLY;
                    break;
                case "ChAccumulatedUptimeValue":
                case "AccumulatedUptimeValue":
                    ret = Definition.LEDR1300v38Def.ACCUMULATED_UPTIME_VALUE;
                    break;
                case "ChAverageOutputValue":
                case "AverageOutputValue":
                    ret = Definition.LEDR1300v38Def.AVERAGE_OUTPUT_VALUE;
                    break;
                case "ChFixedOutputLevelPercent":
                case "FixedOutputLevelPercent":
                    ret = Definition.LEDR1300v38Def.FIXED_OUTPUT_LEVEL_PERCENT;
                    break;
                case "ChOccupancyAutoOffLevel2Percent":
                case "OccupancyAutoOffLevel2Percent":
                    ret = Definition.LEDR1300v38Def.OCCUPANCY_AUTO_OFF_LEVEL_2_PERCENT;
                    break;
                case "ChOccupancyAutoOffTimer2":
                case "OccupancyAutoOffTimer2":
                    ret = Definition.LEDR1300v38Def.OCCUPANCY_AUTO_OFF_TIMER_2;
                    break;
                case "ChStatusReportingEEP":
                case "StatusReportingEEP":
                    ret = Definition.LEDR1300v38Def.STATUS_REPORTING_EEP;
                    break;
                case "ChLinkHealthMode":
                case "LinkHealthMode":
                    ret = Definition.LEDR1300v38Def.LINK_HEALTH_MODE;
                    break;
                case "ChSecureTelegramType":
                case "SecureTelegramType":
                    ret = Definition.LEDR1300v38Def.SECURE_TELEGRAM_TYPE;
                    break;
                case "ChDeviceIdentification_1":
                case "DeviceIdentification_1":
                    ret = Definition.LEDR1300v38Def.DEVICE_IDENTIFICATION_1;
                    break;
                case "ChDeviceIdentification_2":
                case "DeviceIdentification_2":
                    ret = Definition.LEDR1300v38Def.DEVICE_IDENTIFICATION_2;
                    break;
                case "ChDeviceIdentification_3":
                case "DeviceIdentification_3":
                    ret = Definition.LEDR1300v38Def.DEVICE_IDENTIFICATION_3;
                    break;
                case "ChDeviceIdentification_4":
                case "DeviceIdentification_4":
                    ret = Definition.LEDR1300v38Def.DEVICE_IDENTIFICATION_4;
                    break;
                case "ChDeviceIdentification_5":
                case "DeviceIdentification_5":
                    ret = Definition.LEDR1300v38Def.DEVICE_IDENTIFICATION_5;
                    break;
                case "ChDeviceIdentification_6":
                case "DeviceIdentification_6":
                    ret = Definition.LEDR1300v38Def.DEVICE_IDENTIFICATION_6;
                    break;
                case "ChWiredOccSensorInput":
                case "WiredOccSensorInput":
                    ret = Definition.LEDR1300v38Def.WIRED_OCC_SENSOR_INPUT;
                    break;
                case "ChSceneSwitch_1":
                case "SceneSwitch_1":
                    ret = Definition.LEDR1300v38Def.SCENE_SWITCH_1;
                    break;
                case "ChSceneSwitch_2":
                case "SceneSwitch_2":
                    ret = Definition.LEDR1300v38Def.SCENE_SWITCH_2;
                    break;
                case "ChSceneSwitch_3":
                case "SceneSwitch_3":
                    ret = Definition.LEDR1300v38Def.SCENE_SWITCH_3;
                    break;
                case "ChSceneSwitch_4":
                case "SceneSwitch_4":
                    ret = Definition.LEDR1300v38Def.SCENE_SWITCH_4;
                    break;
                case "ChMasterSlave":
                case "MasterSlave":
                    ret = Definition.LEDR1300v38Def.MASTER_SLAVE;
                    break;
                // Any unlisted name returns 0 here without going through the enum, including a
                // differently cased one such as "lev1" and a null string, which C# sends to
                // default.
                default:
                    return 0;
            }
            // Returns the numeric value the Definition enum assigns the chosen member, so
            // renumbering LEDR1300v38Def changes every index this method hands out.
            return (uint)ret;
        }
        /// <summary>
        /// Returns a parameter's width in bytes: 1, 2 or 4. Every member GetIndex can return
        /// appears in exactly one group below, 31 one-byte, 20 two-byte and 14 four-byte, and each
        /// of those members' GetMax values fits within that width.
        /// </summary>
        public override uint GetSize(uint index)
        {
            // Casting a uint to the enum does not throw for values no member has; such values
            // simply match no case. Whether 0 matches a case depends on which member, if any, the
            // enum gives that value.
            switch ((Definition.LEDR1300v38Def)index)
            {
                // One-byte parameters; GetMax gives each of them either 255 or 128.
                case Definition.LEDR1300v38Def.OCC_AUTO_ON:
                case Definition.LEDR1300v38Def.OCC_AUTO_ON_LEVEL:
                case Definition.LEDR1300v38Def.OCC_AUTO_OFF:
                case Definition.LEDR1300v38Def.MODE_AFTER_PWR_LOSS:
                case Definition.LEDR1300v38Def.DAYLIGHT_MODE:
                case Definition.LEDR1300v38Def.OUT_1:
                case Definition.LEDR1300v38Def.OUT_2:
                case Definition.LEDR1300v38Def.OUT_3:
                case Definition.LEDR1300v38Def.OUT_4:
                case Definition.LEDR1300v38Def.OUT_5:
                case Definition.LEDR1300v38Def.REPEATER_FUNC:
                case Definition.LEDR1300v38Def.ENABLE_DEBUG:
                case Definition.LEDR1300v38Def.ENABLE_LINK_CHECKER:
                case Definition.LEDR1300v38Def.SWITCH_DIMMING:
                case Definition.LEDR1300v38Def.REPEATER_FILTER_ID_LINKED:
                case Definition.LEDR1300v38Def.LIGHT_VS_OUTPUT_LEARN:
                case Definition.LEDR1300v38Def.SWITCH_DIMMING_CURVE:
                case Definition.LEDR1300v38Def.ENABLE_FIXED_ON_LEVEL:
                case Definition.LEDR1300v38Def.ENABLE_RELAY_ON_PERMANENTLY:
                case Definition.LEDR1300v38Def.AVERAGE_OUTPUT_VALUE:
                case Definition.LEDR1300v38Def.FIXED_OUTPUT_LEVEL_PERCENT:
                case Definition.LEDR1300v38Def.OCCUPANCY_AUTO_OFF_LEVEL_2_PERCENT:
                case Definition.LEDR1300v38Def.STATUS_REPORTING_EEP:
                case Definition.LEDR1300v38Def.LINK_HEALTH_MODE:
                case Definition.LEDR1300v38Def.SECURE_TELEGRAM_TYPE:
                case Definition.LEDR1300v38Def.WIRED_OCC_SENSOR_INPUT:
                case Definition.LEDR1300v38Def.SCENE_SWITCH_1:
                case Definition.LEDR1300v38Def.SCENE_SWITCH_2:
                case Definition.LEDR1300v38Def.SCENE_SWITCH_3:
                case Definition.LEDR1300v38Def.SCENE_SWITCH_4:
                case Definition.LEDR1300v38Def.MASTER_SLAVE:
                    return 1;
                // Two-byte parameters; each has GetMax 65535, the largest 16-bit unsigned value.
                case Definition.LEDR1300v38Def.ROCKER_RAMP_UP:
                case Definition.LEDR1300v38Def.ROCKER_RAMP_DOWN:
                case Definition.LEDR1300v38Def.RELAY_DELAY:
                case Definition.LEDR1300v38Def.SENSOR_RAMP_UP:
                case Definition.LEDR1300v38Def.SENSOR_RAMP_DOWN:
                case Definition.LEDR1300v38Def.MIN_VOLTAGE:
                case Definition.LEDR1300v38Def.MAX_VOLTAGE:
                case Definition.LEDR1300v38Def.PHOTO_ON_TRESH:
                case Definition.LEDR1300v38Def.PHOTO_OFF_TRESH:
                case Definition.LEDR1300v38Def.LEV_1:
                case Definition.LEDR1300v38Def.LEV_2:
                case Definition.LEDR1300v38Def.LEV_3:
                case Definition.LEDR1300v38Def.LEV_4:
                case Definition.LEDR1300v38Def.LEV_5:
                case Definition.LEDR1300v38Def.RAMP_12:
                case Definition.LEDR1300v38Def.RAMP_23:
                case Definition.LEDR1300v38Def.RAMP_34:
                case Definition.LEDR1300v38Def.RAMP_45:
                case Definition.LEDR1300v38Def.ROCKER_DIMMER_RAMP_UP:
                case Definition.LEDR1300v38Def.ROCKER_DIMMER_RAMP_DOWN:
                    return 2;
                // Four-byte parameters: seven of them are bounded by 4294967 in GetMax and the
                // other seven, the uptime and six device identification entries, by 4294967295.
                case Definition.LEDR1300v38Def.OCC_AUTO_OFF_TIMER:
                case Definition.LEDR1300v38Def.OCC_GRACE_TIMER:
                case Definition.LEDR1300v38Def.LLS_OVERRIDE_TIMER:
                case Definition.LEDR1300v38Def.OCC_OVERRIDE_TIMER:
                case Definition.LEDR1300v38Def.ROCKER_AUTO_OFF_TIMER:
                case Definition.LEDR1300v38Def.STATUS_MSG_TIMER:
                case Definition.LEDR1300v38Def.ACCUMULATED_UPTIME_VALUE:
                case Definition.LEDR1300v38Def.OCCUPANCY_AUTO_OFF_TIMER_2:
                case Definition.LEDR1300v38Def.DEVICE_IDENTIFICATION_1:
                case Definition.LEDR1300v38Def.DEVICE_IDENTIFICATION_2:
                case Definition.LEDR1300v38Def.DEVICE_IDENTIFICATION_3:
                case Definition.LEDR1300v38Def.DEVICE_IDENTIFICATION_4:
                case Definition.LEDR1300v38Def.DEVICE_IDENTIFICATION_5:
                case Definition.LEDR1300v38Def.DEVICE_IDENTIFICATION_6:
                    return 4;
                // An unknown index gets size 0, matching the 0 GetMax returns for the same index.
                default:
                    return 0;
            }
        }
        /// <summary>
        /// Returns the upper bound for a parameter, grouped by bound rather than by size; for
        /// example, GetMax(GetIndex("Ramp45")) resolves RAMP_45 and returns 65535. There is no
        /// matching minimum lookup here.
        /// </summary>
        public override uint GetMax(uint index)
        {
            switch ((Definition.LEDR1300v38Def)index)
            {
                // 4294967295 is uint.MaxValue, the full range of the four bytes GetSize gives
                // these seven, and the largest value the uint return type can carry.
                case Definition.LEDR1300v38Def.ACCUMULATED_UPTIME_VALUE:
                case Definition.LEDR1300v38Def.DEVICE_IDENTIFICATION_1:
                case Definition.LEDR1300v38Def.DEVICE_IDENTIFICATION_2:
                case Definition.LEDR1300v38Def.DEVICE_IDENTIFICATION_3:
                case Definition.LEDR1300v38Def.DEVICE_IDENTIFICATION_4:
                case Definition.LEDR1300v38Def.DEVICE_IDENTIFICATION_5:
                case Definition.LEDR1300v38Def.DEVICE_IDENTIFICATION_6:
                    return 4294967295;
                // 4294967 equals 4294967295 divided by 1000 with the remainder dropped, so 1000
                // times any allowed value still fits in 32 bits; GetSize still gives these seven 4
                // bytes.
                case Definition.LEDR1300v38Def.OCC_AUTO_OFF_TIMER:
                case Definition.LEDR1300v38Def.OCC_GRACE_TIMER:
                case Definition.LEDR1300v38Def.LLS_OVERRIDE_TIMER:
                case Definition.LEDR1300v38Def.OCC_OVERRIDE_TIMER:
                case Definition.LEDR1300v38Def.ROCKER_AUTO_OFF_TIMER:
                case Definition.LEDR1300v38Def.STATUS_MSG_TIMER:
                case Definition.LEDR1300v38Def.OCCUPANCY_AUTO_OFF_TIMER_2:
                    return 4294967;
                // 65535 is the full unsigned 16-bit range, matching the 2 bytes GetSize gives
                // every member in this group.
                case Definition.LEDR1300v38Def.ROCKER_RAMP_UP:
                case Definition.LEDR1300v38Def.ROCKER_RAMP_DOWN:
                case Definition.LEDR1300v38Def.RELAY_DELAY:
                case Definition.LEDR1300v38Def.SENSOR_RAMP_UP:
                case Definition.LEDR1300v38Def.SENSOR_RAMP_DOWN:
                case Definition.LEDR1300v38Def.MIN_VOLTAGE:
                case Definition.LEDR1300v38Def.MAX_VOLTAGE:
                case Definition.LEDR1300v38Def.PHOTO_ON_TRESH:
                case Definition.LEDR1300v38Def.PHOTO_OFF_TRESH:
                case Definition.LEDR1300v38Def.LEV_1:
                case Definition.LEDR1300v38Def.LEV_2:
                case Definition.LEDR1300v38Def.LEV_3:
                case Definition.LEDR1300v38Def.LEV_4:
                case Definition.LEDR1300v38Def.LEV_5:
                case Definition.LEDR1300v38Def.RAMP_12:
                case Definition.LEDR1300v38Def.RAMP_23:
                case Definition.LEDR1300v38Def.RAMP_34:
                case Definition.LEDR1300v38Def.RAMP_45:
                case Definition.LEDR1300v38Def.ROCKER_DIMMER_RAMP_UP:
                case Definition.LEDR1300v38Def.ROCKER_DIMMER_RAMP_DOWN:
                    return 65535;
                // These nine are 1-byte parameters capped at 128, below the byte's full range. For
                // example, Out1 may reach only 128, while OccAutoOn in the next group may reach
                // 255.
                case Definition.LEDR1300v38Def.OCC_AUTO_ON_LEVEL:
                case Definition.LEDR1300v38Def.OUT_1:
                case Definition.LEDR1300v38Def.OUT_2:
                case Definition.LEDR1300v38Def.OUT_3:
                case Definition.LEDR1300v38Def.OUT_4:
                case Definition.LEDR1300v38Def.OUT_5:
                case Definition.LEDR1300v38Def.AVERAGE_OUTPUT_VALUE:
                case Definition.LEDR1300v38Def.FIXED_OUTPUT_LEVEL_PERCENT:
                case Definition.LEDR1300v38Def.OCCUPANCY_AUTO_OFF_LEVEL_2_PERCENT:
                    return 128;
                // 255 is the full range of one unsigned byte, used by the remaining 22 one-byte
                // parameters.
                case Definition.LEDR1300v38Def.OCC_AUTO_ON:
                case Definition.LEDR1300v38Def.OCC_AUTO_OFF:
                case Definition.LEDR1300v38Def.MODE_AFTER_PWR_LOSS:
                case Definition.LEDR1300v38Def.DAYLIGHT_MODE:
                case Definition.LEDR1300v38Def.REPEATER_FUNC:
                case Definition.LEDR1300v38Def.ENABLE_DEBUG:
                case Definition.LEDR1300v38Def.ENABLE_LINK_CHECKER:
                case Definition.LEDR1300v38Def.SWITCH_DIMMING:
                case Definition.LEDR1300v38Def.REPEATER_FILTER_ID_LINKED:
                case Definition.LEDR1300v38Def.LIGHT_VS_OUTPUT_LEARN:
                case Definition.LEDR1300v38Def.SWITCH_DIMMING_CURVE:
                case Definition.LEDR1300v38Def.ENABLE_FIXED_ON_LEVEL:
                case Definition.LEDR1300v38Def.ENABLE_RELAY_ON_PERMANENTLY:
                case Definition.LEDR1300v38Def.STATUS_REPORTING_EEP:
                case Definition.LEDR1300v38Def.LINK_HEALTH_MODE:
                case Definition.LEDR1300v38Def.SECURE_TELEGRAM_TYPE:
                case Definition.LEDR1300v38Def.WIRED_OCC_SENSOR_INPUT:
                case Definition.LEDR1300v38Def.SCENE_SWITCH_1:
                case Definition.LEDR1300v38Def.SCENE_SWITCH_2:
                case Definition.LEDR1300v38Def.SCENE_SWITCH_3:
                case Definition.LEDR1300v38Def.SCENE_SWITCH_4:
                case Definition.LEDR1300v38Def.MASTER_SLAVE:
                    return 255;
                // An index listed in no group gets a bound of 0, the same default GetSize uses.
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Casts the index to LEDR1300v38Def and asks Definition.EnumHelper for that member's
        /// description, so the text is kept with the enum; a plain property and its Ch twin share
        /// one index and therefore one description.
        /// </summary>
        public override string GetDescription(uint index)
        {
            return Definition.EnumHelper<Definition.LEDR1300v38Def>.GetEnumDescription((Definition.LEDR1300v38Def)index);
        }
        #endregion
    }
}
