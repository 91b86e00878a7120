using sdk.cs.netmanager;
using sdk.cs.playmanager;

using System;
using System.Runtime.InteropServices;

namespace facet
{
    public partial class NetHandle
    {
        // 抓图
        public bool CatchOnePic()
        {
            // A positive playPort_realplay means a live preview port is open; a snapshot can only
            // be taken from it, so without preview the method returns false at once.
            if (0 < playPort_realplay)
            {  // 实时预览过程中
                // The name is pictureDir plus a 14-digit timestamp to the second, so two captures
                // within the same second write to the same path.
                string szPicFileName = String.Format("{0}\\{1}.jpg", m_Params.pictureDir, DateTime.Now.ToString("yyyyMMddHHmmss"));
                // The capture is written as JPEG, which matches the .jpg extension built into the
                // file name above.
                if (false == PlayClient.PlayMS_CatchPic(playPort_realplay, szPicFileName, EM_IMAGE_FORMAT_TYPE.IMAGE_FORMAT_TYPE_JPEG))
                {
                    return false;
                }

                // Process.Start on a file path asks the shell to open it with the program
                // registered for .jpg, so the snapshot is shown right after it is saved.
                System.Diagnostics.Process.Start(szPicFileName);
                return true;
            }
            return false;
        }

        // 启动图像绘制
        public bool StartDataDrawEnable( bool enable, int type)
        {
            // type selects the player port: 0 uses the live preview port and 1 the local playback
            // port. Any other value, or a selected port that is not open, falls through to false.
            if (0 == type)
            {    // 实时
                if (0 < playPort_realplay)
                {
                    // 启动数据绘制
                    if (false == PlayClient.PlayMS_SetRenderDataEnable(playPort_realplay, enable, 0))
                    {
                        // If enabling render data fails, the OSD render type is left untouched.
                        return false;
                    }

                    // 启动OSD数据绘制和隐私遮挡绘制
                    PlayClient.PlayMS_SetRenderTypeEnable(playPort_realplay, (uint)RENDER_TYPE.RENDER_IVE_OSD, enable);
                    // The result of PlayMS_SetRenderTypeEnable is not checked, so true here only
                    // means the render-data switch succeeded.
                    return true;
                }
            }
            else if (1 == type)
            {
                // Same two steps as the live branch, applied to the local playback port that
                // StartLocalPlayback opens.
                if (0 < playPort_localplayback)
                {
                    // 启动数据绘制
                    if (false == PlayClient.PlayMS_SetRenderDataEnable(playPort_localplayback, enable, 0))
                    {
                        return false;
                    }

                    // 启动OSD数据绘制和隐私遮挡绘制
                    PlayClient.PlayMS_SetRenderTypeEnable(playPort_localplayback, (uint)RENDER_TYPE.RENDER_IVE_OSD, enable);
                    return true;
                }
            }
            return false;
        }

        // 开启离线图片推送
        public bool StartOfflineLoad()
        {
            // Every subscription needs a login, because the SDK call takes loginID as its session.
            if (0 == loginID)
            {
                return false;
            }

            // The display thread is started before subscribing, so pictures that arrive through
            // the callback already have a consumer.
            StartShowOfflineLoadPicThread();
            // Offline pictures arrive through _offline_analyzeDataCallBack. A returned ID of 0
            // means the SDK refused the request.
            offlineLoadID = NetClient.Net_LoadOfflinePicture(loginID, 0,
                1u, 1,
                _offline_analyzeDataCallBack, IntPtr.Zero, IntPtr.Zero);
            if (0 == offlineLoadID)
            {
                return false;
            }
            return true;
        }

        // 关闭离线图片推送
        public bool StopOfflineLoad()
        {
            // Without a login this returns true at once, before the display thread is stopped.
            if (0 == loginID)
            {
                return true;
            }

            if (0 != offlineLoadID)
            {
                // The SDK stop is called only for a live subscription ID; an ID of 0 means nothing
                // was started or it already stopped.
                NetClient.Net_StopLoadPicture(offlineLoadID);
            }

            // Resetting to 0 makes a second StopOfflineLoad skip the SDK call.
            offlineLoadID = 0;
            StopShowOfflineLoadPicThread();
            return true;
        }

        // 开启云的智能订阅(测温缩略图显示使用)
        public bool StartRealLoadCloud()
        {
            if (0 == loginID)
            {
                return false;
            }

            // The thread for cloud pictures starts before the subscription, in the same order as
            // the other Start methods.
            StartShowCloudRealLoadPicThread();

            NetPicParamCV1 stuNetPicParamCV1 = new NetPicParamCV1();
            // nSize holds the marshalled byte size of the structure, the same number passed as the
            // length argument in the start call.
            stuNetPicParamCV1.nSize = Marshal.SizeOf(stuNetPicParamCV1);
            stuNetPicParamCV1.nChannel = 0;
            // The delegate comes from a field of this object, so it stays referenced while native
            // code may still call it; a delegate made only for this call could be collected.
            stuNetPicParamCV1.cbNetPicStreamCV1 = _netPicStreamCallBackCV1;
            stuNetPicParamCV1.pUser = IntPtr.Zero;

            int size = Marshal.SizeOf(typeof(NetPicParamCV1));
            // This buffer is kept in a field rather than freed here, so it stays valid while the
            // cloud subscription runs. StopRealLoadCloud frees it, or a start that fails; calling
            // start twice without a stop replaces the pointer without freeing the first buffer.
            ptrNetPicParam = Marshal.AllocHGlobal(size);
            Marshal.StructureToPtr(stuNetPicParamCV1, ptrNetPicParam, true);

            // The SDK writes the new stream handle through the ref argument, and a handle of 0 is
            // treated as failure.
            NetClient.Net_StartRecvNetPicStreamByCloud(loginID, ptrNetPicParam, Marshal.SizeOf(stuNetPicParamCV1), ref recv_net_pic_stream_handle_bycloud, true);
            if (0 == recv_net_pic_stream_handle_bycloud)
            {
                // On failure the parameter buffer is freed and the pointer cleared, so
                // StopRealLoadCloud will not free it a second time.
                Marshal.FreeHGlobal(ptrNetPicParam);
                ptrNetPicParam = IntPtr.Zero;
                return false;
            }
            return true;
        }

