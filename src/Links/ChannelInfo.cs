/*
 * Holds a set of channel numbers as a sorted byte array and exposes it read-only as an enumerable.
 * Sorting at construction lets equality, hashing and text all work element by element, so channels
 * given in any order match. A null array behaves as empty throughout.
 */
using System;
using System.Text;
using System.Collections.Generic;

namespace WPFPageSwitch.Links
{
	/// <summary>
	/// This structure contains an immutable list of channel numbers.
	/// </summary>
	public struct ChannelInfo
	{
		// Don't need to mark as volatile; atomic writes guaranteed by CLR,
		// and anyone seeing this value before it's set will get stale info.
		private byte[] data;
		public IEnumerable<byte> Channels
		{
			get
			{
				// A default struct has null data, so callers get an empty sequence rather than
				// null.
				return data ?? emptyData;
			}
		}

		public ChannelInfo(params byte[] data)
		{
			this.data = data;

			if (data != null)
			{
				// The array passed in is sorted where it is, so (3,1) is stored as (1,3).
				Array.Sort(this.data);
			}
		}

		#region Equality and Hashing

		public static bool operator ==(ChannelInfo a, ChannelInfo b)
		{
			// Ensure neither is null
			if (a.data == null)
			{
				// a and b are copies, so filling in an empty array here leaves the caller's values
				// alone and makes null equal to empty.
				a.data = new byte[0];
			}

			if (b.data == null)
			{
				b.data = new byte[0];
			}

			// Ensure they're the same length
			if (a.data.Length != b.data.Length)
			{
				return false;
			}

			// Check equality of items
			for (int i = 0; i < a.data.Length; ++i)
			{
				if (a.data[i] != b.data[i])
				{
					return false;
				}
			}

			// If nothing failed above, done!
			return true;
		}

		public static bool operator !=(ChannelInfo a, ChannelInfo b)
		{
			return !(a == b);
		}

		public override bool Equals(object obj)
		{
			return (obj is ChannelInfo) && (this == (ChannelInfo) obj);
		}

		public override int GetHashCode()
		{
			int retVal = 23514235;

			// If we're empty, just return.
			if (data == null)
			{
				// An empty array also returns this seed because the loop never runs, which keeps
				// the hash consistent with == treating null and empty as equal.
				return retVal;
			}

			// Else, we have to iterate through.
			foreach (byte b in data)
			{
				// Overflow is acceptable here
				retVal = retVal * 1523957 ^ b;
			}

			// Return answer.
			return retVal;
		}

		#endregion

		#region String Conversion

		public override string ToString()
		{
			if (data == null || data.Length == 0)
			{
				return "()";
			}

			StringBuilder sb = new StringBuilder();
			char prefixChar = '(';

			foreach (byte b in data)
			{
				// Channels 1 and 16 give "(0x01,0x10)".
				sb.AppendFormat("{0}0x{1:X2}", prefixChar, b);
				prefixChar = ',';
			}

			sb.Append(')');
			return sb.ToString();
		}

		#endregion

		// Static Members
		private static byte[] emptyData = new byte[] { };
	} // struct ChannelInfo
}
