// Stand-in for the device SDK's door calls (Net_DoorOperate: door groups, pass times and their
// links to groups, persons, cards, access records, opening the door, and the access view's logo,
// voice and prompt) and its configuration calls (GetDeviceCfg/SetDeviceCfg, system info, config
// file export/import, config-change and QR-code subscriptions). They act on the in-memory
// StandInDevice: door persons are StandInDevice.Persons and access records StandInDevice.Records,
// shared with the other clients; the door's own state is in StandInDevice.State too. A
// configuration is the bytes last set under its command code in StandInDevice.Configs; the
// system info is this stand-in device's identity. No config change or QR code is ever reported.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;

namespace sdk.cs.netmanager
{
    public static partial class StandInDevice
    {
        /// <summary>A door group's link to a pass time.</summary>
        public class DoorGroupPassTime
        {
            public string GroupName;
            public int PassTimeID;
            public bool Enable;
            public EM_DOOR_ACCESS_TYPE AccessType;
        }

        /// <summary>A prompt the access view was told to show.</summary>
        public class DoorPrompt
        {
            public int Type;
            public string Tips;
            public int TipsTime;
            public string VoiceFile;
        }

        public static List<string> DoorGroups { get { return Stored.DoorGroups; } }
        public static List<STU_DOOR_CFG_PASS_TIME> DoorPassTimes { get { return Stored.DoorPassTimes; } }
        public static List<DoorGroupPassTime> DoorGroupPassTimes { get { return Stored.DoorGroupPassTimes; } }
        public static List<STU_DOOR_CARD_INFO> DoorCards { get { return Stored.DoorCards; } }
        public static byte[] DoorLogo { get { return Stored.DoorLogo; } set { Stored.DoorLogo = value; } }
        public static byte[] DoorVoice { get { return Stored.DoorVoice; } set { Stored.DoorVoice = value; } }
        public static DoorPrompt LastDoorPrompt;
        /// <summary>The door stays unlocked until this time (open once, by either client).</summary>
        public static DateTime DoorOpenUntil;

        /// <summary>Config-change and QR-code subscriptions by login handle.</summary>
        internal static readonly Dictionary<uint, fCfgModifyInfoCallBack> cfgModifyLoads = new Dictionary<uint, fCfgModifyInfoCallBack>();
        internal static readonly Dictionary<uint, fQRCodeInfoCallBack> qrCodeLoads = new Dictionary<uint, fQRCodeInfoCallBack>();
    }

    public static partial class NetClient
    {
        public static bool Net_DoorOperate(uint loginID, int channel, EM_DOOR_CFG_OPT_TYPE type, IntPtr inParam, int inSize, IntPtr outParam, int outSize, IntPtr reserved)
        {
            lock (StandInDevice.Sync)
            {
                if (!StandInDevice.IsLoggedIn(loginID))
                {
                    return false;
                }
                if (channel != 0)
                {
                    return FaceLib.Fail(Door.ErrChannel);
                }
                try
                {
                    switch (type)
                    {
                        case EM_DOOR_CFG_OPT_TYPE.DOOR_CFG_OPT_GROUPS_GET: return Door.GetGroups(inParam, inSize, outParam, outSize);
                        case EM_DOOR_CFG_OPT_TYPE.DOOR_CFG_OPT_GROUP_ADD: return Door.AddGroup(inParam, inSize);
                        case EM_DOOR_CFG_OPT_TYPE.DOOR_CFG_OPT_GROUP_UPDATE: return Door.UpdateGroup(inParam, inSize);
                        case EM_DOOR_CFG_OPT_TYPE.DOOR_CFG_OPT_GROUP_REMOVE: return Door.RemoveGroup(inParam, inSize);
                        case EM_DOOR_CFG_OPT_TYPE.DOOR_CFG_OPT_PASS_TIMES_GET: return Door.GetPassTimes(inParam, inSize, outParam, outSize);
                        case EM_DOOR_CFG_OPT_TYPE.DOOR_CFG_OPT_PASS_TIME_ADD: return Door.AddPassTime(inParam, inSize);
                        case EM_DOOR_CFG_OPT_TYPE.DOOR_CFG_OPT_PASS_TIME_UPDATE: return Door.UpdatePassTime(inParam, inSize);
                        case EM_DOOR_CFG_OPT_TYPE.DOOR_CFG_OPT_PASS_TIME_REMOVE: return Door.RemovePassTime(inParam, inSize);
                        case EM_DOOR_CFG_OPT_TYPE.DOOR_CFG_OPT_GROUP_PASS_TIMES_GET: return Door.GetGroupPassTimes(inParam, inSize);
                        case EM_DOOR_CFG_OPT_TYPE.DOOR_CFG_OPT_GROUP_PASS_TIME_ADD: return Door.AddGroupPassTime(inParam, inSize);
                        case EM_DOOR_CFG_OPT_TYPE.DOOR_CFG_OPT_GROUP_PASS_TIME_UPDATE: return Door.UpdateGroupPassTime(inParam, inSize);
                        case EM_DOOR_CFG_OPT_TYPE.DOOR_CFG_OPT_GROUP_PASS_TIME_REMOVE: return Door.RemoveGroupPassTime(inParam, inSize);
                        case EM_DOOR_CFG_OPT_TYPE.DOOR_CFG_OPT_PERSONS_GET: return Door.GetPersons(inParam, inSize, outParam, outSize);
                        case EM_DOOR_CFG_OPT_TYPE.DOOR_CFG_OPT_PERSON_ADD: return Door.AddPerson(inParam, inSize);
                        case EM_DOOR_CFG_OPT_TYPE.DOOR_CFG_OPT_PERSON_UPDATE: return Door.UpdatePerson(inParam, inSize);
                        case EM_DOOR_CFG_OPT_TYPE.DOOR_CFG_OPT_PERSON_TYPE_SET: return Door.SetPersonType(inParam, inSize);
                        case EM_DOOR_CFG_OPT_TYPE.DOOR_CFG_OPT_PERSON_REMOVE: return Door.RemovePerson(inParam, inSize);
                        case EM_DOOR_CFG_OPT_TYPE.DOOR_CFG_OPT_PERSON_IMAGE_GET: return Door.GetPersonImage(inParam, inSize);
                        case EM_DOOR_CFG_OPT_TYPE.DOOR_CFG_OPT_CARDS_GET: return Door.GetCards(inParam, inSize, outParam, outSize);
                        case EM_DOOR_CFG_OPT_TYPE.DOOR_CFG_OPT_CARD_ADD: return Door.AddCard(inParam, inSize);
                        case EM_DOOR_CFG_OPT_TYPE.DOOR_CFG_OPT_CARD_UPDATE: return Door.UpdateCard(inParam, inSize);
                        case EM_DOOR_CFG_OPT_TYPE.DOOR_CFG_OPT_CARD_REMOVE: return Door.RemoveCard(inParam, inSize);
                        case EM_DOOR_CFG_OPT_TYPE.DOOR_CFG_OPT_ACCESS_RECORDS_GET: return Door.GetRecords(inParam, inSize, outParam, outSize);
                        case EM_DOOR_CFG_OPT_TYPE.DOOR_CFG_OPT_ACCESS_RECORDS_REMOVE: return Door.RemoveRecords(inParam, inSize);
                        case EM_DOOR_CFG_OPT_TYPE.DOOR_CFG_OPT_ACCESS_RECORDS_IMAGE_GET: return Door.GetRecordImage(inParam, inSize);
                        case EM_DOOR_CFG_OPT_TYPE.DOOR_CFG_OPT_DOOR_OPEN_ONCE: return Door.OpenOnce(inParam, inSize);
                        case EM_DOOR_CFG_OPT_TYPE.DOOR_CFG_OPT_ACCESS_VIEW_LOG_GET: return Door.GetLogo(inParam, inSize);
                        case EM_DOOR_CFG_OPT_TYPE.DOOR_CFG_OPT_ACCESS_VIEW_LOG_SET: return Door.SetLogo(inParam, inSize);
                        case EM_DOOR_CFG_OPT_TYPE.DOOR_CFG_OPT_ACCESS_VIEW_LOG_CLEAR:
                            StandInDevice.DoorLogo = null;
                            return true;
                        case EM_DOOR_CFG_OPT_TYPE.DOOR_CFG_OPT_ACCESS_VIEW_VOICE_SET: return Door.SetVoice(inParam, inSize);
                        case EM_DOOR_CFG_OPT_TYPE.DOOR_CFG_OPT_ACCESS_VIEW_VOICE_INFO_GET:
                            return Door.Out(outParam, outSize, new STU_DOOR_ACCESS_VIEW_VOICE_INFO_GET_OUT_PARAM { bExist = StandInDevice.DoorVoice != null });
                        case EM_DOOR_CFG_OPT_TYPE.DOOR_CFG_OPT_ACCESS_VIEW_SHOW_PROMPT: return Door.ShowPrompt(inParam, inSize);
                        default: return FaceLib.Fail(Door.ErrNotSupported);
                    }
                }
                catch (ArgumentException)
                {
                    // Text cut inside a character, or a date out of range.
                    return FaceLib.Fail(FaceLib.ErrParam);
                }
                finally
                {
                    // The reads (..._GET) change nothing; what the others changed is saved.
                    if (!type.ToString().EndsWith("_GET"))
                    {
                        StandInDevice.Save();
                    }
                }
            }
        }

