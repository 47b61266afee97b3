/*
 * A controller's row in the workspace and found lists. The ID is kept as hex text; RelayID reads
 * it back as a number. Status and Certified are read from the controller with the same ID, which
 * tells the row through OnStatusChanged when they may have changed. A rename is also kept in the
 * persistent controller store.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;

namespace WPFPageSwitch
{
    public class PhyControllerGUI : INotifyPropertyChanged
    {
        private string name, id, type;
        private byte signalStrength;
        private bool isSecure;
        private int activityCounter;

        public event PropertyChangedEventHandler PropertyChanged;
        public void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public uint RelayID
        {
            get
            {
                uint value;
                uint.TryParse(id, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out value);
                return value;
            }
        }

        public string controllerID
        {
            get { return id; }
            set
            {
                id = value;
                OnPropertyChanged("controllerID");
            }
        }

        public string controllerName
        {
            get { return name; }
            set
            {
                name = value;
                if (id != null)
                {
                    PersistentControllerInfo.FromID(RelayID).Name = value;
                }
                OnPropertyChanged("controllerName");
            }
        }

        public byte controllerSignalStrength
        {
            get { return signalStrength; }
            set
            {
                signalStrength = value;
                OnPropertyChanged("controllerSignalStrength");
                OnPropertyChanged("SignalStrength");
            }
        }

        // The signal strength as the lists show and sort it.
        public byte SignalStrength
        {
            get { return signalStrength; }
        }

        public string controllerType
        {
            get { return type; }
            set
            {
                type = value;
                OnPropertyChanged("controllerType");
            }
        }

        public bool secure
        {
            get { return isSecure; }
            set
            {
                isSecure = value;
                OnPropertyChanged("secure");
            }
        }

        private PhyController Controller
        {
            get
            {
                if (SharedController.controller == null)
                    return null;
                return SharedController.controller.ControllerMasterList.FirstOrDefault(pc => pc.RelayID == RelayID);
            }
        }

        // OK when the controller has nothing to refresh, verify or upload.
        public ReportSeverity Status
        {
            get
            {
                PhyController pc = Controller;
                if (pc != null && !pc.NeedsRefresh && !pc.NeedsVerify && !pc.NeedsUpload)
                    return ReportSeverity.OK;
                return ReportSeverity.Warning;
            }
        }

        public bool Certified
        {
            get
            {
                PhyController pc = Controller;
                return pc != null && pc.Certified;
            }
        }

        internal void OnStatusChanged()
        {
            OnPropertyChanged("Status");
            OnPropertyChanged("Certified");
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

        public string getTypeAndID()
        {
            return controllerType + " " + controllerID;
        }
    }
}
