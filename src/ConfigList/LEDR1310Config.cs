/*
 * Maps named configuration values to numeric parameter indices, gives each index a storage width,
 * an upper bound and a label, and keeps the values themselves as nullable doubles that raise
 * change notifications. GetIndex turns a property name into a LEDR1310v38Def number, GetSize and
 * GetMax take that number and return its byte width and maximum, and GetDescription returns its
 * label. Each parameter appears twice: as a plain property and as a Ch-prefixed one. Each copy has
 * its own backing field, but GetIndex resolves both names to the same index. Setters store
 * whatever they are given without checking it against GetMax.
 */
using System;
using WPFPageSwitch.ConfigList.Definition;

namespace WPFPageSwitch.ConfigList
{
  /// <summary>
  /// Marked serializable, so runtime serialization that honours SerializableAttribute covers every
  /// private backing field below, since none of them carries NonSerialized.
  /// </summary>
  [Serializable()]
  public class LEDR1310Config : ConfigList
  {
    /// <summary>
    /// Adds no setup of its own. Every backing field starts as null, and the getters return null
    /// until their setter has run.
    /// </summary>
    public LEDR1310Config()
      : base()
    {
    }

    /// <summary>
    /// Resolves a property name to its parameter number through an exact, case-sensitive string
    /// switch. A plain name and its Ch-prefixed twin share one pair of labels, so "ChLev3" and
    /// "Lev3" both give LEV_3, which is returned as 22.
    /// </summary>
    public override UInt32 GetIndex(string propname)
    {
      // The switch has no default branch, so this starting value is what comes back for a name
      // that matches no case, including null. For example, "Bogus" returns 1, the same as
      // "RockerSwitchUp", and GetSize(1) then reports 2 bytes.
      var idx = LEDR1310v38Def.ROCKER_RAMP_UP;

      // Each label matches a property name and the text that property's setter passes to
      // OnPropertyChanged. When renaming a property, rename its label pair too, or the new name
      // silently resolves to 1.
      switch (propname)
      {
        case "ChRockerSwitchUp":
        case "RockerSwitchUp":
          idx = LEDR1310v38Def.ROCKER_RAMP_UP;
          break;
        case "ChRockerSwitchDown":
        case "RockerSwitchDown":
          idx = LEDR1310v38Def.ROCKER_RAMP_DOWN;
          break;
        case "ChRelayDelay":
        case "RelayDelay":
          idx = LEDR1310v38Def.RELAY_DELAY;
          break;
        case "ChSensorRampUp":
        case "SensorRampUp":
          idx = LEDR1310v38Def.SENSOR_RAMP_UP;
          break;
        case "ChSensorRampDown":
        case "SensorRampDown":
          idx = LEDR1310v38Def.SENSOR_RAMP_DOWN;
          break;
        case "ChMinVoltage":
        case "MinVoltage":
          idx = LEDR1310v38Def.MIN_VOLTAGE;
          break;
        case "ChMaxVoltage":
        case "MaxVoltage":
          idx = LEDR1310v38Def.MAX_VOLTAGE;
          break;
        case "ChOccAutoOn":
        case "OccAutoOn":
          idx = LEDR1310v38Def.OCC_AUTO_ON;
          break;
        case "ChOccAutoOnLevel":
        case "OccAutoOnLevel":
          idx = LEDR1310v38Def.OCC_AUTO_ON_LEVEL;
          break;
        case "ChOccAutoOff":
        case "OccAutoOff":
          idx = LEDR1310v38Def.OCC_AUTO_OFF;
          break;
        case "ChOccAutoOffTimer":
        case "OccAutoOffTimer":
          idx = LEDR1310v38Def.OCC_AUTO_OFF_TIMER;
          break;
        case "ChOccGraceTimer":
        case "OccGraceTimer":
          idx = LEDR1310v38Def.OCC_GRACE_TIMER;
          break;
        case "ChPhotoOnThresh":
        case "PhotoOnThresh":
          idx = LEDR1310v38Def.PHOTO_ON_TRESH;
          break;
        case "ChPhotoOffThresh":
        case "PhotoOffThresh":
          idx = LEDR1310v38Def.PHOTO_OFF_TRESH;
          break;
        case "ChLLSOverrideTime":
        case "LLSOverrideTime":
          idx = LEDR1310v38Def.LLS_OVERRIDE_TIMER;
          break;
        case "ChOccOverrideTime":
        case "OccOverrideTime":
          idx = LEDR1310v38Def.OCC_OVERRIDE_TIMER;
          break;
        case "ChRockerAutoOffTimer":
        case "RockerAutoOffTimer":
          idx = LEDR1310v38Def.ROCKER_AUTO_OFF_TIMER;
          break;
        case "ChModeAfterPowerLoss":
        case "ModeAfterPowerLoss":
          idx = LEDR1310v38Def.MODE_AFTER_PWR_LOSS;
          break;
        case "ChDayMode":
        case "DayMode":
          // DayMode and ChDayMode resolve to DAYLIGHT_MODE, value 19, even though the names
          // differ. Searching by the enum member is more reliable than searching by text.
          idx = LEDR1310v38Def.DAYLIGHT_MODE;
          break;
        case "ChLev1":
        case "Lev1":
          idx = LEDR1310v38Def.LEV_1;
          break;
        case "ChLev2":
        case "Lev2":
          idx = LEDR1310v38Def.LEV_2;
          break;
        case "ChLev3":
        case "Lev3":
          idx = LEDR1310v38Def.LEV_3;
          break;
        case "ChLev4":
        case "Lev4":
          idx = LEDR1310v38Def.LEV_4;
          break;
        case "ChLev5":
        case "Lev5":
          idx = LEDR1310v38Def.LEV_5;
          break;
        case "ChOut1":
        case "Out1":
          idx = LEDR1310v38Def.OUT_1;
          break;
        case "ChOut2":
        case "Out2":
          idx = LEDR1310v38Def.OUT_2;
          break;
        case "ChOut3":
        case "Out3":
          idx = LEDR1310v38Def.OUT_3;
          break;
        case "ChOut4":
        case "Out4":
          idx = LEDR1310v38Def.OUT_4;
          break;
        case "ChOut5":
        case "Out5":
          idx = LEDR1310v38Def.OUT_5;
          break;
        case "ChRamp12":
        case "Ramp12":
          idx = LEDR1310v38Def.RAMP_12;
          break;
        case "ChHash":
        case "Hash":
          // Hash and ChHash both give 31. GetSize(31) returns 4 and GetMax(31) returns 4294967.
          idx = LEDR1310v38Def.HASH;
          break;
        case "ChLinkEvaluation":
        case "LinkEvaluation":
          idx = LEDR1310v38Def.LINK_EVALUATION;
          break;
        case "ChWindowSensorMode":
        case "WindowSensorMode":
          idx = LEDR1310v38Def.WINDOW_SENSOR_MODE;
          break;
        case "ChStatusMsgTimer":
        case "StatusMsgTimer":
          idx = LEDR1310v38Def.STATUS_MSG_TIMER;
          break;
        case "ChRepeaterFunc":
        case "RepeaterFunc":
          idx = LEDR1310v38Def.REPEATER_FUNC;
          break;
        case "ChEnableDebug":
        case "EnableDebug":
          idx = LEDR1310v38Def.ENABLE_DEBUG;
          break;
        case "ChEnableLinkChecker":
        case "EnableLinkChecker":
          idx = LEDR1310v38Def.ENABLE_LINK_CHECKER;
          break;
        case "ChRockerDimmerRampUp":
        case "RockerDimmerRampUp":
          idx = LEDR1310v38Def.ROCKER_DIMMER_RAMP_UP;
          break;
        case "ChRockerDimmerRampDown":
        case "RockerDimmerRampDown":
          idx = LEDR1310v38Def.ROCKER_DIMMER_RAMP_DOWN;
          break;
        case "ChSwitchDimming":
        case "SwitchDimming":
          idx = LEDR1310v38Def.SWITCH_DIMMING;
          break;
        case "ChRepeaterFilterIDLinked":
        case "RepeaterFilterIDLinked":
          idx = LEDR1310v38Def.REPEATER_FILTER_ID_LINKED;
          break;
        case "ChLightVsOutputLearn":
        case "LightVsOutputLearn":
          idx = LEDR1310v38Def.LIGHT_VS_OUTPUT_LEARN;
          break;
        case "ChSwitchDimmingCurve":
        case "SwitchDimmingCurve":
          idx = LEDR1310v38Def.SWITCH_DIMMING_CURVE;
          break;
        case "ChEnableFixedOnLevel":
        case "EnableFixedOnLevel":
          idx = LEDR1310v38Def.ENABLE_FIXED_ON_LEVEL;
          break;
        case "ChEnableRelayOnPermanently":
        case "EnableRelayOnPermanently":
          idx = LEDR1310v38Def.ENABLE_RELAY_ON_PERMANENTLY;
          break;
        case "ChAccumulatedUptimeValue":
        case "AccumulatedUptimeValue":
          idx = LEDR1310v38Def.ACCUMULATED_UPTIME_VALUE;
          break;
        case "ChAverageOutputValue":
        case "AverageOutputValue":
          idx = LEDR1310v38Def.AVERAGE_OUTPUT_VALUE;
          break;
        case "ChFixedOutputLevelPercent":
        case "FixedOutputLevelPercent":
          idx = LEDR1310v38Def.FIXED_OUTPUT_LEVEL_PERCENT;
          break;
        case "ChOccupancyAutoOffLevel2Percent":
        case "OccupancyAutoOffLevel2Percent":
          idx = LEDR1310v38Def.OCCUPANCY_AUTO_OFF_LEVEL_2_PERCENT;
          break;
        case "ChOccupancyAutoOffTimer2":
        case "OccupancyAutoOffTimer2":
          idx = LEDR1310v38Def.OCCUPANCY_AUTO_OFF_TIMER_2;
          break;
        case "ChStatusReportingEEP":
        case "StatusReportingEEP":
          idx = LEDR1310v38Def.STATUS_REPORTING_EEP;
          break;
        case "ChLinkHealthMode":
        case "LinkHealthMode":
          idx = LEDR1310v38Def.LINK_HEALTH_MODE;
          break;
        case "ChSecureTelegramType":
        case "SecureTelegramType":
          idx = LEDR1310v38Def.SECURE_TELEGRAM_TYPE;
          break;
        case "ChDeviceIdentification_1":
        case "DeviceIdentification_1":
          idx = LEDR1310v38Def.DEVICE_IDENTIFICATION_1;
          break;
        case "ChDeviceIdentification_2":
        case "DeviceIdentification_2":
          idx = LEDR1310v38Def.DEVICE_IDENTIFICATION_2;
          break;
        case "ChDeviceIdentification_3":
        case "DeviceIdentification_3":
          idx = LEDR1310v38Def.DEVICE_IDENTIFICATION_3;
          break;
        case "ChDeviceIdentification_4":
        case "DeviceIdentification_4":
          idx = LEDR1310v38Def.DEVICE_IDENTIFICATION_4;
          break;
        case "ChDeviceIdentification_5":
        case "DeviceIdentification_5":
          idx = LEDR1310v38Def.DEVICE_IDENTIFICATION_5;
          break;
        case "ChDeviceIdentification_6":
        case "DeviceIdentification_6":
          idx = LEDR1310v38Def.DEVICE_IDENTIFICATION_6;
          break;
        case "ChWiredOccSensorInput":
        case "WiredOccSensorInput":
          idx = LEDR1310v38Def.WIRED_OCC_SENSOR_INPUT;
          break;
        case "ChSceneSwitch_1":
        case "SceneSwitch_1":
          idx = LEDR1310v38Def.SCENE_SWITCH_1;
          break;
        case "ChSceneSwitch_2":
        case "SceneSwitch_2":
          idx = LEDR1310v38Def.SCENE_SWITCH_2;
          break;
        case "ChSceneSwitch_3":
        case "SceneSwitch_3":
          idx = LEDR1310v38Def.SCENE_SWITCH_3;
          break;
        case "ChSceneSwitch_4":
        case "SceneSwitch_4":
          idx = LEDR1310v38Def.SCENE_SWITCH_4;
          break;
        // The hysteresis pair is listed before the set point pair, the reverse of the enum order.
        // This has no effect on the result because every label is distinct and each case breaks.
        case "ChTemperatureHysteresis":
        case "TemperatureHysteresis":
          idx = LEDR1310v38Def.TEMPERATURE_HYSTERESIS;
          break;
        case "ChTemperatureSetPoint":
        case "TemperatureSetPoint":
          idx = LEDR1310v38Def.TEMPERATURE_SET_POINT;
          break;
        case "ChMasterSlave":
        case "MasterSlave":
          idx = LEDR1310v38Def.MASTER_SLAVE;
          break;
      }
      // The cast keeps the declared enum number. Because every case and the starting value name a
      // member, the result always lies between 1 and 68 and is never 0.
      return (uint)idx;
    }