        /// <summary>Copies the configuration last set under the command into the buffer; one never set reads as zeros.</summary>
        public static bool Net_GetDeviceCfg(uint loginID, uint command, int channel, IntPtr outBuffer, uint outBufferSize, IntPtr bytesReturned, int waitTime)
        {
            lock (StandInDevice.Sync)
            {
                if (!StandInDevice.IsLoggedIn(loginID))
                {
                    return false;
                }
                if (outBuffer == IntPtr.Zero || outBufferSize == 0 || outBufferSize > int.MaxValue)
                {
                    return FaceLib.Fail(FaceLib.ErrParam);
                }
                byte[] data;
                if (!StandInDevice.Configs.TryGetValue(command, out data) && command == (uint)EM_DEVICE_CFG_TYPE.DEVICE_CFG_SYS)
                {
                    data = StandInDevice.Bytes(Door.SysInfo());
                }
                if (data != null && data.Length > outBufferSize)
                {
                    return FaceLib.Fail(Door.ErrBufferSmall);
                }
                Marshal.Copy(new byte[outBufferSize], 0, outBuffer, (int)outBufferSize);
                if (data != null)
                {
                    Marshal.Copy(data, 0, outBuffer, data.Length);
                }
                if (bytesReturned != IntPtr.Zero)
                {
                    Marshal.WriteInt32(bytesReturned, data == null ? (int)outBufferSize : data.Length);
                }
                return true;
            }
        }

        public static bool Net_SetDeviceCfg(uint loginID, uint command, int channel, IntPtr inBuffer, uint inBufferSize, int waitTime)
        {
            lock (StandInDevice.Sync)
            {
                if (!StandInDevice.IsLoggedIn(loginID))
                {
                    return false;
                }
                byte[] data = Door.ReadBuffer(inBuffer, inBufferSize);
                if (data == null)
                {
                    return FaceLib.Fail(FaceLib.ErrParam);
                }
                StandInDevice.Configs[command] = data;
                StandInDevice.Save();
                return true;
            }
        }

        public static bool Net_GetSysInfo(uint loginID, ref STU_SYS_INFO info, int waitTime)
        {
            if (!StandInDevice.IsLoggedIn(loginID))
            {
                return false;
            }
            info = Door.SysInfo();
            return true;
        }

