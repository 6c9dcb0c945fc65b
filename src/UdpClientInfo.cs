/*
 * One record per device found by a search, filled by handleSearchMsg with its address, MAC,
 * description, network settings, version and upgrade flags, plus a Config that initDeviceCfg
 * creates. An instance can also hold a list of such records and look one up by IP.
 */
using System.Collections.Generic;
using System.Net;

namespace MultiMediaManagement
{
    public class UdpClientInfo
    {
        public string strClientIP;
        public int ClientPort;
        public string strMacAddr;
        public string strGateway;
        public string strMaskAddr;
        public string strDevDesc;
        public string strDNS1;
        public string strDNS2;
        public string strVer;
        public bool bStaticIP;
        public bool bUpgrade;
        public bool bAppUpgrade;
        public IPEndPoint remoteIPEP;
        public Config _devCfg;
        public string strEquipId;
        public bool bUpComply = false;
        
        /// <summary>
        /// Created lazily by pushdevices, so it stays null until the first device is added.
        /// </summary>
        public List<UdpClientInfo> DeviceList;

        public void pushdevices(UdpClientInfo udp)
        {
            if (DeviceList == null)
            {
                DeviceList = new List<UdpClientInfo>();
            }
            DeviceList.Add(udp);
        }

        /// <summary>
        /// Linear scan that returns the first device whose strClientIP matches exactly. It returns
        /// null when the list is null, empty or has no match. The IP may be the one the device
        /// reported about itself rather than the datagram's sender.
        /// </summary>
        public UdpClientInfo getDevice(string strClientIP)
        {
            if (DeviceList == null)
                return null;
            if (DeviceList.Count <= 0)
                return null;

            foreach (var device in DeviceList)
            {
                if (device.strClientIP.Equals(strClientIP))
                {
                    return device;
                }
            }
            return null;
        }

    }
}
