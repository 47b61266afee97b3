/*
 * Learn mode for sensors and switches. While IsLearning is set, teach-in telegrams and rocker
 * presses become available links (one per ID), which the add-sensor window offers for linking.
 * Learn itself also takes IDs handed in directly, such as a gateway link from the Advanced window.
 */
using System.Collections.ObjectModel;
using System.Linq;
using WPFPageSwitch.Links;

namespace WPFPageSwitch
{
    public class TeachInManager
    {
        public bool IsLearning { get; set; }

        public ObservableCollection<LinkDescriptor> AvailableLinks { get; private set; }

        public TeachInManager()
        {
            AvailableLinks = new ObservableCollection<LinkDescriptor>();
        }

        public bool CanLearn(uint id)
        {
            return IsLearning && !AvailableLinks.Any(ld => ld.ID == id);
        }

        // Offers the ID as a link whatever the mode; only an ID already available is refused.
        public void Learn(uint id, uint eep, LinkType type, byte signalStrength)
        {
            if (AvailableLinks.Any(ld => ld.ID == id))
                return;

            LinkDescriptor ld = new LinkDescriptor(id, eep, type, LinkDescriptorMode.Normal);
            ld.SignalStrength = signalStrength;
            AvailableLinks.Add(ld);
        }

        public void On4BSTeachinTelegram(uint id, uint eep, byte dBm)
        {
            if (IsLearning)
                Learn(id, eep, LinkType.General, dBm);
        }

        // A 1BS teach-in comes from a single input contact (door / window).
        public void On1BSTeachinTelegram(uint id, byte data, byte dBm)
        {
            if (IsLearning)
                Learn(id, 0xD50001, LinkType.General, dBm);
        }

        // RPS has no teach-in telegram: a press (energy bow set) is learned as a rocker, which
        // the add-sensor window may turn into a key card.
        public void OnRPSTelegram(uint id, byte status, byte data, byte dBm)
        {
            if (IsLearning && (data & 0x10) != 0)
                Learn(id, 0xF60202, LinkType.SingleRocker, dBm);
        }
    }
}
