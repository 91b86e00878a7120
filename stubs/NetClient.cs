// Stand-in for the access terminal's native network SDK, the binary client NetClient (no device and
// no native library can be had here). NetClient is split over the NetClient*.cs files by area;
// every Net_* call acts on the one in-memory StandInDevice, and a call with an unknown login or
// other handle fails with the SDK's invalid-handle error in StandInDevice.LastError (read back by
// Net_LastError). This file: init and login, the handles the calls open, the JSON-RPC pass-through,
// live view, talk-back, file find, playback, downloads, picture loads and alarm subscription.
// The stand-in camera (StandInCamera.cs) has no video, audio or recordings: streams deliver no
// data and finds find nothing. Alarms are the device's own events (a black-list person at the
// camera, a firmware upgrade's states), raised to every alarm subscription (RaiseAlarm).
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;

namespace sdk.cs.netmanager
{
    public static partial class StandInDevice
    {
        /// <summary>An open handle: what it is, the login it belongs to and what it registered.</summary>
        internal class DeviceHandle
        {
            public string Kind;             // "login", "realplay", "talk", "find", "playback", ...
            public uint LoginID;
            public Delegate Callback;
            public IntPtr User;
            public bool NeedPicture;        // picture loads: events carry the picture
        }

        internal static int netInitCount;
        static uint nextDeviceHandle = 1;
        internal static readonly Dictionary<uint, DeviceHandle> deviceHandles = new Dictionary<uint, DeviceHandle>();

        /// <summary>Whether the login handle is open; sets LastError (invalid handle) when not.</summary>
        public static bool IsLoggedIn(uint loginID)
        {
            lock (Sync)
            {
                return FindDeviceHandle(loginID, "login") != null;
            }
        }

        /// <summary>Opens a login handle (it is its own login); the caller holds Sync.</summary>
        internal static uint OpenLogin()
        {
            uint loginID = nextDeviceHandle++;
            deviceHandles[loginID] = new DeviceHandle { Kind = "login", LoginID = loginID };
            return loginID;
        }

        /// <summary>Opens a handle under the login on the device's one channel (0); the caller holds Sync.</summary>
        internal static uint OpenDeviceHandle(uint loginID, int channel, string kind, Delegate callback, IntPtr user)
        {
            if (FindDeviceHandle(loginID, "login") == null)
            {
                return 0;
            }
            if (channel != 0)
            {
                LastError = 0xec00000d;     // invalid channel
                return 0;
            }
            uint handle = nextDeviceHandle++;
            deviceHandles[handle] = new DeviceHandle { Kind = kind, LoginID = loginID, Callback = callback, User = user };
            return handle;
        }

        /// <summary>The open handle of one of the kinds, else null and LastError; the caller holds Sync.</summary>
        internal static DeviceHandle FindDeviceHandle(uint handle, params string[] kinds)
        {
            DeviceHandle found;
            if (!deviceHandles.TryGetValue(handle, out found) || Array.IndexOf(kinds, found.Kind) < 0)
            {
                LastError = 0xec000001;     // invalid handle
                return null;
            }
            return found;
        }

        /// <summary>
        /// Calls every alarm subscription's fAlarmInfoCallBack with the event's STU_ALARM_EVENT_*
        /// structure; the caller does not hold Sync, as the program's handler runs in the call.
        /// </summary>
        internal static void RaiseAlarm(EM_ALARM_EVENT_TYPE type, object info)
        {
            List<KeyValuePair<uint, DeviceHandle>> alarms = new List<KeyValuePair<uint, DeviceHandle>>();
            lock (Sync)
            {
                foreach (KeyValuePair<uint, DeviceHandle> entry in deviceHandles)
                {
                    if (entry.Value.Kind == "alarm")
                    {
                        alarms.Add(entry);
                    }
                }
            }
            int size = Marshal.SizeOf(info);
            IntPtr buffer = Marshal.AllocHGlobal(size);
            try
            {
                Marshal.StructureToPtr(info, buffer, false);
                foreach (KeyValuePair<uint, DeviceHandle> alarm in alarms)
                {
                    ((fAlarmInfoCallBack)alarm.Value.Callback)(alarm.Key, (uint)type, buffer, (uint)size, alarm.Value.User);
                }
            }
            finally
            {
                Marshal.FreeHGlobal(buffer);
            }
        }

