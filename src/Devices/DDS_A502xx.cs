/*
 * Tracks a temperature sensor from 4BS data telegrams; the range depends on the EEP type
 * (01..0B: 40 K wide, 10..1B: 80 K wide, 20 and 30: 10-bit). Every data telegram notifies the links.
 */
using System;
using WPFPageSwitch.Links;

namespace WPFPageSwitch.Devices
{
	// Temperature sensor A50201..A50230 from EnOcean EEP 3.0 (4BS)

	internal class DDS_A502xx : DeviceDataStore
	{
		// Parameters of the last telegram
		private double temperature;

		#region Properties

		public double Temperature
		{
			// °C; NaN means no reading yet, or reset since.
			get { return temperature; }
		}

		// Description
		public override string GeneralDescription
		{
			get { return "Temperature Sensor"; }
		}

		// Reset all the variables
		protected override void Reset()
		{
			temperature = double.NaN;
		}

		#endregion

		#region Device methods

		// Parse all the bits of a telegram
		protected override bool On4BSTelegram(uint data, byte msgSignalStrength)
		{
			int type = (int)(EEP & 0xFF);
			int db1 = (int)((data >> 8) & 0xFF);
			int raw10 = (int)((data >> 8) & 0x3FF);

			// The raw value counts down from the top of the range
			if (type >= 0x01 && type <= 0x0B)
				temperature = (type - 0x01) * 10 - db1 * 40.0 / 255;
			else if (type >= 0x10 && type <= 0x1B)
				temperature = 20 + (type - 0x10) * 10 - db1 * 80.0 / 255;
			else if (type == 0x20)
				temperature = 41.2 - raw10 * 51.2 / 1023;
			else if (type == 0x30)
				temperature = 62.3 - raw10 * 102.3 / 1023;
			else
				return false;

			// Tell about the new reading
			OnLinkActivity(LinkType.General);

			return true;
		}

		#endregion
	}
}
