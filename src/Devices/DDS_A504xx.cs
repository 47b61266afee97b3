/*
 * A temperature and humidity sensor (4BS): every data telegram notifies the links.
 */
using System;
using WPFPageSwitch.Links;

namespace WPFPageSwitch.Devices
{
	// Temperature and humidity sensor A50401..A50404 from EnOcean EEP 3.0 (4BS)

	internal class DDS_A504xx : DeviceDataStore
	{
		#region Properties

		// Description
		public override string GeneralDescription
		{
			get { return "Temperature and Humidity Sensor"; }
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
