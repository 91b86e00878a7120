/*
 * Defines the managed layouts of the alarm event payloads that the device SDK passes to
 * fAlarmInfoCallBack, whose pBuffer points at the STU_ALARM_EVENT_* struct chosen by dwAlarmEvent.
 * The structs use C#'s default sequential layout, so field order, field types and the SizeConst of
 * each ByValTStr string must match the native definitions byte for byte. Otherwise every field
 * after a mismatch reads the wrong bytes. Most events share a common head of STU_TIME and a
 * 64-character event name, followed by event-specific fields. The enums take their values from
 * declaration order starting at 0, so inserting or reordering members changes how stored codes are
 * read.
 */
using System;
using System.Runtime.InteropServices;

namespace sdk.cs.netmanager
{
    // 系统工作状态
    public enum EM_SYSTEM_WORKING_STATE
    {
        /// <summary>
        /// UNKNOWN is 0, the value a zero-filled struct decodes to.
        /// </summary>
        UNKNOWN,                // 未知
        ACTIVE,                 // 激活
        STANDBY,                // 等待
    }

    // 系统升级状态
    public enum EM_SYS_UPGRADE_STATUS
    {
        /// <summary>
        /// Values run 0 to 3 in declaration order, matching the codes the device sends.
        /// </summary>
        UNKNOWN,                // 未知
        PRE,                    // 预升级
        SUCCESS,                // 升级成功
        FAIL,                   // 升级失败
    }

    // 告警事件中的人员信息
    public struct STU_ALARM_PERSON_INFO
    {
        /// <summary>
        /// ByValTStr reserves SizeConst characters inline, including the terminating null, so at
        /// most 31 characters of the code fit here.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string szCode;               // 证件编号
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string szName;               // 姓名
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string szGroupName;          // 所属组名称
        /// <summary>
        /// Enum fields marshal as 32-bit integers, the size of their default int base type.
        /// </summary>
        public EM_DOOR_PERSON_TYPE emType;  // 人员类型
        public EM_SEX_TYPE emSex;           // 性别
    }

    // 系统工作状态事件
    public struct STU_ALARM_EVENT_SYSTEM_WORKING_STATE
    {
        public STU_TIME stuTime;            // 事件时间
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string szEvent;              // 事件名称
        public EM_SYSTEM_WORKING_STATE emState;     // 工作状态
    }

    // 系统升级事件
    public struct STU_ALARM_EVENT_SYSTEM_UPGRADE
    {
        public STU_TIME stuTime;            // 事件时间
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string szEvent;              // 事件名称
        public EM_SYS_UPGRADE_STATUS emState;       // 升级状态
    }

    // 系统复位事件
    public struct STU_ALARM_EVENT_SYSTEM_RESET
    {
        public STU_TIME stuTime;            // 事件时间
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string szEvent;              // 事件名称
    }

    // 网络断开事件
    public struct STU_ALARM_EVENT_NET_ABORT
    {
        public STU_TIME stuTime;            // 事件时间
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string szEvent;              // 事件名称
        /// <summary>
        /// A bool in a marshaled struct defaults to the 4-byte Win32 BOOL, not a single byte.
        /// </summary>
        public bool bStart;                 // 开始/结束
    }

    // IP冲突事件
    public struct STU_ALARM_EVENT_NET_IP_CONFLICT
    {
        public STU_TIME stuTime;            // 事件时间
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string szEvent;              // 事件名称
        public bool bStart;                 // 开始/结束
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string szAdapter;            // 网络适配器名称
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string szIP;                 // 冲突的IP地址
    }

    // MAC冲突事件
    public struct STU_ALARM_EVENT_NET_MAC_CONFLICT
    {
        public STU_TIME stuTime;            // 事件时间
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string szEvent;              // 事件名称
        public bool bStart;                 // 开始/结束
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string szAdapter;            // 网络适配器名称
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string szMac;                // 冲突的MAC地址
    }

    // 网口变化事件
    public struct STU_ALARM_EVENT_NET_CFG_CHANGE
    {
        public STU_TIME stuTime;            // 事件时间
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string szEvent;              // 事件名称
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string szAdapter;            // 网络适配器名称
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string szItem;               // 变更类型名称
    }

    // 拆机事件
    public struct STU_ALARM_EVENT_DOOR_TAMPER
    {
        public STU_TIME stuTime;            // 事件时间
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string szEvent;              // 事件名称
        public bool bStart;                 // 开始/停止
        public int nChannel;                // 门禁通道号
    }

    // 黑名单解锁事件
    public struct STU_ALARM_EVENT_DOOR_BLACK_LIST
    {
        public STU_TIME stuTime;            // 事件时间
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string szEvent;              // 事件名称
        public int nChannel;                // 门禁通道号
        public EM_DOOR_ACCESS_TYPE emAccessType;    // 门禁访问方式
        /// <summary>
        /// The person info struct is embedded inline, so its full fixed size counts toward this
        /// event's layout.
        /// </summary>
        public STU_ALARM_PERSON_INFO stuPerson;     // 人员信息
    }

    // 胁迫解锁事件
    public struct STU_ALARM_EVENT_DOOR_COERCE
    {
        public STU_TIME stuTime;            // 事件时间
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string szEvent;              // 事件名称
        public int nChannel;                // 门禁通道号
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string szCardNo;             // 卡号
        public STU_ALARM_PERSON_INFO stuPerson;     // 人员信息
    }

    // 开锁保持事件
    public struct STU_ALARM_EVENT_DOOR_OPEN_HOLD
    {
        public STU_TIME stuTime;            // 事件时间
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string szEvent;              // 事件名称
        public bool bStart;                 // 开始/停止
        public int nChannel;                // 门禁通道号
    }

    /// <summary>
    /// 告警事件回调, pBuffer 为 dwAlarmEvent(EM_ALARM_EVENT_TYPE) 对应的 STU_ALARM_EVENT_* 结构体
    /// </summary>
    public delegate void fAlarmInfoCallBack(UInt32 lAlarmHandle, UInt32 dwAlarmEvent, IntPtr pBuffer, UInt32 dwBufSize, IntPtr dwUser);
}