        /// <summary>Writes every stored configuration to the file, one "code base64" line each; returns the load handle or 0.</summary>
        public static uint Net_ExportConfigFile(uint loginID, EM_DEVICE_CONFIG_TYPE type, string fileName, fLoadPosCallBack cbLoadPos, IntPtr user)
        {
            uint handle;
            int size;
            lock (StandInDevice.Sync)
            {
                if (!StandInDevice.IsLoggedIn(loginID))
                {
                    return 0;
                }
                if (!Enum.IsDefined(typeof(EM_DEVICE_CONFIG_TYPE), type))
                {
                    FaceLib.Fail(FaceLib.ErrParam);
                    return 0;
                }
                handle = StandInDevice.OpenDeviceHandle(loginID, 0, "cfgexport", cbLoadPos, user);
                if (handle == 0)
                {
                    return 0;
                }
                StringBuilder text = new StringBuilder();
                foreach (KeyValuePair<uint, byte[]> cfg in StandInDevice.Configs.OrderBy(c => c.Key))
                {
                    text.Append(cfg.Key).Append(' ').Append(Convert.ToBase64String(cfg.Value)).Append('\n');
                }
                byte[] bytes = Encoding.ASCII.GetBytes(text.ToString());
                if (FaceLib.WriteFile(fileName, bytes) == null)
                {
                    uint error = StandInDevice.LastError;
                    StandInDevice.CloseDeviceHandle(handle, "cfgexport");
                    FaceLib.Fail(error);
                    return 0;
                }
                size = bytes.Length;
            }
            if (cbLoadPos != null)
            {
                cbLoadPos(handle, size, size, user);
            }
            return handle;
        }

        /// <summary>Reads a file written by Net_ExportConfigFile and sets each configuration in it; returns the load handle or 0.</summary>
        public static uint Net_ImportConfigFile(uint loginID, string fileName, fLoadPosCallBack cbLoadPos, IntPtr user)
        {
            uint handle;
            int size;
            lock (StandInDevice.Sync)
            {
                if (!StandInDevice.IsLoggedIn(loginID))
                {
                    return 0;
                }
                byte[] bytes;
                if (!FaceLib.ReadFile(fileName, out bytes))
                {
                    return 0;
                }
                Dictionary<uint, byte[]> configs = new Dictionary<uint, byte[]>();
                try
                {
                    foreach (string line in Encoding.ASCII.GetString(bytes).Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        string[] parts = line.Split(' ');
                        configs[uint.Parse(parts[0])] = Convert.FromBase64String(parts[1]);
                    }
                }
                catch (Exception e) when (e is FormatException || e is OverflowException || e is IndexOutOfRangeException)
                {
                    FaceLib.Fail(Door.ErrCfgData);
                    return 0;
                }
                handle = StandInDevice.OpenDeviceHandle(loginID, 0, "cfgimport", cbLoadPos, user);
                if (handle == 0)
                {
                    return 0;
                }
                foreach (KeyValuePair<uint, byte[]> cfg in configs)
                {
                    StandInDevice.Configs[cfg.Key] = cfg.Value;
                }
                StandInDevice.Save();
                size = bytes.Length;
            }
            if (cbLoadPos != null)
            {
                cbLoadPos(handle, size, size, user);
            }
            return handle;
        }

        public static bool Net_StopExportCfgFile(uint handle)
        {
            lock (StandInDevice.Sync)
            {
                return StandInDevice.CloseDeviceHandle(handle, "cfgexport");
            }
        }

        public static bool Net_StopImportCfgFile(uint handle)
        {
            lock (StandInDevice.Sync)
            {
                return StandInDevice.CloseDeviceHandle(handle, "cfgimport");
            }
        }

        /// <summary>Subscribes the login to changes of the config table; stopped with the login handle.</summary>
        public static bool Net_StartLoadCfgModifyInfo(uint loginID, string cfgTable, fCfgModifyInfoCallBack cbCfgModifyInfo, IntPtr user)
        {
            lock (StandInDevice.Sync)
            {
                if (!StandInDevice.IsLoggedIn(loginID))
                {
                    return false;
                }
                if (string.IsNullOrEmpty(cfgTable) || cbCfgModifyInfo == null)
                {
                    return FaceLib.Fail(FaceLib.ErrParam);
                }
                StandInDevice.cfgModifyLoads[loginID] = cbCfgModifyInfo;
                return true;
            }
        }

        public static bool Net_StopLoadCfgModifyInfo(uint handle)
        {
            lock (StandInDevice.Sync)
            {
                return StandInDevice.cfgModifyLoads.Remove(handle) || FaceLib.Fail(FaceLib.ErrHandle);
            }
        }

        /// <summary>Subscribes the login to QR codes read on the channel; stopped with the login handle.</summary>
        public static bool Net_StartLoadQRCodeInfo(uint loginID, int channel, fQRCodeInfoCallBack cbQRCodeInfo, IntPtr user)
        {
            lock (StandInDevice.Sync)
            {
                if (!StandInDevice.IsLoggedIn(loginID))
                {
                    return false;
                }
                if (channel != 0)
                {
                    return FaceLib.Fail(Door.ErrChannel);
                }
                if (cbQRCodeInfo == null)
                {
                    return FaceLib.Fail(FaceLib.ErrParam);
                }
                StandInDevice.qrCodeLoads[loginID] = cbQRCodeInfo;
                return true;
            }
        }

        public static bool Net_StopLoadQRCodeInfo(uint handle)
        {
            lock (StandInDevice.Sync)
            {
                return StandInDevice.qrCodeLoads.Remove(handle) || FaceLib.Fail(FaceLib.ErrHandle);
            }
        }

        /// <summary>The door operations; every member is used under StandInDevice.Sync.</summary>
        static class Door
        {
            // Error codes as NetHandle.GetErrInfo lists them.
            public const uint ErrChannel = 0xec00000d;
            public const uint ErrBufferSmall = 0xec000014;
            public const uint ErrNotFound = 0xec00001b;
            public const uint ErrNotSupported = 0xec00001e;
            public const uint ErrGroupInUse = 0xec00011b;
            public const uint ErrCfgData = 0xec000168;
            public const uint ErrGroupsFull = 0xec0002a0;
            public const uint ErrPassTimesFull = 0xec0002a1;
            public const uint ErrLogoGet = 0xec0002a5;
            public const uint ErrLogoSet = 0xec0002a6;
            public const uint ErrVoiceSet = 0xec0002a8;
            public const uint ErrGroupExists = 0x30004;
            public const uint ErrIndexExists = 0x30005;
            public const uint ErrPersonNotFound = 0x9000e;
            public const uint ErrNoFace = 0x9000f;
            public const uint ErrGroupNotFound = 0xa0002;
            public const uint ErrCodeExists = 0xa0005;

