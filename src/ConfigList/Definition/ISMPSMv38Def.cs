/*
 * Names the parameter indexes 1 through 21 of one controller kind and gives each a Description
 * text, which EnumHelper<ISMPSMv38Def>.GetEnumDescription returns for display in place of the
 * member name.
 */
using System.ComponentModel;

namespace WPFPageSwitch.ConfigList.Definition
{
    public enum ISMPSMv38Def
    {
        /// <summary>
        /// Numbering starts at 1 and has no gaps. A cast number outside 1..21, such as 22, matches
        /// no field, so EnumHelper returns the text "22".
        /// </summary>
        [Description("Egress Timeout")]
        EGRESS_TIMEOUT = 1,
        [Description("Lockout Timeout")]
        LOCKOUT_TIMEOUT = 2,
        [Description("Rocker Switch Auto Off")]
        ROCKER_SWITCH_AUTO_OFF = 3,
        [Description("Custom Rocker Switch Auto Off")]
        CUSTOM_ROCKER_SWITCH_AUTO_OFF = 4,
        [Description("Occupancy Sensor Auto Off")]
        OCC_SENSOR_AUTO_OFF = 5,
        [Description("Custom Occupancy Sensor Auto Off")]
        CUSTOM_OCC_SENSOR_AUTO_OFF = 6,
        [Description("Occupancy Timeout")]
        OCC_TIMEOUT = 7,
        [Description("Custom Occupancy Timeout")]
        CUSTOM_OCC_TIMEOUT = 8,
        [Description("Grace Period Timer")]
        GRACE_PERIOD_TIMER = 9,
        [Description("Repeater Enabled")]
        REPEATER_ENABLED = 10,
        [Description("Status Message Enabled")]
        STATUS_MESSAGE_ENABLED = 11,
        [Description("Auto On Enabled")]
        AUTO_ON_ENABLED = 12,
        [Description("Relay Logic Inverted")]
        RELAY_LOGIC_INVERTED = 13,
        /// <summary>
        /// The same settings sit at other indexes in ISMPSMv3Def: Status Message Period is 14 here
        /// but 13 there, so a number must be read with the enum of its own controller kind.
        /// </summary>
        [Description("Status Message Period")]
        STATUS_MESSAGE_PERIOD = 14,
        [Description("Base ID")]
        BASE_ID = 15,
        [Description("Base ID Offset")]
        BASE_ID_OFFSET = 16,
        [Description("Use Base ID")]
        USE_BASE_ID = 17,
        [Description("Enable Debug Message")]
        ENABLE_DEBUG_MESSAGE = 18,
        [Description("Temperature Set Point")]
        TEMPERATURE_SET_POINT = 19,
        [Description("Temperature Hysteresis")]
        TEMPERATURE_HYSTERISIS = 20,
        [Description("Manual Override")]
        MANUAL_OVERRIDE = 21,
    }
}
