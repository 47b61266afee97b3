/*
 * Tracks a temperature and humidity sensor from 4BS data telegrams; the scaling depends on the
 * EEP type (01..04). Every recognized telegram notifies the links.
 */
using System;
using WPFPageSwitch.Links;

namespace WPFPageSwitch.Devices
{
	// Temperature and humidity sensor A50401..A50404 from EnOcean EEP 3.0 (4BS)

	internal class DDS_A504xx : DeviceDataStore
	{
		// Parameters of the last telegram
		private double temperature;
		private double humidity;

		#region Properties

		public double Temperature
		{
			// °C; NaN means no reading (none yet, reset since, or sensor not available).
			get { return temperature; }
		}

		public double Humidity
		{
			// Relative humidity in %; NaN means no reading yet.
			get { return humidity; }
		}

		// Description
		public override string GeneralDescription
		{
			get { return "Temperature and Humidity Sensor"; }
		}

		// Reset all the variables
		protected override void Reset()
		{
			temperature = double.NaN;
			humidity = double.NaN;
		}

		#endregion

		#region Device methods

		// Parse all the bits of a telegram
		protected override bool On4BSTelegram(uint data, byte msgSignalStrength)
		{
			byte db3 = (byte)(data >> 24);
			byte db2 = (byte)(data >> 16);
			byte db1 = (byte)(data >> 8);
			byte db0 = (byte)data;

			switch (EEP & 0xFF)
			{
				case 0x01:
				case 0x02:
					// 0..250 scales; db0 bit 1 tells whether the temperature sensor is present
					if (db2 > 250 || db1 > 250)
						return false;
					humidity = db2 * 100.0 / 250;
					if ((db0 & 0x02) == 0)
						temperature = double.NaN;
					else if ((EEP & 0xFF) == 0x01)
						temperature = db1 * 40.0 / 250;
					else
						temperature = -20 + db1 * 80.0 / 250;
					break;

				case 0x03:
					// 10-bit temperature -20..60 °C
					humidity = db3 * 100.0 / 255;
					temperature = -20 + (((db2 & 0x03) << 8) | db1) * 80.0 / 1023;
					break;

				case 0x04:
					// 12-bit temperature -40..120 °C, humidity 0..199 = 0..100 %
					int raw = ((db2 & 0x0F) << 8) | db1;
					if (db3 > 199 || raw > 1599)
						return false;
					humidity = db3 * 100.0 / 199;
					temperature = -40 + raw * 160.0 / 1599;
					break;

				default:
					return false;
			}

			// Tell about the new reading
			OnLinkActivity(LinkType.General);

			return true;
		}

		#endregion
	}
}
