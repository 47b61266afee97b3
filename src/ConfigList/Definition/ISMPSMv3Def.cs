/*
 * Names the parameter indexes 0 through 23 of another controller kind, each with the Description
 * text that EnumHelper shows. Unused indexes have NOT_USED members, so every number in the range
 * has a name.
 */
using System.ComponentModel;

namespace WPFPageSwitch.ConfigList.Definition
{
    public enum ISMPSMv3Def
    {
        [Description("Egress Timeout")]
        EGRESS_TIMEOUT = 0,
        /// <summary>
        /// EGRESS_TIMEOUT and NOT_USED_IDX_0 both equal 0, so comparing values cannot tell them
        /// apart.
        /// </summary>
        [Description("Not Used")]
        NOT_USED_IDX_0 = 0,
        [Description("Lockout Timeout")]
        LOCKOUT_TIMEOUT = 1,
        [Description("Rocker Switch Auto Off")]
        ROCKER_SWITCH_AUTO_OFF = 2,
        [Description("Custom Rocker Switch Auto Off")]
        CUSTOM_ROCKER_SWITCH_AUTO_OFF = 3,
        [Description("Occupancy Sensor Auto Off")]
        OCC_SENSOR_AUTO_OFF = 4,
        [Description("Custom Occupancy Sensor Auto Off")]
        CUSTOM_OCC_SENSOR_AUTO_OFF = 5,
        [Description("Occupancy Timeout")]
        OCC_TIMEOUT = 6,
        [Description("Custom Occupancy Timeout")]
        CUSTOM_OCC_TIMEOUT = 7,
        [Description("Grace Period Timer")]
        GRACE_PERIOD_TIMER = 8,
        /// <summary>
        /// Indexes 9 to 12, 20 and 21 all read "Not Used", so their descriptions alone do not tell
        /// them apart; the member names carry the index.
        /// </summary>
        [Description("Not Used")]
        NOT_USED_IDX_9 = 9,
        [Description("Not Used")]
        NOT_USED_IDX_10 = 10,
        [Description("Not Used")]
        NOT_USED_IDX_11 = 11,
        [Description("Not Used")]
        NOT_USED_IDX_12 = 12,
        [Description("Status Message Period")]
        STATUS_MESSAGE_PERIOD = 13,
        [Description("Repeater Enabled")]
        REPEATER_ENABLED = 14,
        [Description("Status Message Enabled")]
        STATUS_MESSAGE_ENABLED = 15,
        [Description("Auto On Enabled")]
        AUTO_ON_ENABLED = 16,
        [Description("Enable LEDs In Go Mode")]
        ENABLE_LEDS_IN_GO_MODE = 17,
        [Description("Relay Logic Inverted")]
        RELAY_LOGIC_INVERTED = 18,
        [Description("Blink Warn Enabled")]
        BLINK_WARN_ENABLED = 19,
        [Description("Not Used")]
        NOT_USED_IDX_20 = 20,
        [Description("Not Used")]
        NOT_USED_IDX_21 = 21,
        /// <summary>
        /// Use Base ID is 22 here and 17 in ISMPSMv38Def, which is why each controller kind needs
        /// its own enum.
        /// </summary>
        [Description("Use Base ID")]
        USE_BASE_ID = 22,
        [Description("Enable Debug Message")]
        ENABLE_DEBUG_MESSAGE = 23,
    }
}
