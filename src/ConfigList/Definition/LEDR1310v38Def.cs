/*
 * Numbers the configuration parameters that LEDR1310Config works with from 1 to 68, and gives each
 * one a readable label through DescriptionAttribute. LEDR1310Config.GetIndex turns property names
 * into these numbers. GetSize and GetMax switch on the numbers to get a byte width and an upper
 * bound, and GetDescription hands them to EnumHelper to fetch the label. The numeric values are
 * therefore the shared key between those methods. Renumbering a member changes the index every
 * caller receives for that parameter and the group it falls into in both switches.
 */
using System;
using System.ComponentModel;

namespace WPFPageSwitch.ConfigList.Definition
{
    /// <summary>
    /// Every member has an explicit value, and the values run without gaps from 1 to 68. No member
    /// has the value 0, so default(LEDR1310v38Def) names nothing. GetSize and GetMax both send it
    /// to their default branch and return 0 for it.
    /// </summary>
    public enum LEDR1310v38Def
    {
        /// <summary>
        /// Value 1 also serves as GetIndex's starting value. Any name it does not recognise
        /// therefore resolves here, the same index as RockerSwitchUp.
        /// </summary>
        [Description("Rocker Ramp Up Speed")]
        ROCKER_RAMP_UP = 1,
        [Description("Rocker Ramp Down Speed")]
        ROCKER_RAMP_DOWN = 2,
        [Description("Relay Delay")]
        RELAY_DELAY = 3,
        [Description("Sensor Ramp Up Speed")]
        SENSOR_RAMP_UP = 4,
        [Description("Sensor Ramp Down Speed")]
        SENSOR_RAMP_DOWN = 5,
        [Description("Minimum Voltage Level")]
        MIN_VOLTAGE = 6,
        [Description("Maximum Voltage Level")]
        MAX_VOLTAGE = 7,
        [Description("Occupancy Auto On")]
        OCC_AUTO_ON = 8,
        [Description("Occupancy Auto On Level")]
        OCC_AUTO_ON_LEVEL = 9,
        [Description("Occupancy Auto Off")]
        OCC_AUTO_OFF = 10,
        [Description("Occupancy Auto-Off Timer")]
        OCC_AUTO_OFF_TIMER = 11,
        [Description("Occupancy Grace Timer")]
        OCC_GRACE_TIMER = 12,
        [Description("Photo On Treshold")]
        PHOTO_ON_TRESH = 13,
        [Description("Photo Off Treshold")]
        PHOTO_OFF_TRESH = 14,
        [Description("LLS Override Timer")]
        LLS_OVERRIDE_TIMER = 15,
        [Description("Occ Override Timer")]
        OCC_OVERRIDE_TIMER = 16,
        [Description("Rocker Switch Auto Off Timer")]
        ROCKER_AUTO_OFF_TIMER = 17,
        [Description("Mode After Power Loss")]
        MODE_AFTER_PWR_LOSS = 18,
        [Description("Daylight Mode")]
        DAYLIGHT_MODE = 19,
        /// <summary>
        /// LEV_1 to LEV_5 take the contiguous values 20 to 24, and each is 2 bytes wide with a
        /// maximum of 65535 in LEDR1310Config.
        /// </summary>
        [Description("Lev 1")]
        LEV_1 = 20,
        [Description("Lev 2")]
        LEV_2 = 21,
        [Description("Lev 3")]
        LEV_3 = 22,
        [Description("Lev 4")]
        LEV_4 = 23,
        [Description("Lev 5")]
        LEV_5 = 24,
        /// <summary>
        /// OUT_1 to OUT_5 follow directly at 25 to 29. Unlike the levels, they are 1 byte wide with
        /// a maximum of 128. For example, OUT_2 is 26, and GetMax(26) returns 128.
        /// </summary>
        [Description("Out 1")]
        OUT_1 = 25,
        [Description("Out 2")]
        OUT_2 = 26,
        [Description("Out 3")]
        OUT_3 = 27,
        [Description("Out 4")]
        OUT_4 = 28,
        [Description("Out 5")]
        OUT_5 = 29,
        [Description("Ramp 12")]
        RAMP_12 = 30,
        /// <summary>
        /// HASH is 31, and LEDR1310Config treats it as a 4-byte value with a maximum of 4294967.
        /// </summary>
        [Description("HASH")]
        HASH = 31,
        [Description("Link Evaluation")]
        LINK_EVALUATION = 32,
        [Description("Windows Sensor Mode")]
        WINDOW_SENSOR_MODE = 33,
        [Description("Status Message Timer")]
        STATUS_MSG_TIMER = 34,
        [Description("Repeater Function")]
        REPEATER_FUNC = 35,
        [Description("Enable Debug Message")]
        ENABLE_DEBUG = 36,
        [Description("Enable Link Checker")]
        ENABLE_LINK_CHECKER = 37,
        [Description("Rocker Dimmer Ramp Up Speed")]
        ROCKER_DIMMER_RAMP_UP = 38,
        [Description("Rocker Dimmer Ramp Down Speed")]
        ROCKER_DIMMER_RAMP_DOWN = 39,
        [Description("Switch Dimming")]
        SWITCH_DIMMING = 40,
        [Description("Repeater Filter ID Linked")]
        REPEATER_FILTER_ID_LINKED = 41,
        [Description("Light Vs OutputLearn")]
        LIGHT_VS_OUTPUT_LEARN = 42,
        [Description("Switch Dimming Curve")]
        SWITCH_DIMMING_CURVE = 43,
        [Description("Enable Fixed On Level")]
        ENABLE_FIXED_ON_LEVEL = 44,
        [Description("Enable Relay On Permanently")]
        ENABLE_RELAY_ON_PERMANENTLY = 45,
        /// <summary>
        /// ACCUMULATED_UPTIME_VALUE is 46 and is one of the seven members that GetMax gives the
        /// full 0xFFFFFFFF range.
        /// </summary>
        [Description("Accumulated Uptime Value")]
        ACCUMULATED_UPTIME_VALUE = 46,
        [Description("Average Output Value")]
        AVERAGE_OUTPUT_VALUE = 47,
        [Description("Fixed Output Level Percent")]
        FIXED_OUTPUT_LEVEL_PERCENT = 48,
        [Description("Occupancy Auto Off Level2 Percent")]
        OCCUPANCY_AUTO_OFF_LEVEL_2_PERCENT = 49,
        [Description("Occupancy Off Timer2")]
        OCCUPANCY_AUTO_OFF_TIMER_2 = 50,
        [Description("Status Reporting EEP")]
        STATUS_REPORTING_EEP = 51,
        [Description("Link Health Mode")]
        LINK_HEALTH_MODE = 52,
        [Description("Secure Telegram Type")]
        SECURE_TELEGRAM_TYPE = 53,
        /// <summary>
        /// The six identification members take the consecutive values 54 to 59. Each is 4 bytes
        /// wide with a maximum of 0xFFFFFFFF, so their order here fixes which index each one uses.
        /// </summary>
        [Description("Device Identification_1")]
        DEVICE_IDENTIFICATION_1 = 54,
        [Description("Device Identification_2")]
        DEVICE_IDENTIFICATION_2 = 55,
        [Description("Device Identification_3")]
        DEVICE_IDENTIFICATION_3 = 56,
        [Description("Device Identification_4")]
        DEVICE_IDENTIFICATION_4 = 57,
        [Description("Device Identification_5")]
        DEVICE_IDENTIFICATION_5 = 58,
        [Description("Device Identification_6")]
        DEVICE_IDENTIFICATION_6 = 59,
        [Description("Wired Occ Sensor Input")]
        WIRED_OCC_SENSOR_INPUT = 60,
        [Description("SceneSwitch_1")]
        SCENE_SWITCH_1 = 61,
        [Description("SceneSwitch_2")]
        SCENE_SWITCH_2 = 62,
        [Description("SceneSwitch_3")]
        SCENE_SWITCH_3 = 63,
        [Description("SceneSwitch_4")]
        SCENE_SWITCH_4 = 64,
        [Description("TemperatureSetPoint")]
        TEMPERATURE_SET_POINT = 65,
        [Description("TemperatureHysteresis")]
        TEMPERATURE_HYSTERESIS = 66,
        [Description("Manual Override")]
        MANUAL_OVERRIDE = 67,
        /// <summary>
        /// MASTER_SLAVE holds the highest value, 68. Any larger number cast to this enum names no
        /// member and falls to the default branches in LEDR1310Config.
        /// </summary>
        [Description("Master Slave")]
        MASTER_SLAVE = 68,
    }
}
