/*
 * A central command sender (4BS): every command notifies the links.
 */
using System;
using WPFPageSwitch.Links;

namespace WPFPageSwitch.Devices
{
	// Central command A53808 from EnOcean EEP 3.0 (4BS)

	internal class DDS_A538xx : DeviceDataStore
	{
		#region Properties

		// Description
		public override string GeneralDescription
		{
			get { return "Central Command"; }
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
