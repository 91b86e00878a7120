// Stand-in for the device SDK's firmware upgrade calls (NetClient). A client opens an upgrade for a
// firmware file of a given size, sends the file in packets, then polls the device's progress in
// writing it. The in-memory StandInDevice keeps the last firmware received whole; writing it takes
// the device one second plus one millisecond per kilobyte, counted from the last packet. The device
// raises its states as alarms (ALARM_EVENT_SYSTEM_UPGARDE): pre-upgrade when an upgrade opens, success
// at the first progress poll that finds the firmware written, failure when the upgrade is stopped
// before the firmware was received whole.
using System;
using System.Collections.Generic;

namespace sdk.cs.netmanager
{
    public static partial class StandInDevice
    {
        /// <summary>An open upgrade: the firmware received so far and when it was received whole.</summary>
        internal class Upgrade
        {
            public byte[] Data;
            public int Received;
            public DateTime Complete;
            public bool Written;
        }

        /// <summary>The last firmware the device received whole.</summary>
        public static byte[] Firmware { get { return Stored.Firmware; } set { Stored.Firmware = value; } }
        internal static readonly Dictionary<uint, Upgrade> upgrades = new Dictionary<uint, Upgrade>();
    }

    public static partial class NetClient
    {
        /// <summary>Opens an upgrade for a firmware of totalSize bytes; 0 with LastError on failure.</summary>
        public static uint Net_StartUpgrade(uint loginID, uint totalSize)
        {
            uint handle;
            lock (StandInDevice.Sync)
            {
                if (!StandInDevice.IsLoggedIn(loginID))
                {
                    return 0;
                }
                if (totalSize == 0 || totalSize > int.MaxValue)
                {
                    StandInDevice.LastError = 0xec000009;   // illegal parameter
                    return 0;
                }
                handle = StandInDevice.OpenDeviceHandle(loginID, 0, "upgrade", null, IntPtr.Zero);
                StandInDevice.upgrades[handle] = new StandInDevice.Upgrade { Data = new byte[totalSize] };
            }
            UpgradeAlarm(EM_SYS_UPGRADE_STATUS.PRE);
            return handle;
        }

        /// <summary>Sends the next size bytes of the firmware; more than the announced size is refused.</summary>
        public static bool Net_SendUpgradeData(uint upgradeHandle, byte[] data, int size)
        {
            lock (StandInDevice.Sync)
            {
                StandInDevice.Upgrade upgrade = FindUpgrade(upgradeHandle);
                if (upgrade == null)
                {
                    return false;
                }
                if (data == null || size <= 0 || size > data.Length || size > upgrade.Data.Length - upgrade.Received)
                {
                    StandInDevice.LastError = 0xec000009;   // illegal parameter
                    return false;
                }
                Array.Copy(data, 0, upgrade.Data, upgrade.Received, size);
                upgrade.Received += size;
                if (upgrade.Received == upgrade.Data.Length)
                {
                    upgrade.Complete = DateTime.Now;
                    StandInDevice.Firmware = upgrade.Data;
                    StandInDevice.Save();
                }
                return true;
            }
        }

        /// <summary>The device's progress in writing the firmware, 0 to 100; 0 until all of it is received.</summary>
        public static bool Net_GetUpgradeProgress(uint upgradeHandle, ref int progress)
        {
            bool written;
            lock (StandInDevice.Sync)
            {
                StandInDevice.Upgrade upgrade = FindUpgrade(upgradeHandle);
                if (upgrade == null)
                {
                    return false;
                }
                progress = 0;
                if (upgrade.Received == upgrade.Data.Length)
                {
                    double writeMs = 1000 + upgrade.Data.Length / 1024;
                    progress = (int)Math.Min(100, (DateTime.Now - upgrade.Complete).TotalMilliseconds * 100 / writeMs);
                }
                written = progress == 100 && !upgrade.Written;
                upgrade.Written = progress == 100;
            }
            if (written)
            {
                UpgradeAlarm(EM_SYS_UPGRADE_STATUS.SUCCESS);
            }
            return true;
        }

        public static bool Net_StopUpgrade(uint upgradeHandle)
        {
            StandInDevice.Upgrade upgrade;
            lock (StandInDevice.Sync)
            {
                upgrade = FindUpgrade(upgradeHandle);
                StandInDevice.upgrades.Remove(upgradeHandle);
                StandInDevice.CloseDeviceHandle(upgradeHandle, "upgrade");
            }
            if (upgrade != null && upgrade.Received < upgrade.Data.Length)
            {
                UpgradeAlarm(EM_SYS_UPGRADE_STATUS.FAIL);
            }
            return upgrade != null;
        }

        /// <summary>Raises the upgrade's state to the alarm subscriptions; the caller does not hold Sync.</summary>
        static void UpgradeAlarm(EM_SYS_UPGRADE_STATUS state)
        {
            StandInDevice.RaiseAlarm(EM_ALARM_EVENT_TYPE.ALARM_EVENT_SYSTEM_UPGARDE, new STU_ALARM_EVENT_SYSTEM_UPGRADE
            {
                stuTime = FaceLib.ToStuTime(DateTime.Now),
                szEvent = "系统更新",
                emState = state,
            });
        }

        /// <summary>The open upgrade, else null and LastError; the caller holds Sync.</summary>
        static StandInDevice.Upgrade FindUpgrade(uint upgradeHandle)
        {
            return StandInDevice.FindDeviceHandle(upgradeHandle, "upgrade") == null ? null : StandInDevice.upgrades[upgradeHandle];
        }
    }
}