            // Array sizes of the output structs.
            const int MaxGroups = 32;
            const int MaxPassTimes = 32;
            const int MaxSections = 8;
            const int MaxPage = 128;

            public static bool In<T>(IntPtr p, int size, out T value) where T : struct
            {
                value = default(T);
                if (p == IntPtr.Zero || size < Marshal.SizeOf(typeof(T)))
                {
                    return FaceLib.Fail(FaceLib.ErrParam);
                }
                value = (T)Marshal.PtrToStructure(p, typeof(T));
                return true;
            }

            public static bool Out<T>(IntPtr p, int size, T value) where T : struct
            {
                if (p == IntPtr.Zero || size < Marshal.SizeOf(typeof(T)))
                {
                    return FaceLib.Fail(FaceLib.ErrParam);
                }
                Marshal.StructureToPtr(value, p, false);
                return true;
            }

            /// <summary>The bytes at p, or null when there are none.</summary>
            public static byte[] ReadBuffer(IntPtr p, uint size)
            {
                if (p == IntPtr.Zero || size == 0 || size > int.MaxValue)
                {
                    return null;
                }
                byte[] bytes = new byte[size];
                Marshal.Copy(p, bytes, 0, (int)size);
                return bytes;
            }

            /// <summary>This stand-in device's identity.</summary>
            public static STU_SYS_INFO SysInfo()
            {
                STU_SYS_INFO info = new STU_SYS_INFO();
                info.bAppAutoStart = true;
                info.nSupportLangNum = 2;
                info.szLanguages = "Japanese,English";
                info.nProcessorNum = 1;
                info.stuProcessorInfoArray = new STU_SYS_PROCESSOR_INFO[16];
                info.stuDeviceInfo.szDeviceType = "SI-FT100";
                info.stuDeviceInfo.szDeviceClass = "AccessControl";
                info.stuDeviceInfo.szSerialNumber = "SI0000000001";
                info.stuSoftWareVer.szVersion = "1.0.0";
                info.stuSoftWareVer.szBuildDate = "2024-01-01";
                info.stuHardWareVer.szVersion = "1.0";
                info.reserved = new byte[2048];
                return info;
            }

            // Door groups

            public static bool GetGroups(IntPtr inParam, int inSize, IntPtr outParam, int outSize)
            {
                STU_DOOR_CFG_GROUPS_GET_IN_PARAM query;
                if (!In(inParam, inSize, out query))
                {
                    return false;
                }
                STU_DOOR_CFG_GROUPS_GET_OUT_PARAM result = new STU_DOOR_CFG_GROUPS_GET_OUT_PARAM();
                result.stuGroupArr = new STU_DOOR_CFG_GROUP[MaxGroups];
                foreach (string name in StandInDevice.DoorGroups.Where(g => !query.bCondition || string.IsNullOrEmpty(query.szName) || g == query.szName))
                {
                    result.stuGroupArr[result.nCount++].szName = StandInDevice.Fit(name, 64);
                }
                return Out(outParam, outSize, result);
            }

            public static bool AddGroup(IntPtr inParam, int inSize)
            {
                STU_DOOR_CFG_GROUP_ADD_IN_PARAM add;
                if (!In(inParam, inSize, out add))
                {
                    return false;
                }
                if (string.IsNullOrEmpty(add.szName))
                {
                    return FaceLib.Fail(FaceLib.ErrParam);
                }
                if (StandInDevice.DoorGroups.Contains(add.szName))
                {
                    return FaceLib.Fail(ErrGroupExists);
                }
                if (StandInDevice.DoorGroups.Count >= MaxGroups)
                {
                    return FaceLib.Fail(ErrGroupsFull);
                }
                StandInDevice.DoorGroups.Add(add.szName);
                return true;
            }

            /// <summary>Renames the group, and with it its persons' group and its pass-time links.</summary>
            public static bool UpdateGroup(IntPtr inParam, int inSize)
            {
                STU_DOOR_CFG_GROUP_UPDATE_IN_PARAM update;
                if (!In(inParam, inSize, out update))
                {
                    return false;
                }
                int index = StandInDevice.DoorGroups.IndexOf(update.szOldName ?? "");
                if (index < 0)
                {
                    return FaceLib.Fail(ErrGroupNotFound);
                }
                if (string.IsNullOrEmpty(update.szNewName))
                {
                    return FaceLib.Fail(FaceLib.ErrParam);
                }
                if (update.szNewName != update.szOldName && StandInDevice.DoorGroups.Contains(update.szNewName))
                {
                    return FaceLib.Fail(ErrGroupExists);
                }
                StandInDevice.DoorGroups[index] = update.szNewName;
                foreach (StandInDevice.Person p in StandInDevice.Persons.Where(p => p.GroupName == update.szOldName))
                {
                    p.GroupName = update.szNewName;
                }
                foreach (StandInDevice.DoorGroupPassTime link in StandInDevice.DoorGroupPassTimes.Where(l => l.GroupName == update.szOldName))
                {
                    link.GroupName = update.szNewName;
                }
                return true;
            }

            /// <summary>Removes an empty group and its pass-time links.</summary>
            public static bool RemoveGroup(IntPtr inParam, int inSize)
            {
                STU_DOOR_CFG_GROUP_REMOVE_IN_PARAM remove;
                if (!In(inParam, inSize, out remove))
                {
                    return false;
                }
                if (!StandInDevice.DoorGroups.Contains(remove.szName ?? ""))
                {
                    return FaceLib.Fail(ErrGroupNotFound);
                }
                if (StandInDevice.Persons.Any(p => p.GroupName == remove.szName))
                {
                    return FaceLib.Fail(ErrGroupInUse);
                }
                StandInDevice.DoorGroups.Remove(remove.szName);
                StandInDevice.DoorGroupPassTimes.RemoveAll(l => l.GroupName == remove.szName);
                return true;
            }

            // Pass times

            static int FindPassTime(int id)
            {
                return StandInDevice.DoorPassTimes.FindIndex(t => t.nID == id);
            }