    /// <summary>
    /// Returns the width in bytes of a parameter value: 2, 4 or 1 depending on its group, and 0 for
    /// a number that no case lists. The groups line up with GetMax: a 2-byte index has a maximum of
    /// 65535, which is 2^16 − 1, and a 1-byte index has a maximum of 255 or 128, both of which fit
    /// in one byte.
    /// </summary>
    public override UInt32 GetSize(UInt32 index)
    {
      // The UInt32 is cast to the enum without any range check. So 0, or 69 and above, reaches no
      // case and produces 0 instead of an error.
      switch ((LEDR1310v38Def)index)
      {
        case LEDR1310v38Def.ROCKER_RAMP_UP:
        case LEDR1310v38Def.ROCKER_RAMP_DOWN:
        case LEDR1310v38Def.RELAY_DELAY:
        case LEDR1310v38Def.SENSOR_RAMP_UP:
        case LEDR1310v38Def.SENSOR_RAMP_DOWN:
        case LEDR1310v38Def.MIN_VOLTAGE:
        case LEDR1310v38Def.MAX_VOLTAGE:
        case LEDR1310v38Def.PHOTO_ON_TRESH:
        case LEDR1310v38Def.PHOTO_OFF_TRESH:
        case LEDR1310v38Def.LEV_1:
        case LEDR1310v38Def.LEV_2:
        case LEDR1310v38Def.LEV_3:
        case LEDR1310v38Def.LEV_4:
        case LEDR1310v38Def.LEV_5:
        case LEDR1310v38Def.RAMP_12:
        case LEDR1310v38Def.ROCKER_DIMMER_RAMP_UP:
        case LEDR1310v38Def.ROCKER_DIMMER_RAMP_DOWN:
        case LEDR1310v38Def.TEMPERATURE_SET_POINT:
        case LEDR1310v38Def.TEMPERATURE_HYSTERESIS:
          // The two-byte group covers the ramps, relay delay, voltages, photo thresholds, the five
          // levels, RAMP_12, the rocker dimmer ramps and the temperature pair. For example,
          // GetSize(20) for LEV_1 returns 2.
          return 2;

        case LEDR1310v38Def.OCC_AUTO_OFF_TIMER:
        case LEDR1310v38Def.OCC_GRACE_TIMER:
        case LEDR1310v38Def.LLS_OVERRIDE_TIMER:
        case LEDR1310v38Def.OCC_OVERRIDE_TIMER:
        case LEDR1310v38Def.ROCKER_AUTO_OFF_TIMER:
        case LEDR1310v38Def.HASH:
        case LEDR1310v38Def.STATUS_MSG_TIMER:
        case LEDR1310v38Def.ACCUMULATED_UPTIME_VALUE:
        case LEDR1310v38Def.OCCUPANCY_AUTO_OFF_TIMER_2:
        case LEDR1310v38Def.DEVICE_IDENTIFICATION_1:
        case LEDR1310v38Def.DEVICE_IDENTIFICATION_2:
        case LEDR1310v38Def.DEVICE_IDENTIFICATION_3:
        case LEDR1310v38Def.DEVICE_IDENTIFICATION_4:
        case LEDR1310v38Def.DEVICE_IDENTIFICATION_5:
        case LEDR1310v38Def.DEVICE_IDENTIFICATION_6:
          // The four-byte group covers the timers, HASH, accumulated uptime and the six
          // identification values. GetMax splits this group into a 0xFFFFFFFF set and a 4294967
          // set, so the width alone does not determine the bound.
          return 4;

        case LEDR1310v38Def.OCC_AUTO_ON:
        case LEDR1310v38Def.OCC_AUTO_ON_LEVEL:
        case LEDR1310v38Def.OCC_AUTO_OFF:
        case LEDR1310v38Def.MODE_AFTER_PWR_LOSS:
        case LEDR1310v38Def.DAYLIGHT_MODE:
        case LEDR1310v38Def.OUT_1:
        case LEDR1310v38Def.OUT_2:
        case LEDR1310v38Def.OUT_3:
        case LEDR1310v38Def.OUT_4:
        case LEDR1310v38Def.OUT_5:
        case LEDR1310v38Def.LINK_EVALUATION:
        case LEDR1310v38Def.WINDOW_SENSOR_MODE:
        case LEDR1310v38Def.REPEATER_FUNC:
        case LEDR1310v38Def.ENABLE_DEBUG:
        case LEDR1310v38Def.ENABLE_LINK_CHECKER:
        case LEDR1310v38Def.SWITCH_DIMMING:
        case LEDR1310v38Def.REPEATER_FILTER_ID_LINKED:
        case LEDR1310v38Def.LIGHT_VS_OUTPUT_LEARN:
        case LEDR1310v38Def.SWITCH_DIMMING_CURVE:
        case LEDR1310v38Def.ENABLE_FIXED_ON_LEVEL:
        case LEDR1310v38Def.ENABLE_RELAY_ON_PERMANENTLY:
        case LEDR1310v38Def.AVERAGE_OUTPUT_VALUE:
        case LEDR1310v38Def.FIXED_OUTPUT_LEVEL_PERCENT:
        case LEDR1310v38Def.OCCUPANCY_AUTO_OFF_LEVEL_2_PERCENT:

        // The blank line above does not end the fall-through. These nine labels join the preceding
        // ones, and all of them return 1.
        case LEDR1310v38Def.STATUS_REPORTING_EEP:
        case LEDR1310v38Def.LINK_HEALTH_MODE:
        case LEDR1310v38Def.SECURE_TELEGRAM_TYPE:
        case LEDR1310v38Def.WIRED_OCC_SENSOR_INPUT:
        case LEDR1310v38Def.SCENE_SWITCH_1:
        case LEDR1310v38Def.SCENE_SWITCH_2:
        case LEDR1310v38Def.SCENE_SWITCH_3:
        case LEDR1310v38Def.SCENE_SWITCH_4:
        case LEDR1310v38Def.MASTER_SLAVE:
          // One-byte result. For example, OUT_2 (26) and MASTER_SLAVE (68) both return 1 here,
          // while GetMax gives them 128 and 255 respectively.
          return 1;

        default:
          // Reached by 0, by numbers above 68, and by any number none of the groups lists.
          return 0;
      }
    }