        /// <summary>Closes an open handle of one of the kinds; the caller holds Sync.</summary>
        internal static bool CloseDeviceHandle(uint handle, params string[] kinds)
        {
            if (FindDeviceHandle(handle, kinds) == null)
            {
                return false;
            }
            deviceHandles.Remove(handle);
            return true;
        }
    }

    public static partial class NetClient
    {
        /// <summary>The stand-in never loses its connection, so the disconnect callback never runs.</summary>
        public static bool Net_Init(fDisConnectCallBack cbDisConnect, IntPtr user)
        {
            lock (StandInDevice.Sync)
            {
                StandInDevice.netInitCount++;
                return true;
            }
        }

        /// <summary>Undoes one Net_Init; the last one closes every login and handle.</summary>
        public static void Net_Exit()
        {
            lock (StandInDevice.Sync)
            {
                if (StandInDevice.netInitCount > 0 && --StandInDevice.netInitCount == 0)
                {
                    StandInDevice.deviceHandles.Clear();
                }
            }
        }

        public static uint Net_LastError()
        {
            return StandInDevice.LastError;
        }

        /// <summary>Returns the login handle, or 0 with the error code in error and LastError.</summary>
        public static uint Net_LoginDevice(string ip, int port, string userName, string password, IntPtr reserved, ref int error)
        {
            lock (StandInDevice.Sync)
            {
                uint code = 0;
                if (StandInDevice.netInitCount == 0)
                {
                    code = 0xec000007;      // SDK not initialised
                }
                else if (string.IsNullOrEmpty(ip) || port <= 0 || port > 65535)
                {
                    code = 0xec000009;      // illegal parameter
                }
                else if (userName != StandInDevice.UserName || password != StandInDevice.Password)
                {
                    code = 0xec0000d5;      // user name or password wrong
                }
                error = unchecked((int)code);
                if (code != 0)
                {
                    StandInDevice.LastError = code;
                    return 0;
                }
                return StandInDevice.OpenLogin();
            }
        }

        /// <summary>Closes the login and every handle opened under it (streams, loads, finds, ...).</summary>
        public static bool Net_LogoutDevice(uint loginID)
        {
            lock (StandInDevice.Sync)
            {
                if (StandInDevice.FindDeviceHandle(loginID, "login") == null)
                {
                    return false;
                }
                List<uint> closed = new List<uint>();
                foreach (KeyValuePair<uint, StandInDevice.DeviceHandle> entry in StandInDevice.deviceHandles)
                {
                    if (entry.Value.LoginID == loginID)
                    {
                        closed.Add(entry.Key);
                    }
                }
                foreach (uint handle in closed)
                {
                    StandInDevice.deviceHandles.Remove(handle);
                }
                return true;
            }
        }

        /// <summary>
        /// Hands the request (requestLength bytes, UTF-8) to the device's JSON-RPC endpoint and copies
        /// the reply, NUL-terminated and zero-padded, into the reply buffer; fails when it does not fit.
        /// </summary>
        public static bool Net_TransJsonByRpc(uint loginID, IntPtr request, uint requestLength, IntPtr reply, uint replyLength, IntPtr reserved, int waitTime)
        {
            if (!StandInDevice.IsLoggedIn(loginID))
            {
                return false;
            }
            if (request == IntPtr.Zero || reply == IntPtr.Zero || requestLength > int.MaxValue || replyLength > int.MaxValue)
            {
                StandInDevice.LastError = 0xec000009;   // illegal parameter
                return false;
            }
            byte[] requestBytes = new byte[requestLength];
            Marshal.Copy(request, requestBytes, 0, requestBytes.Length);
            byte[] answer = Encoding.UTF8.GetBytes(StandInDevice.Rpc(Encoding.UTF8.GetString(requestBytes)));
            if (answer.Length >= replyLength)
            {
                StandInDevice.LastError = 0xec000014;   // buffer too small
                return false;
            }
            byte[] replyBytes = new byte[replyLength];
            Array.Copy(answer, replyBytes, answer.Length);
            Marshal.Copy(replyBytes, 0, reply, replyBytes.Length);
            return true;
        }