            static bool ValidPassTime(EM_DOOR_PASS_TIME_TYPE type, int sections)
            {
                return type != EM_DOOR_PASS_TIME_TYPE.DOOR_PASS_TIME_TYPE_UNKNOWN && Enum.IsDefined(typeof(EM_DOOR_PASS_TIME_TYPE), type)
                    && sections >= 0 && sections <= MaxSections;
            }

            public static bool GetPassTimes(IntPtr inParam, int inSize, IntPtr outParam, int outSize)
            {
                STU_DOOR_CFG_PASS_TIMES_GET_IN_PARAM query;
                if (!In(inParam, inSize, out query))
                {
                    return false;
                }
                STU_DOOR_CFG_PASS_TIMES_GET_OUT_PARAM result = new STU_DOOR_CFG_PASS_TIMES_GET_OUT_PARAM();
                result.stuPassTimeArr = new STU_DOOR_CFG_PASS_TIME[MaxPassTimes];
                foreach (STU_DOOR_CFG_PASS_TIME t in StandInDevice.DoorPassTimes)
                {
                    if (!query.bCondition
                        || ((query.nID < 0 || t.nID == query.nID)
                            && (query.emPassTimeType == EM_DOOR_PASS_TIME_TYPE.DOOR_PASS_TIME_TYPE_UNKNOWN || t.emType == query.emPassTimeType)
                            && (string.IsNullOrEmpty(query.szName) || t.szName == query.szName)))
                    {
                        result.stuPassTimeArr[result.nPassTimeCount++] = t;
                    }
                }
                return Out(outParam, outSize, result);
            }

            public static bool AddPassTime(IntPtr inParam, int inSize)
            {
                STU_DOOR_CFG_PASS_TIME_ADD_IN_PARAM add;
                if (!In(inParam, inSize, out add))
                {
                    return false;
                }
                if (!ValidPassTime(add.emPassTimeType, add.nTimeSecCount))
                {
                    return FaceLib.Fail(FaceLib.ErrParam);
                }
                if (StandInDevice.DoorPassTimes.Count >= MaxPassTimes)
                {
                    return FaceLib.Fail(ErrPassTimesFull);
                }
                StandInDevice.DoorPassTimes.Add(new STU_DOOR_CFG_PASS_TIME
                {
                    nID = StandInDevice.Stored.NextPassTimeID++,
                    szName = StandInDevice.Fit(add.szName, 64),
                    emType = add.emPassTimeType,
                    nTimeSecCount = add.nTimeSecCount,
                    stuPassTimeSecArr = add.stuPassTimeSecArr,
                });
                return true;
            }

            public static bool UpdatePassTime(IntPtr inParam, int inSize)
            {
                STU_DOOR_CFG_PASS_TIME_UPDATE_IN_PARAM update;
                if (!In(inParam, inSize, out update))
                {
                    return false;
                }
                int index = FindPassTime(update.nID);
                if (index < 0)
                {
                    return FaceLib.Fail(ErrNotFound);
                }
                if (!ValidPassTime(update.emType, update.nTimeSecCount))
                {
                    return FaceLib.Fail(FaceLib.ErrParam);
                }
                StandInDevice.DoorPassTimes[index] = new STU_DOOR_CFG_PASS_TIME
                {
                    nID = update.nID,
                    szName = StandInDevice.Fit(update.szName, 64),
                    emType = update.emType,
                    nTimeSecCount = update.nTimeSecCount,
                    stuPassTimeSecArr = update.stuPassTimeSecArr,
                };
                return true;
            }

            /// <summary>Removes the pass time and its links to groups.</summary>
            public static bool RemovePassTime(IntPtr inParam, int inSize)
            {
                STU_DOOR_CFG_PASS_TIME_REMOVE_IN_PARAM remove;
                if (!In(inParam, inSize, out remove))
                {
                    return false;
                }
                int index = FindPassTime(remove.nID);
                if (index < 0)
                {
                    return FaceLib.Fail(ErrNotFound);
                }
                StandInDevice.DoorPassTimes.RemoveAt(index);
                StandInDevice.DoorGroupPassTimes.RemoveAll(l => l.PassTimeID == remove.nID);
                return true;
            }

            // Links of groups to pass times

            static StandInDevice.DoorGroupPassTime FindLink(string group, int passTimeID)
            {
                return StandInDevice.DoorGroupPassTimes.Find(l => l.GroupName == group && l.PassTimeID == passTimeID);
            }

            /// <summary>Checks the group and pass time of a link; the query's output carries nothing.</summary>
            public static bool GetGroupPassTimes(IntPtr inParam, int inSize)
            {
                STU_DOOR_CFG_GROUP_PASS_TIMES_GET_IN_PARAM query;
                if (!In(inParam, inSize, out query))
                {
                    return false;
                }
                if (query.bCondition && !string.IsNullOrEmpty(query.szGroupName) && !StandInDevice.DoorGroups.Contains(query.szGroupName))
                {
                    return FaceLib.Fail(ErrGroupNotFound);
                }
                if (query.bCondition && query.nPassTimeID >= 0 && FindPassTime(query.nPassTimeID) < 0)
                {
                    return FaceLib.Fail(ErrNotFound);
                }
                return true;
            }

            static bool ValidLink(string group, int passTimeID, EM_DOOR_ACCESS_TYPE access)
            {
                if (!StandInDevice.DoorGroups.Contains(group ?? ""))
                {
                    return FaceLib.Fail(ErrGroupNotFound);
                }
                if (FindPassTime(passTimeID) < 0)
                {
                    return FaceLib.Fail(ErrNotFound);
                }
                if (access == EM_DOOR_ACCESS_TYPE.DOOR_ACCESS_TYPE_UNKNOWN || !Enum.IsDefined(typeof(EM_DOOR_ACCESS_TYPE), access))
                {
                    return FaceLib.Fail(FaceLib.ErrParam);
                }
                return true;
            }