    /// <summary>
    /// Returns the largest value a parameter may hold, by group. No case returns 0, so a result of
    /// 0 always means the index matched nothing, never a real bound of zero.
    /// </summary>
    public override UInt32 GetMax(UInt32 index)
    {
      switch ((LEDR1310v38Def)index)
      {
        case LEDR1310v38Def.ACCUMULATED_UPTIME_VALUE:
        case LEDR1310v38Def.DEVICE_IDENTIFICATION_1:
        case LEDR1310v38Def.DEVICE_IDENTIFICATION_2:
        case LEDR1310v38Def.DEVICE_IDENTIFICATION_3:
        case LEDR1310v38Def.DEVICE_IDENTIFICATION_4:
        case LEDR1310v38Def.DEVICE_IDENTIFICATION_5:
        case LEDR1310v38Def.DEVICE_IDENTIFICATION_6:
          // 0xFFFFFFFF is 4294967295, the full UInt32 range. It matches the 4-byte width GetSize
          // reports for these seven parameters.
          return 0xFFFFFFFF;
 
        case LEDR1310v38Def.OCC_AUTO_OFF_TIMER:
        case LEDR1310v38Def.OCC_GRACE_TIMER:
        case LEDR1310v38Def.LLS_OVERRIDE_TIMER:
        case LEDR1310v38Def.OCC_OVERRIDE_TIMER:
        case LEDR1310v38Def.ROCKER_AUTO_OFF_TIMER:
        case LEDR1310v38Def.HASH:
        case LEDR1310v38Def.STATUS_MSG_TIMER:
        case LEDR1310v38Def.OCCUPANCY_AUTO_OFF_TIMER_2:
          // These eight 4-byte parameters are capped at 4294967, far below the 4294967295 that a
          // 4-byte value can hold. For them, the width and the bound are not derived from one
          // another.
          return 4294967;

        case LEDR1310v38Def.ROCKER_RAMP_UP:
        case LEDR1310v38Def.ROCKER_RAMP_DOWN:
        case LEDR1310v38Def.RELAY_DELAY:
        case LEDR1310v38Def.SENSOR_RAMP_UP:
        case LEDR1310v38Def.SENSOR_RAMP_DOWN:
        case LEDR1310v38Def.MIN_VOLTAGE:
        case LEDR1310v38Def.MAX_VOLTAGE:
        case LEDR1310v38Def.PHOTO_ON_TRESH:
        case LEDR1310v38Def.PHOTO_OFF_TRESH:
        case LEDR1310v38Def.LEV_1:
        case LEDR1310v38Def.LEV_2:
        case LEDR1310v38Def.LEV_3:
        case LEDR1310v38Def.LEV_4:
        case LEDR1310v38Def.LEV_5:
        case LEDR1310v38Def.RAMP_12:
        case LEDR1310v38Def.ROCKER_DIMMER_RAMP_UP:
        case LEDR1310v38Def.ROCKER_DIMMER_RAMP_DOWN:
        case LEDR1310v38Def.TEMPERATURE_SET_POINT:
        case LEDR1310v38Def.TEMPERATURE_HYSTERESIS:
          // 65535 is 2^16 − 1, the top of the 2-byte width that GetSize gives these nineteen
          // parameters. For example, GetMax(22) for LEV_3 returns 65535.
          return 65535;

        case LEDR1310v38Def.OCC_AUTO_ON_LEVEL:
        case LEDR1310v38Def.OUT_1:
        case LEDR1310v38Def.OUT_2:
        case LEDR1310v38Def.OUT_3:
        case LEDR1310v38Def.OUT_4:
        case LEDR1310v38Def.OUT_5:
        case LEDR1310v38Def.AVERAGE_OUTPUT_VALUE:
        case LEDR1310v38Def.FIXED_OUTPUT_LEVEL_PERCENT:
        case LEDR1310v38Def.OCCUPANCY_AUTO_OFF_LEVEL_2_PERCENT:

          // These nine level, output and percent parameters stop at 128, even though their 1-byte
          // width in GetSize would allow up to 255.
          return 128;

        case LEDR1310v38Def.OCC_AUTO_ON:
        case LEDR1310v38Def.OCC_AUTO_OFF:
        case LEDR1310v38Def.MODE_AFTER_PWR_LOSS:
        case LEDR1310v38Def.DAYLIGHT_MODE:
        case LEDR1310v38Def.LINK_EVALUATION:
        case LEDR1310v38Def.WINDOW_SENSOR_MODE:
        case LEDR1310v38Def.REPEATER_FUNC:
        case LEDR1310v38Def.ENABLE_DEBUG:
        case LEDR1310v38Def.ENABLE_LINK_CHECKER:
        case LEDR1310v38Def.SWITCH_DIMMING:
        case LEDR1310v38Def.REPEATER_FILTER_ID_LINKED:
        case LEDR1310v38Def.LIGHT_VS_OUTPUT_LEARN:
        case LEDR1310v38Def.SWITCH_DIMMING_CURVE:
        case LEDR1310v38Def.ENABLE_FIXED_ON_LEVEL:
        case LEDR1310v38Def.ENABLE_RELAY_ON_PERMANENTLY:
        case LEDR1310v38Def.STATUS_REPORTING_EEP:
        case LEDR1310v38Def.LINK_HEALTH_MODE:
        case LEDR1310v38Def.SECURE_TELEGRAM_TYPE:
        case LEDR1310v38Def.WIRED_OCC_SENSOR_INPUT:
        case LEDR1310v38Def.SCENE_SWITCH_1:
        case LEDR1310v38Def.SCENE_SWITCH_2:
        case LEDR1310v38Def.SCENE_SWITCH_3:
        case LEDR1310v38Def.SCENE_SWITCH_4:
        case LEDR1310v38Def.MASTER_SLAVE:
          // The remaining 1-byte flags and modes may use the whole byte, from 0 to 255. For
          // example, GetMax(19) for DAYLIGHT_MODE returns 255.
          return 255;

        default:
          // Reached only by numbers that none of the groups above lists.
          return 0;
      }
    }

