using System;
using System.Management;

namespace App
{
    /// <summary>
    /// Reads the model, firmware, serial number and size of the fixed disks through WMI.
    /// </summary>
    internal static class HardDiskProvider
    {
        /// <summary>
        /// The disk at the given index, in the order the disks are reported; an index past the
        /// last disk throws.
        /// </summary>
        public static LuckDrawMarket.HardDiskInfo GetHardDiskInfo(int driveIndex)
        {
            int index = 0;
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT Model, FirmwareRevision, SerialNumber, Size FROM Win32_DiskDrive"))
            {
                foreach (ManagementBaseObject drive in searcher.Get())
                {
                    if (index == driveIndex)
                    {
                        LuckDrawMarket.HardDiskInfo info = new LuckDrawMarket.HardDiskInfo();
                        info.ModuleNumber = Convert.ToString(drive["Model"]).Trim();
                        info.Firmware = Convert.ToString(drive["FirmwareRevision"]).Trim();
                        info.SerialNumber = Convert.ToString(drive["SerialNumber"]).Trim();
                        // Size is in bytes; the structure keeps it in megabytes.
                        info.Capacity = (UInt32)(Convert.ToUInt64(drive["Size"]) / (1024 * 1024));
                        return info;
                    }
                    index++;
                }
            }
            throw new ArgumentOutOfRangeException("driveIndex");
        }
    }
}
