/*
 * An occupancy sensor (4BS): every data telegram notifies the links.
 */
using System;
using WPFPageSwitch.Links;

namespace WPFPageSwitch.Devices
{
	// Occupancy sensor A50701..A50703 from EnOcean EEP 3.0 (4BS)

	internal class DDS_A507xx : DeviceDataStore
	{
		#region Properties

		// Description
		public override string GeneralDescription
		{
			get { return "Occupancy Sensor"; }
		}

		// Nothing of the telegrams is kept
		protected override void Reset()
		{
		}

		#endregion

		#region Device methods

		// Every data telegram is told to the links
		protected override bool On4BSTelegram(uint data, byte msgSignalStrength)
		{
			OnLinkActivity(LinkType.General);
			return true;
		}

		#endregion
	}
}