    // Member methods
    public override string GetDescription(UInt32 index)
    {
      // Casts the index and passes it to EnumHelper, so the label comes from the Description
      // attributes in LEDR1310v38Def. A number that names no member is still cast and passed on,
      // and what comes back then depends on that helper.
      return EnumHelper<LEDR1310v38Def>.GetEnumDescription((LEDR1310v38Def)index);
    }

    /// <summary>
    /// Plain-name value for index 1 (ROCKER_RAMP_UP), which is 2 bytes with a maximum of 65535. The
    /// setter does not compare the new value with the old one or with GetMax, so every assignment
    /// raises a notification, including a repeated one.
    /// </summary>
    public double? RockerSwitchUp
    {
      get { return _rockerSwitchUp; }
      set
      {
        _rockerSwitchUp = value;
        // This text equals the property name and the GetIndex label that resolves to 1. Keep all
        // three in step when renaming.
        OnPropertyChanged("RockerSwitchUp");
      }
    }
    /// <summary>
    /// Resolves to index 2 (ROCKER_RAMP_DOWN), which is 2 bytes with a maximum of 65535.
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
    /// <summary>
    /// Resolves to index 3 (RELAY_DELAY), which is 2 bytes with a maximum of 65535. The value is
    /// held as a double, so a whole number up to 65535 is stored exactly.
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
    /// <summary>
    /// Resolves to index 4 (SENSOR_RAMP_UP), which is 2 bytes with a maximum of 65535.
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
    /// <summary>
    /// Resolves to index 5 (SENSOR_RAMP_DOWN), with the same 2-byte width and 65535 bound as the
    /// ramp above.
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
    /// <summary>
    /// Resolves to index 6 (MIN_VOLTAGE), which is 2 bytes with a maximum of 65535. Nothing in this
    /// class keeps it at or below MaxVoltage.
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
    /// <summary>
    /// Resolves to index 7 (MAX_VOLTAGE), which is 2 bytes with a maximum of 65535.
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
    /// <summary>
    /// Resolves to index 8 (OCC_AUTO_ON), which is 1 byte with a maximum of 255.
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
    /// <summary>
    /// Resolves to index 9 (OCC_AUTO_ON_LEVEL), which is 1 byte with a maximum of 128, not 255.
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
    /// <summary>
    /// Resolves to index 10 (OCC_AUTO_OFF), which is 1 byte with a maximum of 255.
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
    /// <summary>
    /// Resolves to index 11 (OCC_AUTO_OFF_TIMER), which is 4 bytes with a maximum of 4294967.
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
    /// <summary>
    /// Resolves to index 12 (OCC_GRACE_TIMER), which is 4 bytes with a maximum of 4294967.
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
    /// <summary>
    /// Resolves to index 13 (PHOTO_ON_TRESH), which is 2 bytes with a maximum of 65535. Its backing
    /// field is _photoOnTresh, a different spelling from the property name.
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
    /// <summary>
    /// Resolves to index 14 (PHOTO_OFF_TRESH), which is 2 bytes with a maximum of 65535, and is
    /// backed by _photoOffTresh.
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
    /// <summary>
    /// Resolves to index 15 (LLS_OVERRIDE_TIMER), which is 4 bytes with a maximum of 4294967.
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
    /// <summary>
    /// Resolves to index 16 (OCC_OVERRIDE_TIMER), which is 4 bytes with a maximum of 4294967.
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
    /// <summary>
    /// Resolves to index 17 (ROCKER_AUTO_OFF_TIMER), which is 4 bytes with a maximum of 4294967.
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
    /// <summary>
    /// Resolves to index 18 (MODE_AFTER_PWR_LOSS), which is 1 byte with a maximum of 255.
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
    /// <summary>
    /// Resolves to index 19 (DAYLIGHT_MODE), which is 1 byte with a maximum of 255.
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
    /// <summary>
    /// Lev1 to Lev5 resolve to the consecutive indices 20 to 24. Each is 2 bytes with a maximum of
    /// 65535.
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
    public double? Lev2
    {
      get { return _lev2; }
      set
      {
        _lev2 = value;
        OnPropertyChanged("Lev2");
      }
    }
    public double? Lev3
    {
      get { return _lev3; }
      set
      {
        _lev3 = value;
        OnPropertyChanged("Lev3");
      }
    }
    public double? Lev4
    {
      get { return _lev4; }
      set
      {
        _lev4 = value;
        OnPropertyChanged("Lev4");
      }
    }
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
    /// Out1 to Out5 resolve to the consecutive indices 25 to 29. Each is 1 byte with a maximum of
    /// 128.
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
    public double? Out2
    {
      get { return _out2; }
      set
      {
        _out2 = value;
        OnPropertyChanged("Out2");
      }
    }
    public double? Out3
    {
      get { return _out3; }
      set
      {
        _out3 = value;
        OnPropertyChanged("Out3");
      }
    }
    public double? Out4
    {
      get { return _out4; }
      set
      {
        _out4 = value;
        OnPropertyChanged("Out4");
      }
    }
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
    /// Resolves to index 30 (RAMP_12), which is 2 bytes with a maximum of 65535.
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
    /// <summary>
    /// Resolves to index 31 (HASH), which is 4 bytes with a maximum of 4294967, the same bound as
    /// the timers.
    /// </summary>
    public double? Hash
    {
      get { return _hash; }
      set
      {
        _hash = value;
        OnPropertyChanged("Hash");
      }
    }
    /// <summary>
    /// Resolves to index 32 (LINK_EVALUATION), which is 1 byte with a maximum of 255.
    /// </summary>
    public double? LinkEvaluation
    {
      get { return _linkEvaluation; }
      set
      {
        _linkEvaluation = value;
        OnPropertyChanged("LinkEvaluation");
      }
    }
    /// <summary>
    /// Resolves to index 33 (WINDOW_SENSOR_MODE), which is 1 byte with a maximum of 255.
    /// </summary>
    public double? WindowSensorMode
    {
      get { return _windowSensorMode; }
      set
      {
        _windowSensorMode = value;
        OnPropertyChanged("WindowSensorMode");
      }
    }
    /// <summary>
    /// Resolves to index 34 (STATUS_MSG_TIMER), which is 4 bytes with a maximum of 4294967.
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
    /// <summary>
    /// Resolves to index 35 (REPEATER_FUNC), which is 1 byte with a maximum of 255.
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
    /// <summary>
    /// Resolves to index 36 (ENABLE_DEBUG), which is 1 byte with a maximum of 255. It is stored as
    /// a double rather than a bool, so any number may be assigned.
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
    /// <summary>
    /// Resolves to index 37 (ENABLE_LINK_CHECKER), which is 1 byte with a maximum of 255.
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
    /// <summary>
    /// Resolves to index 38 (ROCKER_DIMMER_RAMP_UP), which is 2 bytes with a maximum of 65535. Its
    /// backing field name starts with a capital letter after the underscore.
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
    /// <summary>
    /// Resolves to index 39 (ROCKER_DIMMER_RAMP_DOWN), which is 2 bytes with a maximum of 65535.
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
    /// <summary>
    /// Resolves to index 40 (SWITCH_DIMMING), which is 1 byte with a maximum of 255.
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
    /// <summary>
    /// Resolves to index 41 (REPEATER_FILTER_ID_LINKED), which is 1 byte with a maximum of 255.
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
    /// <summary>
    /// Resolves to index 42 (LIGHT_VS_OUTPUT_LEARN), which is 1 byte with a maximum of 255.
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
    /// <summary>
    /// Ch-prefixed twin of RockerSwitchUp. It has its own field and notification name but resolves
    /// to the same index 1, so writing one of the pair never changes the other.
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
    public double? ChRockerSwitchDown
    {
      get { return _chRockerSwitchDown; }
      set
      {
        _chRockerSwitchDown = value;
        OnPropertyChanged("ChRockerSwitchDown");
      }
    }
    /// <summary>
    /// Like RelayDelay, this resolves to index 3. The two values can differ while sharing one
    /// index, size and bound.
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
    public double? ChSensorRampUp
    {
      get { return _chSensorRampUp; }
      set
      {
        _chSensorRampUp = value;
        OnPropertyChanged("ChSensorRampUp");
      }
    }
    public double? ChSensorRampDown
    {
      get { return _chSensorRampDown; }
      set
      {
        _chSensorRampDown = value;
        OnPropertyChanged("ChSensorRampDown");
      }
    }
    public double? ChMinVoltage
    {
      get { return _chMinVoltage; }
      set
      {
        _chMinVoltage = value;
        OnPropertyChanged("ChMinVoltage");
      }
    }
    public double? ChMaxVoltage
    {
      get { return _chMaxVoltage; }
      set
      {
        _chMaxVoltage = value;
        OnPropertyChanged("ChMaxVoltage");
      }
    }
    public double? ChOccAutoOn
    {
      get { return _chOccAutoOn; }
      set
      {
        _chOccAutoOn = value;
        OnPropertyChanged("ChOccAutoOn");
      }
    }
    public double? ChOccAutoOnLevel
    {
      get { return _chOccAutoOnLevel; }
      set
      {
        _chOccAutoOnLevel = value;
        OnPropertyChanged("ChOccAutoOnLevel");
      }
    }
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
    /// Twin of OccAutoOffTimer at index 11, so it is 4 bytes with a maximum of 4294967.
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
    /// Twin of PhotoOnThresh at index 13. Its backing field, _ChPhotoOnThresh, uses a capital C,
    /// unlike the other Ch fields.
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
    public double? ChPhotoOffThresh
    {
      get { return _chPhotoOffThresh; }
      set
      {
        _chPhotoOffThresh = value;
        OnPropertyChanged("ChPhotoOffThresh");
      }
    }
    public double? ChLLSOverrideTime
    {
      get { return _chLLSOverrideTime; }
      set
      {
        _chLLSOverrideTime = value;
        OnPropertyChanged("ChLLSOverrideTime");
      }
    }
    public double? ChOccOverrideTime
    {
      get { return _chOccOverrideTime; }
      set
      {
        _chOccOverrideTime = value;
        OnPropertyChanged("ChOccOverrideTime");
      }
    }
    public double? ChRockerAutoOffTimer
    {
      get { return _chRockerAutoOffTimer; }
      set
      {
        _chRockerAutoOffTimer = value;
        OnPropertyChanged("ChRockerAutoOffTimer");
      }
    }
    public double? ChModeAfterPowerLoss
    {
      get { return _chModeAfterPowerLoss; }
      set
      {
        _chModeAfterPowerLoss = value;
        OnPropertyChanged("ChModeAfterPowerLoss");
      }
    }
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
    /// ChLev1 to ChLev5 share indices 20 to 24 with Lev1 to Lev5.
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
    public double? ChLev2
    {
      get { return _chLev2; }
      set
      {
        _chLev2 = value;
        OnPropertyChanged("ChLev2");
      }
    }
    public double? ChLev3
    {
      get { return _chLev3; }
      set
      {
        _chLev3 = value;
        OnPropertyChanged("ChLev3");
      }
    }
    public double? ChLev4
    {
      get { return _chLev4; }
      set
      {
        _chLev4 = value;
        OnPropertyChanged("ChLev4");
      }
    }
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
    /// ChOut1 to ChOut5 share indices 25 to 29 with Out1 to Out5, so each is 1 byte with a maximum
    /// of 128.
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
    public double? ChOut2
    {
      get { return _chOut2; }
      set
      {
        _chOut2 = value;
        OnPropertyChanged("ChOut2");
      }
    }
    public double? ChOut3
    {
      get { return _chOut3; }
      set
      {
        _chOut3 = value;
        OnPropertyChanged("ChOut3");
      }
    }
    public double? ChOut4
    {
      get { return _chOut4; }
      set
      {
        _chOut4 = value;
        OnPropertyChanged("ChOut4");
      }
    }
    public double? ChOut5
    {
      get { return _chOut5; }
      set
      {
        _chOut5 = value;
        OnPropertyChanged("ChOut5");
      }
    }
    public double? ChRamp12
    {
      get { return _chRamp12; }
      set
      {
        _chRamp12 = value;
        OnPropertyChanged("ChRamp12");
      }
    }
    /// <summary>
    /// Twin of Hash at index 31, which is 4 bytes with a maximum of 4294967.
    /// </summary>
    public double? ChHash
    {
      get { return _chHash; }
      set
      {
        _chHash = value;
        OnPropertyChanged("ChHash");
      }
    }
    public double? ChLinkEvaluation
    {
      get { return _chLinkEvaluation; }
      set
      {
        _chLinkEvaluation = value;
        OnPropertyChanged("ChLinkEvaluation");
      }
    }
    public double? ChWindowSensorMode
    {
      get { return _chWindowSensorMode; }
      set
      {
        _chWindowSensorMode = value;
        OnPropertyChanged("ChWindowSensorMode");
      }
    }
    public double? ChStatusMsgTimer
    {
      get { return _chStatusMsgTimer; }
      set
      {
        _chStatusMsgTimer = value;
        OnPropertyChanged("ChStatusMsgTimer");
      }
    }
    public double? ChRepeaterFunc
    {
      get { return _chRepeaterFunc; }
      set
      {
        _chRepeaterFunc = value;
        OnPropertyChanged("ChRepeaterFunc");
      }
    }
    public double? ChEnableDebug
    {
      get { return _chEnableDebug; }
      set
      {
        _chEnableDebug = value;
        OnPropertyChanged("ChEnableDebug");
      }
    }
    public double? ChEnableLinkChecker
    {
      get { return _chEnableLinkChecker; }
      set
      {
        _chEnableLinkChecker = value;
        OnPropertyChanged("ChEnableLinkChecker");
      }
    }
    public double? ChRockerDimmerRampUp
    {
      get { return _chRockerDimmerRampUp; }
      set
      {
        _chRockerDimmerRampUp = value;
        OnPropertyChanged("ChRockerDimmerRampUp");
      }
    }
    public double? ChRockerDimmerRampDown
    {
      get { return _chRockerDimmerRampDown; }
      set
      {
        _chRockerDimmerRampDown = value;
        OnPropertyChanged("ChRockerDimmerRampDown");
      }
    }
    public double? ChSwitchDimming
    {
      get { return _chSwitchDimming; }
      set
      {
        _chSwitchDimming = value;
        OnPropertyChanged("ChSwitchDimming");
      }
    }
    public double? ChRepeaterFilterIDLinked
    {
      get { return _chRepeaterFilterIDLinked; }
      set
      {
        _chRepeaterFilterIDLinked = value;
        OnPropertyChanged("ChRepeaterFilterIDLinked");
      }
    }
    public double? ChLightVsOutputLearn
    {
      get { return _chLightVsOutputLearn; }
      set
      {
        _chLightVsOutputLearn = value;
        OnPropertyChanged("ChLightVsOutputLearn");
      }
    }
    /// <summary>
    /// Resolves to index 43 (SWITCH_DIMMING_CURVE), which is 1 byte with a maximum of 255. Its
    /// plain twin, SwitchDimmingCurve, is declared further down. Declaration order has no effect on
    /// the mapping.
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
    public double? ChEnableFixedOnLevel
    {
      get { return _chEnableFixedOnLevel; }
      set
      {
        _chEnableFixedOnLevel = value;
        OnPropertyChanged("ChEnableFixedOnLevel");
      }
    }
    public double? ChEnableRelayOnPermanently
    {
      get { return _chEnableRelayOnPermanently; }
      set
      {
        _chEnableRelayOnPermanently = value;
        OnPropertyChanged("ChEnableRelayOnPermanently");
      }
    }
    /// <summary>
    /// Resolves to index 46, which is 4 bytes with a maximum of 0xFFFFFFFF. A double's 53-bit
    /// significand represents every UInt32 exactly, so 4294967295 survives storage unchanged.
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
    /// <summary>
    /// Resolves to index 47 (AVERAGE_OUTPUT_VALUE), which is 1 byte with a maximum of 128.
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
    public double? ChFixedOutputLevelPercent
    {
      get { return _chFixedOutputLevelPercent; }
      set
      {
        _chFixedOutputLevelPercent = value;
        OnPropertyChanged("ChFixedOutputLevelPercent");
      }
    }
    public double? ChOccupancyAutoOffLevel2Percent
    {
      get { return _chOccupancyAutoOffLevel2Percent; }
      set
      {
        _chOccupancyAutoOffLevel2Percent = value;
        OnPropertyChanged("ChOccupancyAutoOffLevel2Percent");
      }
    }
    /// <summary>
    /// Resolves to index 50 (OCCUPANCY_AUTO_OFF_TIMER_2), which is 4 bytes with a maximum of
    /// 4294967.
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
    public double? ChStatusReportingEEP
    {
      get { return _chStatusReportingEEP; }
      set
      {
        _chStatusReportingEEP = value;
        OnPropertyChanged("ChStatusReportingEEP");
      }
    }
    public double? ChLinkHealthMode
    {
      get { return _chLinkHealthMode; }
      set
      {
        _chLinkHealthMode = value;
        OnPropertyChanged("ChLinkHealthMode");
      }
    }
    /// <summary>
    /// Resolves to index 53 (SECURE_TELEGRAM_TYPE), which is 1 byte with a maximum of 255.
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
    /// <summary>
    /// Plain-name properties resume here after the Ch block. This one resolves to index 43, which
    /// is 1 byte with a maximum of 255.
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
    /// <summary>
    /// Resolves to index 44 (ENABLE_FIXED_ON_LEVEL), which is 1 byte with a maximum of 255.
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
    /// <summary>
    /// Resolves to index 45 (ENABLE_RELAY_ON_PERMANENTLY), which is 1 byte with a maximum of 255.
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
    /// <summary>
    /// Resolves to index 46 (ACCUMULATED_UPTIME_VALUE), which is 4 bytes with the full 0xFFFFFFFF
    /// bound.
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
    public double? AverageOutputValue
    {
      get { return _averageOutputValue; }
      set
      {
        _averageOutputValue = value;
        OnPropertyChanged("AverageOutputValue");
      }
    }
    /// <summary>
    /// Resolves to index 48 (FIXED_OUTPUT_LEVEL_PERCENT), which is 1 byte with a maximum of 128.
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
    /// <summary>
    /// Resolves to index 49 (OCCUPANCY_AUTO_OFF_LEVEL_2_PERCENT), which is 1 byte with a maximum of
    /// 128.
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
    /// <summary>
    /// Resolves to index 50, which is 4 bytes with a maximum of 4294967.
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
    /// <summary>
    /// Resolves to index 51 (STATUS_REPORTING_EEP), which is 1 byte with a maximum of 255.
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
    /// <summary>
    /// Resolves to index 52 (LINK_HEALTH_MODE), which is 1 byte with a maximum of 255.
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
    public double? SecureTelegramType
    {
      get { return _secureTelegramType; }
      set
      {
        _secureTelegramType = value;
        OnPropertyChanged("SecureTelegramType");
      }
    }
    /// <summary>
    /// Resolves to index 65 (TEMPERATURE_SET_POINT), which is 2 bytes with a maximum of 65535.
    /// Nothing in this class relates it to TemperatureHysteresis at index 66.
    /// </summary>
    public double? TemperatureSetPoint
    {
      get { return _temperatureSetPoint; }
      set
      {
        _temperatureSetPoint = value;
        OnPropertyChanged("TemperatureSetPoint");
      }
    }
    /// <summary>
    /// Resolves to index 66 (TEMPERATURE_HYSTERESIS), which is 2 bytes with a maximum of 65535.
    /// </summary>
    public double? TemperatureHysteresis
    {
      get { return _temperatureHysteresis; }
      set
      {
        _temperatureHysteresis = value;
        OnPropertyChanged("TemperatureHysteresis");
      }
    }
    /// <summary>
    /// DeviceIdentification_1 to _6 resolve to indices 54 to 59 in order. Each is 4 bytes with a
    /// maximum of 0xFFFFFFFF.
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
    public double? DeviceIdentification_2
    {
      get { return _DeviceIdentification_2; }
      set
      {
        _DeviceIdentification_2 = value;
        OnPropertyChanged("DeviceIdentification_2");
      }
    }
    public double? DeviceIdentification_3
    {
      get { return _DeviceIdentification_3; }
      set
      {
        _DeviceIdentification_3 = value;
        OnPropertyChanged("DeviceIdentification_3");
      }
    }
    public double? DeviceIdentification_4
    {
      get { return _DeviceIdentification_4; }
      set
      {
        _DeviceIdentification_4 = value;
        OnPropertyChanged("DeviceIdentification_4");
      }
    }
    public double? DeviceIdentification_5
    {
      get { return _DeviceIdentification_5; }
      set
      {
        _DeviceIdentification_5 = value;
        OnPropertyChanged("DeviceIdentification_5");
      }
    }
    public double? DeviceIdentification_6
    {
      get { return _DeviceIdentification_6; }
      set
      {
        _DeviceIdentification_6 = value;
        OnPropertyChanged("DeviceIdentification_6");
      }
    }
    /// <summary>
    /// Resolves to index 60 (WIRED_OCC_SENSOR_INPUT), which is 1 byte with a maximum of 255.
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
    /// <summary>
    /// SceneSwitch_1 to _4 resolve to indices 61 to 64. Each is 1 byte with a maximum of 255.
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
    public double? SceneSwitch_2
    {
      get { return _SceneSwitch_2; }
      set
      {
        _SceneSwitch_2 = value;
        OnPropertyChanged("SceneSwitch_2");
      }
    }
    public double? SceneSwitch_3
    {
      get { return _SceneSwitch_3; }
      set
      {
        _SceneSwitch_3 = value;
        OnPropertyChanged("SceneSwitch_3");
      }
    }
    public double? SceneSwitch_4
    {
      get { return _SceneSwitch_4; }
      set
      {
        _SceneSwitch_4 = value;
        OnPropertyChanged("SceneSwitch_4");
      }
    }
    /// <summary>
    /// Resolves to index 68 (MASTER_SLAVE), the highest number GetIndex can return. It is 1 byte
    /// with a maximum of 255.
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
    
