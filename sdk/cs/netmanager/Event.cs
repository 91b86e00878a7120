/*
 * Defines the numeric codes of smart events, the structures that carry face-recognition and
 * ID-card comparison results out of native memory, and the signature of the event analysis
 * callback. The top hex digit of a code gives its group. For example, 0x2002 & 0xF000 is 0x2000,
 * the face-and-card group. The structures use the default sequential layout with fixed-size inline
 * string buffers, so their native size does not change with the text they hold.
 */
using System;
using System.Runtime.InteropServices;

namespace sdk.cs.netmanager
{
    /// <summary>
    /// 智能事件类型
    /// </summary>
    public enum EM_EVENT_SP_TYPE
    {
        // 人脸事件(偏移0x1000)
        EVENT_FACE_SNAP_WHOLE           = 0x1000,   // 人脸抓拍大图
        EVENT_FACE_SNAP_PART            = 0x1001,   // 人脸抓拍小图
        EVENT_FACE_RECOGNIZE_WHOLE      = 0x1002,   // 人脸识别大图
        EVENT_FACE_RECOGNIZE_PART       = 0x1003,   // 人脸识别小图

        // 人证比对事件(偏移0x2000)
        EVENT_IVS_FACE_IDENTIFY_COMPARE_SUCCESSFUL = 0x2001,  // 人脸与身份证比对成功
        /// <summary>
        /// Takes no explicit value, so it is 0x2002, one more than the member above.
        /// </summary>
        EVENT_IVS_FACE_CARD_COMPARE_SUCCESSFUL,               // 人脸与卡片比对成功

        // 交通事件(偏移0x4000)
        EVENT_TRAFFIC_PASS              = 0x4001,   // 车辆通行大图
        EVENT_TRAFFIC_PASS_PART         = 0x4002,   // 车辆通行小图
    }

    // 人脸抓拍大图事件
    public struct STU_EVENT_FACE_SNAP_WHOLE
    {
    }

    // 人脸抓拍小图事件
    public struct STU_EVENT_FACE_SNAP_PART
    {
    }

    // 人脸识别大图事件
    public struct STU_EVENT_FACE_RECOGNIZE_WHOLE
    {
    }

    // 人脸识别小图事件
    public struct STU_EVENT_FACE_RECOGNIZE_CUTOUT
    {
        public uint nRecNo;                 // 记录编号
        public STU_TIME stuTime;            // 识别时间
        /// <summary>
        /// ByValTStr embeds a buffer of SizeConst characters. With the default ANSI charset that is
        /// 64 bytes including the terminator, so text longer than 63 bytes is cut when marshalled
        /// to native memory.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string szCode;               // 人员编号, 陌生人为空
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string szName;               // 人员姓名, 陌生人为空
        public EM_SEX_TYPE emSex;           // 性别
        public int nPass;                   // 通行结果 1-通过 9-黑名单 16-陌生人 20-体温异常 ...
        public float fTemperature;          // 体温
        public int nMask;                   // 口罩 1-佩戴 2-未佩戴
        /// <summary>
        /// The scale runs from 0 to 100, so a 0.8 threshold must be written as 80.
        /// </summary>
        public float fSimilarity;           // 相似度 0~100
    }

    // 证件信息
    public struct STU_IDCARD_INFO
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string szName;               // 姓名
        public EM_SEX_TYPE emSex;           // 性别
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
        public string szAddress;            // 住址
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string szCode;               // 证件号码
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
        public string szOffice;             // 签发机关
        public uint nProfilePicLen;         // 证件照长度
        /// <summary>
        /// The struct holds only the pointer and the length; read the picture by copying
        /// nProfilePicLen bytes from ptrProfilePic, for example with Marshal.Copy.
        /// </summary>
        public IntPtr ptrProfilePic;        // 证件照数据(Base64)
    }

    // 人脸与身份证比对事件
    public struct STU_EVENT_FACE_IDCARD_RECOGNIZE
    {
        public STU_IDCARD_INFO stuIDCardInfo;   // 身份证信息
    }

    // 人脸与卡片比对事件
    public struct STU_EVENT_FACE_AND_CARDS_COMPARE
    {
        public STU_IDCARD_INFO stuCardInfo;     // 卡片信息
    }

    /// <summary>
    /// 智能事件分析回调
    /// </summary>
    public delegate void fAnalyzeDataCallBack(UInt32 subscribeHandle, Int32 eventType, IntPtr dataInfo, IntPtr buffer, Int32 bufSize, IntPtr user, Int32 sequence, IntPtr reserved);
}
