/*
 * Names parameter indexes 1 through 37 and gives each the Description text that
 * EnumHelper<LEDR1100v38Def> returns. They cover ramp speeds, voltage limits, occupancy and photo
 * settings, override timers, and status and debug switches.
 */
using System.ComponentModel;

namespace WPFPageSwitch.ConfigList.Definition
{
    public enum LEDR1100v38Def
    {
        /// <summary>
        /// Ramp speeds come in up/down pairs for each source: rocker at 1 and 2, sensor at 4 and 5,
        /// with Relay Delay at 3 between them.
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
        /// The five LEV and five OUT entries take indexes 20–24 and 25–29, so OUT_n sits five above
        /// LEV_n. For example, LEV_3 is 22 and OUT_3 is 27.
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
        /// <summary>
        /// The four RAMP entries fill 30 to 33, and their names pair consecutive digits from 12
        /// through 45.
        /// </summary>
        [Description("Ramp 12")]
        RAMP_12 = 30,
        [Description("Ramp 23")]
        RAMP_23 = 31,
        [Description("Ramp 34")]
        RAMP_34 = 32,
        [Description("Ramp 45")]
        RAMP_45 = 33,
        [Description("Status Message Timer")]
        STATUS_MSG_TIMER = 34,
        [Description("Repeater Function")]
        REPEATER_FUNC = 35,
        [Description("Enable Debug Message")]
        ENABLE_DEBUG = 36,
        /// <summary>
        /// 37 is the highest index. Given (LEDR1100v38Def)38, EnumHelper finds no field and returns
        /// "38".
        /// </summary>
        [Description("Enable Link Checker")]
        ENABLE_LINK_CHECKER = 37,
    }
}
