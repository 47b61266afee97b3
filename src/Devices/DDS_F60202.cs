/*
 * A two-rocker switch (RPS): a press notifies single rocker links and the dual rocker links of
 * the pressed rocker(s).
 */
using System;
using WPFPageSwitch.Links;

namespace WPFPageSwitch.Devices
{
	// Rocker switch F60202 from EnOcean EEP 3.0 (RPS)

	internal class DDS_F60202 : DeviceDataStore
	{
		#region Properties

		// Description
		public override string GeneralDescription
		{
			get { return "Rocker Switch"; }
		}

		// Nothing of the telegrams is kept
		protected override void Reset()
		{
		}

		#endregion

		#region Device methods

		// A press notifies the links of the pressed rocker(s); a release notifies none
		protected override bool OnRPSTelegram(byte status, byte data, byte signalStrength)
		{
			if ((data & 0x10) == 0)
				return true;

			// NU = 0: three or four buttons at once, both rockers are involved
			if ((status & 0x10) == 0)
			{
				OnLinkActivity(LinkType.SingleRocker, LinkType.DualRockerLeft, LinkType.DualRockerRight);
				return true;
			}

			// NU = 1: first action, optional second action (R: 0 AI, 1 A0, 2 BI, 3 B0)
			int first = data >> 5;
			int second = (data >> 1) & 0x07;
			bool secondAction = (data & 0x01) != 0;

			// Rocker A goes to dual rocker right links, rocker B to dual rocker left links
			OnLinkActivity(LinkType.SingleRocker, Side(first), secondAction ? Side(second) : Side(first));

			return true;
		}

		// Dual rocker link type of a button (R value 0..3)
		private static LinkType Side(int button)
		{
			return button < 2 ? LinkType.DualRockerRight : LinkType.DualRockerLeft;
		}

		#endregion
	}
}
