using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO.Ports;
using System.Linq;
using System.Management;

namespace dPanel.Utility
{
    /// <summary>
    /// Lists serial ports. Where a Plug and Play device name holds "(COMn)", the plain port name is
    /// replaced by that name.
    /// </summary>
    public class FriendlySerialPortNames
    {
        //The class that we can contain the whole lot of friendly names
        public class COMPortInfo
        {
            public string portName;
            public string friendlyName;

            public COMPortInfo() { }

            public COMPortInfo(string name, string friendlyName)
            {
                portName = name;
                this.friendlyName = friendlyName;
            }
            public override string ToString()
            {
                return friendlyName;
            }
        }

        /// <summary>
        /// Each call to SetupCOMPortInformation appends to this list. Call it once per instance.
        /// </summary>
        public List<COMPortInfo> ComPortInformation = new List<COMPortInfo>();

        public void SetupCOMPortInformation()
        {
            //First get the port names, which we can do staright away.
            string[] ports = SerialPort.GetPortNames();

            foreach (string port in ports)
            {
                COMPortInfo cp = new COMPortInfo();
                cp.portName = port;
                cp.friendlyName = port;
                ComPortInformation.Add(cp);
            }

            /* Get a list of friendly name from the USB devices. This should
             * cover most cases. */
            string[] usbDevices = GetUSBCOMDevices();
            foreach (string device in usbDevices)
            {
                // This points just past "(", at "COM". For "USB Serial Port (COM3)" the index is
                // 17. The search for ")" starts at 20 and finds it at 21, so the substring is
                // "COM3".
                int index = device.IndexOf("(COM") + 1;
                if (index >= 0)
                {
                    //Get the port name from the friendly name
                    int endIndex = device.IndexOf(")", index + 3);
                    if (endIndex >= 0)
                    {
                        string portName = device.Substring(index, endIndex - index);

                        //Find it in the List
                        for (int i = 0; i < ComPortInformation.Count; i++)
                        {
                            // Only ports that GetPortNames returned get a friendly name. A device
                            // for a port that isn't listed is skipped.
                            if (ComPortInformation[i].portName == portName)
                            {
                                //Assign the friendly name
                                ComPortInformation[i].friendlyName = device;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns each device name holding "(COM" once. They are sorted as strings, not by number,
        /// so "(COM10)" sorts before "(COM2)".
        /// </summary>
        static string[] GetUSBCOMDevices()
        {
            List<string> devices = new List<string>();

            // Get the USB Serial Port from the system
            Debug.WriteLine("USB:+GetUSBCOMDevices");
            ManagementObjectSearcher MyDevices = new ManagementObjectSearcher("SELECT * FROM Win32_PnPEntity");
            Debug.WriteLine("USB:-ManagementObjectSearcher");
            // A device with no Name throws on ToString. The catch skips that device and keeps the
            // rest.
            foreach (ManagementObject Device in MyDevices.Get())
            {
                //Only do the following if this require this, and there mught be other ways of doing this, but this works.
                try
                {
                    //Obtain the Win32 Description
                    string sDescription = Device["Name"].ToString();

                    if (sDescription.Contains("(COM"))
                    {
                        Debug.WriteLine("USB:{0}", sDescription);
                        devices.Add(sDescription);
                    }
                }
                catch
                {
                    // A failure has occurred in the searching process and we can go back round the for..next loop and try again.
                }
            }
            MyDevices.Dispose();
            Debug.WriteLine("USB:-GetUSBCOMDevices");

            // Sort the COM ports into ascending order and then place them into an array to return them
            string[] names = devices.Distinct().OrderBy(s => s).ToArray();
            return names;
        }
    }
}