        public static uint Net_RealPlay(uint loginID, int channel, IntPtr hwnd, EM_REALPLAY_STREAM_TYPE streamType)
        {
            lock (StandInDevice.Sync)
            {
                return StandInDevice.OpenDeviceHandle(loginID, channel, "realplay", null, IntPtr.Zero);
            }
        }

        public static bool Net_SetRealDataCallBack(uint realPlayHandle, fRealplayDataCallBack cbRealData, IntPtr user)
        {
            return SetCallBack(realPlayHandle, "realplay", cbRealData, user);
        }

        public static bool Net_StopRealPlay(uint realPlayHandle)
        {
            lock (StandInDevice.Sync)
            {
                return StandInDevice.CloseDeviceHandle(realPlayHandle, "realplay");
            }
        }

        /// <summary>The device has one intercom: a second talk-back is refused while one is open.</summary>
        public static uint Net_StartTalkBack(uint loginID, int channel, EM_REALAUDIO_STREAM_TYPE streamType, fTalkBackDataCallBack cbTalkData, IntPtr user, int waitTime, int reserved)
        {
            lock (StandInDevice.Sync)
            {
                foreach (StandInDevice.DeviceHandle open in StandInDevice.deviceHandles.Values)
                {
                    if (open.Kind == "talk")
                    {
                        StandInDevice.LastError = 0xec0000a1;   // talk-back opened by another client
                        return 0;
                    }
                }
                return StandInDevice.OpenDeviceHandle(loginID, channel, "talk", cbTalkData, user);
            }
        }

        public static bool Net_SetTalkBackCallBack(uint talkHandle, fTalkBackDataCallBack cbTalkData, IntPtr user)
        {
            return SetCallBack(talkHandle, "talk", cbTalkData, user);
        }

        public static bool Net_SetTalkBackVolume(uint talkHandle, int volume)
        {
            lock (StandInDevice.Sync)
            {
                return StandInDevice.FindDeviceHandle(talkHandle, "talk") != null;
            }
        }

        public static bool Net_StopTalkBack(uint talkHandle)
        {
            lock (StandInDevice.Sync)
            {
                return StandInDevice.CloseDeviceHandle(talkHandle, "talk");
            }
        }

        /// <summary>Opens a find over the given time span; the camera keeps no recordings or pictures.</summary>
        public static uint Net_PreFindFile(uint loginID, int channel, EM_DATABASE_TYPE dbType, IntPtr startTime, IntPtr endTime, IntPtr condition, IntPtr reserved, EM_VIDEO_STREAM_TYPE streamType, EM_ORDER_TYPE order, int waitTime)
        {
            lock (StandInDevice.Sync)
            {
                if (startTime == IntPtr.Zero || endTime == IntPtr.Zero)
                {
                    StandInDevice.LastError = 0xec000009;   // illegal parameter
                    return 0;
                }
                return StandInDevice.OpenDeviceHandle(loginID, channel, "find", null, IntPtr.Zero);
            }
        }

        /// <summary>1 with the next file, 0 when none is left, -1 on failure.</summary>
        public static int Net_FindOneFile(uint loginID, uint findHandle, ref STU_T_FILE file, int waitTime)
        {
            lock (StandInDevice.Sync)
            {
                if (StandInDevice.FindDeviceHandle(loginID, "login") == null || FindOwn(loginID, findHandle, "find") == null)
                {
                    return -1;
                }
                return 0;
            }
        }

        public static bool Net_CloseFindFile(uint loginID, uint findHandle, int waitTime)
        {
            lock (StandInDevice.Sync)
            {
                return StandInDevice.FindDeviceHandle(loginID, "login") != null && FindOwn(loginID, findHandle, "find") != null
                    && StandInDevice.CloseDeviceHandle(findHandle, "find");
            }
        }

        public static uint Net_PlayBackByRecordFile(uint loginID, IntPtr recordFile, IntPtr hwnd, fLoadPosCallBack cbPos, IntPtr posUser, fDataCallBack cbData, IntPtr dataUser)
        {
            lock (StandInDevice.Sync)
            {
                if (recordFile == IntPtr.Zero)
                {
                    StandInDevice.LastError = 0xec000009;   // illegal parameter
                    return 0;
                }
                return StandInDevice.OpenDeviceHandle(loginID, 0, "playback", cbData, dataUser);
            }
        }

