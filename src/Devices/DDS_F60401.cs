/*
 * Tracks a key card switch from RPS telegrams, recognizing two status and data combinations that
 * set the card flag and notify links.
 */
using System;
using System.Windows;
using System.Linq;
using WPFPageSwitch.Links;

namespace WPFPageSwitch.Devices
{
	// Key Card switch F60401 from EnOcean EEP 3.0 (RPS)

	internal class DDS_F60401 : DeviceDataStore
	{
		// Parameters of the last telegram
		private bool? cardInserted;

		#region Properties

		public bool? IsCardInserted
		{
			// Null means unknown: no recognized telegram yet, or reset since.
			get { return cardInserted; }
		}

		// Description
		public override string GeneralDescription
		{
			get { return "Key Card"; }
		}

		// Reset all the variables
		protected override void Reset()
		{
			cardInserted = null;
		}

		#endregion

		#region Device methods

		// Parse all the bits of a telegram
		protected override bool OnRPSTelegram(byte status, byte data, byte signalStrength)
		{
			// First Action
			if ((status & 0x30) == 0x30 && data == 0x70)
				cardInserted = true;
			// Second Action
			else if ((status & 0x30) == 0x20 && data == 0x00)
				cardInserted = false;
			else
				return false;

			// Tell about the new Key Card status
			OnLinkActivity(LinkType.General);

			// Reached only for recognized telegrams; others returned false without changing state
			// or notifying links.
			return true;
		}

		#endregion
	}
}