    // Channel1
    public double? ChDeviceIdentification_1
    {
      // Twin of DeviceIdentification_1 at index 54. The twins for _2 to _6 follow in the same
      // order, using indices 55 to 59.
      get { return _chDeviceIdentification_1; }
      set
      {
        _chDeviceIdentification_1 = value;
        OnPropertyChanged("ChDeviceIdentification_1");
      }
    }
    public double? ChDeviceIdentification_2
    {
      get { return _chDeviceIdentification_2; }
      set
      {
        _chDeviceIdentification_2 = value;
        OnPropertyChanged("ChDeviceIdentification_2");
      }
    }
    public double? ChDeviceIdentification_3
    {
      get { return _chDeviceIdentification_3; }
      set
      {
        _chDeviceIdentification_3 = value;
        OnPropertyChanged("ChDeviceIdentification_3");
      }
    }
    public double? ChDeviceIdentification_4
    {
      get { return _chDeviceIdentification_4; }
      set
      {
        _chDeviceIdentification_4 = value;
        OnPropertyChanged("ChDeviceIdentification_4");
      }
    }
    public double? ChDeviceIdentification_5
    {
      get { return _chDeviceIdentification_5; }
      set
      {
        _chDeviceIdentification_5 = value;
        OnPropertyChanged("ChDeviceIdentification_5");
      }
    }
    public double? ChDeviceIdentification_6
    {
      get { return _chDeviceIdentification_6; }
      set
      {
        _chDeviceIdentification_6 = value;
        OnPropertyChanged("ChDeviceIdentification_6");
      }
    }
    /// <summary>
    /// Twin of WiredOccSensorInput at index 60.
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
    /// <summary>
    /// ChSceneSwitch_1 to _4 share indices 61 to 64 with their plain twins.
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
    public double? ChSceneSwitch_2
    {
      get { return _chSceneSwitch_2; }
      set
      {
        _chSceneSwitch_2 = value;
        OnPropertyChanged("ChSceneSwitch_2");
      }
    }
    public double? ChSceneSwitch_3
    {
      get { return _chSceneSwitch_3; }
      set
      {
        _chSceneSwitch_3 = value;
        OnPropertyChanged("ChSceneSwitch_3");
      }
    }
    public double? ChSceneSwitch_4
    {
      get { return _chSceneSwitch_4; }
      set
      {
        _chSceneSwitch_4 = value;
        OnPropertyChanged("ChSceneSwitch_4");
      }
    }
    /// <summary>
    /// Twin of MasterSlave at index 68.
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

