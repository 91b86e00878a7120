/*
 * Declares the status enumerations, a structure carrying a list of person records, and the
 * callback delegate signatures of the partial NetHandle class.
 */
using System;

using sdk.cs.netmanager;
using sdk.cs.playmanager;

namespace facet {
    public partial class NetHandle {

        #region 枚举与结构体
        /// <summary>
        /// Unknown is pinned to 0, so an unassigned field or default(WEAR_STATUS) reads as Unknown;
        /// Wear and TakeOff follow implicitly as 1 and 2.
        /// </summary>
        public enum WEAR_STATUS { Unknown = 0, Wear, TakeOff }
        public enum TEMP_ALARM { Unknown = 0, Normal, Alarm }

        #region 传输对象
        /// <summary>
        /// A default _params holds a null Persons array, not an empty one.
        /// </summary>
        public struct _params {
            public _person[] Persons;
        }
        public struct _person {
            public string Birthday;
            public string Code;
            public string GroupName;
            public string Name;
            public string Sex;
            public int Type;
        }
        #endregion
        #endregion

        #region 委托事件

        public delegate void SL_ShowRealLoadFaceImageCallBack(EM_EVENT_SP_TYPE type, string filename, RL_PARAMS rlp);
        public delegate void SL_fAlarmInfoCallBack(DateTime tm, EM_ALARM_EVENT_TYPE dwAlarmEvent, string type, string state, string detail);
        public delegate void SL_fDisConnectCallBack(string ip, int port);
        public delegate void SL_fReConnectedCallBack(string ip, int port);
        public delegate void SL_fRealplayDataCallBack(uint realPlayHandle, int dataType);
        #endregion

    }
}