        // 关闭云的智能订阅
        public bool StopRealLoadCloud()
        {
            // The thread is stopped and the parameter buffer freed before the login check, so both
            // are released even when the session is already gone.
            StopShowCloudRealLoadPicThread();

            if (ptrNetPicParam != IntPtr.Zero)
            {
                Marshal.FreeHGlobal(ptrNetPicParam);
                ptrNetPicParam = IntPtr.Zero;
            }

            if (0 == loginID)
            {
                return true;
            }

            if (0 != recv_net_pic_stream_handle_bycloud)
            {
                // A handle of 0 means no cloud stream is running, so the SDK stop is skipped.
                NetClient.Net_StopRecvNetPicStreamByCloud(recv_net_pic_stream_handle_bycloud);
            }

            recv_net_pic_stream_handle_bycloud = 0;
            return true;
        }

        // 开启IDCard(IC卡与身份证人脸比对)
        public bool StartIDCardLoad()
        {
            if (0 == loginID)
            {
                return false;
            }
            // ID-card pictures use the same Net_RealLoadPicture call as StartRealLoad, with a
            // different callback; each subscription keeps its own ID field.
            StartShowIDCardLoadPicThread();
            idCardLoadID = NetClient.Net_RealLoadPicture(loginID, 0,
                1u, 1,
                _fb_idcard_analyzaDataCallBack, IntPtr.Zero, IntPtr.Zero);
            if (0 == idCardLoadID)
            {
                return false;
            }
            return true;
        }

        // 关闭IDCard
        public bool StopIDCardLoad()
        {
            // The display thread stops first in every case. Without a login the method returns
            // false and keeps idCardLoadID as it was.
            StopShowIDCardLoadPicThread();
            if (0 == loginID)
            {
                return false;
            }
            if (0 != idCardLoadID)
            {
                NetClient.Net_StopLoadPicture(idCardLoadID);
            }
            idCardLoadID = 0;
            return true;
        }

        // 开启智能样式显示
        public bool StartRealLoad()
        {
            if (0 == loginID)
            {
                return false;
            }
            // The thread starts before subscribing, and realLoadID stays 0 if the SDK refuses, so
            // StopRealLoad then skips the SDK stop.
            StartShowRealLoadPicThread();
            realLoadID = NetClient.Net_RealLoadPicture(loginID, 0,
                1u, 1,
                _real_analyzeDataCallBack, IntPtr.Zero, IntPtr.Zero);
            if (0 == realLoadID)
            {
                return false;
            }
            return true;
        }

        // 关闭智能订阅
        public bool StopRealLoad()
        {
            // As with the ID-card stop, the thread is stopped whether or not a login exists, and a
            // missing login gives false.
            StopShowRealLoadPicThread();
            if (0 == loginID)
            {
                return false;
            }
            if (0 != realLoadID)
            {
                NetClient.Net_StopLoadPicture(realLoadID);
            }
            realLoadID = 0;
            return true;
        }

        // 预查询录像列表
        public bool StartPreFindFile(sdk.cs.netmanager.EM_DATABASE_TYPE dbtype, sdk.cs.netmanager.STU_TIME startTime, sdk.cs.netmanager.STU_TIME endTime
            , sdk.cs.netmanager.EM_VIDEO_STREAM_TYPE vstype, sdk.cs.netmanager.EM_ORDER_TYPE order)
        {
            if (0 == loginID)
            {
                return false;
            }

            // Both bounds have the same type, so one size serves both allocations.
            int size = Marshal.SizeOf(typeof(sdk.cs.netmanager.STU_TIME));
            IntPtr intStartPtr = Marshal.AllocHGlobal(size);
            Marshal.StructureToPtr(startTime, intStartPtr, true);

            IntPtr intEndPtr = Marshal.AllocHGlobal(size);
            Marshal.StructureToPtr(endTime, intEndPtr, true);

            // Both time buffers are used only during this call and are freed straight after it.
            // The stored handle is what StartFindFiles, StartFindOneRecord and StopFindFiles read.
            this.findfileHandle = NetClient.Net_PreFindFile(this.loginID, 0, dbtype, intStartPtr, intEndPtr, IntPtr.Zero, IntPtr.Zero, vstype, order, 5000);

            Marshal.FreeHGlobal(intStartPtr);
            Marshal.FreeHGlobal(intEndPtr);
            // Any handle of zero or below counts as failure, and the later find methods use the
            // same test.
            if (0 >= this.findfileHandle)
            {
                return false;
            }
            return true;
        }

