/*
 * Tracks an occupancy sensor from 4BS data telegrams (motion in db1 for type 01, in db0 bit 7 for
 * types 02 and 03) and notifies the links on every report.
 */
using System;
using WPFPageSwitch.Links;

namespace WPFPageSwitch.Devices
{
	// Occupancy sensor A50701..A50703 from EnOcean EEP 3.0 (4BS)

	internal class DDS_A507xx : DeviceDataStore
	{
		// Parameters of the last telegram
		private OccupancyState occupancy;

		#region Properties

		public OccupancyState Occupancy
		{
			// Unknown until a report arrives, or after a reset; no motion counts as not occupied.
			get { return occupancy; }
		}

		// Description
		public override string GeneralDescription
		{
			get { return "Occupancy Sensor"; }
		}

		// Reset all the variables
		protected override void Reset()
		{
			occupancy = OccupancyState.Unknown;
		}

		#endregion

		#region Device methods

		// Parse all the bits of a telegram
		protected override bool On4BSTelegram(uint data, byte msgSignalStrength)
		{
			bool motion;
			switch (EEP & 0xFF)
			{
				case 0x01:
					// PIR status db1: 128..255 motion
					motion = ((data >> 8) & 0xFF) >= 128;
					break;

				case 0x02:
				case 0x03:
					// PIR status db0 bit 7: 1 motion
					motion = (data & 0x80) != 0;
					break;

				default:
					return false;
			}
			occupancy = motion ? OccupancyState.Occipied : OccupancyState.NotOccupied;

			// Tell about the occupancy report
			OnLinkActivity(LinkType.General);

			return true;
		}

		#endregion
	}
}