    /// <summary>
    /// Twin of TemperatureSetPoint at index 65, which is 2 bytes with a maximum of 65535.
    /// </summary>
    public double? ChTemperatureSetPoint
    {
      get { return _chTemperatureSetPoint; }
      set
      {
        _chTemperatureSetPoint = value;
        OnPropertyChanged("ChTemperatureSetPoint");
      }
    }
    /// <summary>
    /// Twin of TemperatureHysteresis at index 66.
    /// </summary>
    public double? ChTemperatureHysteresis
    {
      get { return _chTemperatureHysteresis; }
      set
      {
        _chTemperatureHysteresis = value;
        OnPropertyChanged("ChTemperatureHysteresis");
      }
    }

    // Power startup
    // Function Enable
    private double? _rockerSwitchUp;
    /// <summary>
    /// Each backing field is a double? left at null until its property is set. The getters return
    /// that null as is, so callers must handle a missing value.
    /// </summary>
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
    private double? _hash;
    private double? _linkEvaluation;
    private double? _windowSensorMode;
    private double? _statusMsgTimer;
    private double? _repeaterFunc;
    private double? _enableDebug;
    private double? _enableLinkChecker;
    /// <summary>
    /// These four fields and _LightVsOutputLearn start with a capital letter after the underscore.
    /// The matching properties read and write these exact names.
    /// </summary>
    private double? _RockerDimmerRampUp;
    private double? _RockerDimmerRampDown;
    private double? _SwitchDimming;
    private double? _RepeaterFilterIDLinked;
    private double? _LightVsOutputLearn;