        // 查询录像列表
        public bool StartFindFiles(int count)
        {
            // The list is cleared before the guard, so even a refused call leaves it empty.
            ClearQueryFiles();
            if (0 == loginID || 0 >= findfileHandle)
            {
                return false;
            }

            int n = 0;
            // The post-increment test runs the body exactly count times. For count 3, n is 0, 1
            // and 2 when tested; for count 0 or less it runs no times.
            while (n++ < count)
            {
                sdk.cs.netmanager.STU_T_FILE stufile = new sdk.cs.netmanager.STU_T_FILE();
                int nFileCount = sdk.cs.netmanager.NetClient.Net_FindOneFile(this.loginID, findfileHandle, ref stufile, 5000);
                // -1 aborts with false, but records added in earlier passes stay in queryFileList.
                if (-1 == nFileCount)
                {    // 失败
                    return false;
                }
                else if (0 == nFileCount)
                {    // 无结果集
                    // 0 means the result set is used up; the loop stops early and the call still
                    // returns true.
                    break;
                }
                else
                {    // 成功并且有结果集
                    queryFileList.Add(stufile);
                }
            }
            return true;
        }

        // 查询一个录像文件
        public bool StartFindOneRecord()
        {
            // The flag is cleared first, so any failure below leaves playback blocked until a
            // record is fetched.
            isRecordFileOk = false;
            if (0 == loginID || 0 >= findfileHandle)
            {
                return false;
            }

            this.recordFile = new sdk.cs.netmanager.STU_T_FILE();
            int nFileCount = sdk.cs.netmanager.NetClient.Net_FindOneFile(this.loginID, findfileHandle, ref recordFile, 5000);
            // Unlike StartFindFiles, an empty result (0) counts as failure here as well as -1,
            // because playback needs a real record.
            if (0 >= nFileCount)
            {    // 失败
                return false;
            }
            else
            {    // 成功并且有结果集
                isRecordFileOk = true;
            }
            return true;
        }

        // 关闭查询录像列表
        public bool StopFindFiles()
        {
            // Without a valid find handle there is nothing to close, and false is returned.
            if (0 == loginID || 0 >= findfileHandle)
            {
                return false;
            }

            if (!sdk.cs.netmanager.NetClient.Net_CloseFindFile(this.loginID, findfileHandle, 5000))
            {
                return false;
            }
            // The handle is cleared only after the SDK has closed the search; a failed close keeps
            // it for another try.
            findfileHandle = 0;
            return true;
        }

        // 清除录像文件列表
        public void ClearQueryFiles()
        {
            queryFileList.Clear();
        }

        // 开启录像回放
        public bool StartNetPlayback()
        {
            // isRecordFileOk is true only after StartFindOneRecord has loaded recordFile, so
            // playback always uses the last record fetched.
            if (0 == loginID || isRecordFileOk == false)
            {
                return false;
            }

            // The record is copied into unmanaged memory that lives only for this call and is
            // freed as soon as it returns.
            IntPtr ptrRecordFile = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(STU_T_FILE)));
            Marshal.StructureToPtr(recordFile, ptrRecordFile, true);
            // Video is drawn into netPlaybackHwnd; progress and stream data come back through the
            // two callbacks held in fields of this object.
            netplaybackHandle = NetClient.Net_PlayBackByRecordFile(loginID, ptrRecordFile, netPlaybackHwnd, _netPlaybackPosCallBack, IntPtr.Zero, _netPlaybackDataCallBack, IntPtr.Zero);
            Marshal.FreeHGlobal(ptrRecordFile);

