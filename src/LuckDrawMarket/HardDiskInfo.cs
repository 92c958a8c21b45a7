/*
 * Serializable value type holding one hard disk's ModuleNumber, Firmware, SerialNumber and
 * Capacity as public fields.
 */
using System;
using System.Management;
using System.Security.Cryptography;


namespace LuckDrawMarket
{
    [Serializable]
    public struct HardDiskInfo
    {
        public string ModuleNumber;
        public string Firmware;
        public string SerialNumber;
        /// <summary>
        /// Unsigned 32-bit, so it holds 0 to 4294967295.
        /// </summary>
        public UInt32 Capacity;
    }
}
