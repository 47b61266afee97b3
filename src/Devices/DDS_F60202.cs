/*
 * Tracks a two-rocker switch from RPS telegrams: a press marks the pressed buttons and notifies
 * single rocker links and the dual rocker links of the pressed rocker(s); a release clears them.
 */
using System;
using WPFPageSwitch.Links;

namespace WPFPageSwitch.Devices
{
	// Rocker switch F60202 from EnOcean EEP 3.0 (RPS)

	internal class DDS_F60202 : DeviceDataStore
	{
		// Parameters of the last telegram
		private RockerStatus rockerA;
		private RockerStatus rockerB;

		#region Properties

		public RockerStatus RockerA
		{
			// Buttons of rocker A (R 0/1) held down; None after a release or reset.
			get { return rockerA; }
		}

		public RockerStatus RockerB
		{
			// Buttons of rocker B (R 2/3) held down; None after a release or reset.
			get { return rockerB; }
		}

		// Description
		public override string GeneralDescription
		{
			get { return "Rocker Switch"; }
		}

		// Reset all the variables
		protected override void Reset()
		{
			rockerA = RockerStatus.None;
			rockerB = RockerStatus.None;
		}

		#endregion

		#region Device methods

		// Parse all the bits of a telegram
		protected override bool OnRPSTelegram(byte status, byte data, byte signalStrength)
		{
			// T21 is always set by this profile
			if ((status & 0x20) == 0)
				return false;

			bool energyBow = (data & 0x10) != 0;

			// NU = 0: number of buttons pressed together (0 none, 3 = three or four)
			if ((status & 0x10) == 0)
			{
				if (!energyBow)
				{
					// Release
					if (data != 0x00)
						return false;
					rockerA = RockerStatus.None;
					rockerB = RockerStatus.None;
					return true;
				}

				// Several buttons at once: both rockers are involved
				rockerA = RockerStatus.IO;
				rockerB = RockerStatus.IO;
				OnLinkActivity(LinkType.SingleRocker, LinkType.DualRockerLeft, LinkType.DualRockerRight);
				return true;
			}

			// NU = 1: first action, optional second action (R: 0 AI, 1 A0, 2 BI, 3 B0)
			int first = data >> 5;
			int second = (data >> 1) & 0x07;
			bool secondAction = (data & 0x01) != 0;
			if (first > 3 || (secondAction && second > 3))
				return false;

			if (!energyBow)
			{
				// Release
				rockerA = RockerStatus.None;
				rockerB = RockerStatus.None;
				return true;
			}

			rockerA = RockerStatus.None;
			rockerB = RockerStatus.None;
			Press(first);
			if (secondAction)
				Press(second);

			// Rocker A goes to dual rocker right links, rocker B to dual rocker left links
			OnLinkActivity(LinkType.SingleRocker, Side(first), secondAction ? Side(second) : Side(first));

			return true;
		}

		// Mark one button (R value 0..3) as held down
		private void Press(int button)
		{
			RockerStatus side = (button & 0x01) == 0 ? RockerStatus.I : RockerStatus.O;
			if (button < 2)
				rockerA |= side;
			else
				rockerB |= side;
		}

		// Dual rocker link type of a button (R value 0..3)
		private static LinkType Side(int button)
		{
			return button < 2 ? LinkType.DualRockerRight : LinkType.DualRockerLeft;
		}

		#endregion
	}
}