            if (0 >= netplaybackHandle)
            {
                return false;
            }
            return true;
        }

        // 关闭录像回放
        public bool StopNetPlayback()
        {
            // When no playback is running, the method still resets the position and returns true,
            // so calling it again is harmless.
            if (0 < loginID && 0 < netplaybackHandle)
            {
                // If the SDK stop fails, the handle and position are kept so the stop can be tried
                // again.
                if (!NetClient.Net_StopPlayBack(netplaybackHandle))
                {
                    return false;
                }
                netplaybackHandle = 0;
            }

            // Reset after a stop, so position readers see 0 after playback ends.
            netplayback_pos = 0;
            return true;
        }

        // 录像回放暂停及恢复
        public bool PauseNetPlayback(bool pause)
        {
            // Pausing needs a running playback; otherwise false, unlike the speed methods, which
            // return true.
            if (0 < loginID && 0 < netplaybackHandle)
            {
                if (!NetClient.Net_PausePlayBack(netplaybackHandle, pause))
                {
                    return false;
                }
                return true;
            }
            return false;
        }

        // 慢放
        public bool SlowNetPlayback()
        {
            if (0 < loginID && 0 < netplaybackHandle)
            {
                // fSpeed halves on each slow step, from 1 to 1/2, 1/4 and 1/8. At 1/8 the method
                // returns true without calling the SDK, so at most three slow steps follow normal
                // speed.
                if (fSpeed <= 1.0f / 8)
                {
                    return true;
                }
                if (!NetClient.Net_SlowPlayBack(netplaybackHandle))
                {
                    return false;
                }
                // The tracked speed changes only after the SDK accepted the step, so it stays in
                // line with the device.
                fSpeed /= 2;
            }
            return true;
        }

        // 快放
        public bool FastNetPlayback()
        {
            if (0 < loginID && 0 < netplaybackHandle)
            {
                // Fast steps double the speed from 1 to 2, 4 and 8. At 8 further requests return
                // true with no SDK call.
                if (fSpeed >= 8)
                {
                    return true;
                }
                if (!NetClient.Net_FastPlayBack(netplaybackHandle))
                {
                    return false;
                }
                fSpeed *= 2;
            }
            return true;
        }

        // 快速慢速恢复正常回放速度
        public bool NormalNetPlayback()
        {
            if (0 < loginID && 0 < netplaybackHandle)
            {
                if (!NetClient.Net_NormalPlayBack(netplaybackHandle))
                {
                    return false;
                }
                // After normal speed is restored the tracked factor returns to 1, so slow and fast
                // steps count from normal again.
                fSpeed = 1;
            }
            return true;
        }

        // 录像回放进度条调节
        public bool SeekNetPlayback(float fpos)
        {
            if (0 < loginID && 0 < netplaybackHandle)
            {
                // 获取中间时间
                STU_TIME midTime = GetMidTime(recordFile.starttime, recordFile.endtime, fpos);

                // 跳转到某一点回放
                int size = Marshal.SizeOf(typeof(STU_TIME));
                IntPtr ptrTime = Marshal.AllocHGlobal(size);
                Marshal.StructureToPtr(midTime, ptrTime, true);

                // The time buffer is needed only during this call and is freed right after.
                bool bResult = NetClient.Net_SeekPlayBackByTime(netplaybackHandle, ptrTime);

                Marshal.FreeHGlobal(ptrTime);

                // The position is stored even when the seek failed; the SDK result goes back to
                // the caller.
                netplayback_pos = fpos;
                return bResult;
            }
            // With no playback running there is nothing to seek, and true is returned.
            return true;
        }

        // 下载
        public bool StartDownloadMultiFiles(STU_T_FILE file)
        {
            // Files of unknown type are rejected before any memory is allocated.
            if (EM_ST_FILE_TYPE.EM_ST_FILE_TYPE_UNKNOWN == file.filetype)
            {
                return false;
            }

            STU_FILE_DOWNLOAD_PARAM stFileDownLoadParam = new STU_FILE_DOWNLOAD_PARAM();
            // size is the marshalled byte size of the parameter structure.
            stFileDownLoadParam.size = (uint)Marshal.SizeOf(typeof(STU_FILE_DOWNLOAD_PARAM));
            // fileID stays 0, so the saved name below always ends in _1.
            stFileDownLoadParam.fileID = 0;
            stFileDownLoadParam.fileSize = file.size;
            // Source path buffer is cleared to NUL. Array.Copy then takes exactly 240 chars from
            // file.filename, so that array must hold at least 240 elements or an ArgumentException
            // is thrown; the last 20 chars stay NUL.
            stFileDownLoadParam.szSourceFilePath = new char[260];
            Array.Clear(stFileDownLoadParam.szSourceFilePath, 0, 260);
            Array.Copy(file.filename, stFileDownLoadParam.szSourceFilePath, 240);

            // Pictures are saved as .jpg and everything else as .rav. The name is downloadDir, a
            // backslash, the 14-digit timestamp and _1, so two downloads started in the same
            // second get the same name.
            string szFilePath = (EM_ST_FILE_TYPE.EM_ST_FILE_TYPE_PICTURE == file.filetype) ?
                string.Format("{0}\\{1}_{2}.jpg", this.m_Params.downloadDir, DateTime.Now.ToString("yyyyMMddHHmmss"), stFileDownLoadParam.fileID + 1) :
                String.Format("{0}\\{1}_{2}.rav", this.m_Params.downloadDir, DateTime.Now.ToString("yyyyMMddHHmmss"), stFileDownLoadParam.fileID + 1);
            stFileDownLoadParam.szSavedFileName = new char[260];
            Array.Clear(stFileDownLoadParam.szSavedFileName, 0, 260);
            // The saved path is copied into a cleared 260-char buffer, so a shorter path ends in
            // NUL. A path longer than 260 chars makes Array.Copy throw.
            Array.Copy(szFilePath.ToCharArray(), stFileDownLoadParam.szSavedFileName, szFilePath.Length);

            STU_IN_MULTI_FILE_DOWNLOAD_PARAM stInParam = new STU_IN_MULTI_FILE_DOWNLOAD_PARAM();
            stInParam.size = (uint)Marshal.SizeOf(typeof(STU_IN_MULTI_FILE_DOWNLOAD_PARAM));
            // fileCount 1 matches the single STU_FILE_DOWNLOAD_PARAM written to fileInfos, which
            // points to one structure, not an array.
            stInParam.fileCount = 1;
            // Progress reports go to _multiFileDownLoadPosCallBack, taken from a field so the
            // delegate stays referenced.
            stInParam.cbPosCallBack = this._multiFileDownLoadPosCallBack;
            stInParam.userData = IntPtr.Zero;
            stInParam.fileInfos = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(STU_FILE_DOWNLOAD_PARAM)));
            Marshal.StructureToPtr(stFileDownLoadParam, stInParam.fileInfos, true);

            // 分配内存
            IntPtr ptrInParam = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(STU_IN_MULTI_FILE_DOWNLOAD_PARAM)));
            // The outer structure is copied after fileInfos is set, so the unmanaged copy carries
            // the pointer to the file description.
            Marshal.StructureToPtr(stInParam, ptrInParam, true);
            // The output buffer is only allocated; its contents are read back after the SDK call
            // returns.
            IntPtr ptrOutParam = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(STU_OUT_MULTI_FILE_DOWNLOAD_PARAM)));

            bool ret = NetClient.Net_DownLoadMultiFile(this.loginID, ptrInParam, ptrOutParam, 10000);
            STU_OUT_MULTI_FILE_DOWNLOAD_PARAM stOutParam = (STU_OUT_MULTI_FILE_DOWNLOAD_PARAM)Marshal.PtrToStructure(ptrOutParam, typeof(STU_OUT_MULTI_FILE_DOWNLOAD_PARAM));
            // downloadHandle is taken from the output structure, and StopDownloadMultiFiles needs
            // it to be positive.
            downloadHandle = stOutParam.downLoadHandle;

            //释放内存
            Marshal.FreeHGlobal(stInParam.fileInfos);
            Marshal.FreeHGlobal(ptrInParam);
            Marshal.FreeHGlobal(ptrOutParam);
            return ret;
        }
        // 停止下载
        public bool StopDownloadMultiFiles()
        {
            // downloadHandle is not cleared after a successful stop.
            if (0 == this.loginID ||
                0 >= downloadHandle)
            {
                return false;
            }
            // Only the SDK result decides success once a login and handle are present.
            if (false == NetClient.Net_StopLoadMultiFile(downloadHandle))
            {
                return false;
            }
            return true;
        }

        // 开启本地录像回放
        public bool StartLocalPlayback(string filename)
        {
            // Any earlier local playback is closed first, so its port is reset before a new one is
            // taken.
            StopLocalPlayback();
            // The SDK writes a free port number through the ref argument. A result of zero or
            // below means no port was given, and the field stays 0.
            PlayClient.PlayMS_GetFreePort(ref playPort_localplayback);
            if (0 >= playPort_localplayback)
            {
                return false;
            }

            // 设置文件结尾回调
            PlayClient.PlayMS_SetFileEndCallBack(playPort_localplayback, _fileEndCallback, IntPtr.Zero);

            // 设置模式为 0 流播放模式 1 文件播放模式
            PlayClient.PlayMS_SetStreamOpenMode(playPort_localplayback, 1);
            // 打开待播放文件
            PlayClient.PlayMS_OpenFile(playPort_localplayback, filename);

            // The results of the callback, mode and open calls are not checked; only PlayMS_Play
            // decides success. If Play fails, the port stays assigned until StopLocalPlayback
            // releases it.
            if (false == PlayClient.PlayMS_Play(playPort_localplayback, localPlaybackHwnd))
            {
                return false;
            }
            return true;
        }
        // 关闭本地回放
        public bool StopLocalPlayback()
        {
            //停止播放
            if (0 >= playPort_localplayback)
            {
                return true;
            }

            // Teardown order is stop, close the file, reset the source buffer and each typed
            // buffer, then clear the port field.
            PlayClient.PlayMS_Stop(playPort_localplayback);
            PlayClient.PlayMS_CloseFile(playPort_localplayback);
            PlayClient.PlayMS_ResetSourceBuffer(playPort_localplayback);
            PlayClient.PlayMS_ResetBuffer(playPort_localplayback,
                (uint)PlayClient.EM_BUFFER_TYPE.BUFFER_TYPE_SOURCE);
            PlayClient.PlayMS_ResetBuffer(playPort_localplayback,
                (uint)PlayClient.EM_BUFFER_TYPE.BUFFER_TYPE_YUV);
            PlayClient.PlayMS_ResetBuffer(playPort_localplayback,
                (uint)PlayClient.EM_BUFFER_TYPE.BUFFER_TYPE_DISPLAY);
            PlayClient.PlayMS_ResetBuffer(playPort_localplayback,
                (uint)PlayClient.EM_BUFFER_TYPE.BUFFER_TYPE_BUTT);
            // Clearing the port makes the pause, speed and step methods return false until a new
            // file is started.
            playPort_localplayback = 0;
            return true;
        }
        // 暂停/恢复本地回放
        public bool PauseLocalPlayback(int pause)
        {
            // pause is passed to the player unchanged, so its meaning comes from PlayMS_Pause.
            if (0 >= playPort_localplayback)
            {
                return false;
            }
            PlayClient.PlayMS_Pause(playPort_localplayback, pause);
            return true;
        }
        /// <summary>
        /// Local slow and fast steps go straight to the player. Unlike network playback, no speed
        /// factor is kept here and no limit is enforced.
        /// </summary>
        public bool SlowLocalPlayback()
        {
            if (0 >= playPort_localplayback)
            {
                return false;
            }
            return PlayClient.PlayMS_Slow(playPort_localplayback);
        }
        public bool FastLocalPlayback()
        {
            if (0 >= playPort_localplayback)
            {
                return false;
            }
            return PlayClient.PlayMS_Fast(playPort_localplayback);
        }
        // 单帧播放
        public bool PlayOneByOne()
        {
            // Single-frame stepping is only possible with an open local playback port.
            if (0 >= playPort_localplayback)
            {
                return false;
            }
            return PlayClient.PlayMS_OneByOne(playPort_localplayback);
        }

        /// <summary>
        /// Export progress reports are ignored: the callback has an empty body.
        /// </summary>
        private void ExportCfg_LoadPosCallBack(uint loadHandle, int totalSize, int downLoadSize, IntPtr userData)
        {

        }

        // 导出设备配置文件
        public bool StartExportDeviceConfig(string filename)
        {
            // No login check is made here. The network part of the device configuration is written
            // to filename, and the handle is kept for StopExportDeviceConfig.
            exportHandle = NetClient.Net_ExportConfigFile(loginID, EM_DEVICE_CONFIG_TYPE.DEVICE_CONFIG_NETWORK, filename, _exportcfg_loadpos_callback, IntPtr.Zero);
            if (0 >= exportHandle)
            {
                return false;
            }
            return true;
        }
        // 停止导出设备配置文件
        public bool StopExportDeviceConfig()
        {
            // With no running export this returns true, so repeated stops are harmless.
            if (0 < exportHandle)
            {
                if (!NetClient.Net_StopExportCfgFile(exportHandle))
                {
                    return false;
                }
                // The handle is cleared only after the SDK has stopped the export.
                exportHandle = 0;
            }
            return true;
        }

        /// <summary>
        /// Import progress reports are ignored, just like export progress.
        /// </summary>
        private void ImportCfg_LoadPosCallBack(uint loadHandle, int totalSize, int downLoadSize, IntPtr userData)
        {

        }

        // 导入设备配置文件
        public bool StartImportDeviceConfig(string filename)
        {
            // Like export, import has no login check; a handle of zero or below is treated as
            // failure.
            importHandle = NetClient.Net_ImportConfigFile(loginID, filename, _importcfg_loadpos_callback, IntPtr.Zero);

            if (0 >= importHandle)
            {
                return false;
            }
            return true;
        }

        // 停止导入设备配置文件
        public bool StopImportDeviceConfig()
        {
            // The handle is cleared only after a successful stop; a failed stop keeps it for
            // another attempt.
            if (0 < importHandle)
            {
                if (!NetClient.Net_StopImportCfgFile(importHandle))
                {
                    return false;
                }
                importHandle = 0;
            }
            return true;
        }

        // 获取系统信息
        public string GetSysInfo()
        {
            // An empty string is returned both without a login and when the query fails, so the
            // two cases look the same to the caller.
            if (0 == loginID)
            {
                return "";
            }

            STU_SYS_INFO stuSysInfo = new STU_SYS_INFO();
            // The nested structures and arrays are created before the call: 16 processor entries
            // and a 2048-byte reserved block, so the by-ref structure has buffers of these lengths
            // to marshal.
            stuSysInfo.stuProcessorInfoArray = new STU_SYS_PROCESSOR_INFO[16];
            stuSysInfo.stuDeviceInfo = new STU_SYS_DEVICE_INFO();
            stuSysInfo.stuSoftWareVer = new STU_SYS_SOFTWARE_VERSION();
            stuSysInfo.stuHardWareVer = new STU_SYS_HARDWARE_VERSION();
            stuSysInfo.stuMemoryInfo = new STU_SYS_MEMORY_INFO();
            stuSysInfo.reserved = new byte[1024 * 2];

            // The device query waits up to the 3000 timeout; on failure no partial text is built.
            if (false == NetClient.Net_GetSysInfo(loginID, ref stuSysInfo, 3000))
            {
                return "";
            }

            // Only szLanguages has its trailing NUL characters trimmed.
            return String.Format("Languages: {0}\r\nDevice Catogery: {1}\r\nDevice Type: {2}\r\nSerial Number: {3}\r\nSoftware Version: {4}\r\nBuild Date: {5}\r\nHardware Version: {6}\r\n", stuSysInfo.szLanguages.Trim('\0'),
                stuSysInfo.stuDeviceInfo.szDeviceClass, stuSysInfo.stuDeviceInfo.szDeviceType, stuSysInfo.stuDeviceInfo.szSerialNumber, stuSysInfo.stuSoftWareVer.szVersion,
                stuSysInfo.stuSoftWareVer.szBuildDate, stuSysInfo.stuHardWareVer.szVersion);
        }

        // 获取所有人脸库信息
        public bool GetAllFaceGroups(ref sdk.cs.netmanager.STU_FACE_GROUP_ARRAY_INFO faceGroupArrayInfo)
        {
            // The guard reads the LoginID property, while the SDK call uses the loginID field.
            if (LoginID == 0)
            {
                return false;
            }

            // The SDK fills the caller's group array through the ref argument, and its boolean
            // result is returned unchanged.
            bool get = sdk.cs.netmanager.NetClient.Net_GetAllFaceGroups(loginID, ref faceGroupArrayInfo);
            uint err = sdk.cs.netmanager.NetClient.Net_LastError();
            return get;
        }

        // 创建人脸库的一个组
        public bool CreateFaceGroup(ref sdk.cs.netmanager.STU_FACE_GROUP_CREATE_IN_PARAM inParam, ref sdk.cs.netmanager.STU_FACE_GROUP_CREATE_OUT_PARAM outParam)
        {
            if (LoginID == 0)
            {
                return false;
            }
            // This and the face methods below follow one pattern: check the login, then pass the
            // caller's in and out structures by ref so the SDK can write results back.
            return NetClient.Net_CreateFaceGroup(loginID, ref inParam, ref outParam);
        }

        // 删除人脸库的一个组
        public bool DeleteFaceGroup(ref sdk.cs.netmanager.STU_FACE_GROUP_DELETE_IN_PARAM inParam, ref sdk.cs.netmanager.STU_FACE_GROUP_DELETE_OUT_PARAM outParam)
        {
            if (LoginID == 0)
            {
                return false;
            }
            return NetClient.Net_DeleteFaceGroup(loginID, ref inParam, ref outParam);
        }

        // 修改人脸库的一个组的信息
        public bool EditFaceGroup(ref sdk.cs.netmanager.STU_FACE_GROUP_EDIT_IN_PARAM inParam, ref sdk.cs.netmanager.STU_FACE_GROUP_EDIT_OUT_PARAM outParam)
        {
            if (LoginID == 0)
            {
                return false;
            }

            return NetClient.Net_EditFaceGroup(loginID, ref inParam, ref outParam);
        }

        // 清除所有人脸库组
        public bool ClearAllFaceGroups()
        {
            if (LoginID == 0)
            {
                return false;
            }

            return NetClient.Net_ClearAllFaceGroups(loginID);
        }

        // 获取标准人脸集的状态
        public bool GetStdFaceSetState(ref int state)
        {
            if (LoginID == 0)
            {
                return false;
            }

            return NetClient.Net_GetStdFaceSetState(loginID, ref state);
        }

        // 下载人脸图片
        public bool DownloadFaceImage(uint instance, String face_token, String save_path)
        {
            // No login check is made here. The search instance, face token and save path go into
            // the input structure, and GetFaceImage does the work.
            STU_FACE_IMAGE_GET_IN_PARAM inparam = new STU_FACE_IMAGE_GET_IN_PARAM();
            inparam.nFindInstance = instance;
            inparam.szFaceToken = face_token;
            inparam.szImageFile = save_path;
            STU_FACE_IMAGE_GET_OUT_PARAM outparam = new STU_FACE_IMAGE_GET_OUT_PARAM();

            uint errBefore = sdk.cs.netmanager.NetClient.Net_LastError();
            bool download = GetFaceImage(ref inparam, ref outparam);
            uint errAfter = sdk.cs.netmanager.NetClient.Net_LastError();

            return download;
        }
        // 获取当前的删除计划配置
        public bool GetFaceGroupDelScheduleInfo(ref sdk.cs.netmanager.STU_FACE_GROUP_DELETE_SCHEDULE_INFO info)
        {
            if (LoginID == 0)
            {
                return false;
            }
            // The current delete-schedule settings are written into the caller's structure.
            return NetClient.Net_GetFaceGroupDelScheduleInfo(loginID, ref info);
        }

        // 添加人脸人体一张图片
        public bool AddPersonInfo(ref sdk.cs.netmanager.STU_FACE_ADD_IN_PARAM inParam, ref sdk.cs.netmanager.STU_FACE_ADD_OUT_PARAM outParam)
        {
            if (LoginID == 0)
            {
                return false;
            }
            return NetClient.Net_AddPersonInfo(loginID, ref inParam, ref outParam);
        }

        // 添加人脸图片(添加一张人脸图片时使用，也可以分开只添加一张包括质量信息检测的人脸图片)
        public bool AddPersonInfoEx(ref sdk.cs.netmanager.STU_FACE_ADD_IN_PARAM_EX inParam, ref sdk.cs.netmanager.STU_FACE_ADD_OUT_PARAM_EX outParam)
        {
            if (LoginID == 0)
            {
                return false;
            }
            return NetClient.Net_AddPersonInfoEx(loginID, ref inParam, ref outParam);
        }

        // 添加人员信息(带其他属性)
        public bool AddPersonInfoOnly(ref sdk.cs.netmanager.STU_PERSON_INFO_ADD_IN_PARAM inParam, ref sdk.cs.netmanager.STU_PERSON_INFO_ADD_OUT_PARAM outParam)
        {
            if (LoginID == 0)
            {
                return false;
            }
            return NetClient.Net_AddPersonInfoOnly(loginID, ref inParam, ref outParam);
        }

        // 更新人员信息
        public bool UpdatePersonInfo(ref sdk.cs.netmanager.STU_PERSON_INFO_UPDATE_IN_PARAM inParam, ref sdk.cs.netmanager.STU_PERSON_INFO_UPDATE_OUT_PARAM outParam)
        {
            if (LoginID == 0)
            {
                return false;
            }
            return NetClient.Net_UpdatePersonInfo(loginID, ref inParam, ref outParam);
        }

        // 删除人员信息
        public bool DeletePersonInfo(uint personID)
        {
            if (LoginID == 0)
            {
                return false;
            }
            // Deletion by numeric person ID passes IntPtr.Zero as the third argument.
            return NetClient.Net_DeletePersonInfo(loginID, personID, IntPtr.Zero);
        }

        // 删除人员信息
        public bool DeletePersonInfoByID(ref sdk.cs.netmanager.STU_PERSON_DELETE_BYID_IN_PARAM inParam, ref sdk.cs.netmanager.STU_PERSON_DELETE_BYID_OUT_PARAM outParam)
        {
            if (LoginID == 0)
            {
                return false;
            }
            return NetClient.Net_DeletePersonInfoByID(loginID, ref inParam, ref outParam);
        }

        // 添加人员人脸图片
        public bool AddPersonFaceImage(ref sdk.cs.netmanager.STU_FACE_IMAGE_ADD_IN_PARAM inParam, ref sdk.cs.netmanager.STU_FACE_IMAGE_ADD_OUT_PARAM outParam)
        {
            if (LoginID == 0)
            {
                return false;
            }
            return NetClient.Net_AddPersonFaceImage(loginID, ref inParam, ref outParam);
        }

        // 删除人员人脸图片
        public bool DeletePersonFaceImage(ref sdk.cs.netmanager.STU_FACE_IMAGE_DELETE_IN_PARAM inParam, ref sdk.cs.netmanager.STU_FACE_IMAGE_DELETE_OUT_PARAM outParam)
        {
            if (LoginID == 0)
            {
                return false;
            }
            return NetClient.Net_DeletePersonFaceImage(loginID, ref inParam, ref outParam);
        }

        // 更新人员人脸图片
        public bool UpdatePersonFaceImage(ref sdk.cs.netmanager.STU_FACE_IMAGE_UPDATE_IN_PARAM inParam, ref sdk.cs.netmanager.STU_FACE_IMAGE_UPDATE_OUT_PARAM outParam)
        {
            if (LoginID == 0)
            {
                return false;
            }
            return NetClient.Net_UpdatePersonFaceImage(loginID, ref inParam, ref outParam);
        }

        // 绑定Face信息至指定的组
        public bool BindFaceToGroup(ref sdk.cs.netmanager.STU_FACE_BIND_GROUP_IN_PARAM inParam, ref sdk.cs.netmanager.STU_FACE_BIND_GROUP_OUT_PARAM outParam)
        {
            if (LoginID == 0)
            {
                return false;
            }
            return NetClient.Net_BindFaceToGroup(loginID, ref inParam, ref outParam);
        }

        // 从组中解绑Face
        public bool UnbindFaceFromGroup(ref sdk.cs.netmanager.STU_FACE_UNBIND_GROUP_IN_PARAM inParam, ref sdk.cs.netmanager.STU_FACE_UNBIND_GROUP_OUT_PARAM outParam)
        {
            if (LoginID == 0)
            {
                return false;
            }
            return NetClient.Net_UnBindFaceFromGroup(loginID, ref inParam, ref outParam);
        }

        // 异步添加人脸人体
        public bool AsyncAddPersonInfo(ref sdk.cs.netmanager.STU_FACE_ADD_IN_PARAM inParam, ref sdk.cs.netmanager.STU_FACE_ADD_OUT_PARAM outParam)
        {
            if (LoginID == 0)
            {
                return false;
            }
            // Same arguments as AddPersonInfo, but sent through the asynchronous SDK entry point.
            return NetClient.Net_AsyncAddPersonInfo(loginID, ref inParam, ref outParam);
        }

        // 开始提取
        public bool StartFaceExtract(int faceNum = -1)
        {
            if (LoginID == 0)
            {
                return false;
            }
            // faceNum defaults to -1 and is passed to the SDK unchanged.
            return NetClient.Net_StartFaceExtract(loginID, faceNum);
        }

        // 获取结构化进度信息
        public bool GetFaceExtractScheduleInfo(ref sdk.cs.netmanager.STU_FACE_EXTRACT_SCHEDULE_INFO info)
        {
            if (LoginID == 0)
            {
                return false;
            }
            return NetClient.Net_GetFaceExtractScheduleInfo(loginID, ref info);
        }

        // 预查询一条人脸条目信息
        public bool PreFindFaceInfo(ref uint findInstance)
        {
            if (LoginID == 0)
            {
                return false;
            }
            // The SDK writes a new find instance through the ref argument; GetFaceCount and
            // CloseFindFaceInfo take that instance back.
            return NetClient.Net_PreFindFaceInfo(loginID, ref findInstance);
        }

        // 关闭查询人脸条目信息
        public bool CloseFindFaceInfo(ref uint findInstance)
        {
            if (LoginID == 0)
            {
                return false;
            }
            // The instance is passed by ref, but only its value goes to the SDK, so the caller's
            // variable is not reset.
            return NetClient.Net_CloseFindFaceInfo(loginID, findInstance);
        }

        // 开始查询条目信息
        public bool StartFindFaceInfo(ref sdk.cs.netmanager.STU_FACE_INFO_FIND_IN_PARAM inParam, ref sdk.cs.netmanager.STU_FACE_INFO_FIND_OUT_PARAM outParam)
        {
            if (LoginID == 0)
            {
                return false;
            }
            return NetClient.Net_StartFindFaceInfo(loginID, ref inParam, ref outParam);
        }

        // 获取查询人脸识别条目信息
        public bool GetFaceInfoFindResult(ref sdk.cs.netmanager.STU_FACE_INFO_FIND_RESULT_IN_PARAM inParam, IntPtr outPtr)
        {
            if (LoginID == 0)
            {
                return false;
            }
            // outPtr is a buffer the caller allocates and owns; the SDK writes the results into
            // it.
            return NetClient.Net_GetFaceInfoFindResult(loginID, ref inParam, outPtr);
        }

        // 获取查询出来的结果个数
        public bool GetFaceCount(uint findInstance, ref int faceCount)
        {
            if (LoginID == 0)
            {
                return false;
            }
            // The number of matches for the given find instance is written into faceCount.
            return NetClient.Net_GetFaceCount(loginID, findInstance, ref faceCount);
        }
    }
}
