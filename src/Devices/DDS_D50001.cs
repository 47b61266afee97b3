/*
 * Tracks a single input contact (door or window) from 1BS data telegrams and notifies the links
 * on every contact report.
 */
using System;
using WPFPageSwitch.Links;

namespace WPFPageSwitch.Devices
{
	// Single input contact D50001 from EnOcean EEP 3.0 (1BS)

	internal class DDS_D50001 : DeviceDataStore
	{
		// Parameters of the last telegram
		private bool? closed;

		#region Properties

		public bool? IsClosed
		{
			// Null means unknown: no telegram yet, or reset since.
			get { return closed; }
		}

		// Description
		public override string GeneralDescription
		{
			get { return "Door Contact"; }
		}

		// Reset all the variables
		protected override void Reset()
		{
			closed = null;
		}

		#endregion

		#region Device methods

		// Parse all the bits of a telegram
		protected override bool On1BSTelegram(byte data, byte msgSignalStrength)
		{
			// Bit 0: 1 closed, 0 open
			closed = (data & 0x01) != 0;

			// Tell about the contact state
			OnLinkActivity(LinkType.General, LinkType.DoorContact, LinkType.WindowContact);

			return true;
		}

		#endregion
	}
}
