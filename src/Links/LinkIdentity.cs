/*
 * Value key for a link: two identities are equal exactly when ID, EEP and link type all match. The
 * hash mixes the same three fields, so it can serve as a dictionary key.
 */
using System;
using System.Globalization;

namespace WPFPageSwitch.Links
{
	public struct LinkIdentity
	{
		public UInt32 ID { get; private set; }
		public UInt32 EEP { get; private set; }
		public LinkType LinkType { get; private set; }

		public static bool operator ==(LinkIdentity a, LinkIdentity b)
		{
         return a.ID == b.ID && a.EEP == b.EEP && a.LinkType == b.LinkType;
		}

		public static bool operator !=(LinkIdentity a, LinkIdentity b)
		{
      return !(a == b);
		}

		public override bool Equals(object obj)
		{
			if (!(obj is LinkIdentity)) 
			{
				return false;
			}

			LinkIdentity other = (LinkIdentity) obj;
			return this == other;
		}

		public override int GetHashCode()
		{
			// Multiplication binds tighter than XOR, so each field is scaled before mixing, and
			// equal identities always hash alike.
			return ID.GetHashCode() * 1324897 ^ EEP.GetHashCode() * 2233349 ^ LinkType.GetHashCode();
		}

		/// <summary>
		/// Chaining to this() is required before a struct constructor can assign its
		/// auto-properties.
		/// </summary>
		public LinkIdentity(UInt32 ID, UInt32 EEP, LinkType LinkType) : this()
		{
			this.ID = ID;
			this.EEP = EEP;
			this.LinkType = LinkType;
		}

		public override string ToString()
		{
			// ID 0x1A2B, EEP 0xF60202 and SingleRocker give "ID=00001A2B, EEP=F60202,
			// LinkType=SingleRocker".
			return String.Format(CultureInfo.InvariantCulture, 
				"ID={0:X8}, EEP={1:X6}, LinkType={2}", ID, EEP, LinkType);
		}
	}
}
