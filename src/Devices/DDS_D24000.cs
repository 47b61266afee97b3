/*
 * Tracks an LED controller from its VLD status telegrams (single channel): the dim level gives the
 * current 0-10 V output voltage, unknown while the output is off.
 */
using System;
using WPFPageSwitch.Links;

namespace WPFPageSwitch.Devices
{
	// LED controller status D24000 from EnOcean EEP 3.0 (VLD)

	internal class DDS_D24000 : DeviceDataStore
	{
		// Parameters of the last telegram
		private double? currentVoltage;

		#region Properties

		public double? CurrentVoltage
		{
			// Volts (10 V at dim level 255); null means no reading yet, reset since, or output off.
			get { return currentVoltage; }
		}

		// Description
		public override string GeneralDescription
		{
			get { return "LED Controller"; }
		}

		// Reset all the variables
		protected override void Reset()
		{
			currentVoltage = null;
		}

		#endregion

		#region Device methods

		// Parse all the bits of a telegram
		protected override bool OnVLDTelegram(byte[] data, byte msgSignalStrength)
		{
			// Two bytes, and bits 1..0 of the first (MI) = 0 for a single channel
			if (data.Length != 2 || (data[0] & 0x03) != 0)
				return false;

			// Bit 7 of the first byte: output enabled; second byte: dim level
			if ((data[0] & 0x80) == 0)
				currentVoltage = null;
			else
				currentVoltage = 10.0 * data[1] / 255;

			// Tell about the new status
			OnLinkActivity(LinkType.General);

			return true;
		}

		#endregion
	}
}
