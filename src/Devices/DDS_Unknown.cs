/*
 * Fallback device store describing itself as Unknown, with nothing to reset.
 */
namespace WPFPageSwitch.Devices
{
	public class DDS_Unknown : DeviceDataStore
	{
		public override string GeneralDescription
		{
			get
			{
				return "Unknown";
			}
		}

		protected override void Reset() { }
	}
}