            public static bool AddGroupPassTime(IntPtr inParam, int inSize)
            {
                STU_DOOR_CFG_GROUP_PASS_TIME_ADD_IN_PARAM add;
                if (!In(inParam, inSize, out add) || !ValidLink(add.szGroupName, add.nPassTimeID, add.emAccessType))
                {
                    return false;
                }
                if (FindLink(add.szGroupName, add.nPassTimeID) != null)
                {
                    return FaceLib.Fail(ErrIndexExists);
                }
                StandInDevice.DoorGroupPassTimes.Add(new StandInDevice.DoorGroupPassTime
                {
                    GroupName = add.szGroupName,
                    PassTimeID = add.nPassTimeID,
                    Enable = add.bEnable,
                    AccessType = add.emAccessType,
                });
                return true;
            }

            public static bool UpdateGroupPassTime(IntPtr inParam, int inSize)
            {
                STU_DOOR_CFG_GROUP_PASS_TIME_UPDATE_IN_PARAM update;
                if (!In(inParam, inSize, out update) || !ValidLink(update.szGroupName, update.nPassTimeID, update.emAccessType))
                {
                    return false;
                }
                StandInDevice.DoorGroupPassTime link = FindLink(update.szGroupName, update.nPassTimeID);
                if (link == null)
                {
                    return FaceLib.Fail(ErrNotFound);
                }
                link.Enable = update.bEnable;
                link.AccessType = update.emAccessType;
                return true;
            }

            public static bool RemoveGroupPassTime(IntPtr inParam, int inSize)
            {
                STU_DOOR_CFG_GROUP_PASS_TIME_REMOVE_IN_PARAM remove;
                if (!In(inParam, inSize, out remove))
                {
                    return false;
                }
                return StandInDevice.DoorGroupPassTimes.Remove(FindLink(remove.szGroupName, remove.nPassTimeID)) || FaceLib.Fail(ErrNotFound);
            }

            // Persons

            static bool ValidPersonType(EM_DOOR_PERSON_TYPE type)
            {
                return type != EM_DOOR_PERSON_TYPE.DOOR_PERSON_TYPE_UNKNOWN && Enum.IsDefined(typeof(EM_DOOR_PERSON_TYPE), type);
            }

            static StandInDevice.Person FindPerson(string code)
            {
                StandInDevice.Person p = string.IsNullOrEmpty(code) ? null : StandInDevice.FindPerson(code);
                if (p == null)
                {
                    FaceLib.Fail(ErrPersonNotFound);
                }
                return p;
            }

            /// <summary>The face picture passed in, null when none; false when the picture is malformed.</summary>
            static bool Face(STU_FACE_IMAGE face, out byte[] picture)
            {
                picture = ReadBuffer(face.pBuffer, face.nBufSize);
                return picture != null || face.nBufSize == 0 || FaceLib.Fail(FaceLib.ErrParam);
            }

            /// <summary>Persons of the type (any when unknown) that match the condition, by offset and count.</summary>
            public static bool GetPersons(IntPtr inParam, int inSize, IntPtr outParam, int outSize)
            {
                STU_DOOR_CFG_PERSONS_GET_IN_PARAM query;
                if (!In(inParam, inSize, out query))
                {
                    return false;
                }
                if (query.nOffset < 0)
                {
                    return FaceLib.Fail(FaceLib.ErrParam);
                }
                IEnumerable<StandInDevice.Person> found = StandInDevice.Persons.Where(p =>
                    (query.emPersonType == EM_DOOR_PERSON_TYPE.DOOR_PERSON_TYPE_UNKNOWN || p.Type == (int)query.emPersonType)
                    && (!query.bCondition
                        || ((string.IsNullOrEmpty(query.szGroupName) || p.GroupName == query.szGroupName)
                            && (string.IsNullOrEmpty(query.szCodeLike) || (p.Code ?? "").Contains(query.szCodeLike))
                            && (string.IsNullOrEmpty(query.szNameLike) || (p.Name ?? "").Contains(query.szNameLike)))));
                STU_DOOR_CFG_PERSONS_GET_OUT_PARAM result = new STU_DOOR_CFG_PERSONS_GET_OUT_PARAM();
                result.stuPersonArr = new STU_DOOR_PERSON_INFO[MaxPage];
                foreach (StandInDevice.Person p in found.Skip(query.nOffset).Take((int)Math.Min(query.nCount, MaxPage)))
                {
                    STU_DOOR_PERSON_INFO info = new STU_DOOR_PERSON_INFO();
                    info.szCode = StandInDevice.Fit(p.Code, 64);
                    info.szName = StandInDevice.Fit(p.Name, 64);
                    info.emType = (EM_DOOR_PERSON_TYPE)p.Type;
                    info.szGroupName = StandInDevice.Fit(p.GroupName, 64);
                    info.stuGuestInfo.bValid = p.Type == (int)EM_DOOR_PERSON_TYPE.DOOR_PERSON_TYPE_GUEST;
                    result.stuPersonArr[result.nPersonCount++] = info;
                }
                return Out(outParam, outSize, result);
            }

            public static bool AddPerson(IntPtr inParam, int inSize)
            {
                STU_DOOR_CFG_PERSON_ADD_IN_PARAM add;
                byte[] face;
                if (!In(inParam, inSize, out add) || !Face(add.stuFace, out face))
                {
                    return false;
                }
                STU_DOOR_PERSON_INFO info = add.stuPerson;
                if (string.IsNullOrEmpty(info.szCode) || !ValidPersonType(info.emType))
                {
                    return FaceLib.Fail(FaceLib.ErrParam);
                }
                if (StandInDevice.FindPerson(info.szCode) != null)
                {
                    return FaceLib.Fail(ErrCodeExists);
                }
                StandInDevice.AddPerson(new StandInDevice.Person
                {
                    Code = info.szCode,
                    Name = info.szName ?? "",
                    Sex = "",
                    Type = (int)info.emType,
                    GroupName = info.szGroupName ?? "",
                    Face = face,
                    FaceToken = face == null ? null : Guid.NewGuid().ToString("N"),
                });
                return true;
            }