    // Channel1
    private double? _chRockerSwitchUp;
    /// <summary>
    /// Storage for the Ch-prefixed twins. These fields are kept apart from the plain fields even
    /// where both resolve to one index.
    /// </summary>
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
    /// <summary>
    /// This is the one Ch field written with a capital C, and ChPhotoOnThresh is the property that
    /// uses it.
    /// </summary>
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
    private double? _chHash;
    private double? _chLinkEvaluation;
    private double? _chWindowSensorMode;
    private double? _chStatusMsgTimer;
    private double? _chRepeaterFunc;
    private double? _chEnableDebug;
    private double? _chEnableLinkChecker;
    private double? _chRockerDimmerRampUp;
    private double? _chRockerDimmerRampDown;
    private double? _chSwitchDimming;
    private double? _chRepeaterFilterIDLinked;
    private double? _chLightVsOutputLearn;
    private double? _chSwitchDimmingCurve;
    private double? _chEnableFixedOnLevel;
    private double? _chEnableRelayOnPermanently;
    private double? _chAccumulatedUptimeValue;
    private double? _chAverageOutputValue;
    private double? _chFixedOutputLevelPercent;
    private double? _chOccupancyAutoOffLevel2Percent;
    private double? _chOccupancyAutoOffTimer2;
    private double? _chStatusReportingEEP;
    private double? _chLinkHealthMode;
    private double? _chSecureTelegramType;

