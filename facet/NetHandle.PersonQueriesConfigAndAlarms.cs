/*
 * Wraps a set of device SDK calls behind this handle's login session and turns raw alarm buffers
 * into readable fields. The SDK wrappers, except the four event-subscribe ones, first check the
 * login ID and return false without reaching the SDK when it is 0. Start methods that take an SDK
 * delegate and a user pointer hand both to the SDK, and the matching Stop methods take a uint
 * handle. AlarmInfoCallBack reads one alarm struct chosen by event type into a time, an event
 * name, a state label and a description, then passes them to the alarm callback stored in
 * m_Params. Net_SendAndRevceive sends a request string through the RPC transfer call in unmanaged
 * memory and decodes the UTF-8 reply up to its first NUL.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace facet
{
    public partial class NetHandle
    {
        /// <summary>
        /// Fetches a face image for the request in inParam, with the SDK writing its result into
        /// outParam through the ref.
        /// </summary>
        public bool GetFaceImage(ref sdk.cs.netmanager.STU_FACE_IMAGE_GET_IN_PARAM inParam, ref sdk.cs.netmanager.STU_FACE_IMAGE_GET_OUT_PARAM outParam)
        {
            // A login ID of 0 means there is no session, so false comes back before the SDK is
            // touched and outParam keeps what the caller passed in.
            if (loginID == 0)
            {
                return false;
            }
            return sdk.cs.netmanager.NetClient.Net_GetFaceImage(loginID, ref inParam, ref outParam);
        }

        /// <summary>
        /// Looks up a person by token under the current login. Like the other query wrappers, the
        /// in-struct goes in and the SDK fills the out-struct.
        /// </summary>
        public bool GetPersonInfoByToken(ref sdk.cs.netmanager.STU_PERSON_INFO_GET_BYTOKEN_IN_PARAM inParam, ref sdk.cs.netmanager.STU_PERSON_INFO_GET_BYTOKEN_OUT_PARAM outParam)
        {
            if (LoginID == 0)
            {
                return false;
            }

            return sdk.cs.netmanager.NetClient.Net_GetPersonInfoByToken(loginID, ref inParam, ref outParam);
        }

        /// <summary>
        /// Looks up a person by ID, with the same in/out struct pattern and the same login-0
        /// refusal as the token lookup.
        /// </summary>
        public bool GetPersonInfoByID(ref sdk.cs.netmanager.STU_PERSON_INFO_GET_BYID_IN_PARAM inParam, ref sdk.cs.netmanager.STU_PERSON_INFO_GET_BYID_OUT_PARAM outParam)
        {
            if (LoginID == 0)
            {
                return false;
            }

            return sdk.cs.netmanager.NetClient.Net_GetPersonInfoByID(loginID, ref inParam, ref outParam);
        }


        /// <summary>
        /// Queries face image info. outParam is meaningful only when the SDK call itself returns
        /// true.
        /// </summary>
        public bool GetFaceImageInfo(ref sdk.cs.netmanager.STU_FACE_IMAGE_INFO_GET_IN_PARAM inParam, ref sdk.cs.netmanager.STU_FACE_IMAGE_INFO_GET_OUT_PARAM outParam)
        {
            if (LoginID == 0)
            {
                return false;
            }

            return sdk.cs.netmanager.NetClient.Net_GetFaceImageInfo(loginID, ref inParam, ref outParam);
        }

        public bool CheckPersonNameSuffix(ref sdk.cs.netmanager.STU_PERSON_NAME_CHECK_IN_PARAM inParam, ref sdk.cs.netmanager.STU_PERSON_NAME_CHECK_OUT_PARAM outParam)
        {
            if (LoginID == 0)
            {
                return false;
            }

            return sdk.cs.netmanager.NetClient.Net_CheckPersonNameSuffix(loginID, ref inParam, ref outParam);
        }

        /// <summary>
        /// Opens a face-recognition record search. The SDK writes a find instance value into
        /// findInstance, and GetFaceRecognitionRecordCount and CloseFindFaceRecognitionRecord take
        /// that same value.
        /// </summary>
        public bool PreFindFaceRecognitionRecord(ref uint findInstance)
        {
            if (LoginID == 0)
            {
                return false;
            }
            return sdk.cs.netmanager.NetClient.Net_PreFindFaceRecognitionRecord(loginID, ref findInstance);
        }

        /// <summary>
        /// Runs the search described by inParam under the current login, and the SDK fills
        /// outParam.
        /// </summary>
        public bool StartFindFaceRecognitionRecord(ref sdk.cs.netmanager.STU_FACE_REC_REC_FIND_IN_PARAM inParam, ref sdk.cs.netmanager.STU_FACE_REC_REC_FIND_OUT_PARAM outParam)
        {
            if (LoginID == 0)
            {
                return false;
            }
            return sdk.cs.netmanager.NetClient.Net_StartFindFaceRecognitionRecord(loginID, ref inParam, ref outParam);
        }

        /// <summary>
        /// Releases a find instance obtained from PreFindFaceRecognitionRecord. With no login it
        /// returns false and releases nothing.
        /// </summary>
        public bool CloseFindFaceRecognitionRecord(uint findInstance)
        {
            if (LoginID == 0)
            {
                return false;
            }
            return sdk.cs.netmanager.NetClient.Net_CloseFindFaceRecognitionRecord(loginID, findInstance);
        }

        /// <summary>
        /// Result records are written to outPtr, a raw buffer the caller allocates and frees. Its
        /// size is not checked here, so it must fit whatever inParam requests.
        /// </summary>
        public bool GetFaceRecognitionRecordResult(ref sdk.cs.netmanager.STU_FACE_REC_REC_FIND_RESULT_IN_PARAM inParam, IntPtr outPtr)
        {
            if (LoginID == 0)
            {
                return false;
            }
            return sdk.cs.netmanager.NetClient.Net_GetFaceRecognitionRecordResult(loginID, ref inParam, outPtr);
        }

        /// <summary>
        /// The SDK writes the number of records for findInstance into recordCount, which is left
        /// unchanged when the login check fails.
        /// </summary>
        public bool GetFaceRecognitionRecordCount(uint findInstance, ref uint recordCount)
        {
            if (LoginID == 0)
            {
                return false;
            }
            return sdk.cs.netmanager.NetClient.Net_GetFaceRecognitionRecordCount(loginID, findInstance, ref recordCount);
        }

        /// <summary>
        /// Runs a one-off face recognition on the data in inParam and returns the SDK's result in
        /// outParam.
        /// </summary>
        public bool StaticFaceRecognize(ref sdk.cs.netmanager.STU_FACE_RECOGNIZE_STATIC_IN_PARAM inParam, ref sdk.cs.netmanager.STU_FACE_RECOGNIZE_STATIC_OUT_PARAM outParam)
        {
            if (LoginID == 0)
            { 
                return false;
            }
            return sdk.cs.netmanager.NetClient.Net_StaticFaceRecognize(loginID, ref inParam, ref outParam);
        }

        /// <summary>
        /// Registers cbFaceExtInfo with the SDK and passes user through untouched. The caller must
        /// keep the delegate referenced while the SDK may call it, or the garbage collector can
        /// reclaim it.
        /// </summary>
        public bool StartLoadFaceExtractInfo(sdk.cs.netmanager.fFaceFeatureExtInfoCallBack cbFaceExtInfo, IntPtr user)
        {
            if (LoginID == 0)
            {
                return false;
            }
            return sdk.cs.netmanager.NetClient.Net_StartLoadFaceExtractInfo(loginID, cbFaceExtInfo, user);
        }

        /// <summary>
        /// Only the handle reaches the SDK, yet a login ID of 0 still makes this return false
        /// without stopping anything.
        /// </summary>
        public bool StopLoadFaceExtractInfo(uint handle)
        {
            if (LoginID == 0)
            {
                return false;
            }
            return sdk.cs.netmanager.NetClient.Net_StopLoadFaceExtractInfo(handle);
        }

        /// <summary>
        /// Same registration pattern as StartLoadFaceExtractInfo, with the face-delete delegate.
        /// The delegate must likewise stay alive while registered.
        /// </summary>
        public bool StartLoadFaceDeleteInfo(sdk.cs.netmanager.fFaceDeleteInfoCallBack cbFaceDeleteInfo, IntPtr user)
        {
            if (LoginID == 0)
            {
                return false;
            }
            return sdk.cs.netmanager.NetClient.Net_StartLoadFaceDeleteInfo(loginID, cbFaceDeleteInfo, user);
        }

        public bool StopLoadFaceDeleteInfo(uint handle)
        {
            if (LoginID == 0)
            {
                return false;
            }
            return sdk.cs.netmanager.NetClient.Net_StopLoadFaceDeleteInfo(handle);
        }

        /// <summary>
        /// cfgTable is passed to the SDK as given, next to the login, the delegate and the user
        /// pointer.
        /// </summary>
        public bool StartLoadCfgModifyInfo(string cfgTable, sdk.cs.netmanager.fCfgModifyInfoCallBack cbCfgModifyInfo, IntPtr user)
        {
            if (LoginID == 0)
            {
                return false;
            }
            return sdk.cs.netmanager.NetClient.Net_StartLoadCfgModifyInfo(loginID, cfgTable, cbCfgModifyInfo, user);
        }

        public bool StopLoadCfgModifyInfo(uint handle)
        {
            if (LoginID == 0)
            {
                return false;
            }
            return sdk.cs.netmanager.NetClient.Net_StopLoadCfgModifyInfo(handle);
        }

        /// <summary>
        /// Registers the QR code delegate for one channel. That channel number is passed through
        /// unchecked.
        /// </summary>
        public bool StartLoadQRCodeInfo(int channel, sdk.cs.netmanager.fQRCodeInfoCallBack cbQRCodeInfo, IntPtr user)
        {
            if (LoginID == 0)
            {
                return false;
            }
            return sdk.cs.netmanager.NetClient.Net_StartLoadQRCodeInfo(loginID, channel, cbQRCodeInfo, user);
        }

        public bool StopLoadQRCodeInfo(uint handle)
        {
            if (LoginID == 0)
            {
                return false;
            }
            return sdk.cs.netmanager.NetClient.Net_StopLoadQRCodeInfo(handle);
        }

      /// <summary>
      /// Uses a find instance like the record count above, writing the SDK's count into
      /// personCount.
      /// </summary>
      public bool GetPersonCount(uint findInstance, ref uint personCount)
        {
            if (LoginID == 0)
            {
                return false;
            }
            return sdk.cs.netmanager.NetClient.Net_GetPersonCount(loginID, findInstance, ref personCount);
        }

        /// <summary>
        /// Reads the configuration block selected by command and channel into outBuffer, which
        /// holds outBufferSize bytes. bytesReturned is a pointer the SDK may fill. waitTime
        /// defaults to 10000 and is passed as is.
        /// </summary>
        public bool GetDeviceCfg(uint command, int channel, IntPtr outBuffer, uint outBufferSize, IntPtr bytesReturned, int waitTime = 10000)
        {
            if (LoginID == 0)
            {
                return false;
            }
            return sdk.cs.netmanager.NetClient.Net_GetDeviceCfg(loginID, command, channel, outBuffer, outBufferSize, bytesReturned, waitTime);
        }

        /// <summary>
        /// Sends a configuration block to the device. outBuffer here carries the data going out,
        /// outBufferSize bytes long, and waitTime defaults to 10000 as in the read.
        /// </summary>
        public bool SetDeviceCfg(uint command, int channel, IntPtr outBuffer, uint outBufferSize, int waitTime = 10000)
        {
            if (LoginID == 0)
            {
                return false;
            }
            return sdk.cs.netmanager.NetClient.Net_SetDeviceCfg(loginID, command, channel, outBuffer, outBufferSize, waitTime);
        }

        /// <summary>
        /// Decodes one alarm from the SDK. The event type picks the struct that pBuffer is read as,
        /// so pBuffer must hold at least that struct. Each branch sets time and szAlarmEvent, and
        /// sets state and szDescribe where its struct has matching fields.
        /// </summary>
        public void AlarmInfoCallBack(uint lAlarmHandle, uint _dwAlarmEvent, IntPtr pBuffer, uint dwBufSzie, IntPtr dwUser)
        {
            // These defaults go out for any event type without a branch below. time is 0 ticks,
            // midnight on 1 January of year 1, the three strings stay empty, and the callback
            // still fires.
            DateTime time = new DateTime(0);
            string szAlarmEvent = "";
            string state = "";
            string szDescribe = "";

            // The raw uint is cast straight to the enum, so an unlisted value matches no branch
            // and keeps the defaults.
            sdk.cs.netmanager.EM_ALARM_EVENT_TYPE AlarmEvent = (sdk.cs.netmanager.EM_ALARM_EVENT_TYPE)_dwAlarmEvent;
            if (AlarmEvent == sdk.cs.netmanager.EM_ALARM_EVENT_TYPE.ALARM_EVENT_SYSTEM_WORKING_STATE)
            {
                sdk.cs.netmanager.STU_ALARM_EVENT_SYSTEM_WORKING_STATE sys_work_state_struct = (sdk.cs.netmanager.STU_ALARM_EVENT_SYSTEM_WORKING_STATE)Marshal.PtrToStructure(pBuffer, typeof(sdk.cs.netmanager.STU_ALARM_EVENT_SYSTEM_WORKING_STATE));

                // Every field must lie in DateTime's range (month 1–12, millisecond 0–999 and so
                // on). Otherwise the constructor throws ArgumentOutOfRangeException, which leaves
                // this method before the callback runs.
                time = new DateTime((int)sys_work_state_struct.stuTime.year, (int)sys_work_state_struct.stuTime.month, (int)sys_work_state_struct.stuTime.day, (int)sys_work_state_struct.stuTime.hour, (int)sys_work_state_struct.stuTime.minute, (int)sys_work_state_struct.stuTime.second, (int)sys_work_state_struct.stuTime.millisecond);

                szAlarmEvent = sys_work_state_struct.szEvent;

                // emState maps to one of four fixed labels. Any value other than UNKNOWN, ACTIVE
                // or STANDBY, including one outside the enum, takes the last label.
                if (sys_work_state_struct.emState == sdk.cs.netmanager.EM_SYSTEM_WORKING_STATE.UNKNOWN)
                {
                    state = "系统状态未知";
                }
                else if (sys_work_state_struct.emState == sdk.cs.netmanager.EM_SYSTEM_WORKING_STATE.ACTIVE)
                {
                    state = "系统处于激活状态";
                }
                else if (sys_work_state_struct.emState == sdk.cs.netmanager.EM_SYSTEM_WORKING_STATE.STANDBY)
                {
                    state = "系统处于等待状态";
                }
                else
                {
                    state = "系统处于工装状态";
                }
            }
            else if (AlarmEvent == sdk.cs.netmanager.EM_ALARM_EVENT_TYPE.ALARM_EVENT_SYSTEM_UPGARDE)
            {
                sdk.cs.netmanager.STU_ALARM_EVENT_SYSTEM_UPGRADE sys_upgrade = (sdk.cs.netmanager.STU_ALARM_EVENT_SYSTEM_UPGRADE)Marshal.PtrToStructure(pBuffer, typeof(sdk.cs.netmanager.STU_ALARM_EVENT_SYSTEM_UPGRADE));

                time = new DateTime((int)sys_upgrade.stuTime.year, (int)sys_upgrade.stuTime.month, (int)sys_upgrade.stuTime.day, (int)sys_upgrade.stuTime.hour, (int)sys_upgrade.stuTime.minute, (int)sys_upgrade.stuTime.second, (int)sys_upgrade.stuTime.millisecond);

                szAlarmEvent = sys_upgrade.szEvent;

                // Any status that is not UNKNOWN, PRE, SUCCESS or FAIL falls through to the final
                // label.
                if (sys_upgrade.emState == sdk.cs.netmanager.EM_SYS_UPGRADE_STATUS.UNKNOWN)
                {
                    state = "升级处于未知状态";
                }
                else if (sys_upgrade.emState == sdk.cs.netmanager.EM_SYS_UPGRADE_STATUS.PRE)
                {
                    state = "升级处于预升级状态";
                }
                else if (sys_upgrade.emState == sdk.cs.netmanager.EM_SYS_UPGRADE_STATUS.SUCCESS)
                {
                    state = "升级成功";
                }
                else if (sys_upgrade.emState == sdk.cs.netmanager.EM_SYS_UPGRADE_STATUS.FAIL)
                {
                    state = "升级失败";
                }
                else
                {
                    state = "升级取消";
                }
            }
            else if (AlarmEvent == sdk.cs.netmanager.EM_ALARM_EVENT_TYPE.ALARM_EVENT_SYSTEM_RESET)
            {
                // A reset carries only a time and an event name, so state and szDescribe stay
                // empty.
                sdk.cs.netmanager.STU_ALARM_EVENT_SYSTEM_RESET sys_reset = (sdk.cs.netmanager.STU_ALARM_EVENT_SYSTEM_RESET)Marshal.PtrToStructure(pBuffer, typeof(sdk.cs.netmanager.STU_ALARM_EVENT_SYSTEM_RESET));

                time = new DateTime((int)sys_reset.stuTime.year, (int)sys_reset.stuTime.month, (int)sys_reset.stuTime.day, (int)sys_reset.stuTime.hour, (int)sys_reset.stuTime.minute, (int)sys_reset.stuTime.second, (int)sys_reset.stuTime.millisecond);

                szAlarmEvent = sys_reset.szEvent;
            }
            else if (AlarmEvent == sdk.cs.netmanager.EM_ALARM_EVENT_TYPE.ALARM_EVENT_NET_ABORT)
            {
                sdk.cs.netmanager.STU_ALARM_EVENT_NET_ABORT net_abort = (sdk.cs.netmanager.STU_ALARM_EVENT_NET_ABORT)Marshal.PtrToStructure(pBuffer, typeof(sdk.cs.netmanager.STU_ALARM_EVENT_NET_ABORT));

                time = new DateTime((int)net_abort.stuTime.year, (int)net_abort.stuTime.month, (int)net_abort.stuTime.day, (int)net_abort.stuTime.hour, (int)net_abort.stuTime.minute, (int)net_abort.stuTime.second, (int)net_abort.stuTime.millisecond);

                szAlarmEvent = net_abort.szEvent;
                // bStart chooses between two fixed labels. The description stays empty for this
                // event.
                state = net_abort.bStart ? "开始" : "结束";
            }
            else if (AlarmEvent == sdk.cs.netmanager.EM_ALARM_EVENT_TYPE.ALARM_EVENT_NET_IP_CONFLICT)
            {
                sdk.cs.netmanager.STU_ALARM_EVENT_NET_IP_CONFLICT net_Ip_Conflict = (sdk.cs.netmanager.STU_ALARM_EVENT_NET_IP_CONFLICT)Marshal.PtrToStructure(pBuffer, typeof(sdk.cs.netmanager.STU_ALARM_EVENT_NET_IP_CONFLICT));

                time = new DateTime((int)net_Ip_Conflict.stuTime.year, (int)net_Ip_Conflict.stuTime.month, (int)net_Ip_Conflict.stuTime.day, (int)net_Ip_Conflict.stuTime.hour, (int)net_Ip_Conflict.stuTime.minute, (int)net_Ip_Conflict.stuTime.second, (int)net_Ip_Conflict.stuTime.millisecond);

                szAlarmEvent = net_Ip_Conflict.szEvent;
                state = net_Ip_Conflict.bStart ? "开始" : "结束";
                // The description joins the adapter name and the conflicting IP with fixed labels.
                // The MAC branch below does the same with the MAC address.
                szDescribe = "网络适配器名称:" + net_Ip_Conflict.szAdapter + " 冲突的IP地址:" + net_Ip_Conflict.szIP;
            }
            else if (AlarmEvent == sdk.cs.netmanager.EM_ALARM_EVENT_TYPE.ALARM_EVENT_NET_MAC_CONFLICT)
            {
                sdk.cs.netmanager.STU_ALARM_EVENT_NET_MAC_CONFLICT net_mac_conflict = (sdk.cs.netmanager.STU_ALARM_EVENT_NET_MAC_CONFLICT)Marshal.PtrToStructure(pBuffer, typeof(sdk.cs.netmanager.STU_ALARM_EVENT_NET_MAC_CONFLICT));

                time = new DateTime((int)net_mac_conflict.stuTime.year, (int)net_mac_conflict.stuTime.month, (int)net_mac_conflict.stuTime.day, (int)net_mac_conflict.stuTime.hour, (int)net_mac_conflict.stuTime.minute, (int)net_mac_conflict.stuTime.second, (int)net_mac_conflict.stuTime.millisecond);

                szAlarmEvent = net_mac_conflict.szEvent;
                state = net_mac_conflict.bStart ? "开始" : "结束";
                szDescribe = "网络适配器名称:" + net_mac_conflict.szAdapter + " 冲突的MAC地址:" + net_mac_conflict.szMac;
            }
            else if(AlarmEvent == sdk.cs.netmanager.EM_ALARM_EVENT_TYPE.ALARM_EVENT_NET_CFG_CHANGE)
            {
                sdk.cs.netmanager.STU_ALARM_EVENT_NET_CFG_CHANGE net_cfg_change = (sdk.cs.netmanager.STU_ALARM_EVENT_NET_CFG_CHANGE)Marshal.PtrToStructure(pBuffer, typeof(sdk.cs.netmanager.STU_ALARM_EVENT_NET_CFG_CHANGE));

                time = new DateTime((int)net_cfg_change.stuTime.year, (int)net_cfg_change.stuTime.month, (int)net_cfg_change.stuTime.day, (int)net_cfg_change.stuTime.hour, (int)net_cfg_change.stuTime.minute, (int)net_cfg_change.stuTime.second, (int)net_cfg_change.stuTime.millisecond);

                szAlarmEvent = net_cfg_change.szEvent;
                // A configuration change has no start/stop flag, so state stays empty and only the
                // adapter and item name go into the description.
                szDescribe = "网络适配器名称:" + net_cfg_change.szAdapter + " 变更类型名称:" + net_cfg_change.szItem;
            }
            else if(AlarmEvent == sdk.cs.netmanager.EM_ALARM_EVENT_TYPE.ALARM_EVENT_DOOR_TAMPER)
            {
                sdk.cs.netmanager.STU_ALARM_EVENT_DOOR_TAMPER door_tamper = (sdk.cs.netmanager.STU_ALARM_EVENT_DOOR_TAMPER)Marshal.PtrToStructure(pBuffer, typeof(sdk.cs.netmanager.STU_ALARM_EVENT_DOOR_TAMPER));

                time = new DateTime((int)door_tamper.stuTime.year, (int)door_tamper.stuTime.month, (int)door_tamper.stuTime.day, (int)door_tamper.stuTime.hour, (int)door_tamper.stuTime.minute, (int)door_tamper.stuTime.second, (int)door_tamper.stuTime.millisecond);

                szAlarmEvent = door_tamper.szEvent;
                // The false label here differs from the one the network events use, so the same
                // bStart value reads differently by event group.
                state = door_tamper.bStart ? "开始" : "停止";
                szDescribe = "门禁通道号:" + door_tamper.nChannel.ToString();
            }
            else if(AlarmEvent == sdk.cs.netmanager.EM_ALARM_EVENT_TYPE.ALARM_EVENT_DOOR_BLACK_LIST)
            {
                sdk.cs.netmanager.STU_ALARM_EVENT_DOOR_BLACK_LIST door_black_list = (sdk.cs.netmanager.STU_ALARM_EVENT_DOOR_BLACK_LIST)Marshal.PtrToStructure(pBuffer, typeof(sdk.cs.netmanager.STU_ALARM_EVENT_DOOR_BLACK_LIST));

                time = new DateTime((int)door_black_list.stuTime.year, (int)door_black_list.stuTime.month, (int)door_black_list.stuTime.day, (int)door_black_list.stuTime.hour, (int)door_black_list.stuTime.minute, (int)door_black_list.stuTime.second, (int)door_black_list.stuTime.millisecond);

                szAlarmEvent = door_black_list.szEvent;

                // The access-type, person-type and sex chains have no final else. A value not
                // listed leaves that label empty, not a default.
                string szAccessType = "";
                if (door_black_list.emAccessType == sdk.cs.netmanager.EM_DOOR_ACCESS_TYPE.DOOR_ACCESS_TYPE_UNKNOWN)
                {
                    szAccessType = "未知方式";
                }
                else if (door_black_list.emAccessType == sdk.cs.netmanager.EM_DOOR_ACCESS_TYPE.DOOR_ACCESS_TYPE_FACE)
                {
                    szAccessType = "刷脸通行";
                }
                else if (door_black_list.emAccessType == sdk.cs.netmanager.EM_DOOR_ACCESS_TYPE.DOOR_ACCESS_TYPE_CARD)
                {
                    szAccessType = "刷卡通行";
                }

                string szPersonType = "";
                if (door_black_list.stuPerson.emType == sdk.cs.netmanager.EM_DOOR_PERSON_TYPE.DOOR_PERSON_TYPE_UNKNOWN)
                {
                    szPersonType = "未知人员";
                }
                else if (door_black_list.stuPerson.emType == sdk.cs.netmanager.EM_DOOR_PERSON_TYPE.DOOR_PERSON_TYPE_DEFAULT)
                {
                    szPersonType = "默认内部人员";
                }
                else if (door_black_list.stuPerson.emType == sdk.cs.netmanager.EM_DOOR_PERSON_TYPE.DOOR_PERSON_TYPE_GUEST)
                {
                    szPersonType = "访客人员";
                }
                else if (door_black_list.stuPerson.emType == sdk.cs.netmanager.EM_DOOR_PERSON_TYPE.DOOR_PERSON_TYPE_BLACK_LIST)
                {
                    szPersonType = "黑名单人员";
                }

                string szsex = "";
                if (door_black_list.stuPerson.emSex == sdk.cs.netmanager.EM_SEX_TYPE.UNKNOWN)
                {
                    szsex = "未知";
                }
                else if (door_black_list.stuPerson.emSex == sdk.cs.netmanager.EM_SEX_TYPE.MALE)
                {
                    szsex = " 男性";
                }
                else if (door_black_list.stuPerson.emSex == sdk.cs.netmanager.EM_SEX_TYPE.FEMALE)
                {
                    szsex = "女性";
                }

                // The description is built from fixed labels, each followed by a value. For
                // example, nChannel 3 with face access starts the text as "门禁通道号:3 门禁访问方式:刷脸通行"
                // and then lists the name, code, group, person type and sex.
                szDescribe = "门禁通道号:" + door_black_list.nChannel.ToString() + " 门禁访问方式:" + szAccessType + " 人员姓名:" + door_black_list.stuPerson.szName + " 证件编号:" + door_black_list.stuPerson.szCode + " 所属组名称:" + door_black_list.stuPerson.szGroupName + " 人员类型:" + szPersonType + " 性别:" + szsex;
            }
            else if (AlarmEvent == sdk.cs.netmanager.EM_ALARM_EVENT_TYPE.ALARM_EVENT_DOOR_COERCE)
            {
                // The coercion struct is read like the block-list one, but it has no access type
                // and carries a card number instead.
                sdk.cs.netmanager.STU_ALARM_EVENT_DOOR_COERCE door_coerce = (sdk.cs.netmanager.STU_ALARM_EVENT_DOOR_COERCE)Marshal.PtrToStructure(pBuffer, typeof(sdk.cs.netmanager.STU_ALARM_EVENT_DOOR_COERCE));

                time = new DateTime((int)door_coerce.stuTime.year, (int)door_coerce.stuTime.month, (int)door_coerce.stuTime.day, (int)door_coerce.stuTime.hour, (int)door_coerce.stuTime.minute, (int)door_coerce.stuTime.second, (int)door_coerce.stuTime.millisecond);

                szAlarmEvent = door_coerce.szEvent;

                string szPersonType = "";
                if (door_coerce.stuPerson.emType == sdk.cs.netmanager.EM_DOOR_PERSON_TYPE.DOOR_PERSON_TYPE_UNKNOWN)
                {
                    szPersonType = "未知人员";
                }
                else if (door_coerce.stuPerson.emType == sdk.cs.netmanager.EM_DOOR_PERSON_TYPE.DOOR_PERSON_TYPE_DEFAULT)
                {
                    szPersonType = "默认内部人员";
                }
                else if (door_coerce.stuPerson.emType == sdk.cs.netmanager.EM_DOOR_PERSON_TYPE.DOOR_PERSON_TYPE_GUEST)
                {
                    szPersonType = "访客人员";
                }
                else if (door_coerce.stuPerson.emType == sdk.cs.netmanager.EM_DOOR_PERSON_TYPE.DOOR_PERSON_TYPE_BLACK_LIST)
                {
                    szPersonType = "黑名单人员";
                }

                string szsex = "";
                if (door_coerce.stuPerson.emSex == sdk.cs.netmanager.EM_SEX_TYPE.UNKNOWN)
                {
                    szsex = "未知";
                }
                else if (door_coerce.stuPerson.emSex == sdk.cs.netmanager.EM_SEX_TYPE.MALE)
                {
                    szsex = " 男性";
                }
                else if (door_coerce.stuPerson.emSex == sdk.cs.netmanager.EM_SEX_TYPE.FEMALE)
                {
                    szsex = "女性";
                }

                // Same layout as the block-list description, with the card number in place of the
                // access type.
                szDescribe = "门禁通道号:" + door_coerce.nChannel.ToString() + " 卡号:" + door_coerce.szCardNo + " 人员姓名:" + door_coerce.stuPerson.szName + " 证件编号:" + door_coerce.stuPerson.szCode + " 所属组名称:" + door_coerce.stuPerson.szGroupName + " 人员类型:" + szPersonType + " 性别:" + szsex;
            }
            else if(AlarmEvent == sdk.cs.netmanager.EM_ALARM_EVENT_TYPE.ALARM_EVENT_DOOR_OPEN_HOLD)
            {
                sdk.cs.netmanager.STU_ALARM_EVENT_DOOR_OPEN_HOLD door_open_hold = (sdk.cs.netmanager.STU_ALARM_EVENT_DOOR_OPEN_HOLD)Marshal.PtrToStructure(pBuffer, typeof(sdk.cs.netmanager.STU_ALARM_EVENT_DOOR_OPEN_HOLD));

                time = new DateTime((int)door_open_hold.stuTime.year, (int)door_open_hold.stuTime.month, (int)door_open_hold.stuTime.day, (int)door_open_hold.stuTime.hour, (int)door_open_hold.stuTime.minute, (int)door_open_hold.stuTime.second, (int)door_open_hold.stuTime.millisecond);

                szAlarmEvent = door_open_hold.szEvent;
                // Same start/stop labels as the tamper event, and likewise the description holds
                // only the channel number.
                state = door_open_hold.bStart ? "开始" : "停止";
                szDescribe = "门禁通道号:" + door_open_hold.nChannel.ToString();
            }

            // The stored callback is invoked only after the chosen branch has run. With none set,
            // the decoded alarm is discarded.
            if(m_Params.sl_fAlarmInfoCb != null)
            {
                m_Params.sl_fAlarmInfoCb(time, AlarmEvent, szAlarmEvent, state, szDescribe);
            }
        }

        /// <summary>
        /// Forwards the image event to the stored callback if one is set, and otherwise does
        /// nothing.
        /// </summary>
        public void ShowRealLoadFaceImage(sdk.cs.netmanager.EM_EVENT_SP_TYPE type, string filename, NetHandle.RL_PARAMS rlp)
        {
            if(m_Params.sl_ShowRealLoadFaceImageCb != null)
            {
                m_Params.sl_ShowRealLoadFaceImageCb(type, filename, rlp);
            }
        }

        /// <summary>
        /// Opens an alarm subscription using this handle's _alarmInfoCallBack and user.
        /// EventSubscribe, UnEventSubscribe and StopEventSubscribe take the returned handle.
        /// LoginID is passed without a check for 0.
        /// </summary>
        public UInt32 StartEventSubscribe(IntPtr user, UInt32 dwWaitTime = 3000)
        {
            return sdk.cs.netmanager.NetClient.Net_StartEventSubscribe(LoginID, _alarmInfoCallBack, user, dwWaitTime);
        }

        /// <summary>
        /// Adds one channel and type to the subscription open under lAlarmHandle. dwWaitTime
        /// defaults to 3000.
        /// </summary>
        public bool EventSubscribe(uint lAlarmHandle, int nChannelID, int nType, uint dwWaitTime = 3000)
        {
            return sdk.cs.netmanager.NetClient.Net_EventSubscribe(lAlarmHandle, nChannelID, nType, dwWaitTime);
        }

        /// <summary>
        /// Removes a channel and type previously added with EventSubscribe on the same handle.
        /// </summary>
        public bool UnEventSubscribe(uint lAlarmHandle, int nChannelID, int nType)
        {
            return sdk.cs.netmanager.NetClient.Net_UnEventSubscribe(lAlarmHandle, nChannelID, nType);
        }

        /// <summary>
        /// Ends the whole subscription opened by StartEventSubscribe.
        /// </summary>
        public bool StopEventSubscribe(uint lAlarmHandle)
        {
            return sdk.cs.netmanager.NetClient.Net_StopEventSubscribe(lAlarmHandle);
        }

        /// <summary>
        /// Returns false with reply null when there is no login, when the SDK call fails or when
        /// the call or the copy throws. Returns false with reply "" when decoding throws, and true
        /// otherwise.
        /// </summary>
        public bool Net_SendAndRevceive(string request, out string reply, uint replyLength, int timeout = 5000)
        {
            if (loginID == 0)
            {
                reply = null;
                return false;
            }

            byte[] readBuffer;

            // The request is marshalled as an ANSI string, and its length is passed below in bytes
            // of that encoding, so multi-byte characters such as Japanese names are sent whole.
            IntPtr ptrReq = Marshal.StringToHGlobalAnsi(request);
            // The reply buffer is exactly replyLength bytes, and that same size is given to the
            // SDK and copied back below.
            IntPtr ptrReply = Marshal.AllocHGlobal((int)replyLength);
            try
            {
                // timeout is passed unchanged and defaults to 5000. A false result skips the copy,
                // and the finally block still frees both buffers.
                if (!sdk.cs.netmanager.NetClient.Net_TransJsonByRpc(loginID, ptrReq, (uint)System.Text.Encoding.Default.GetByteCount(request), ptrReply, replyLength, System.IntPtr.Zero, timeout))
                {
                    reply = null;
                    return false;
                }

                // The whole buffer is copied, not just the bytes the reply used, so whatever
                // follows the terminator comes along and is cut off after decoding.
                readBuffer = new byte[replyLength];

                for (int i = 0; i < (int)replyLength; i++)
                {
                    readBuffer[i] = Marshal.ReadByte(ptrReply, i);
                }
            }
            catch
            {
                // Any exception from the call or the copy ends here. The finally block frees both
                // unmanaged buffers before the return takes effect.
                reply = null;
                return false;
            }
            finally
            {
                // Runs on every path out of the try, so readBuffer is the only copy of the reply
                // once both buffers are freed.
                Marshal.FreeHGlobal(ptrReq);
                Marshal.FreeHGlobal(ptrReply);
            }

            try
            {
                // Converting UTF-8 to UTF-16 bytes and then to chars gives the same text as
                // decoding UTF-8 directly. Under Encoding.UTF8's default fallback, invalid
                // sequences become replacement characters rather than throwing.
                byte[] utf16Bytes = System.Text.Encoding.Convert(System.Text.Encoding.UTF8, System.Text.Encoding.Unicode, readBuffer);
                char[] utf16Chars = new char[System.Text.Encoding.Unicode.GetCharCount(utf16Bytes, 0, utf16Bytes.Length)];

                System.Text.Encoding.Unicode.GetChars(utf16Bytes, 0, utf16Bytes.Length, utf16Chars, 0);
                // With replyLength 6 and bytes 7B 7D 00 00 00 00, this string is "{}" followed by
                // four NULs, and the split below keeps "{}". A reply with no NUL is kept whole.
                reply = new string(utf16Chars);
                // The reply ends at its NUL terminator; whatever the buffer held after it is dropped.
                reply = reply.Split(new char[] { (char)0 }, 2)[0];
            }
            catch
            {
                // A decoding failure gives an empty reply rather than null, which lets callers
                // tell it apart from a failed or refused call.
                reply = "";
                return false;
            }

            return true;
        }
    }
}
