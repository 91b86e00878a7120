/*
 * Reads configuration blocks from a device through the native network SDK and turns them into
 * managed values. Each getter allocates unmanaged memory the size of the matching SDK struct plus
 * a 4-byte block, calls GetDeviceCfg with one EM_DEVICE_CFG_TYPE value, and copies the filled
 * buffer back with PtrToStructure. The result is returned either wrapped in an fr_ type, with null
 * on failure, or copied into a ref argument, with a bool result. Log search keeps its state across
 * calls: First allocates two buffers held in fields and writes a time-range condition, Next reads
 * pages into those same buffers, and an empty page or Close frees them. One setter goes the other
 * way, packing the temperature-detect settings into fixed 32-byte shift_jis text fields and
 * passing them to SetDeviceCfg.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace facet {
    public partial class NetHandle {
        /// <summary>
        /// Returns null either when there is no login or when GetDeviceCfg reports failure, so a
        /// caller cannot tell these two cases apart from the result.
        /// </summary>
        public fr_STU_SYS_INFO config_sysCfg() {
            // Returning before any allocation means nothing needs freeing on this path.
            if (this.LoginID == 0) return null;
            // This pointer receives the full struct-sized buffer the device
            // fills. The separate 4-byte block goes in the slot after the size.
            IntPtr outBuffer = IntPtr.Zero;
            IntPtr bytesReturned = Marshal.AllocHGlobal(4);
            fr_STU_SYS_INFO result;
            try {
                // Marshal.SizeOf gives the unmanaged size under the struct's marshalling layout,
                // which can differ from its managed size, so the buffer and the size passed to the
                // device agree exactly.
                int nOutBufferSize = Marshal.SizeOf(typeof(sdk.cs.netmanager.STU_SYS_INFO));
                outBuffer = Marshal.AllocHGlobal(nOutBufferSize);
                if (this.GetDeviceCfg((uint)sdk.cs.netmanager.EM_DEVICE_CFG_TYPE.DEVICE_CFG_SYS, 0, outBuffer, (uint)nOutBufferSize, bytesReturned, 10000)) {
                    // PtrToStructure copies the bytes into a new managed struct, so the wrapper
                    // holds no pointer into outBuffer and freeing it in finally is safe.
                    result = new fr_STU_SYS_INFO((sdk.cs.netmanager.STU_SYS_INFO)Marshal.PtrToStructure(outBuffer, typeof(sdk.cs.netmanager.STU_SYS_INFO)));
                } else {
                    result = null;
                }
            } finally {
                // Both blocks are freed on every path, including when GetDeviceCfg fails.
                // outBuffer may still be zero if the size lookup threw, which FreeHGlobal
                // accepts.
                Marshal.FreeHGlobal(bytesReturned);
                Marshal.FreeHGlobal(outBuffer);
            }
            return result;
        }

        /// <summary>
        /// Same get-and-wrap sequence as config_sysCfg, using the network config type and the
        /// all-netcard struct.
        /// </summary>
        public fr_STU_CFG_ALL_NETCARD config_netCfg() {
            if (this.LoginID == 0) return null;
            IntPtr outBuffer = IntPtr.Zero;
            // Allocated before the try, so if the allocation itself throws, there is nothing to
            // free yet.
            IntPtr bytesReturned = Marshal.AllocHGlobal(4);
            fr_STU_CFG_ALL_NETCARD result;
            try {
                int nOutBufferSize = Marshal.SizeOf(typeof(sdk.cs.netmanager.STU_CFG_ALL_NETCARD));
                outBuffer = Marshal.AllocHGlobal(nOutBufferSize);
                if (this.GetDeviceCfg((uint)sdk.cs.netmanager.EM_DEVICE_CFG_TYPE.DEVICE_CFG_NET, 0, outBuffer, (uint)nOutBufferSize, bytesReturned, 10000)) {
                    // The wrapper is built inside the try so the copy finishes before finally
                    // frees outBuffer.
                    result = new fr_STU_CFG_ALL_NETCARD((sdk.cs.netmanager.STU_CFG_ALL_NETCARD)Marshal.PtrToStructure(outBuffer, typeof(sdk.cs.netmanager.STU_CFG_ALL_NETCARD)));
                } else {
                    result = null;
                }
            } finally {
                Marshal.FreeHGlobal(bytesReturned);
                Marshal.FreeHGlobal(outBuffer);
            }
            return result;
        }

        /// <summary>
        /// Same get-and-wrap sequence for the system time config, returning null without a login or
        /// on failure.
        /// </summary>
        public fr_STU_TIME config_timeCfg() {
            if (this.LoginID == 0) return null;
            IntPtr outBuffer = IntPtr.Zero;
            IntPtr bytesReturned = Marshal.AllocHGlobal(4);
            fr_STU_TIME result;
            try {
                int nOutBufferSize = Marshal.SizeOf(typeof(sdk.cs.netmanager.STU_TIME));
                outBuffer = Marshal.AllocHGlobal(nOutBufferSize);
                if (this.GetDeviceCfg((uint)sdk.cs.netmanager.EM_DEVICE_CFG_TYPE.DEVICE_CFG_SYS_TIME, 0, outBuffer, (uint)nOutBufferSize, bytesReturned, 10000)) {
                    // The struct must be read out here, inside the try, because outBuffer is freed
                    // before the method returns.
                    result = new fr_STU_TIME((sdk.cs.netmanager.STU_TIME)Marshal.PtrToStructure(outBuffer, typeof(sdk.cs.netmanager.STU_TIME)));
                } else {
                    result = null;
                }
            } finally {
                Marshal.FreeHGlobal(bytesReturned);
                Marshal.FreeHGlobal(outBuffer);
            }
            return result;
        }

        /// <summary>
        /// Same get-and-wrap sequence for the daylight-saving config.
        /// </summary>
        public fr_STU_CFG_DST config_timeDstCfg() {
            if (this.LoginID == 0) return null;
            IntPtr outBuffer = IntPtr.Zero;
            IntPtr bytesReturned = Marshal.AllocHGlobal(4);
            fr_STU_CFG_DST result;
            try {
                int nOutBufferSize = Marshal.SizeOf(typeof(sdk.cs.netmanager.STU_CFG_DST));
                outBuffer = Marshal.AllocHGlobal(nOutBufferSize);
                if (this.GetDeviceCfg((uint)sdk.cs.netmanager.EM_DEVICE_CFG_TYPE.DEVICE_CFG_TIME_DST, 0, outBuffer, (uint)nOutBufferSize, bytesReturned, 10000)) {
                    // On success, the wrapper receives a copy of the struct the device wrote into
                    // outBuffer.
                    result = new fr_STU_CFG_DST((sdk.cs.netmanager.STU_CFG_DST)Marshal.PtrToStructure(outBuffer, typeof(sdk.cs.netmanager.STU_CFG_DST)));
                } else {
                    result = null;
                }
            } finally {
                Marshal.FreeHGlobal(bytesReturned);
                Marshal.FreeHGlobal(outBuffer);
            }
            return result;
        }

        /// <summary>
        /// On success, overwrites v with the device's struct and returns true. On failure, v keeps
        /// whatever the caller passed in. There is no LoginID check, so the call always reaches
        /// GetDeviceCfg.
        /// </summary>
        public bool config_ntpCfg(ref sdk.cs.netmanager.STU_CFG_NTP v) {
            IntPtr outBuffer = IntPtr.Zero;
            IntPtr bytesReturned = Marshal.AllocHGlobal(4);
            try {
                // If SizeOf throws, outBuffer is still zero when finally runs.
                int nOutBufferSize = Marshal.SizeOf(typeof(sdk.cs.netmanager.STU_CFG_NTP));
                outBuffer = Marshal.AllocHGlobal(nOutBufferSize);
                if (this.GetDeviceCfg((uint)sdk.cs.netmanager.EM_DEVICE_CFG_TYPE.DEVICE_CFG_NTP, 0, outBuffer, (uint)nOutBufferSize, bytesReturned, 10000)) {
                    v = (sdk.cs.netmanager.STU_CFG_NTP)Marshal.PtrToStructure(outBuffer, typeof(sdk.cs.netmanager.STU_CFG_NTP));
                    // Returning from inside the try still runs finally, so both blocks are freed
                    // only after v has its copy.
                    return true;
                }
            } finally {
                Marshal.FreeHGlobal(bytesReturned);
                Marshal.FreeHGlobal(outBuffer);
            }
            // Reached only when GetDeviceCfg returns false.
            return false;
        }

        /// <summary>
        /// Same ref-argument sequence as config_ntpCfg, for the record config. v is written only on
        /// success.
        /// </summary>
        public bool config_recordCfg(ref sdk.cs.netmanager.STU_CFG_RECORD v) {
            IntPtr outBuffer = IntPtr.Zero;
            IntPtr bytesReturned = Marshal.AllocHGlobal(4);
            try {
                int nOutBufferSize = Marshal.SizeOf(typeof(sdk.cs.netmanager.STU_CFG_RECORD));
                outBuffer = Marshal.AllocHGlobal(nOutBufferSize);
                if (this.GetDeviceCfg((uint)sdk.cs.netmanager.EM_DEVICE_CFG_TYPE.DEVICE_CFG_RECORD, 0, outBuffer, (uint)nOutBufferSize, bytesReturned, 10000)) {
                    // Copying into v must happen before finally frees outBuffer.
                    v = (sdk.cs.netmanager.STU_CFG_RECORD)Marshal.PtrToStructure(outBuffer, typeof(sdk.cs.netmanager.STU_CFG_RECORD));
                    return true;
                }
            } finally {
                Marshal.FreeHGlobal(bytesReturned);
                Marshal.FreeHGlobal(outBuffer);
            }
            return false;
        }

        /// <summary>
        /// Frees both blocks by hand on each return branch instead of in a finally. Any new return
        /// added here must free both blocks as well.
        /// </summary>
        public bool config_cameraCfg(ref sdk.cs.netmanager.STU_CFG_CAMERA v) {
            IntPtr outBuffer = IntPtr.Zero;
            IntPtr bytesReturned = Marshal.AllocHGlobal(4);
            int nOutBufferSize = Marshal.SizeOf(typeof(sdk.cs.netmanager.STU_CFG_CAMERA));
            outBuffer = Marshal.AllocHGlobal(nOutBufferSize);
            if (this.GetDeviceCfg((uint)sdk.cs.netmanager.EM_DEVICE_CFG_TYPE.DEVICE_CFG_CAMERA, 0, outBuffer, (uint)nOutBufferSize, bytesReturned, 10000)) {
                // The copy into v happens before the frees on the next lines, because
                // PtrToStructure reads from outBuffer.
                v = (sdk.cs.netmanager.STU_CFG_CAMERA)Marshal.PtrToStructure(outBuffer, typeof(sdk.cs.netmanager.STU_CFG_CAMERA));
                Marshal.FreeHGlobal(bytesReturned);
                Marshal.FreeHGlobal(outBuffer);
                return true;
            }
            // Failure path: v is left untouched and both blocks are released before returning
            // false.
            Marshal.FreeHGlobal(bytesReturned);
            Marshal.FreeHGlobal(outBuffer);
            return false;
        }

        /// <summary>
        /// Same hand-freed sequence as config_cameraCfg, for the storage config.
        /// </summary>
        public bool config_storageCfg(ref sdk.cs.netmanager.STU_CFG_STORAGE v) {
            IntPtr outBuffer = IntPtr.Zero;
            IntPtr bytesReturned = Marshal.AllocHGlobal(4);
            int nOutBufferSize = Marshal.SizeOf(typeof(sdk.cs.netmanager.STU_CFG_STORAGE));
            outBuffer = Marshal.AllocHGlobal(nOutBufferSize);
            if (this.GetDeviceCfg((uint)sdk.cs.netmanager.EM_DEVICE_CFG_TYPE.DEVICE_CFG_STORAGE, 0, outBuffer, (uint)nOutBufferSize, bytesReturned, 10000)) {
                // Read the struct out first; after the two frees below, outBuffer no longer points
                // at valid memory.
                v = (sdk.cs.netmanager.STU_CFG_STORAGE)Marshal.PtrToStructure(outBuffer, typeof(sdk.cs.netmanager.STU_CFG_STORAGE));
                Marshal.FreeHGlobal(bytesReturned);
                Marshal.FreeHGlobal(outBuffer);
                return true;
            }
            // Failure path frees the same two blocks as the success path.
            Marshal.FreeHGlobal(bytesReturned);
            Marshal.FreeHGlobal(outBuffer);
            return false;
        }

        /// <summary>
        /// Same hand-freed sequence for the online-user items config.
        /// </summary>
        public bool config_userOnlineCfg(ref sdk.cs.netmanager.STU_CFG_USER_ONLINE_ITEMS v) {
            IntPtr outBuffer = IntPtr.Zero;
            IntPtr bytesReturned = Marshal.AllocHGlobal(4);
            int nOutBufferSize = Marshal.SizeOf(typeof(sdk.cs.netmanager.STU_CFG_USER_ONLINE_ITEMS));
            outBuffer = Marshal.AllocHGlobal(nOutBufferSize);
            if (this.GetDeviceCfg((uint)sdk.cs.netmanager.EM_DEVICE_CFG_TYPE.DEVICE_CFG_USER_ONLINE, 0, outBuffer, (uint)nOutBufferSize, bytesReturned, 10000)) {
                // v receives a copy, so it stays valid after outBuffer is freed.
                v = (sdk.cs.netmanager.STU_CFG_USER_ONLINE_ITEMS)Marshal.PtrToStructure(outBuffer, typeof(sdk.cs.netmanager.STU_CFG_USER_ONLINE_ITEMS));
                Marshal.FreeHGlobal(bytesReturned);
                Marshal.FreeHGlobal(outBuffer);
                return true;
            }
            // Failure path leaves v unchanged.
            Marshal.FreeHGlobal(bytesReturned);
            Marshal.FreeHGlobal(outBuffer);
            return false;
        }

        /// <summary>
        /// Same hand-freed sequence for the snapshot cutout config.
        /// </summary>
        public bool config_snapCutoutCfg(ref sdk.cs.netmanager.STU_CFG_SNAP_CUTOUT v) {
            IntPtr outBuffer = IntPtr.Zero;
            IntPtr bytesReturned = Marshal.AllocHGlobal(4);
            int nOutBufferSize = Marshal.SizeOf(typeof(sdk.cs.netmanager.STU_CFG_SNAP_CUTOUT));
            outBuffer = Marshal.AllocHGlobal(nOutBufferSize);
            if (this.GetDeviceCfg((uint)sdk.cs.netmanager.EM_DEVICE_CFG_TYPE.DEVICE_CFG_SNAP_CUTOUT, 0, outBuffer, (uint)nOutBufferSize, bytesReturned, 10000)) {
                // Copy first, then free, as in the other hand-freed getters.
                v = (sdk.cs.netmanager.STU_CFG_SNAP_CUTOUT)Marshal.PtrToStructure(outBuffer, typeof(sdk.cs.netmanager.STU_CFG_SNAP_CUTOUT));
                Marshal.FreeHGlobal(bytesReturned);
                Marshal.FreeHGlobal(outBuffer);
                return true;
            }
            // Failure path leaves v unchanged.
            Marshal.FreeHGlobal(bytesReturned);
            Marshal.FreeHGlobal(outBuffer);
            return false;
        }

        /// <summary>
        /// Same hand-freed sequence for the overlay picture config.
        /// </summary>
        public bool config_overlapPicCfg(ref sdk.cs.netmanager.STU_CFG_OVERLAP_PIC v) {
            IntPtr outBuffer = IntPtr.Zero;
            IntPtr bytesReturned = Marshal.AllocHGlobal(4);
            int nOutBufferSize = Marshal.SizeOf(typeof(sdk.cs.netmanager.STU_CFG_OVERLAP_PIC));
            outBuffer = Marshal.AllocHGlobal(nOutBufferSize);
            if (this.GetDeviceCfg((uint)sdk.cs.netmanager.EM_DEVICE_CFG_TYPE.DEVICE_CFG_OVERLAP_PIC, 0, outBuffer, (uint)nOutBufferSize, bytesReturned, 10000)) {
                // Copy first, then free, as in the other hand-freed getters.
                v = (sdk.cs.netmanager.STU_CFG_OVERLAP_PIC)Marshal.PtrToStructure(outBuffer, typeof(sdk.cs.netmanager.STU_CFG_OVERLAP_PIC));
                Marshal.FreeHGlobal(bytesReturned);
                Marshal.FreeHGlobal(outBuffer);
                return true;
            }
            // Failure path leaves v unchanged.
            Marshal.FreeHGlobal(bytesReturned);
            Marshal.FreeHGlobal(outBuffer);
            return false;
        }

        /// <summary>
        /// Same try/finally ref-argument sequence as config_ntpCfg, for the serial port config.
        /// </summary>
        public bool config_serialPortCfg(ref sdk.cs.netmanager.STU_CFG_COM v) {
            IntPtr outBuffer = IntPtr.Zero;
            IntPtr bytesReturned = Marshal.AllocHGlobal(4);
            try {
                int nOutBufferSize = Marshal.SizeOf(typeof(sdk.cs.netmanager.STU_CFG_COM));
                outBuffer = Marshal.AllocHGlobal(nOutBufferSize);
                if (this.GetDeviceCfg((uint)sdk.cs.netmanager.EM_DEVICE_CFG_TYPE.DEVICE_CFG_SERIAL_PORT, 0, outBuffer, (uint)nOutBufferSize, bytesReturned, 10000)) {
                    // Copied before finally releases outBuffer.
                    v = (sdk.cs.netmanager.STU_CFG_COM)Marshal.PtrToStructure(outBuffer, typeof(sdk.cs.netmanager.STU_CFG_COM));
                    return true;
                }
            } finally {
                Marshal.FreeHGlobal(bytesReturned);
                Marshal.FreeHGlobal(outBuffer);
            }
            return false;
        }

        /// <summary>
        /// Starts a log search. Call it once, then call config_logSearchCfg_Next until it returns
        /// null, then call config_logSearchCfg_Close. The two buffers live in fields rather than
        /// locals because later calls reuse them; this method returns the first page, or null when
        /// there is no login or the call fails.
        /// </summary>
        public fr_STU_CFG_LOG config_logSearchCfg_First(DateTime start, DateTime end) {
            if (this.LoginID == 0) return null;
            // Frees buffers left by an earlier search that was never closed, so calling First
            // again starts over with fresh memory.
            if (logsrch_bytesReturned != IntPtr.Zero)
                Marshal.FreeHGlobal(logsrch_bytesReturned);
            logsrch_bytesReturned = Marshal.AllocHGlobal(4);
            // The same size is recomputed in Next, and it must match the allocation made here.
            int nOutBufferSize = Marshal.SizeOf(typeof(sdk.cs.netmanager.STU_CFG_LOG));
            if (logsrch_outBuffer != IntPtr.Zero)
                Marshal.FreeHGlobal(logsrch_outBuffer);
            logsrch_outBuffer = Marshal.AllocHGlobal(nOutBufferSize);
            // Starts from a default-initialised struct, so every field except the four condition
            // strings keeps its default value.
            sdk.cs.netmanager.STU_CFG_LOG v = new sdk.cs.netmanager.STU_CFG_LOG();

            // InvariantCulture keeps the Gregorian calendar and ':' time separators whatever the
            // thread culture is, giving a four-digit year, two-digit month and day, and 24-hour
            // time.
            v.stuSearchCondition.cStartTime = start.ToString(@"yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
            v.stuSearchCondition.cEndTime = end.ToString(@"yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
            // Both type filters are sent as empty strings; no type is set here.
            v.stuSearchCondition.cMainType = "";
            v.stuSearchCondition.cSubType = "";
            // The condition is written into the same buffer that GetDeviceCfg later fills, so the
            // request and the result share one block.
            Marshal.StructureToPtr(v, logsrch_outBuffer, true);

            // Unlike the other getters, this call passes -1 as the second argument and uses the
            // shared field buffers, which stay allocated after it returns.
            bool r = this.GetDeviceCfg((uint)sdk.cs.netmanager.EM_DEVICE_CFG_TYPE.DEVICE_CFG_LOGSEARCH, -1, logsrch_outBuffer, (uint)nOutBufferSize, logsrch_bytesReturned, 10000);
            var et = sdk.cs.netmanager.NetClient.Net_LastError();
            // On failure the buffers remain allocated in the fields; config_logSearchCfg_Close
            // releases them.
            if (r == false)
                return null;

            // Reads the result back over v, replacing the condition-only copy built above.
            v = (sdk.cs.netmanager.STU_CFG_LOG)Marshal.PtrToStructure(logsrch_outBuffer, typeof(sdk.cs.netmanager.STU_CFG_LOG));

            return new fr_STU_CFG_LOG(v);
        }

        /// <summary>
        /// Fetches the next page using the buffers that config_logSearchCfg_First allocated, so
        /// First must have run and no Close or empty page may have freed them since. The buffer
        /// still holds whatever the previous call left in it, and that content is passed to the
        /// device unchanged.
        /// </summary>
        public fr_STU_CFG_LOG config_logSearchCfg_Next() {
            if (this.LoginID == 0) return null;
            int nOutBufferSize = Marshal.SizeOf(typeof(sdk.cs.netmanager.STU_CFG_LOG));
            // The size must equal the allocation made in First, which is why it is recomputed from
            // the same struct type.
            bool r = this.GetDeviceCfg((uint)sdk.cs.netmanager.EM_DEVICE_CFG_TYPE.DEVICE_CFG_LOGSEARCH, -1, logsrch_outBuffer, (uint)nOutBufferSize, logsrch_bytesReturned, 10000);
            var et = sdk.cs.netmanager.NetClient.Net_LastError();
            // Failure returns null but keeps the buffers, unlike the empty-page case below; Close
            // is still needed afterwards.
            if (r == false)
                return null;

            sdk.cs.netmanager.STU_CFG_LOG v = (sdk.cs.netmanager.STU_CFG_LOG)Marshal.PtrToStructure(logsrch_outBuffer, typeof(sdk.cs.netmanager.STU_CFG_LOG));
            // A page with zero or fewer entries ends the search. Both fields are freed and reset
            // to zero, so a later Close or First skips them instead of freeing them twice.
            if (v.stuLogResult.uCurAmount <= 0) {
                if (logsrch_bytesReturned != IntPtr.Zero) {
                    Marshal.FreeHGlobal(logsrch_bytesReturned);
                    logsrch_bytesReturned = IntPtr.Zero;
                }
                if (logsrch_outBuffer != IntPtr.Zero) {
                    Marshal.FreeHGlobal(logsrch_outBuffer);
                    logsrch_outBuffer = IntPtr.Zero;
                }
                return null;
            }
            // Non-empty page: the buffers stay allocated for the next call.
            return new fr_STU_CFG_LOG(v);
        }

        /// <summary>
        /// Releases the search buffers and zeroes the fields, so a second Close, or a following
        /// First, does not free them again. With LoginID zero it returns without freeing anything.
        /// </summary>
        public void config_logSearchCfg_Close() {
            if (this.LoginID == 0) return;
            if (logsrch_bytesReturned != IntPtr.Zero) {
                Marshal.FreeHGlobal(logsrch_bytesReturned);
                logsrch_bytesReturned = IntPtr.Zero;
            }
            if (logsrch_outBuffer != IntPtr.Zero) {
                Marshal.FreeHGlobal(logsrch_outBuffer);
                logsrch_outBuffer = IntPtr.Zero;
            }
        }

        /// <summary>
        /// Reads the door temperature-detect config into a wrapper, returning null on failure.
        /// Unlike config_sysCfg, it has no LoginID check.
        /// </summary>
        public fr_STU_DOOR_CFG_TEMPERATURE_DETECT config_GetDoorTemperatureDetect() {
            IntPtr outBuffer = IntPtr.Zero;
            IntPtr bytesReturned = Marshal.AllocHGlobal(4);
            fr_STU_DOOR_CFG_TEMPERATURE_DETECT result;
            try {
                int nOutBufferSize = Marshal.SizeOf(typeof(sdk.cs.netmanager.STU_DOOR_CFG_TEMPERATURE_DETECT));

                outBuffer = Marshal.AllocHGlobal(nOutBufferSize);
                if (this.GetDeviceCfg((uint)sdk.cs.netmanager.EM_DEVICE_CFG_TYPE.DEVICE_CFG_DOOR_TEMPERATURE_DETECT, 0, outBuffer, (uint)nOutBufferSize, bytesReturned, 10000)) {
                    // The struct is copied out and wrapped before finally frees outBuffer.
                    result = new fr_STU_DOOR_CFG_TEMPERATURE_DETECT((sdk.cs.netmanager.STU_DOOR_CFG_TEMPERATURE_DETECT)Marshal.PtrToStructure(outBuffer, typeof(sdk.cs.netmanager.STU_DOOR_CFG_TEMPERATURE_DETECT)));
                } else {
                    result = null;
                }
            } finally {
                // The two blocks are independent, so the order of these frees does not matter.
                Marshal.FreeHGlobal(outBuffer);
                Marshal.FreeHGlobal(bytesReturned);
            }
            return result;
        }

        /// <summary>
        /// Copies each field of the wrapper into a fresh SDK struct, then sends it with
        /// SetDeviceCfg and returns that call's result. Text fields become shift_jis bytes in
        /// zero-filled 32-byte arrays. A 5-character ASCII tip, for example, becomes 5 bytes
        /// followed by 27 zeros. Text that encodes to more than 32 bytes makes CopyTo throw
        /// ArgumentException before anything is sent, and a null string makes GetBytes throw.
        /// </summary>
        public bool config_SetDoorTemperatureDetect(fr_STU_DOOR_CFG_TEMPERATURE_DETECT dctd) {
            sdk.cs.netmanager.STU_DOOR_CFG_TEMPERATURE_DETECT v = new sdk.cs.netmanager.STU_DOOR_CFG_TEMPERATURE_DETECT();

            v.bEnable = dctd.bEnable;
            v.fCorrection = dctd.fCorrection;
            v.fNormalMaximum = dctd.fNormalMaximum;
            v.fNormalMinimum = dctd.fNormalMinimum;
            v.nDetectMode = dctd.nDetectMode;
            v.stAbnormalTips.bShowEnable = dctd.stAbnormalTips.bShowEnable;
            v.stAbnormalTips.bVoiceEnable = dctd.stAbnormalTips.bVoiceEnable;
            // Characters outside ASCII can take two bytes each in shift_jis, so 16 such characters
            // already fill the array.
            byte[] abnormalShowTips = System.Text.Encoding.GetEncoding("shift_jis").GetBytes(dctd.stAbnormalTips.szShowTips);
            // A new array is always allocated, so the bytes after the encoded text are zero.
            v.stAbnormalTips.szShowTips = new byte[32];
            abnormalShowTips.CopyTo(v.stAbnormalTips.szShowTips, 0);
            // Same 32-byte packing for the abnormal voice tip.
            byte[] abnormalVoiceTips = System.Text.Encoding.GetEncoding("shift_jis").GetBytes(dctd.stAbnormalTips.szVoiceTips);
            v.stAbnormalTips.szVoiceTips = new byte[32];
            abnormalVoiceTips.CopyTo(v.stAbnormalTips.szVoiceTips, 0);

            // The normal-state tips follow the same rules as the abnormal ones above.
            v.stNormalTips.bShowEnable = dctd.stNormalTips.bShowEnable;
            v.stNormalTips.bVoiceEnable = dctd.stNormalTips.bVoiceEnable;
            // Same 32-byte limit as the abnormal show tip.
            byte[] normalShowTips = System.Text.Encoding.GetEncoding("shift_jis").GetBytes(dctd.stNormalTips.szShowTips);
            v.stNormalTips.szShowTips = new byte[32];
            normalShowTips.CopyTo(v.stNormalTips.szShowTips, 0);
            // Same 32-byte limit as the abnormal voice tip.
            byte[] normalVoiceTips = System.Text.Encoding.GetEncoding("shift_jis").GetBytes(dctd.stNormalTips.szVoiceTips);
            v.stNormalTips.szVoiceTips = new byte[32];
            normalVoiceTips.CopyTo(v.stNormalTips.szVoiceTips, 0);

            v.uMinPixel = dctd.uMinPixel;

            IntPtr pInBuffer = IntPtr.Zero;
            try {
                // The struct is marshalled into unmanaged memory of its exact marshalled size, and
                // that same size is passed to SetDeviceCfg.
                int nOutBufferSize = Marshal.SizeOf(typeof(sdk.cs.netmanager.STU_DOOR_CFG_TEMPERATURE_DETECT));
                pInBuffer = Marshal.AllocHGlobal(nOutBufferSize);
                Marshal.StructureToPtr(v, pInBuffer, true);
                // Setting takes no bytes-returned block, unlike the getters.
                return this.SetDeviceCfg((uint)sdk.cs.netmanager.EM_DEVICE_CFG_TYPE.DEVICE_CFG_DOOR_TEMPERATURE_DETECT, 0, pInBuffer, (uint)nOutBufferSize, 10000);
            } finally {
                // Runs after SetDeviceCfg returns or throws, so the input buffer is released in
                // both cases.
                Marshal.FreeHGlobal(pInBuffer);
            }
        }

        /// <summary>
        /// Same get-and-wrap sequence for the temperature monitor config, with no LoginID check.
        /// </summary>
        public fr_STU_CFG_TEMPERATURE_MONITOR config_GetTemperatureMonitor() {
            IntPtr outBuffer = IntPtr.Zero;
            IntPtr bytesReturned = Marshal.AllocHGlobal(4);
            fr_STU_CFG_TEMPERATURE_MONITOR result;
            try {
                int nOutBufferSize = Marshal.SizeOf(typeof(sdk.cs.netmanager.STU_CFG_TEMPERATURE_MONITOR));

                outBuffer = Marshal.AllocHGlobal(nOutBufferSize);
                if (this.GetDeviceCfg((uint)sdk.cs.netmanager.EM_DEVICE_CFG_TYPE.DEVICE_CFG_TEMPERATURE_MONITOR, 0, outBuffer, (uint)nOutBufferSize, bytesReturned, 10000)) {
                    // Wrapped inside the try so the copy finishes before finally frees outBuffer.
                    result = new fr_STU_CFG_TEMPERATURE_MONITOR((sdk.cs.netmanager.STU_CFG_TEMPERATURE_MONITOR)Marshal.PtrToStructure(outBuffer, typeof(sdk.cs.netmanager.STU_CFG_TEMPERATURE_MONITOR)));
                } else {
                    result = null;
                }
            } finally {
                Marshal.FreeHGlobal(outBuffer);
                Marshal.FreeHGlobal(bytesReturned);
            }
            return result;
        }

        /// <summary>
        /// Try/finally ref-argument getter for the door access-view config. cdav is written only on
        /// success.
        /// </summary>
        public bool config_DoorConfigAccessView(ref sdk.cs.netmanager.STU_DOOR_CFG_ACCESS_VIEW cdav) {
            IntPtr outBuffer = IntPtr.Zero;
            IntPtr bytesReturned = Marshal.AllocHGlobal(4);
            try {
                int nOutBufferSize = Marshal.SizeOf(typeof(sdk.cs.netmanager.STU_DOOR_CFG_ACCESS_VIEW));
                outBuffer = Marshal.AllocHGlobal(nOutBufferSize);
                if (this.GetDeviceCfg((uint)sdk.cs.netmanager.EM_DEVICE_CFG_TYPE.DEVICE_CFG_DOOR_ACCESS_VIEW, 0, outBuffer, (uint)nOutBufferSize, bytesReturned, 10000)) {
                    // Copied before finally releases outBuffer.
                    cdav = (sdk.cs.netmanager.STU_DOOR_CFG_ACCESS_VIEW)Marshal.PtrToStructure(outBuffer, typeof(sdk.cs.netmanager.STU_DOOR_CFG_ACCESS_VIEW));
                    return true;
                }
            } finally {
                Marshal.FreeHGlobal(outBuffer);
                Marshal.FreeHGlobal(bytesReturned);
            }
            return false;
        }

        /// <summary>
        /// Try/finally ref-argument getter for the face group recognize configs. cfgrc is written
        /// only on success.
        /// </summary>
        public bool config_FaceGroupRecognizeConfigs(ref sdk.cs.netmanager.STU_CFG_FACE_GROUP_RECOGNIZE_CONFIGS cfgrc) {
            IntPtr outBuffer = IntPtr.Zero;
            IntPtr bytesReturned = Marshal.AllocHGlobal(4);
            try {
                int nOutBufferSize = Marshal.SizeOf(typeof(sdk.cs.netmanager.STU_CFG_FACE_GROUP_RECOGNIZE_CONFIGS));
                outBuffer = Marshal.AllocHGlobal(nOutBufferSize);
                if (this.GetDeviceCfg((uint)sdk.cs.netmanager.EM_DEVICE_CFG_TYPE.DEVICE_CFG_FACE_RECOGNIZE_CONFIG, 0, outBuffer, (uint)nOutBufferSize, bytesReturned, 10000)) {
                    // Copied before finally releases outBuffer.
                    cfgrc = (sdk.cs.netmanager.STU_CFG_FACE_GROUP_RECOGNIZE_CONFIGS)Marshal.PtrToStructure(outBuffer, typeof(sdk.cs.netmanager.STU_CFG_FACE_GROUP_RECOGNIZE_CONFIGS));
                    return true;
                }
            } finally {
                Marshal.FreeHGlobal(outBuffer);
                Marshal.FreeHGlobal(bytesReturned);
            }
            return false;
        }

        /// <summary>
        /// Try/finally ref-argument getter for the peripheral IO parameters. cdpip is written only
        /// on success.
        /// </summary>
        public bool config_DevPeriIoParam(ref sdk.cs.netmanager.STU_CFG_DEV_PREI_IO_PARAM cdpip) {
            IntPtr outBuffer = IntPtr.Zero;
            IntPtr bytesReturned = Marshal.AllocHGlobal(4);
            try {
                int nOutBufferSize = Marshal.SizeOf(typeof(sdk.cs.netmanager.STU_CFG_DEV_PREI_IO_PARAM));
                outBuffer = Marshal.AllocHGlobal(nOutBufferSize);
                if (this.GetDeviceCfg((uint)sdk.cs.netmanager.EM_DEVICE_CFG_TYPE.DEVICE_CFG_DEV_PREI_IO, 0, outBuffer, (uint)nOutBufferSize, bytesReturned, 10000)) {
                    // Copied before finally releases outBuffer.
                    cdpip = (sdk.cs.netmanager.STU_CFG_DEV_PREI_IO_PARAM)Marshal.PtrToStructure(outBuffer, typeof(sdk.cs.netmanager.STU_CFG_DEV_PREI_IO_PARAM));
                    return true;
                }
            } finally {
                Marshal.FreeHGlobal(outBuffer);
                Marshal.FreeHGlobal(bytesReturned);
            }
            return false;
        }

        /// <summary>
        /// Hand-freed getter like config_cameraCfg, for the face-detect rule config. cirfd keeps
        /// its prior value on failure.
        /// </summary>
        public bool config_intelliRuleFaceDetectCfg(ref sdk.cs.netmanager.STU_CFG_INTELLI_RULE_FACE_DETECT cirfd) {
            IntPtr outBuffer = IntPtr.Zero;
            IntPtr bytesReturned = Marshal.AllocHGlobal(4);
            int nOutBufferSize = Marshal.SizeOf(typeof(sdk.cs.netmanager.STU_CFG_INTELLI_RULE_FACE_DETECT));
            outBuffer = Marshal.AllocHGlobal(nOutBufferSize);
            if (this.GetDeviceCfg((uint)sdk.cs.netmanager.EM_DEVICE_CFG_TYPE.DEVICE_CFG_INTELLI_RULE_FACE_DETECT, 0, outBuffer, (uint)nOutBufferSize, bytesReturned, 10000)) {
                // Read before the frees below.
                cirfd = (sdk.cs.netmanager.STU_CFG_INTELLI_RULE_FACE_DETECT)Marshal.PtrToStructure(outBuffer, typeof(sdk.cs.netmanager.STU_CFG_INTELLI_RULE_FACE_DETECT));
                Marshal.FreeHGlobal(outBuffer);
                Marshal.FreeHGlobal(bytesReturned);
                return true;
            }
            Marshal.FreeHGlobal(outBuffer);
            Marshal.FreeHGlobal(bytesReturned);
            return false;
       }

        /// <summary>
        /// Hand-freed getter for the face-detect scene config. cisfd keeps its prior value on
        /// failure.
        /// </summary>
        public bool config_intelliSceneFaceDetectCfg(ref sdk.cs.netmanager.STU_CFG_INTELLI_SCENE_FACE_DETECT cisfd) {
            IntPtr outBuffer = IntPtr.Zero;
            IntPtr bytesReturned = Marshal.AllocHGlobal(4);
            int nOutBufferSize = Marshal.SizeOf(typeof(sdk.cs.netmanager.STU_CFG_INTELLI_SCENE_FACE_DETECT));
            outBuffer = Marshal.AllocHGlobal(nOutBufferSize);
            if (this.GetDeviceCfg((uint)sdk.cs.netmanager.EM_DEVICE_CFG_TYPE.DEVICE_CFG_INTELLI_SCENE_FACE_DETECT, 0, outBuffer, (uint)nOutBufferSize, bytesReturned, 10000)) {
                // Read before the frees below.
                cisfd = (sdk.cs.netmanager.STU_CFG_INTELLI_SCENE_FACE_DETECT)Marshal.PtrToStructure(outBuffer, typeof(sdk.cs.netmanager.STU_CFG_INTELLI_SCENE_FACE_DETECT));
                Marshal.FreeHGlobal(outBuffer);
                Marshal.FreeHGlobal(bytesReturned);
                return true;
            }
            Marshal.FreeHGlobal(outBuffer);
            Marshal.FreeHGlobal(bytesReturned);
            return false;
        }

        /// <summary>
        /// Hand-freed getter for the face-detect statistic rule. cirfs keeps its prior value on
        /// failure.
        /// </summary>
        public bool config_intelliRuleFaceDetectStatCfg(ref sdk.cs.netmanager.STU_CFG_INTELLI_RULE_FACE_STATISTIC cirfs) {
            IntPtr outBuffer = IntPtr.Zero;
            IntPtr bytesReturned = Marshal.AllocHGlobal(4);
            int nOutBufferSize = Marshal.SizeOf(typeof(sdk.cs.netmanager.STU_CFG_INTELLI_RULE_FACE_STATISTIC));
            outBuffer = Marshal.AllocHGlobal(nOutBufferSize);
            if (this.GetDeviceCfg((uint)sdk.cs.netmanager.EM_DEVICE_CFG_TYPE.DEVICE_CFG_INTELLI_RULE_FACE_DETECT_STAT, 0, outBuffer, (uint)nOutBufferSize, bytesReturned, 10000)) {
                // Read before the frees below.
                cirfs = (sdk.cs.netmanager.STU_CFG_INTELLI_RULE_FACE_STATISTIC)Marshal.PtrToStructure(outBuffer, typeof(sdk.cs.netmanager.STU_CFG_INTELLI_RULE_FACE_STATISTIC));
                Marshal.FreeHGlobal(outBuffer);
                Marshal.FreeHGlobal(bytesReturned);
                return true;
            }
            Marshal.FreeHGlobal(outBuffer);
            Marshal.FreeHGlobal(bytesReturned);
            return false;
        }

        /// <summary>
        /// Hand-freed getter for the alarm parameters. v keeps its prior value on failure.
        /// </summary>
        public bool config_alarmCfg(ref sdk.cs.netmanager.STU_CFG_ALARM_PARAM v) {
            IntPtr outBuffer = IntPtr.Zero;
            IntPtr bytesReturned = Marshal.AllocHGlobal(4);
            int nOutBufferSize = Marshal.SizeOf(typeof(sdk.cs.netmanager.STU_CFG_ALARM_PARAM));
            outBuffer = Marshal.AllocHGlobal(nOutBufferSize);
            if (this.GetDeviceCfg((uint)sdk.cs.netmanager.EM_DEVICE_CFG_TYPE.DEVICE_CFG_ALARM_PARAM, 0, outBuffer, (uint)nOutBufferSize, bytesReturned, 10000)) {
                // Read before the frees below.
                v = (sdk.cs.netmanager.STU_CFG_ALARM_PARAM)Marshal.PtrToStructure(outBuffer, typeof(sdk.cs.netmanager.STU_CFG_ALARM_PARAM));
                Marshal.FreeHGlobal(outBuffer);
                Marshal.FreeHGlobal(bytesReturned);
                return true;
            }
            Marshal.FreeHGlobal(outBuffer);
            Marshal.FreeHGlobal(bytesReturned);
            return false;
        }
        /// <summary>
        /// Hand-freed getter for the encode parameters. v keeps its prior value on failure.
        /// </summary>
        public bool config_encodeCfg(ref sdk.cs.netmanager.STU_CFG_ENCODE_PARAM v) {
            IntPtr outBuffer = IntPtr.Zero;
            IntPtr bytesReturned = Marshal.AllocHGlobal(4);
            int nOutBufferSize = Marshal.SizeOf(typeof(sdk.cs.netmanager.STU_CFG_ENCODE_PARAM));
            outBuffer = Marshal.AllocHGlobal(nOutBufferSize);
            if (this.GetDeviceCfg((uint)sdk.cs.netmanager.EM_DEVICE_CFG_TYPE.DEVICE_CFG_ENCODE_PARAM, 0, outBuffer, (uint)nOutBufferSize, bytesReturned, 10000)) {
                // Read before the frees below.
                v = (sdk.cs.netmanager.STU_CFG_ENCODE_PARAM)Marshal.PtrToStructure(outBuffer, typeof(sdk.cs.netmanager.STU_CFG_ENCODE_PARAM));
                Marshal.FreeHGlobal(outBuffer);
                Marshal.FreeHGlobal(bytesReturned);
                return true;
            }
            Marshal.FreeHGlobal(outBuffer);
            Marshal.FreeHGlobal(bytesReturned);
            return false;
        }

        /// <summary>
        /// Hand-freed getter for the video-in day/night mode. v keeps its prior value on failure.
        /// </summary>
        public bool config_videoInDayNightModeCfg(ref sdk.cs.netmanager.STU_CFG_VIDEOIN_DAY_NIGHT_MODE v) {
            IntPtr outBuffer = IntPtr.Zero;
            IntPtr bytesReturned = Marshal.AllocHGlobal(4);
            int nOutBufferSize = Marshal.SizeOf(typeof(sdk.cs.netmanager.STU_CFG_VIDEOIN_DAY_NIGHT_MODE));
            outBuffer = Marshal.AllocHGlobal(nOutBufferSize);
            if (this.GetDeviceCfg((uint)sdk.cs.netmanager.EM_DEVICE_CFG_TYPE.DEVICE_CFG_VIDEO_IN_DAY_NIGHT_MODE, 0, outBuffer, (uint)nOutBufferSize, bytesReturned, 10000)) {
                // Read before the frees below.
                v = (sdk.cs.netmanager.STU_CFG_VIDEOIN_DAY_NIGHT_MODE)Marshal.PtrToStructure(outBuffer, typeof(sdk.cs.netmanager.STU_CFG_VIDEOIN_DAY_NIGHT_MODE));
                Marshal.FreeHGlobal(outBuffer);
                Marshal.FreeHGlobal(bytesReturned);
                return true;
            }
            // Failure path frees the same two blocks as the success path.
            Marshal.FreeHGlobal(outBuffer);
            Marshal.FreeHGlobal(bytesReturned);
            return false;
        }

    }
}
