/*
 * Tracks a light sensor from 4BS data telegrams: type 02 reports 0..1020 lx in two ranges, type 03
 * reports 0..1000 lx. The level is NaN without a reading and +Infinity at full scale.
 */
using System;
using WPFPageSwitch.Links;

namespace WPFPageSwitch.Devices
{
	// Light sensor A50602, A50603 from EnOcean EEP 3.0 (4BS)

	internal class DDS_A506xx : DeviceDataStore
	{
		// Parameters of the last telegram
		private double illumination;

		#region Properties

		public double IlluminationLevel
		{
			// Lux; NaN means no reading (none yet, or reset since), +Infinity means saturated.
			get { return illumination; }
		}

		// Description
		public override string GeneralDescription
		{
			get { return "Light Sensor"; }
		}

		// Reset all the variables
		protected override void Reset()
		{
			illumination = double.NaN;
		}

		#endregion

		#region Device methods

		// Parse all the bits of a telegram
		protected override bool On4BSTelegram(uint data, byte msgSignalStrength)
		{
			uint db2 = (data >> 16) & 0xFF;
			uint db1 = (data >> 8) & 0xFF;

			switch (EEP & 0xFF)
			{
				case 0x02:
					// db0 bit 0 selects the range: 0 db1 (0..1020 lx), 1 db2 (0..510 lx)
					if ((data & 0x01) != 0)
						illumination = db2 * 2.0;
					else if (db1 == 255)
						illumination = double.PositiveInfinity;
					else
						illumination = db1 * 4.0;
					break;

				case 0x03:
					// 10 bits over db2 and db1 bits 7..6, 1 lx each; above 1000 is reserved
					uint lux = (db2 << 2) | (db1 >> 6);
					if (lux > 1000)
						return false;
					illumination = lux == 1000 ? double.PositiveInfinity : lux;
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