        public static bool Net_PausePlayBack(uint playHandle, bool pause)
        {
            return IsPlayBack(playHandle);
        }

        public static bool Net_FastPlayBack(uint playHandle)
        {
            return IsPlayBack(playHandle);
        }

        public static bool Net_SlowPlayBack(uint playHandle)
        {
            return IsPlayBack(playHandle);
        }

        public static bool Net_NormalPlayBack(uint playHandle)
        {
            return IsPlayBack(playHandle);
        }

        public static bool Net_SeekPlayBackByTime(uint playHandle, IntPtr time)
        {
            if (time == IntPtr.Zero)
            {
                StandInDevice.LastError = 0xec000009;   // illegal parameter
                return false;
            }
            return IsPlayBack(playHandle);
        }

        public static bool Net_StopPlayBack(uint playHandle)
        {
            lock (StandInDevice.Sync)
            {
                return StandInDevice.CloseDeviceHandle(playHandle, "playback");
            }
        }

        /// <summary>
        /// inParam is STU_IN_MULTI_FILE_DOWNLOAD_PARAM, outParam gets STU_OUT_MULTI_FILE_DOWNLOAD_PARAM.
        /// The camera keeps no files, so a download never starts (the out handle is 0).
        /// </summary>
        public static bool Net_DownLoadMultiFile(uint loginID, IntPtr inParam, IntPtr outParam, int waitTime)
        {
            if (!StandInDevice.IsLoggedIn(loginID))
            {
                return false;
            }
            if (inParam == IntPtr.Zero || outParam == IntPtr.Zero)
            {
                StandInDevice.LastError = 0xec000009;   // illegal parameter
                return false;
            }
            Marshal.StructureToPtr(new STU_OUT_MULTI_FILE_DOWNLOAD_PARAM(), outParam, false);
            int fileCount = Marshal.ReadInt32(inParam, (int)Marshal.OffsetOf(typeof(STU_IN_MULTI_FILE_DOWNLOAD_PARAM), "fileCount"));
            StandInDevice.LastError = fileCount <= 0 ? 0xec000009 : 0xec000054;    // illegal parameter / file not found
            return false;
        }

        /// <summary>No download is ever started, so every handle is unknown.</summary>
        public static bool Net_StopLoadMultiFile(Int64 downLoadHandle)
        {
            StandInDevice.LastError = 0xec000001;   // invalid handle
            return false;
        }

        /// <summary>
        /// Subscribes to the camera's recognition events (see StandInCamera.cs); needPicFile 0 leaves
        /// the picture out of the events.
        /// </summary>
        public static uint Net_RealLoadPicture(uint loginID, int channel, uint eventType, int needPicFile, fAnalyzeDataCallBack cbAnalyzeData, IntPtr user, IntPtr reserved)
        {
            lock (StandInDevice.Sync)
            {
                uint handle = OpenLoad(loginID, channel, "realload", needPicFile, cbAnalyzeData, user);
                if (handle != 0)
                {
                    StandInDevice.StartCamera();
                }
                return handle;
            }
        }

        /// <summary>The device keeps no events from while nobody listened, so none are delivered.</summary>
        public static uint Net_LoadOfflinePicture(uint loginID, int channel, uint eventType, int needPicFile, fAnalyzeDataCallBack cbAnalyzeData, IntPtr user, IntPtr reserved)
        {
            lock (StandInDevice.Sync)
            {
                return OpenLoad(loginID, channel, "offlineload", needPicFile, cbAnalyzeData, user);
            }
        }

        public static bool Net_StopLoadPicture(uint loadHandle)
        {
            lock (StandInDevice.Sync)
            {
                return StandInDevice.CloseDeviceHandle(loadHandle, "realload", "offlineload");
            }
        }

