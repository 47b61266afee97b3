/*
 * Describes one link between a wireless device and the controller for data-bound views, raising
 * PropertyChanged whenever a shown value changes. The constructor takes the description and signal
 * strength from the device data store and the saved name from the persistent link store. A rename
 * is written to the persistent store and then pushed through SetName to every descriptor with the
 * same ID, EEP and link type in the controller's master list and teach-in available links.
 * Changing the type rewrites EEP, type and description together and rebuilds the tooltip.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using WPFPageSwitch.Devices;

namespace WPFPageSwitch.Links
{
	public class LinkDescriptor : INotifyPropertyChanged
	{
		private UInt32 id, eep;
		private LinkType type;
		private LinkDescriptorMode mode;
		private string name, desc, tooltip;
		private Byte signalStrength;

		private int activityCounter;

		#region Identity

		public UInt32 ID
		{
			get { return id; }
		}

		public UInt32 EEP
		{
			get { return eep; }
		}

		public LinkType LinkType
		{
			get { return type; }
		}

		public LinkIdentity Identity
		{
			get
			{
				return new LinkIdentity(ID, EEP, LinkType);
			}
		}

		#endregion

		#region INotifyPropertyChanged Interface

		public event PropertyChangedEventHandler PropertyChanged;
		public void OnPropertyChanged(string propertyName)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		#endregion

		public LinkDescriptorMode Mode
		{
			get { return mode; }
		}

		public string Name
		{
			// Null stands for no name, and the placeholder "Name" is shown instead.
			get { return name ?? "Name"; }
			set 
			{
				// Blank text and the placeholder itself both mean no name, so typing "Name" clears
				// it.
				if (String.IsNullOrWhiteSpace(value) || value == "Name")
				{
					value = null;
				}

				// Comparing after normalising skips the store write and notifications when nothing
				// changes.
				if (name == value)
				{
					return;
				}

				// Set any persistent links to have this as their name.
				PersistentLinkInfo.FromIdentity(Identity).Name = value;

				// Set any other links with this ID (there SHOULD not be any)
				foreach (LinkDescriptor other in Clones)
				{
					// The setter never assigns this object's own field, so this descriptor's name
					// changes only when it appears in one of the lists that Clones walks.
					other.SetName(value);
				}
			}
		}

		internal void SetName(string value)
		{
			name = value;
			OnPropertyChanged("Name");
		}

		private IEnumerable<LinkDescriptor> Clones
		{
			get
			{
				// Matching on ID, EEP and type follows the same rule as LinkIdentity equality. The
				// lists are read lazily on each enumeration, and a descriptor found in both lists
				// is returned twice.
				foreach (LinkDescriptor other in SharedController.controller.LinksMasterList)
				{
					if (other.ID == ID && other.EEP == EEP && other.LinkType == LinkType)
					{
						yield return other;
					}
				}

				foreach (LinkDescriptor other in SharedController.controller.TeachInManager.AvailableLinks)
				{
					if (other.ID == ID && other.EEP == EEP && other.LinkType == LinkType)
					{
						yield return other;
					}
				}
			}
		}

		public string IDText
		{
			get
			{
				// An ID of 0x1A2B becomes "00001A2B".
				return String.Format(CultureInfo.InvariantCulture, "{0:X8}", this.ID);
			}
		}

		public string Description
		{
			get { return desc; }
		}

		public string ToolTip
		{
			get { return tooltip; }
		}

		private void RebuildToolTip()
		{
			StringBuilder sb = new StringBuilder();
			sb.Append(desc);
			// A link marked for removal gets only the removal line, not the error warning.
			if (type == WPFPageSwitch.Links.LinkType.Error && mode != LinkDescriptorMode.Removing)
			{
				sb.Append("\nThis link is improperly constructed, and should be removed.");
			}
			if (mode == LinkDescriptorMode.Adding)
			{
				sb.Append("\nThis link is scheduled to be ADDED to this controller at the next Upload.");
			}
			if (mode == LinkDescriptorMode.Removing)
			{
				sb.Append("\nThis link is scheduled to be REMOVED from this controller at the next Upload.");
			}
			tooltip = sb.ToString();
			OnPropertyChanged("ToolTip");
		}

		public byte SignalStrength
		{
			get { return signalStrength; }
			set
			{
				// An unchanged strength raises no notification.
				if (signalStrength == value)
				{
					return;
				}

				signalStrength = value;
            OnPropertyChanged("SignalStrength");
			}
		}

		public int ActivityCounter
		{
			get { return activityCounter; }
		}

		public void OnActivity()
		{
			activityCounter++;
			OnPropertyChanged("ActivityCounter");
		}

		public LinkDescriptor(uint ID, uint EEP, LinkType type, LinkDescriptorMode mode)
		{
			this.id = ID;
			this.eep = EEP;
			this.type = type;
			this.mode = mode;

			// Get information from the data store.
			DeviceDataStore dds = DeviceDataStore.FromIDAndEEP(ID, EEP);
			switch (type)
			{
			case LinkType.SingleRocker:
				desc = "Single Rocker";
				break;
			case LinkType.DualRockerLeft:
				desc = "Dual Rocker Left";
				break;
			case LinkType.DualRockerRight:
				desc = "Dual Rocker Right";
				break;
			case LinkType.General:
				desc = dds.GeneralDescription;
				break;
			case LinkType.Error:
				desc = "Improper Linkage";
				break;
			default:
				desc = "Internal Error";
				break;
			}

			this.name = WPFPageSwitch.Links.PersistentLinkInfo.FromIdentity(this.Identity).Name;
			// An empty saved name becomes the placeholder.
			if (this.name == "")
			{
				this.name = "Name";
			}

			// desc must be set before this call, because the tooltip starts with it.
			RebuildToolTip();
			this.signalStrength = dds.SignalStrength;
		}

		public bool IsAmbiguous
		{
			get
			{
				// 0xF60401 is the EEP that UpdateTypeChange assigns to a key card, so both choices
				// offered there count as ambiguous.
				return (LinkType == LinkType.SingleRocker || EEP == 0xF60401u);
			}
		}

		public void UpdateTypeChange(string newType)
		{
			switch (newType)
			{
			case "Single Rocker":
				// ID and mode are kept, but Identity now returns a different value because EEP and
				// type change.
				eep = 0xF60202u;
				type = LinkType.SingleRocker;
				desc = "Single Rocker";
				break;
			case "Key Card":
				eep = 0xF60401u;
				type = LinkType.General;
				desc = "Key Card";
				break;
			default:
				// Any other text leaves the link as it was and raises no notifications.
				return;
			}

			OnPropertyChanged("EEP");
			OnPropertyChanged("LinkType");
			OnPropertyChanged("Description");
			RebuildToolTip();
		}
	} // class LinkDescriptor
}