            /// <summary>Replaces the name, type and group of the person with the code; a face passed in replaces the face.</summary>
            public static bool UpdatePerson(IntPtr inParam, int inSize)
            {
                STU_DOOR_CFG_PERSON_UPDATE_IN_PARAM update;
                byte[] face;
                if (!In(inParam, inSize, out update) || !Face(update.stuFace, out face))
                {
                    return false;
                }
                StandInDevice.Person p = FindPerson(update.stuPerson.szCode);
                if (p == null)
                {
                    return false;
                }
                if (!ValidPersonType(update.stuPerson.emType))
                {
                    return FaceLib.Fail(FaceLib.ErrParam);
                }
                p.Name = update.stuPerson.szName ?? "";
                p.Type = (int)update.stuPerson.emType;
                p.GroupName = update.stuPerson.szGroupName ?? "";
                if (face != null)
                {
                    p.Face = face;
                    p.FaceToken = Guid.NewGuid().ToString("N");
                }
                return true;
            }

            public static bool SetPersonType(IntPtr inParam, int inSize)
            {
                STU_DOOR_CFG_PERSON_TYPE_SET_IN_PARAM set;
                if (!In(inParam, inSize, out set))
                {
                    return false;
                }
                StandInDevice.Person p = FindPerson(set.szCode);
                if (p == null)
                {
                    return false;
                }
                if (!ValidPersonType(set.emType))
                {
                    return FaceLib.Fail(FaceLib.ErrParam);
                }
                p.Type = (int)set.emType;
                return true;
            }

            /// <summary>Removes the person, with the face-library bindings and the cards.</summary>
            public static bool RemovePerson(IntPtr inParam, int inSize)
            {
                STU_DOOR_CFG_PERSON_REMOVE_IN_PARAM remove;
                if (!In(inParam, inSize, out remove))
                {
                    return false;
                }
                StandInDevice.Person p = FindPerson(remove.szCode);
                if (p == null)
                {
                    return false;
                }
                return FaceLib.Remove(p);
            }

            /// <summary>Writes the person's face picture to the path.</summary>
            public static bool GetPersonImage(IntPtr inParam, int inSize)
            {
                STU_DOOR_CFG_PERSON_IMAGE_GET_IN_PARAM get;
                if (!In(inParam, inSize, out get))
                {
                    return false;
                }
                StandInDevice.Person p = FindPerson(get.szCode);
                if (p == null)
                {
                    return false;
                }
                if (p.Face == null || p.Face.Length == 0)
                {
                    return FaceLib.Fail(ErrNoFace);
                }
                return FaceLib.WriteFile(get.szImagePath, p.Face) != null;
            }

            // Cards

            static int FindCard(string cardID)
            {
                return StandInDevice.DoorCards.FindIndex(c => c.szCardID == cardID);
            }

            /// <summary>A card needs a number and an existing person.</summary>
            static bool ValidCard(STU_DOOR_CARD_INFO card)
            {
                if (string.IsNullOrEmpty(card.szCardID))
                {
                    return FaceLib.Fail(FaceLib.ErrParam);
                }
                return FindPerson(card.szPersonCode) != null;
            }

            /// <summary>Cards by offset and count; the output is cleared first, as the caller reads it even on failure.</summary>
            public static bool GetCards(IntPtr inParam, int inSize, IntPtr outParam, int outSize)
            {
                STU_DOOR_CFG_CARDS_GET_OUT_PARAM result = new STU_DOOR_CFG_CARDS_GET_OUT_PARAM();
                result.stuCardArr = new STU_DOOR_CARD_INFO[MaxPage];
                STU_DOOR_CFG_CARDS_GET_IN_PARAM query;
                if (!Out(outParam, outSize, result) || !In(inParam, inSize, out query))
                {
                    return false;
                }
                if (query.nOffset < 0)
                {
                    return FaceLib.Fail(FaceLib.ErrParam);
                }
                IEnumerable<STU_DOOR_CARD_INFO> found = StandInDevice.DoorCards.Where(c => !query.bCondition
                    || ((string.IsNullOrEmpty(query.szPersonCode) || c.szPersonCode == query.szPersonCode)
                        && (string.IsNullOrEmpty(query.szCardID) || c.szCardID == query.szCardID)));
                foreach (STU_DOOR_CARD_INFO card in found.Skip(query.nOffset).Take((int)Math.Min(query.nCount, MaxPage)))
                {
                    result.stuCardArr[result.nCardCount++] = card;
                }
                return Out(outParam, outSize, result);
            }

            public static bool AddCard(IntPtr inParam, int inSize)
            {
                STU_DOOR_CFG_CARD_ADD_IN_PARAM add;
                if (!In(inParam, inSize, out add) || !ValidCard(add.stuCard))
                {
                    return false;
                }
                if (FindCard(add.stuCard.szCardID) >= 0)
                {
                    return FaceLib.Fail(ErrIndexExists);
                }
                StandInDevice.DoorCards.Add(add.stuCard);
                return true;
            }

            /// <summary>Gives the card with the number to the person in the card info.</summary>
            public static bool UpdateCard(IntPtr inParam, int inSize)
            {
                STU_DOOR_CFG_CARD_UPDATE_IN_PARAM update;
                if (!In(inParam, inSize, out update) || !ValidCard(update.stuCard))
                {
                    return false;
                }
                int index = FindCard(update.stuCard.szCardID);
                if (index < 0)
                {
                    return FaceLib.Fail(ErrNotFound);
                }
                StandInDevice.DoorCards[index] = update.stuCard;
                return true;
            }

            public static bool RemoveCard(IntPtr inParam, int inSize)
            {
                STU_DOOR_CFG_CARD_REMOVE_IN_PARAM remove;
                if (!In(inParam, inSize, out remove))
                {
                    return false;
                }
                int index = FindCard(remove.szCardID);
                if (index < 0)
                {
                    return FaceLib.Fail(ErrNotFound);
                }
                StandInDevice.DoorCards.RemoveAt(index);
                return true;
            }

            // Access records

            static STU_TIME_EX ToTimeEx(DateTime t)
            {
                return new STU_TIME_EX
                {
                    year = (uint)t.Year, month = (uint)t.Month, day = (uint)t.Day,
                    hour = (uint)t.Hour, minute = (uint)t.Minute, second = (uint)t.Second,
                };
            }

            /// <summary>Year 0 leaves that end of the range open; an impossible date throws ArgumentException.</summary>
            static bool InRange(DateTime time, STU_TIME_EX start, STU_TIME_EX end)
            {
                return (start.year == 0 || time >= new DateTime((int)start.year, (int)start.month, (int)start.day, (int)start.hour, (int)start.minute, (int)start.second))
                    && (end.year == 0 || time <= new DateTime((int)end.year, (int)end.month, (int)end.day, (int)end.hour, (int)end.minute, (int)end.second));
            }