    /// <summary>
    /// Further plain-name fields, covering indices 43 to 53, 65 and 66, then 54 to 64 and 68.
    /// </summary>
    private double? _switchDimmingCurve;
    private double? _enableFixedOnLevel;
    private double? _enableRelayOnPermanently;
    private double? _accumulatedUptimeValue;
    private double? _averageOutputValue;
    private double? _fixedOutputLevelPercent;
    private double? _occupancyAutoOffLevel2Percent;
    private double? _occupancyAutoOffTimer2;
    private double? _statusReportingEEP;
    private double? _linkHealthMode;
    private double? _secureTelegramType;
    private double? _temperatureSetPoint;
    private double? _temperatureHysteresis;
    private double? _DeviceIdentification_1;
    private double? _DeviceIdentification_2;
    private double? _DeviceIdentification_3;
    private double? _DeviceIdentification_4;
    private double? _DeviceIdentification_5;
    private double? _DeviceIdentification_6;
    private double? _WiredOccSensorInput;
    private double? _SceneSwitch_1;
    private double? _SceneSwitch_2;
    private double? _SceneSwitch_3;
    private double? _SceneSwitch_4;
    private double? _MasterSlave;

    /// <summary>
    /// Ch fields for indices 54 to 64 and 68, each read only by its own Ch property.
    /// </summary>
    private double? _chDeviceIdentification_1;
    private double? _chDeviceIdentification_2;
    private double? _chDeviceIdentification_3;
    private double? _chDeviceIdentification_4;
    private double? _chDeviceIdentification_5;
    private double? _chDeviceIdentification_6;
    private double? _chWiredOccSensorInput;
    private double? _chSceneSwitch_1;
    private double? _chSceneSwitch_2;
    private double? _chSceneSwitch_3;
    private double? _chSceneSwitch_4;
    private double? _chMasterSlave;

    /// <summary>
    /// Ch fields for the temperature pair at indices 65 and 66.
    /// </summary>
    private double? _chTemperatureSetPoint;
    private double? _chTemperatureHysteresis;
  }
}