        /// <summary>param is NetPicParamCV1 of paramSize bytes; the handle comes back in handle.</summary>
        public static bool Net_StartRecvNetPicStreamByCloud(uint loginID, IntPtr param, int paramSize, ref uint handle, bool enable)
        {
            handle = 0;
            lock (StandInDevice.Sync)
            {
                if (param == IntPtr.Zero || paramSize != Marshal.SizeOf(typeof(NetPicParamCV1)) || Marshal.ReadInt32(param) != paramSize)
                {
                    StandInDevice.LastError = 0xec00004d;   // wrong size field in the parameter
                    return false;
                }
                int channel = Marshal.ReadInt32(param, (int)Marshal.OffsetOf(typeof(NetPicParamCV1), "nChannel"));
                handle = StandInDevice.OpenDeviceHandle(loginID, channel, "cloud", null, IntPtr.Zero);
                return handle != 0;
            }
        }

        public static bool Net_StopRecvNetPicStreamByCloud(uint handle)
        {
            lock (StandInDevice.Sync)
            {
                return StandInDevice.CloseDeviceHandle(handle, "cloud");
            }
        }

        public static uint Net_StartEventSubscribe(uint loginID, fAlarmInfoCallBack cbAlarmInfo, IntPtr user, uint waitTime)
        {
            lock (StandInDevice.Sync)
            {
                if (cbAlarmInfo == null)
                {
                    StandInDevice.LastError = 0xec000009;   // illegal parameter
                    return 0;
                }
                return StandInDevice.OpenDeviceHandle(loginID, 0, "alarm", cbAlarmInfo, user);
            }
        }

        /// <summary>Adds an alarm type (EM_ALARM_EVENT_TYPE) of a channel to the subscription.</summary>
        public static bool Net_EventSubscribe(uint alarmHandle, int channel, int type, uint waitTime)
        {
            return IsAlarmType(alarmHandle, channel, type);
        }

        public static bool Net_UnEventSubscribe(uint alarmHandle, int channel, int type)
        {
            return IsAlarmType(alarmHandle, channel, type);
        }

        public static bool Net_StopEventSubscribe(uint alarmHandle)
        {
            lock (StandInDevice.Sync)
            {
                return StandInDevice.CloseDeviceHandle(alarmHandle, "alarm");
            }
        }

        static bool SetCallBack(uint handle, string kind, Delegate callback, IntPtr user)
        {
            lock (StandInDevice.Sync)
            {
                StandInDevice.DeviceHandle found = StandInDevice.FindDeviceHandle(handle, kind);
                if (found == null)
                {
                    return false;
                }
                found.Callback = callback;
                found.User = user;
                return true;
            }
        }

        /// <summary>The handle, if it is open and belongs to the login; the caller holds Sync.</summary>
        static StandInDevice.DeviceHandle FindOwn(uint loginID, uint handle, string kind)
        {
            StandInDevice.DeviceHandle found = StandInDevice.FindDeviceHandle(handle, kind);
            if (found != null && found.LoginID != loginID)
            {
                StandInDevice.LastError = 0xec000001;   // invalid handle
                return null;
            }
            return found;
        }

        static bool IsPlayBack(uint playHandle)
        {
            lock (StandInDevice.Sync)
            {
                return StandInDevice.FindDeviceHandle(playHandle, "playback") != null;
            }
        }

        static uint OpenLoad(uint loginID, int channel, string kind, int needPicFile, fAnalyzeDataCallBack cbAnalyzeData, IntPtr user)
        {
            if (cbAnalyzeData == null)
            {
                StandInDevice.LastError = 0xec000009;   // illegal parameter
                return 0;
            }
            uint handle = StandInDevice.OpenDeviceHandle(loginID, channel, kind, cbAnalyzeData, user);
            if (handle != 0)
            {
                StandInDevice.deviceHandles[handle].NeedPicture = needPicFile != 0;
            }
            return handle;
        }

        static bool IsAlarmType(uint alarmHandle, int channel, int type)
        {
            lock (StandInDevice.Sync)
            {
                if (StandInDevice.FindDeviceHandle(alarmHandle, "alarm") == null)
                {
                    return false;
                }
                if (channel != 0 || !Enum.IsDefined(typeof(EM_ALARM_EVENT_TYPE), type))
                {
                    StandInDevice.LastError = 0xec000009;   // illegal parameter
                    return false;
                }
                return true;
            }
        }
    }
}