            /// <summary>The camera's records are all face recognitions, so a card-only or face-and-card type matches none.</summary>
            static IEnumerable<StandInDevice.AccessRecord> Records(string code, EM_DOOR_ACCESS_TYPE type, STU_TIME_EX start, STU_TIME_EX end)
            {
                if (type == EM_DOOR_ACCESS_TYPE.DOOR_ACCESS_TYPE_CARD || type == EM_DOOR_ACCESS_TYPE.DOOR_ACCESS_TYPE_FACE_AND_CARD)
                {
                    return Enumerable.Empty<StandInDevice.AccessRecord>();
                }
                return StandInDevice.Records.Where(r => (string.IsNullOrEmpty(code) || r.Code == code) && InRange(r.Time, start, end)).ToList();
            }

            public static bool GetRecords(IntPtr inParam, int inSize, IntPtr outParam, int outSize)
            {
                STU_DOOR_ACCESS_RECORDS_GET_IN_PARAM query;
                if (!In(inParam, inSize, out query))
                {
                    return false;
                }
                if (query.nOffset < 0 || query.nCount < 0)
                {
                    return FaceLib.Fail(FaceLib.ErrParam);
                }
                STU_DOOR_ACCESS_RECORDS_GET_OUT_PARAM result = new STU_DOOR_ACCESS_RECORDS_GET_OUT_PARAM();
                result.stuRecordArr = new STU_DOOR_ACCESS_RECORD_INFO[MaxPage];
                foreach (StandInDevice.AccessRecord r in Records(query.szPersonCode, query.emType, query.stuStartTime, query.stuEndTime)
                    .Skip(query.nOffset).Take(Math.Min(query.nCount, MaxPage)))
                {
                    STU_DOOR_ACCESS_RECORD_INFO info = new STU_DOOR_ACCESS_RECORD_INFO();
                    info.nID = r.RecNo;
                    info.stuTime = ToTimeEx(r.Time);
                    info.szPersonCode = StandInDevice.Fit(r.Code, 64);
                    result.stuRecordArr[result.nRecordCount++] = info;
                }
                return Out(outParam, outSize, result);
            }

            public static bool RemoveRecords(IntPtr inParam, int inSize)
            {
                STU_DOOR_ACCESS_RECORDS_REMOVE_IN_PARAM remove;
                if (!In(inParam, inSize, out remove))
                {
                    return false;
                }
                foreach (StandInDevice.AccessRecord r in Records(remove.szPersonCode, remove.emAccessType, remove.stuStartTime, remove.stuEndTime))
                {
                    StandInDevice.Records.Remove(r);
                }
                return true;
            }

            /// <summary>Writes the record's picture to the path.</summary>
            public static bool GetRecordImage(IntPtr inParam, int inSize)
            {
                STU_DOOR_ACCESS_RECORDS_IMAGE_GET_IN_PARAM get;
                if (!In(inParam, inSize, out get))
                {
                    return false;
                }
                StandInDevice.AccessRecord r = StandInDevice.Records.Find(x => x.RecNo == get.nID);
                if (r == null || r.Picture == null || r.Picture.Length == 0)
                {
                    return FaceLib.Fail(ErrNotFound);
                }
                return FaceLib.WriteFile(get.szImagePath, r.Picture) != null;
            }

            // The door and the access view

            public static bool OpenOnce(IntPtr inParam, int inSize)
            {
                STU_DOOR_OPEN_ONCE_IN_PARAM open;
                if (!In(inParam, inSize, out open))
                {
                    return false;
                }
                StandInDevice.DoorOpenUntil = DateTime.Now.AddMilliseconds(open.nMillionSeconds);
                return true;
            }

            /// <summary>Writes the logo to the path.</summary>
            public static bool GetLogo(IntPtr inParam, int inSize)
            {
                STU_DOOR_ACCESS_VIEW_LOG_GET_IN_PARAM get;
                if (!In(inParam, inSize, out get))
                {
                    return false;
                }
                if (StandInDevice.DoorLogo == null)
                {
                    return FaceLib.Fail(ErrLogoGet);
                }
                return FaceLib.WriteFile(get.szImagePath, StandInDevice.DoorLogo) != null;
            }

            public static bool SetLogo(IntPtr inParam, int inSize)
            {
                STU_DOOR_ACCESS_VIEW_LOG_SET_IN_PARAM set;
                if (!In(inParam, inSize, out set))
                {
                    return false;
                }
                byte[] logo = ReadBuffer(set.stuImageData.pBuffer, set.stuImageData.nBufSize);
                if (logo == null)
                {
                    return FaceLib.Fail(ErrLogoSet);
                }
                StandInDevice.DoorLogo = logo;
                return true;
            }

            public static bool SetVoice(IntPtr inParam, int inSize)
            {
                STU_DOOR_ACCESS_VIEW_VOICE_SET_IN_PARAM set;
                if (!In(inParam, inSize, out set))
                {
                    return false;
                }
                byte[] voice = ReadBuffer(set.pSoundBuf, set.nSoundBufSize);
                if (voice == null)
                {
                    return FaceLib.Fail(ErrVoiceSet);
                }
                StandInDevice.DoorVoice = voice;
                return true;
            }

            public static bool ShowPrompt(IntPtr inParam, int inSize)
            {
                STU_DOOR_ACCESS_VIEW_SHOW_PROMPT_IN_PARAM prompt;
                if (!In(inParam, inSize, out prompt))
                {
                    return false;
                }
                if (prompt.nTipsTime < 0)
                {
                    return FaceLib.Fail(FaceLib.ErrParam);
                }
                StandInDevice.LastDoorPrompt = new StandInDevice.DoorPrompt
                {
                    Type = prompt.nType,
                    Tips = prompt.szCustomTips ?? "",
                    TipsTime = prompt.nTipsTime,
                    VoiceFile = prompt.szVoiceFilePath ?? "",
                };
                return true;
            }
        }
    }
}
