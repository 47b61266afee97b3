/*
 * A single input contact, door or window (1BS): every contact report notifies the links.
 */
using System;
using WPFPageSwitch.Links;

namespace WPFPageSwitch.Devices
{
	// Single input contact D50001 from EnOcean EEP 3.0 (1BS)

	internal class DDS_D50001 : DeviceDataStore
	{
		#region Properties

		// Description
		public override string GeneralDescription
		{
			get { return "Door Contact"; }
		}

		// Nothing of the telegrams is kept
		protected override void Reset()
		{
		}

		#endregion

		#region Device methods

		// Every data telegram is told to the links
		protected override bool On1BSTelegram(byte data, byte msgSignalStrength)
		{
			OnLinkActivity(LinkType.General, LinkType.DoorContact, LinkType.WindowContact);
			return true;
		}

		#endregion
	}
}
