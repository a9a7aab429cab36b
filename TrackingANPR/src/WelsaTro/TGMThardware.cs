using System;
using System.Linq;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;

namespace WelsaTro
{
    class TGMThardware
    {
        static string m_udid;

        [StructLayout(LayoutKind.Sequential)]
        class MEMORYSTATUSEX
        {
            /// <summary>
            /// The API requires dwLength to hold the struct size before the call.
            /// </summary>
            public uint dwLength = (uint)Marshal.SizeOf(typeof(MEMORYSTATUSEX));
            public uint dwMemoryLoad;
            /// <summary>
            /// Field order and types must match the native MEMORYSTATUSEX layout.
            /// </summary>
            public ulong ullTotalPhys, ullAvailPhys, ullTotalPageFile, ullAvailPageFile, ullTotalVirtual, ullAvailVirtual, ullAvailExtendedVirtual;
        }

        [DllImport("kernel32.dll")]
        static extern bool GlobalMemoryStatusEx([In, Out] MEMORYSTATUSEX buffer);

        public static string GetPCname()
        {
            return Environment.MachineName;
        }

        // Stable id of this machine: hash of its name and MAC addresses
        public static string GetUDID()
        {
            if (m_udid == null)
            {
                var macs = NetworkInterface.GetAllNetworkInterfaces()
                    .Where(n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                    .Select(n => n.GetPhysicalAddress().ToString())
                    .Where(m => m != "" && m.Trim('0') != "")
                    .OrderBy(m => m);
                m_udid = TGMTcrypto.HashMd5(Environment.MachineName + "|" + string.Join(",", macs));
            }
            return m_udid;
        }

        public static void GetMemory(out double totalMB, out double availableMB, out double percentUsed)
        {
            MEMORYSTATUSEX status = new MEMORYSTATUSEX();
            // The result is not checked; on failure the sizes stay 0 and percentUsed becomes 0.
            GlobalMemoryStatusEx(status);
            totalMB = status.ullTotalPhys / 1024.0 / 1024.0;
            availableMB = status.ullAvailPhys / 1024.0 / 1024.0;
            // Example: 8192 MB total and 2048 MB available give 75.
            percentUsed = totalMB > 0 ? (totalMB - availableMB) * 100 / totalMB : 0;
        }
    }
}
