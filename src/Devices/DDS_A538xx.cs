/*
 * Tracks a central command sender from 4BS data telegrams: commands 1..7 are recognized, and the
 * switching and dimming commands also give the on/off state. Every command notifies the links.
 */
using System;
using WPFPageSwitch.Links;

namespace WPFPageSwitch.Devices
{
	// Central command A53808 from EnOcean EEP 3.0 (4BS)

	internal class DDS_A538xx : DeviceDataStore
	{
		// Parameters of the last telegram
		private bool? switchedOn;

		#region Properties

		public bool? IsSwitchedOn
		{
			// Null means unknown: no switching or dimming command yet, or reset since.
			get { return switchedOn; }
		}

		// Description
		public override string GeneralDescription
		{
			get { return "Central Command"; }
		}

		// Reset all the variables
		protected override void Reset()
		{
			switchedOn = null;
		}

		#endregion

		#region Device methods

		// Parse all the bits of a telegram
		protected override bool On4BSTelegram(uint data, byte msgSignalStrength)
		{
			// Command number in db3
			uint command = data >> 24;
			if (command < 1 || command > 7)
				return false;

			// Switching (1) and dimming (2): db0 bit 0 on/off
			if (command == 1 || command == 2)
				switchedOn = (data & 0x01) != 0;

			// Tell about the command
			OnLinkActivity(LinkType.General);

			return true;
		}

		#endregion
	}
}
