/*
 * These are the handlers that the device SDK calls and the methods that drive login, preview,
 * talkback and recording against the network and play libraries. The event handlers read a native
 * event structure and its picture bytes into a managed parameter object and pass it to one of the
 * Add...ShowParam methods. The stream handlers feed raw stream data into a decoding port.
 * InitCallBack wraps the handlers in delegates held in fields, and later calls pass those fields
 * to the SDK, so it has to run before them. The usual order is Login, then StartRealPlay and the
 * subscriptions, then Logout, which stops everything before it logs out of the device. The port
 * and stream-ID fields are shared state between these calls: realplayID and ptzRealplayID, and
 * playPort_realplay and ptzPlayPort.
 */
using System;
using sdk.cs.netmanager;
using sdk.cs.playmanager;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace facet
{
    public partial class NetHandle
    {
        #region 各个回调函数
        /// <summary>
        ///  人证比对分析回调
        /// </summary>
        /// <param name="subscribeHandle">事件句柄</param>
        /// <param name="eventType">事件类型</param>
        /// <param name="dataInfo">事件数据以指针形式</param>
        /// <param name="buffer">图片数据指针</param>
        /// <param name="bufSize">图片大小</param>
        /// <param name="user">用户数据</param>
        /// <param name="sequence">整个事件的图片数量</param>
        /// <param name="reserved">保留参数</param>
        public void IdCardDataCallBack(UInt32 subscribeHandle, Int32 eventType
            , IntPtr dataInfo, IntPtr buffer, Int32 bufSize, IntPtr user, Int32 sequence, IntPtr reserved)
        {
            // Only the two successful compare events are handled here; any other event type is
            // ignored. dataInfo is read only after the type matches, because each event type
            // points at a different structure layout.
            if ((Int32)(EM_EVENT_SP_TYPE.EVENT_IVS_FACE_IDENTIFY_COMPARE_SUCCESSFUL) == eventType)
            {
                // Reads the ID card compare event structure from dataInfo; its stuIDCardInfo
                // member supplies every text field below.
                STU_EVENT_FACE_IDCARD_RECOGNIZE info = (STU_EVENT_FACE_IDCARD_RECOGNIZE)Marshal.PtrToStructure(dataInfo, typeof(STU_EVENT_FACE_IDCARD_RECOGNIZE));

                IDCardParam param = new IDCardParam();
                // Copying bufSize bytes into a managed array lets the queued object live past this
                // callback without pointing at native memory. A bufSize of 0 gives an empty array;
                // a negative bufSize makes the array allocation throw.
                param.buffer = new byte[bufSize];
                Marshal.Copy(buffer, param.buffer, 0, bufSize);
                param.size = bufSize;
                // The file name joins the card name and code with an underscore, so name "A" and
                // code "123" give "A_123".
                param.file_name = string.Format("{0}_{1}", info.stuIDCardInfo.szName, info.stuIDCardInfo.szCode);
                param.name = info.stuIDCardInfo.szName;
                param.code = info.stuIDCardInfo.szCode;
                // Only MALE and FEMALE map to their own labels; every other enum value, including
                // unset ones, falls through to the third label.
                param.sex = (info.stuIDCardInfo.emSex == EM_SEX_TYPE.MALE) ? "男" : ((info.stuIDCardInfo.emSex == EM_SEX_TYPE.FEMALE) ? "女" : "未知");
                param.office = info.stuIDCardInfo.szOffice;
                param.addr = info.stuIDCardInfo.szAddress;
                // The profile picture is copied only when its length is positive; otherwise
                // personPic and personPicSize keep whatever IDCardParam gives them by default.
                if (0 < info.stuIDCardInfo.nProfilePicLen)
                {
                    param.personPicSize = (int)info.stuIDCardInfo.nProfilePicLen;
                    param.personPic = new byte[info.stuIDCardInfo.nProfilePicLen];
                    for (int i = 0; i < info.stuIDCardInfo.nProfilePicLen; i++)
                    {
                        // Reads the profile picture one byte at a time, at offsets 0 to
                        // nProfilePicLen - 1 from ptrProfilePic.
                        param.personPic[i] = Marshal.ReadByte(info.stuIDCardInfo.ptrProfilePic, i);
                    }
                }
                // The finished object goes to the same ID card queue in both branches, so the
                // consumer cannot tell the two event types apart from the param alone.
                AddIDCardLoadPicShowParam(param);
            }
            else if ((Int32)EM_EVENT_SP_TYPE.EVENT_IVS_FACE_CARD_COMPARE_SUCCESSFUL == eventType)
            {
                // Same steps as the branch above, but the card details come from stuCardInfo of
                // the face-and-cards structure.
                STU_EVENT_FACE_AND_CARDS_COMPARE info = (STU_EVENT_FACE_AND_CARDS_COMPARE)Marshal.PtrToStructure(dataInfo, typeof(STU_EVENT_FACE_AND_CARDS_COMPARE));
                IDCardParam param = new IDCardParam();
                param.buffer = new byte[bufSize];
                param.size = bufSize;
                Marshal.Copy(buffer, param.buffer, 0, bufSize);
                param.file_name = string.Format("{0}_{1}", info.stuCardInfo.szName, info.stuCardInfo.szCode);
                param.name = info.stuCardInfo.szName;
                param.code = info.stuCardInfo.szCode;
                param.sex = (info.stuCardInfo.emSex == EM_SEX_TYPE.MALE) ? "男" : ((info.stuCardInfo.emSex == EM_SEX_TYPE.FEMALE) ? "女" : "未知");
                param.office = info.stuCardInfo.szOffice;
                param.addr = info.stuCardInfo.szAddress;
                // Same rule as above: no profile picture is copied unless its length is above
                // zero.
                if (0 < info.stuCardInfo.nProfilePicLen)
                {
                    param.personPicSize = (int)info.stuCardInfo.nProfilePicLen;
                    param.personPic = new byte[info.stuCardInfo.nProfilePicLen];
                    for (int i = 0; i < info.stuCardInfo.nProfilePicLen; i++)
                    {
                        param.personPic[i] = Marshal.ReadByte(info.stuCardInfo.ptrProfilePic, i);
                    }
                }
                AddIDCardLoadPicShowParam(param);
            }
        }
        /// <summary>
        /// 智能事件分析回调
        /// </summary>
        /// <param name="subscribeHandle">事件句柄</param>
        /// <param name="eventType">事件类型</param>
        /// <param name="dataInfo">事件数据以指针形式</param>
        /// <param name="buffer">图片数据指针</param>
        /// <param name="bufSize">图片大小</param>
        /// <param name="user">用户数据</param>
        /// <param name="sequence">整个事件的图片数量</param>
        /// <param name="reserved">保留参数</param>
        public void AnalyzeDataCallBack(UInt32 subscribeHandle, Int32 eventType
            , IntPtr dataInfo, IntPtr buffer, Int32 bufSize, IntPtr user, Int32 sequence, IntPtr reserved)
        {
            //人脸布控
            if ((eventType == (Int32)EM_EVENT_SP_TYPE.EVENT_FACE_SNAP_WHOLE))
            {
                // Each of the six matched event types fills exactly one structure field of
                // OL_PARAMS, next to type. Readers of the queue have to switch on type to know
                // which field holds data. Event types not listed here are dropped without a trace.
                STU_EVENT_FACE_SNAP_WHOLE info = (STU_EVENT_FACE_SNAP_WHOLE)Marshal.PtrToStructure(dataInfo, typeof(STU_EVENT_FACE_SNAP_WHOLE));
                OL_PARAMS param = new OL_PARAMS();
                param.buffer = new byte[bufSize];
                Marshal.Copy(buffer, param.buffer, 0, bufSize);
                param.size = bufSize;
                // The enum cast keeps the raw event value, which here always equals the branch's
                // own member.
                param.type = (EM_EVENT_SP_TYPE)eventType;
                param.faceSnapWhole = info;
                // Offline analysis results go to the offline queue only; the real-time handler
                // below uses a separate queue.
                AddOfflineLoadPicShowParam(param);
            }
            else if ((eventType == (Int32)EM_EVENT_SP_TYPE.EVENT_FACE_SNAP_PART))
            {
                // The partial face snapshot has its own structure and its own OL_PARAMS field,
                // faceSnapPart.
                STU_EVENT_FACE_SNAP_PART info = (STU_EVENT_FACE_SNAP_PART)Marshal.PtrToStructure(dataInfo, typeof(STU_EVENT_FACE_SNAP_PART));
                OL_PARAMS param = new OL_PARAMS();
                param.buffer = new byte[bufSize];
                Marshal.Copy(buffer, param.buffer, 0, bufSize);
                param.size = bufSize;
                param.type = (EM_EVENT_SP_TYPE)eventType;
                param.faceSnapPart = info;
                AddOfflineLoadPicShowParam(param);

            }
            else if ((eventType == (Int32)EM_EVENT_SP_TYPE.EVENT_FACE_RECOGNIZE_WHOLE))
            {
                // Whole-scene recognition is stored in faceRecognizeWhole.
                STU_EVENT_FACE_RECOGNIZE_WHOLE info = (STU_EVENT_FACE_RECOGNIZE_WHOLE)Marshal.PtrToStructure(dataInfo, typeof(STU_EVENT_FACE_RECOGNIZE_WHOLE));
                OL_PARAMS param = new OL_PARAMS();
                param.buffer = new byte[bufSize];
                Marshal.Copy(buffer, param.buffer, 0, bufSize);
                param.size = bufSize;
                param.type = (EM_EVENT_SP_TYPE)eventType;
                param.faceRecognizeWhole = info;
                AddOfflineLoadPicShowParam(param);
            }
            else if ((eventType == (Int32)EM_EVENT_SP_TYPE.EVENT_FACE_RECOGNIZE_PART))
            {
                // EVENT_FACE_RECOGNIZE_PART is read as the CUTOUT structure and stored in
                // faceRecognizeCutout; the type and field names differ.
                STU_EVENT_FACE_RECOGNIZE_CUTOUT info = (STU_EVENT_FACE_RECOGNIZE_CUTOUT)Marshal.PtrToStructure(dataInfo, typeof(STU_EVENT_FACE_RECOGNIZE_CUTOUT));
                OL_PARAMS param = new OL_PARAMS();
                param.buffer = new byte[bufSize];
                Marshal.Copy(buffer, param.buffer, 0, bufSize);
                param.size = bufSize;
                param.type = (EM_EVENT_SP_TYPE)eventType;
                param.faceRecognizeCutout = info;
                AddOfflineLoadPicShowParam(param);
            }
            else if ((eventType == (Int32)EM_EVENT_SP_TYPE.EVENT_TRAFFIC_PASS))
            {
                // Traffic pass events fill trafficPass, the same way as the face branches.
                STU_EVENT_TRAFFIC_PASS info = (STU_EVENT_TRAFFIC_PASS)Marshal.PtrToStructure(dataInfo, typeof(STU_EVENT_TRAFFIC_PASS));
                OL_PARAMS param = new OL_PARAMS();
                param.buffer = new byte[bufSize];
                Marshal.Copy(buffer, param.buffer, 0, bufSize);
                param.size = bufSize;
                param.type = (EM_EVENT_SP_TYPE)eventType;
                param.trafficPass = info;
                AddOfflineLoadPicShowParam(param);
            }
            else if ((eventType == (Int32)EM_EVENT_SP_TYPE.EVENT_TRAFFIC_PASS_PART))
            {
                // The PART traffic event maps to the CUTOUT structure and the trafficPassCutout
                // field.
                STU_EVENT_TRAFFIC_PASS_CUTOUT info = (STU_EVENT_TRAFFIC_PASS_CUTOUT)Marshal.PtrToStructure(dataInfo, typeof(STU_EVENT_TRAFFIC_PASS_CUTOUT));
                OL_PARAMS param = new OL_PARAMS();
                param.buffer = new byte[bufSize];
                Marshal.Copy(buffer, param.buffer, 0, bufSize);
                param.size = bufSize;
                param.type = (EM_EVENT_SP_TYPE)eventType;
                param.trafficPassCutout = info;
                AddOfflineLoadPicShowParam(param);
            }
        }
        /// <summary>
        /// 实时布控回调函数
        /// </summary>
        /// <param name="subscribeHandle">事件句柄</param>
        /// <param name="_eventType">事件类型</param>
        /// <param name="dataInfo">事件数据以指针形式</param>
        /// <param name="buffer">图片数据指针</param>
        /// <param name="bufSize">图片大小</param>
        /// <param name="user">用户数据</param>
        /// <param name="sequence">整个事件的图片数量</param>
        /// <param name="reserved">保留参数</param>
        public void SubscribeDataCallBack(UInt32 subscribeHandle, Int32 _eventType
            , IntPtr dataInfo, IntPtr buffer, Int32 bufSize, IntPtr user, Int32 sequence, IntPtr reserved)
        {
            // The raw value is cast once and compared against enum members. The six cases match
            // those in AnalyzeDataCallBack, but results go into RL_PARAMS and the real-time queue.
            EM_EVENT_SP_TYPE emEventSpType = (EM_EVENT_SP_TYPE)_eventType;
            //人脸布控
            if ((emEventSpType == EM_EVENT_SP_TYPE.EVENT_FACE_SNAP_WHOLE))
            {
                STU_EVENT_FACE_SNAP_WHOLE info = (STU_EVENT_FACE_SNAP_WHOLE)Marshal.PtrToStructure(dataInfo, typeof(STU_EVENT_FACE_SNAP_WHOLE));
                RL_PARAMS param = new RL_PARAMS();
                param.buffer = new byte[bufSize];
                Marshal.Copy(buffer, param.buffer, 0, bufSize);
                param.size = bufSize;
                // type is set from the constant of the matched branch, which equals the incoming
                // value.
                param.type = EM_EVENT_SP_TYPE.EVENT_FACE_SNAP_WHOLE;
                param.faceSnapWhole = info;
                // Real-time results go to their own queue, apart from the offline and ID card
                // ones.
                AddRealLoadPicShowParam(param);
            }
            else if ((emEventSpType == EM_EVENT_SP_TYPE.EVENT_FACE_SNAP_PART))
            {
                STU_EVENT_FACE_SNAP_PART info = (STU_EVENT_FACE_SNAP_PART)Marshal.PtrToStructure(dataInfo, typeof(STU_EVENT_FACE_SNAP_PART));
                RL_PARAMS param = new RL_PARAMS();
                param.buffer = new byte[bufSize];
                Marshal.Copy(buffer, param.buffer, 0, bufSize);
                param.size = bufSize;
                param.type = EM_EVENT_SP_TYPE.EVENT_FACE_SNAP_PART;
                param.faceSnapPart = info;
                AddRealLoadPicShowParam(param);

            }
            else if ((emEventSpType == EM_EVENT_SP_TYPE.EVENT_FACE_RECOGNIZE_WHOLE))
            {
                STU_EVENT_FACE_RECOGNIZE_WHOLE info = (STU_EVENT_FACE_RECOGNIZE_WHOLE)Marshal.PtrToStructure(dataInfo, typeof(STU_EVENT_FACE_RECOGNIZE_WHOLE));
                RL_PARAMS param = new RL_PARAMS();
                param.buffer = new byte[bufSize];
                Marshal.Copy(buffer, param.buffer, 0, bufSize);
                param.size = bufSize;
                param.type = EM_EVENT_SP_TYPE.EVENT_FACE_RECOGNIZE_WHOLE;
                param.faceRecognizeWhole = info;
                AddRealLoadPicShowParam(param);
            }
            else if ((emEventSpType == EM_EVENT_SP_TYPE.EVENT_FACE_RECOGNIZE_PART))
            {
                // As in the offline handler, RECOGNIZE_PART uses the CUTOUT structure.
                STU_EVENT_FACE_RECOGNIZE_CUTOUT info = (STU_EVENT_FACE_RECOGNIZE_CUTOUT)Marshal.PtrToStructure(dataInfo, typeof(STU_EVENT_FACE_RECOGNIZE_CUTOUT));
                RL_PARAMS param = new RL_PARAMS();
                param.buffer = new byte[bufSize];
                Marshal.Copy(buffer, param.buffer, 0, bufSize);
                param.size = bufSize;
                param.type = EM_EVENT_SP_TYPE.EVENT_FACE_RECOGNIZE_PART;
                param.faceRecognizeCutout = info;
                AddRealLoadPicShowParam(param);
            }
            else if ((emEventSpType == EM_EVENT_SP_TYPE.EVENT_TRAFFIC_PASS))
            {
                STU_EVENT_TRAFFIC_PASS info = (STU_EVENT_TRAFFIC_PASS)Marshal.PtrToStructure(dataInfo, typeof(STU_EVENT_TRAFFIC_PASS));
                RL_PARAMS param = new RL_PARAMS();
                param.buffer = new byte[bufSize];
                Marshal.Copy(buffer, param.buffer, 0, bufSize);
                param.size = bufSize;
                param.type = EM_EVENT_SP_TYPE.EVENT_TRAFFIC_PASS;
                param.trafficPass = info;
                AddRealLoadPicShowParam(param);
            }
            else if ((emEventSpType == EM_EVENT_SP_TYPE.EVENT_TRAFFIC_PASS_PART))
            {
                // PART again maps to the CUTOUT structure.
                STU_EVENT_TRAFFIC_PASS_CUTOUT info = (STU_EVENT_TRAFFIC_PASS_CUTOUT)Marshal.PtrToStructure(dataInfo, typeof(STU_EVENT_TRAFFIC_PASS_CUTOUT));
                RL_PARAMS param = new RL_PARAMS();
                param.buffer = new byte[bufSize];
                Marshal.Copy(buffer, param.buffer, 0, bufSize);
                param.size = bufSize;
                param.type = EM_EVENT_SP_TYPE.EVENT_TRAFFIC_PASS_PART;
                param.trafficPassCutout = info;
                AddRealLoadPicShowParam(param);
            }
        }
        /// <summary>
        /// 人脸侦测识别和手动抓拍的回调
        /// </summary>
        /// <param name="command">回调命令类型</param>
        /// <param name="buffer">数据</param>
        /// <param name="bufSize">大小</param>
        /// <param name="user">用户</param>
        /// <returns></returns>
        public int NetPicStreamCallBackCV1(UInt32 loginID,int command, IntPtr buffer, int bufSize, IntPtr user)
        {
            // A branch runs only when the command matches and bufSize equals the managed size of
            // the expected structure. A buffer of any other size is skipped instead of being read
            // with the wrong layout; the total at the end is still recomputed.
            if ((int)EM_CALLBACK_COMMAND_V2.EM_CALLBACK_DETECT_FACE == command && bufSize == Marshal.SizeOf(typeof(FacePicStreamCV1)))
            {
                FacePicStreamCV1 pstDetectPicStreamInfo = (FacePicStreamCV1)Marshal.PtrToStructure(buffer, typeof(FacePicStreamCV1));
                // The full picture and the face picture are each optional. A null pointer skips
                // that part, and its counter is left unchanged.
                if (IntPtr.Zero != pstDetectPicStreamInfo.pstFullPicData)
                {
                    PicDataCV1 PstFullPicData = (PicDataCV1)Marshal.PtrToStructure(pstDetectPicStreamInfo.pstFullPicData, typeof(PicDataCV1));

                    CL_PARAMS param = new CL_PARAMS();
                    param.buffer = new byte[PstFullPicData.iDataLen];
                    System.Array.Clear(param.buffer, 0, PstFullPicData.iDataLen);
                    // Copies iDataLen bytes from pcPicData. The counts and pointers are taken from
                    // the structure, not from bufSize.
                    Marshal.Copy(PstFullPicData.pcPicData, param.buffer, 0, PstFullPicData.iDataLen);
                    param.size = PstFullPicData.iDataLen;
                    // The event enum is reused as a label: a full detection picture is tagged
                    // SNAP_WHOLE and a detected face SNAP_PART, so the display side can handle
                    // cloud pictures like real-time ones.
                    param.type = EM_EVENT_SP_TYPE.EVENT_FACE_SNAP_WHOLE;
                    param.picDataCV1 = PstFullPicData;
                    AddCloudRealLoadPicShowParam(param);
                    // Counters go up only after a picture has been queued, so they count delivered
                    // images, not callbacks.
                    m_Params.detectFullImageNum++;
                }
                if (IntPtr.Zero != pstDetectPicStreamInfo.pstFaceData)
                {
                    FacePicDataCV1 PstDetectFaceData = (FacePicDataCV1)Marshal.PtrToStructure(pstDetectPicStreamInfo.pstFaceData, typeof(FacePicDataCV1));

                    CL_PARAMS param = new CL_PARAMS();
                    param.buffer = new byte[PstDetectFaceData.iDataLen];
                    System.Array.Clear(param.buffer, 0, PstDetectFaceData.iDataLen);
                    Marshal.Copy(PstDetectFaceData.pcPicData, param.buffer, 0, PstDetectFaceData.iDataLen);
                    param.size = PstDetectFaceData.iDataLen;
                    // The face piece keeps its own structure in facePicDataCV1, while picDataCV1
                    // stays unset for this param.
                    param.facePicDataCV1 = PstDetectFaceData;
                    param.type = EM_EVENT_SP_TYPE.EVENT_FACE_SNAP_PART;
                    AddCloudRealLoadPicShowParam(param);
                    m_Params.detectCutOutImageNum++;
                }
            }
            else if ((int)EM_CALLBACK_COMMAND_V2.EM_CALLBACK_DETECT_RECOGNIZE_FACE == command && bufSize == Marshal.SizeOf(typeof(FaceRecgPicStreamCV1)))
            {
                // Recognition results follow the same pattern as detection, with their own
                // structures and counters.
                FaceRecgPicStreamCV1 pstFaceRecgPicStreamInfo = (FaceRecgPicStreamCV1)Marshal.PtrToStructure(buffer, typeof(FaceRecgPicStreamCV1));
                if (IntPtr.Zero != pstFaceRecgPicStreamInfo.pstFullPicData)
                {
                    PicDataCV1 PstFullPicData = (PicDataCV1)Marshal.PtrToStructure(pstFaceRecgPicStreamInfo.pstFullPicData, typeof(PicDataCV1));

                    CL_PARAMS param = new CL_PARAMS();
                    param.buffer = new byte[PstFullPicData.iDataLen];
                    System.Array.Clear(param.buffer, 0, PstFullPicData.iDataLen);
                    Marshal.Copy(PstFullPicData.pcPicData, param.buffer, 0, PstFullPicData.iDataLen);
                    param.size = PstFullPicData.iDataLen;
                    // Full recognition pictures are tagged RECOGNIZE_WHOLE, and recognized face
                    // pieces RECOGNIZE_PART below.
                    param.type = EM_EVENT_SP_TYPE.EVENT_FACE_RECOGNIZE_WHOLE;
                    param.picDataCV1 = PstFullPicData;
                    AddCloudRealLoadPicShowParam(param);
                    m_Params.recognizeFullImageNum++;
                }
                if (IntPtr.Zero != pstFaceRecgPicStreamInfo.pstFaceData)
                {
                    FaceRecgPicDataCV1 PstFaceRecgPicData = (FaceRecgPicDataCV1)Marshal.PtrToStructure(pstFaceRecgPicStreamInfo.pstFaceData, typeof(FaceRecgPicDataCV1));

                    CL_PARAMS param = new CL_PARAMS();
                    param.buffer = new byte[PstFaceRecgPicData.iDataLen];
                    System.Array.Clear(param.buffer, 0, PstFaceRecgPicData.iDataLen);
                    Marshal.Copy(PstFaceRecgPicData.pcPicData, param.buffer, 0, PstFaceRecgPicData.iDataLen);
                    param.size = PstFaceRecgPicData.iDataLen;
                    param.type = EM_EVENT_SP_TYPE.EVENT_FACE_RECOGNIZE_PART;
                    // The recognized face structure is kept whole in faceRecgPicDataCV1 for the
                    // consumer.
                    param.faceRecgPicDataCV1 = PstFaceRecgPicData;
                    AddCloudRealLoadPicShowParam(param);
                    m_Params.recognizeCutOutImageNum++;
                }
            }
            else if ((int)EM_CALLBACK_COMMAND_V2.EM_CALLBACK_MANUAL_SNAP == command && bufSize == Marshal.SizeOf(typeof(ManualSnapPicStreamCV1)))
            {
                // A manual snapshot carries only a full picture. It is tagged SNAP_WHOLE like a
                // detection picture but counted in manualSnapImageNum.
                ManualSnapPicStreamCV1 pstManualSnapPicStreamInfo = (ManualSnapPicStreamCV1)Marshal.PtrToStructure(buffer, typeof(ManualSnapPicStreamCV1));
                if (IntPtr.Zero != pstManualSnapPicStreamInfo.pstFullPicData)
                {
                    PicDataCV1 PstFullPicData = (PicDataCV1)Marshal.PtrToStructure(pstManualSnapPicStreamInfo.pstFullPicData, typeof(PicDataCV1));

                    CL_PARAMS param = new CL_PARAMS();
                    param.buffer = new byte[PstFullPicData.iDataLen];
                    System.Array.Clear(param.buffer, 0, PstFullPicData.iDataLen);
                    Marshal.Copy(PstFullPicData.pcPicData, param.buffer, 0, PstFullPicData.iDataLen);
                    param.size = PstFullPicData.iDataLen;
                    param.type = EM_EVENT_SP_TYPE.EVENT_FACE_SNAP_WHOLE;
                    param.picDataCV1 = PstFullPicData;
                    AddCloudRealLoadPicShowParam(param);
                    m_Params.manualSnapImageNum++;
                }
            }
            // The total is rebuilt from the five counters on every call, even when no branch
            // matched. For example, counts of 3, 3, 2, 2 and 1 give 11.
            m_Params.totalImageNum = m_Params.detectFullImageNum + m_Params.detectCutOutImageNum + m_Params.recognizeFullImageNum + m_Params.recognizeCutOutImageNum + m_Params.manualSnapImageNum;
           // Returns 1 whatever the command or size was.
           return 1;
        }
        public void RealDataCallBack(UInt32 realPlayHandle, Int32 dataType, IntPtr buffer, Int32 size, IntPtr user)
        {
            // The listener is optional. When it is set, it gets the handle and data type before
            // the bytes reach the decoder.
            if (null != m_Params.sl_RealPlayDataCb)
            {
                m_Params.sl_RealPlayDataCb(realPlayHandle, dataType);
            }

            // Pushes the raw stream bytes into the PlayPort decoding port; size is cast to uint
            // for the play library.
            PlayClient.PlayMS_InputData(PlayPort, buffer, (uint)size);
        }
        public void PtzRealDataCallBack(UInt32 realPlayHandle, Int32 dataType, IntPtr buffer, Int32 size, IntPtr user)
        {
            // The PTZ preview has no listener and only feeds ptzPlayPort, which keeps its data
            // apart from the main preview.
            PlayClient.PlayMS_InputData(ptzPlayPort, buffer, (uint)size);
        }
        /// <summary>
        /// 本地回放进度回调
        /// </summary>
        /// <param name="playHandle">播放句柄</param>
        /// <param name="totalSize">录像文件总大小</param>
        /// <param name="downLoadSize">已下载大小</param>
        /// <param name="user">用户自定义数据</param>
        public void NetPlaybackPosCallBack(uint playHandle,
            int totalSize, int downLoadSize, IntPtr user)
        {
           

        }
        /// <summary>
        /// 网络播放数据回调
        /// </summary>
        /// <param name="realPlayHandle">录像下载句柄</param>
        /// <param name="dataType">数据类型</param>
        /// <param name="pBuffer">数据</param>
        /// <param name="bufSize">大小</param>
        /// <param name="user">用户</param>
        /// <returns></returns>
        public int NetPlaybackDataCallBack(UInt32 realPlayHandle, Int32 dataType, IntPtr pBuffer,
           Int32 bufSize, IntPtr user)
        {


            return 0;
        }
        /// <summary>
        /// 本地回放的文件结束回调
        /// </summary>
        /// <param name="port">解码端口</param>
        /// <param name="user">用户数据</param>
        public void FileEndCallBack(int port, IntPtr user)
        {
            // Reaching the end of a local file stops local playback from inside the decoder's
            // callback.
            StopLocalPlayback();
            return;

        }
        /// <summary>
        /// 多文件下载位置回调
        /// </summary>
        /// <param name="downLoadHandle">下载句柄</param>
        /// <param name="fileID">下载批次标识，每下载一批加１</param>
        /// <param name="fileTotalSize">文件大小</param>
        /// <param name="downLoadSize">已下载大小</param>
        /// <param name="nError">下载状态错误码</param>
        /// <param name="user">用户自定义数据</param>
        /// <param name="reserved">保留数据</param>
        public void MultiFileDownLoadPosCallBack(Int64 downLoadHandle, UInt32 fileID,
            UInt32 fileTotalSize, UInt32 downLoadSize, Int32 nError, IntPtr user, IntPtr reserved)
        {
            //如果下载完成，关闭下载
            if (UInt32.MaxValue == downLoadSize)
            {
                // A downLoadSize of UInt32.MaxValue marks the end. MessageBox.Show blocks this
                // thread until the box is closed, so StopDownloadMultiFiles runs only after that.
                MessageBox.Show("下载文件完成！");
                StopDownloadMultiFiles();
            }
            else
            {
                // The position is a fraction: 250 of 1000 bytes gives 0.25. The division is done
                // in float, so a fileTotalSize of 0 yields infinity or NaN instead of throwing.
                dowloadMultiFilePos = (float)downLoadSize / fileTotalSize;
            }
            return;
        }
        #endregion
        #region 各种方法函数
        /// <summary>
        /// Each handler is wrapped in a delegate stored in a field, which keeps it reachable while
        /// native code may call it. Calls such as StartRealPlay pass these fields to the SDK, so
        /// they are null until this method has run.
        /// </summary>
        public void InitCallBack()
        {
            _disconnectCallBack = new fDisConnectCallBack(DisConnectCallBack);
            _reconnectCallBack = new fReConnectedCallBack(ReConnectCallBack);
            _realDataCallBack = new fRealplayDataCallBack(RealDataCallBack);
            // The PTZ preview gets its own delegate of the same type so that its data reaches
            // ptzPlayPort, not the main port.
            _realDataCallBackPtz = new fRealplayDataCallBack(PtzRealDataCallBack);
            // One delegate type serves three subscriptions: real-time, offline and ID card. Which
            // field is passed to the SDK decides which handler and queue receive the events.
            _real_analyzeDataCallBack = new fAnalyzeDataCallBack(SubscribeDataCallBack);
            // The cloud picture stream handler uses its own delegate type, since it receives a
            // command and a buffer instead of an event structure.
            _netPicStreamCallBackCV1 = new fNetPicStreamCallBackCV1(NetPicStreamCallBackCV1);
            _offline_analyzeDataCallBack = new fAnalyzeDataCallBack(AnalyzeDataCallBack);
            _fb_idcard_analyzaDataCallBack = new fAnalyzeDataCallBack(IdCardDataCallBack);
            _netPlaybackPosCallBack = new fLoadPosCallBack(NetPlaybackPosCallBack);
            _netPlaybackDataCallBack = new fDataCallBack(NetPlaybackDataCallBack);
            _exportcfg_loadpos_callback = new fLoadPosCallBack(ExportCfg_LoadPosCallBack);
            _importcfg_loadpos_callback = new fLoadPosCallBack(ImportCfg_LoadPosCallBack);
            _fileEndCallback = new fFileEndCallBack(FileEndCallBack);
            _multiFileDownLoadPosCallBack = new fMultiFileDownLoadPosCallBack(MultiFileDownLoadPosCallBack);
            _alarmInfoCallBack = new fAlarmInfoCallBack(AlarmInfoCallBack);
        }
        /// <summary>
        /// Returns the time at fraction fpos between start and end. For 10:00:00 to 10:10:00 with
        /// fpos 0.25, the span is 600 s, 150 s is added, and the result is 10:02:30. An fpos above
        /// 1 or below 0 lands outside the range, and out-of-range fields such as month 0 make the
        /// DateTime constructor throw.
        /// </summary>
        private STU_TIME GetMidTime(STU_TIME start, STU_TIME end, float fpos)
        {
            //转化为时间
            DateTime timeStart = new DateTime((Int32)start.year, (Int32)start.month, (Int32)start.day, (Int32)start.hour, (Int32)start.minute, (Int32)start.second);
            // Both ends are built the same way, with whole seconds only.
            DateTime timeEnd = new DateTime((Int32)end.year, (Int32)end.month, (Int32)end.day, (Int32)end.hour, (Int32)end.minute, (Int32)end.second);

            //求出差值
            double seconds = timeEnd.Subtract(timeStart).TotalSeconds * fpos;

            //求出结果
            DateTime resTime = timeStart.AddSeconds(seconds);

            //返回时间
            STU_TIME ret = new STU_TIME();
            // Only whole fields are copied back, so any fractional second from the multiplication
            // is dropped.
            ret.year = (uint)resTime.Year;
            ret.month = (uint)resTime.Month;
            ret.day = (uint)resTime.Day;
            ret.hour = (uint)resTime.Hour;
            ret.minute = (uint)resTime.Minute;
            ret.second = (uint)resTime.Second;

            return ret;
        }
        /// <summary>
        /// 登陆
        /// </summary>
        /// <param name="ip">ip地址</param>
        /// <param name="port">端口</param>
        /// <param name="username">用户名</param>
        /// <param name="password">密码</param>
        /// <returns></returns>
        public bool Login(string ip, int port, string username, string password)
        {
            // The connection details are stored before the login call, so they stay set even when
            // login fails.
            IP = ip;
            Port = port;
            UserName = username;
            Password = password;
            // errorCode is passed by reference to the login call. The returned handle decides
            // success.
            LoginID = NetClient.Net_LoginDevice(IP, Port, UserName, Password, IntPtr.Zero, ref errorCode);
            // A handle of zero or below means failure; nothing else is set up and false is
            // returned.
            if (0 >= loginID)
            {
                //登陆失败
                return false;
            }
            else
            {
                // After login, the door group week plan is read once into unmanaged memory. Both
                // buffers are freed in finally even if the read or the conversion throws.
                // FreeHGlobal does nothing with IntPtr.Zero, which covers a failed second
                // allocation.
                IntPtr pWeekPlan = IntPtr.Zero;
                // Four bytes hold the length that the configuration call writes back.
                IntPtr pRetLen = Marshal.AllocHGlobal(4);
                try
                {
                    // The buffer is sized from the managed layout of the week plan structure so
                    // that PtrToStructure reads exactly that much.
                    Int32 weekPlanLen = Marshal.SizeOf(typeof(STU_DOOR_CFG_GROUP_WEEK_PLAN));
                    pWeekPlan = Marshal.AllocHGlobal(weekPlanLen);
                    bool bFlag;
                    // Configuration type DOOR_GROUP_WEEK_PLAN at index 0, with 10000 passed as the
                    // wait value.
                    bFlag = GetDeviceCfg((uint)EM_DEVICE_CFG_TYPE.DEVICE_CFG_DOOR_GROUP_WEEK_PLAN, 0, pWeekPlan, (uint)weekPlanLen, pRetLen, 10000);
                    STU_DOOR_CFG_GROUP_WEEK_PLAN temp;
                    temp = (STU_DOOR_CFG_GROUP_WEEK_PLAN)Marshal.PtrToStructure(pWeekPlan, typeof(STU_DOOR_CFG_GROUP_WEEK_PLAN));
                }
                finally
                {
                    Marshal.FreeHGlobal(pWeekPlan);
                    Marshal.FreeHGlobal(pRetLen);
                }
                sdk.cs.netmanager.NetClient.Net_LastError();
                // The final result rests only on LoginID being non-zero.
                if (0 == LoginID)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }
        /// <summary>
        /// 登出
        /// </summary>
        /// <returns></returns>
        public bool Logout()
        {
            //停止录像
            StopRecord();

            //如果正在预览，则关闭预览
            StopRealPlay(ref playPort_realplay);
            // Each preview stops the network stream of its own port.
            StopRealPlay(ref ptzPlayPort);

            //关闭数据分析订阅
            StopRealLoad();

            //关闭离线分析
            StopOfflineLoad();

            //关闭云端侦测，识别，手动抓拍订阅
            StopRealLoadCloud();

            //如果设备在线，用户自己先退出登陆，如果不在线，sdk则释放资源
            if (loginID != 0)
            {
                // Recording is stopped first because StopRecord acts only while playPort_realplay
                // is still positive, and StopRealPlay resets that port to 0. By this point both
                // previews and all three subscriptions are stopped as well.
                NetClient.Net_LogoutDevice(loginID);
                // Clearing the handle makes the later start and talkback methods return false, and
                // makes a second Logout skip the device logout.
                loginID = 0;
            }
            // Always true; the results of the stop calls above are not checked.
            return true;
        }
        /// <summary>
        /// 开始预览
        /// </summary>
        /// <param name="playPort">解码端口</param>
        /// <returns></returns>
        public bool StartRealPlay(IntPtr handle, ref int playPort, EM_REALPLAY_STREAM_TYPE emRealStreamType)
        {
            // Without a login handle nothing is opened and playPort is left as it was.
            if (0 == loginID)
            {
                return false;
            }
            // A port already in use is stopped first. If stopping fails, the new preview is not
            // started.
            if (0 < playPort)
            {
                if (!StopRealPlay(ref playPort))
                {
                    return false;
                }
            }
            #region 启动预览
            //取得解码端口
            PlayClient.PlayMS_GetFreePort(ref playPort);
            // No free decoding port means no preview; playPort stays at 0 or below.
            if (0 >= playPort)
            {
                return false;
            }
            //打开流
            PlayClient.PlayMS_OpenStream(playPort, 50 * 1024 * 1024);
            //设置为实时模式
            PlayClient.PlayMS_SetStreamOpenMode(playPort, 0);
            //开始解码
            PlayClient.PlayMS_Play(playPort, handle);
            // The network stream is requested only after the decoder is playing into the window,
            // so the first data has somewhere to go. Channel 0 is used.
            UInt32 streamID = NetClient.Net_RealPlay(loginID, 0, IntPtr.Zero, emRealStreamType);
            NetClient.Net_LastError();
            // On failure, StopRealPlay releases the decoding port just opened and resets playPort
            // to 0.
            if (0 == streamID)
            {
                StopRealPlay(ref playPort);
                return false;
            }
            
            // The preview on the PTZ port keeps its stream apart from the main one, so
            // StopRealPlay stops the stream of the port it is given.
            if (playPort == ptzPlayPort)
            {
                ptzRealplayID = streamID;
            }
            else
            {
                realplayID = streamID;
            }

            // The data callback is chosen by the window handle. A handle that matches neither
            // PlayHwnd nor PtzPlayHwnd gets no callback, so no data reaches the decoder.
            if(handle == PlayHwnd)
            {
                //实时回调函数
                NetClient.Net_SetRealDataCallBack(streamID, _realDataCallBack, IntPtr.Zero);
            }else if (handle == PtzPlayHwnd)
            {
                NetClient.Net_SetRealDataCallBack(streamID, _realDataCallBackPtz, IntPtr.Zero);
            }
            
            // The delay settings are applied to the port after decoding has started.
            PlayClient.PlayMS_SetDelayTime(playPort, 200, 480);
            #endregion
            return true;
        }
        /// <summary>
        /// 开始对讲
        /// </summary>
        /// <returns></returns>
        public bool StartTalkBack()
        {
            // Talkback needs a login; the returned ID is kept in TalkBackID for the stop, volume
            // and callback calls.
            if (0 == loginID)
            {
                return false;
            }
            // Opens talkback on channel 0 with the main audio stream and the _realAudioCallBack
            // delegate, with 5000 as the wait value.
            TalkBackID = NetClient.Net_StartTalkBack(loginID, 0, EM_REALAUDIO_STREAM_TYPE.EM_A_MAIN_AUDIO, _realAudioCallBack, IntPtr.Zero, 5000, 0);
            if (0 == TalkBackID)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 关闭对讲
        /// </summary>
        /// <returns></returns>
        public bool StopTalkBack()
        {
            if (0 == loginID)
            {
                return false;
            }
            // The stored ID is passed to the SDK as it is, and a failure returns false.
            if (!NetClient.Net_StopTalkBack(TalkBackID))
            {
                return false;
            }
            // The ID is cleared only after a successful stop, so a failed stop leaves it set for
            // another try.
            TalkBackID = 0;
            return true;
        }
        /// <summary>
        /// 设置对讲回调
        /// </summary>
        /// <returns></returns>
        public bool SetTalkBackCallBack()
        {
            if (0 == loginID)
            {
                return false;
            }
            // Both setters need an open talkback session, so they return false while TalkBackID is
            // 0.
            if (0 == TalkBackID)
            {
                return false;
            }
            if (!NetClient.Net_SetTalkBackCallBack(TalkBackID, _realAudioCallBack, IntPtr.Zero))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 设置对讲音量
        /// </summary>
        /// <param name="volLevel"></param>
        /// <returns></returns>
        public bool SetTalkBackVolume(int volLevel)
        {
            if (0 == loginID)
            {
                return false;
            }
            if (0 == TalkBackID)
            {
                return false;
            }
            // The volume level is passed through unchanged to the SDK.
            if (!NetClient.Net_SetTalkBackVolume(TalkBackID, volLevel))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 开启数据录像
        /// </summary>
        /// <returns></returns>
        public bool StartRecord()
        {
            // Only the main preview port can record. The file is named recordDir plus fourteen
            // digits of local year, month, day, hour, minute and second plus .rav, so two
            // recordings started within the same second get the same path.
            if (0 < playPort_realplay)
            {
                string strPath = string.Format("{0}\\{1}.rav", m_Params.recordDir, DateTime.Now.ToString("yyyyMMddHHmmss"));
                if (!PlayClient.PlayMS_StartDataRecord(playPort_realplay, strPath, 0))
                {
                    return false;
                }
                // isRecord is set only after the play library accepts the start, and StopRecord
                // relies on it.
                isRecord = true;
                return true;
            }
            else
            {
                // Without a preview there is nothing to record, so the flag is cleared and false
                // is returned.
                isRecord = false;
                return false;
            }
        }
        /// <summary>
        /// 关闭数据录像
        /// </summary>
        /// <returns></returns>
        public bool StopRecord()
        {
            // The stop is sent only while a preview is open and recording is flagged. Every other
            // case returns true, so Logout can call this method unconditionally.
            if (0 < playPort_realplay && isRecord)
            {
                if (!PlayClient.PlayMS_StopDataRecord(playPort_realplay))
                {
                    return false;
                }
                // Clearing the flag only after a successful stop lets a failed stop be retried.
                isRecord = false;
                return true;
            }
            else
            {
                isRecord = false;
                return true;
            }
        }
        /// <summary>
        /// 停止实时预览
        /// </summary>
        /// <param name="playPort">解码端口</param>
        /// <returns></returns>
        public bool StopRealPlay(ref Int32 playPort)
        {
            // Whether this is the PTZ port has to be decided before playPort is reset to 0,
            // because after that the comparison would fail. When the caller passes ptzPlayPort
            // itself by ref, the two compare equal and resetting playPort also clears ptzPlayPort.
            bool ptz = 0 < playPort && playPort == ptzPlayPort;
            if (0 < playPort)
            {
                // The decoder is stopped before its stream is closed and its source buffer reset,
                // and the port is then marked free with 0.
                PlayClient.PlayMS_Stop(playPort);
                PlayClient.PlayMS_CloseStream(playPort);
                PlayClient.PlayMS_ResetSourceBuffer(playPort);
                playPort = 0;
            }
            // The PTZ port stops the PTZ preview's network stream, any other port the main one.
            UInt32 streamID = ptz ? ptzRealplayID : realplayID;
            // A stream ID of 0 means no network stream is open. The decoder side has already been
            // cleaned up above.
            if (0 != streamID)
            {
                // If the SDK refuses to stop, false is returned and the stream ID is kept, while
                // playPort is already 0.
                if (!NetClient.Net_StopRealPlay(streamID))
                {
                    return false;
                }
                if (ptz)
                {
                    ptzRealplayID = 0;
                }
                else
                {
                    realplayID = 0;
                }
            }
            // Returns true once the decoder is released and any stored stream has been stopped.
            return true;
        }
        #endregion
    }
}
