/*
 * Defines the numeric codes and marshalled structures for device configuration. EM_DEVICE_CFG_TYPE
 * picks which configuration item is meant, the EM_COM_* enums describe serial port settings, and
 * the STU_CFG_* structs carry the values exchanged with native code. The MarshalAs attributes fix
 * the size of each inline string and array, so field order and field types together decide the
 * byte layout. Two callback delegates report configuration changes and QR code data as a raw
 * buffer with its byte size, tagged with a handle and the caller's user pointer.
 */
using System.Runtime.InteropServices;
using sdk.cs.netmanager;

namespace sdk.cs.netmanager
{
    /// <summary>
    /// 设备配置类型
    /// </summary>
    public enum EM_DEVICE_CFG_TYPE
    {
        /// <summary>
        /// Members up to the access-record entry are implicit from 0, so inserting one in that run
        /// shifts every later value before 0x40.
        /// </summary>
        DEVICE_CFG_SYS = 0,
        /// <summary>
        /// Value 1; each implicit member takes the member above plus one, so DEVICE_CFG_USER works
        /// out to 27 and DEVICE_CFG_ZK to 39.
        /// </summary>
        DEVICE_CFG_NET,
        DEVICE_CFG_SYS_TIME,
        DEVICE_CFG_TIME_DST,
        DEVICE_CFG_NTP,
        DEVICE_CFG_CHANNEL,
        DEVICE_CFG_RECORD,
        DEVICE_CFG_SERIAL_PORT,
        DEVICE_CFG_TALK,
        DEVICE_CFG_AUTO_MAINTAIN,
        DEVICE_CFG_FACE_RECOGNIZE_RULES,
        DEVICE_CFG_CAPTURE_MODE,
        DEVICE_CFG_SNAP_TIMES,
        DEVICE_CFG_WEB,
        DEVICE_CFG_RTSP,
        /// <summary>
        /// Value 15 (0x0F), counted up from DEVICE_CFG_SYS at 0.
        /// </summary>
        DEVICE_CFG_NET_SERVICE,
        DEVICE_CFG_NET_PORT,
        DEVICE_CFG_WIFI_ENALE,
        DEVICE_CFG_WIFI_OPERATE,
        DEVICE_CFG_WATERMARK,
        DEVICE_CFG_CAMERA,
        DEVICE_CFG_VIDEO_OSD,
        DEVICE_CFG_STORAGE,
        DEVICE_CFG_NET_STORAGE_TRANS,
        DEVICE_CFG_TELNET,
        DEVICE_CFG_LOGSEARCH,
        DEVICE_CFG_NETWHITEBLACK,
        DEVICE_CFG_USER,
        DEVICE_CFG_USER_ONLINE,
        DEVICE_CFG_SNAP_CUTOUT,
        DEVICE_CFG_OVERLAP_PIC,
        DEVICE_CFG_INTELLI_SCENE_FACE_DETECT,
        DEVICE_CFG_INTELLI_RULE_FACE_DETECT,
        DEVICE_CFG_INTELLI_RULE_FACE_DETECT_STAT,
        DEVICE_CFG_ALARM_PARAM,
        DEVICE_CFG_ENCODE_PARAM,
        DEVICE_CFG_GB28181_PARAM,
        DEVICE_CFG_ONVIF,
        DEVICE_CFG_CLOUD_SERVICE,
        DEVICE_CFG_ZK,
        DEVICE_CFG_LY_CLOUD,
        DEVICE_CFG_GAT1400,
        DEVICE_CFG_PLATFORM_YN,
        DEVICE_CFG_SPPP,
        DEVICE_CFG_FRPPP,
        DEVICE_CFG_BFGAS,
        DEVICE_CFG_TUYA,
        DEVICE_CFG_ALIYUN,
        DEVICE_CFG_ALI_XMPPP,
        DEVICE_CFG_AUTO_REGISTER,
        DEVICE_CFG_TRAFFIC_FILTER,
        DEVICE_CFG_GET_ANALYSE_CAHNNELS,
        DEVICE_CFG_AUDIO_ENCODE_PARAM,
        DEVICE_CFG_AUDIO_PARAM,
        DEVICE_CFG_FACE_RECOGNIZE_CONFIG,
        DEVICE_CFG_FACE_REGISTER_STRATEGY,
        DEVICE_CFG_INTELLI_RULE_FACE_RECOGNIZE,
        DEVICE_CFG_RECOG_NO_PASS_QUICK_PUSH_STRATEGY,
        DEVICE_CFG_TEMPERATURE_MONITOR,
        /// <summary>
        /// Value 59 (0x3B) ends the implicit run, leaving 0x3C to 0x3F free. Four more members fit
        /// there, but a fifth would equal DEVICE_CFG_WIE_GAND at 0x40, and C# accepts such a
        /// duplicate without error.
        /// </summary>
        DEVICE_CFG_ACCESS_RECORD_CONFIG,

        // 外设
        DEVICE_CFG_WIE_GAND = 0x40,
        /// <summary>
        /// Value 0x41; the peripheral group runs up to 0x45 at DEVICE_CFG_CPL.
        /// </summary>
        DEVICE_CFG_DEV_PREI_IO,
        DEVICE_CFG_SUPPLEMENT_LIGHT,
        DEVICE_CFG_485SUPPLEMENT_LIGHT,
        DEVICE_CFG_PTZ_SUPPLEMENT_LIGHT,
        DEVICE_CFG_CPL,

        // 灯
        DEVICE_CFG_SOC_CONSTANT_RED_LAMP = 0x50,
        /// <summary>
        /// Value 0x51; the lamp group ends at 0x53.
        /// </summary>
        DEVICE_CFG_SOC_CONSTANT_LAMP,
        DEVICE_CFG_TRAFFIC_FLASH_LAMP,
        DEVICE_CFG_TRAFFIC_STROBOSCOPIC_LAMP,

        // 门禁
        DEVICE_CFG_DOOR_MODE = 0x60,
        /// <summary>
        /// Value 0x61; the door group counts up to 0x77 at DEVICE_CFG_DOOR_HOSTING_MODEL, well
        /// short of the traffic base 0x100.
        /// </summary>
        DEVICE_CFG_DOOR_CTRL_TIME,
        DEVICE_CFG_DOOR_GLOBAL_TIME,
        DEVICE_CFG_DOOR_ALARM_TAMPER,
        DEVICE_CFG_DOOR_ALARM_BLACKLIST,
        DEVICE_CFG_DOOR_ALARM_COERCE,
        DEVICE_CFG_DOOR_ALARM_OPENHOLD,
        DEVICE_CFG_DOOR_ACCESS_RECORD,
        DEVICE_CFG_DOOR_OPENTIPS,
        DEVICE_CFG_DOOR_ACCESS_VIEW,
        DEVICE_CFG_DOOR_OPEN_SIGNAL,
        DEVICE_CFG_DOOR_OPEN_TIME,
        DEVICE_CFG_DOOR_STRANGER_TIPS,
        DEVICE_CFG_DOOR_SCREEN,
        DEVICE_CFG_DOOR_GROUP_WEEK_PLAN,
        DEVICE_CFG_DOOR_GROUP_HOLIDAY_PLAN,
        DEVICE_CFG_DOOR_AD_WORK_MODE_OPTION,
        DEVICE_CFG_DOOR_STANDBY_MODE,
        DEVICE_CFG_DOOR_TEMPERATURE_DETECT,
        DEVICE_CFG_DOOR_GLOBAL_SETTING,
        DEVICE_CFG_DOOR_MASK_DETECT,
        DEVICE_CFG_DOOR_TEMPERATURE_DETECT_EX,
        DEVICE_CFG_DOOR_MASK_DETECT_MODEL,
        DEVICE_CFG_DOOR_HOSTING_MODEL,

        // 交通
        DEVICE_CFG_TRAFFIC_CUSTOM_LANE = 0x100,
        /// <summary>
        /// Value 0x101; the traffic group ends at 0x105.
        /// </summary>
        DEVICE_CFG_TRAFFIC_ANALYSE_LANE,
        DEVICE_CFG_TRAFFIC_BLACKWHITELIST_ENABLE,
        DEVICE_CFG_TRAFFIC_VIOLATION_CODE,
        DEVICE_CFG_TRAFFIC_FLASH_LIGHT,
        DEVICE_CFG_TRAFFIC_SNAP_TIME_SCHEDULE,

        // 人脸
        DEVICE_CFG_FACE_PUSH_LIMIT = 0x200,
        /// <summary>
        /// Value 0x201; the face group ends at 0x203.
        /// </summary>
        DEVICE_CFG_LIVENESS,
        DEVICE_CFG_ALGORITHM_VERSION,
        DEVICE_CFG_HUMAN_BODY_DETECT,

        // 平台
        DEVICE_CFG_ZW_WHISTLE = 0x300,
        /// <summary>
        /// Value 0x301; the platform group ends at 0x307 at DEVICE_CFG_GOGEN_COLLECTOR.
        /// </summary>
        DEVICE_CFG_LS_PLATFORM,
        DEVICE_CFG_MQTT_PLATFORM,
        DEVICE_CFG_YT_ELEVATOR,
        DEVICE_CFG_NI_FENG,
        DEVICE_CFG_KS_ACTIVE,
        DEVICE_CFG_GEN_PLATFORM,
        DEVICE_CFG_GOGEN_COLLECTOR,

        /// <summary>
        /// A single fixed value with no implicit members after it.
        /// </summary>
        DEVICE_CFG_ELEVATOR_CONTROL = 0x400,

        /// <summary>
        /// Starts at 0x1001, not 0x1000.
        /// </summary>
        DEVICE_CFG_INTELLI_SCENE_SD_TRAFFIC = 0x1001,
        /// <summary>
        /// Value 0x1002, followed by 0x1003 for the road-crossing rule.
        /// </summary>
        DEVICE_CFG_INTELLI_RULE_SD_TRAFFIC,
        DEVICE_CFG_INTELLI_RULE_SD_TRAFFIC_ROAD_CROSSING,

        // 云台
        DEVICE_CFG_PTZ_AUTO_SCAN_ENABLE = 0x2003,
        /// <summary>
        /// Value 0x2004, one past the explicit 0x2003 above.
        /// </summary>
        DEVICE_CFG_PTZ_AUTO_PATTERN_ENABLE,

        // 注册
        DEVICE_CFG_WS_REGISTER = 0x3000,
        DEVICE_CFG_HTTP_REVERSE_REGISTER,

        /// <summary>
        /// Language and mobile network each take a fixed value 0x10 apart.
        /// </summary>
        DEVICE_CFG_LANGUAGE = 0x4000,
        DEVICE_CFG_MOBILE_NET_CONFIG = 0x4010,

        // 视频输入
        DEVICE_CFG_VIDEO_IN_STANDARD = 0x5000,
        /// <summary>
        /// Value 0x5001; the video input group ends at 0x5007.
        /// </summary>
        DEVICE_CFG_VIDEO_IN_IMAGE_ADJUSTMEMT,
        DEVICE_CFG_VIDEO_IN_IMAGE_ENHANCEMENT,
        DEVICE_CFG_VIDEO_IN_EXPOSURE,
        DEVICE_CFG_VIDEO_IN_WHITE_BLANCE,
        DEVICE_CFG_VIDEO_IN_SD_ZOOM_FOCUS,
        DEVICE_CFG_VIDEO_IN_DAY_NIGHT_MODE,
        DEVICE_CFG_VIDEO_IN_VIDEO_ADJUSTMEMT,

        /// <summary>
        /// Both last entries have fixed values, so adding members elsewhere never shifts them.
        /// </summary>
        DEVICE_CFG_GOODS_SHELVES = 0x6000,
        DEVICE_CFG_FIRE_ALARM_DETECT = 0x7000,
    }

    /// <summary>
    /// C# does not check casts to an enum, so an int outside -1 to 2 still converts to this type
    /// without error.
    /// </summary>
    public enum EM_COM_TYPE
    {
        /// <summary>
        /// -1 marks an unknown type; the valid types are implicitly 0 to 2.
        /// </summary>
        COM_TYPE_UNKNOWN = -1,
        COM_TYPE_CONSOLE,           // console
        COM_TYPE_NORMAL,            // 透明串口，用于serialwrite和serial read
        COM_TYPE_TRANS,             // 串口协议
    };

    /// <summary>
    /// Only 5 to 8 are named; casting any other integer gives an unnamed value, not an error.
    /// </summary>
    public enum EM_COM_DATA_BIT_TYPE
    {
        /// <summary>
        /// Values equal the actual number of data bits, so a member can be cast straight to the bit
        /// count.
        /// </summary>
        COM_DATA_BIT_5 = 5,
        COM_DATA_BIT_6 = 6,
        COM_DATA_BIT_7 = 7,
        COM_DATA_BIT_8 = 8,
    }

    public enum EM_COM_STOP_BIT_TYPE
    {
        /// <summary>
        /// Stop-bit values are indices, not bit counts: 1.5 stop bits is 1 and 2 stop bits is 2.
        /// </summary>
        COM_STOP_BIT_1 = 0,
        COM_STOP_BIT_1_DOT_5,
        /// <summary>
        /// Value 2. It matches the stop-bit count only by position, since COM_STOP_BIT_1 is 0, so
        /// the value cannot be read as a count.
        /// </summary>
        COM_STOP_BIT_2,
    }

    public enum EM_COM_BUS_TYPE
    {
        /// <summary>
        /// RS232 is 0, so a zeroed or default value selects RS232.
        /// </summary>
        COM_BUS_TYPE_RS232 = 0,
        COM_BUS_TYPE_RS485
    }

    public enum EM_COM_COMM_TYPE
    {
        /// <summary>
        /// Zero, so default(EM_COM_COMM_TYPE) means semi duplex.
        /// </summary>
        COM_COMM_TYPE_SEMI_DUPLEX = 0,
        COM_COMM_TYPE_FULL_DUPLEX
    }

    public enum EM_COM_PARITY_TYPE
    {
        /// <summary>
        /// Parity order sets the wire values 0 to 4; it must not be reordered.
        /// </summary>
        COM_PARITY_TYPE_NONE = 0,
        /// <summary>
        /// Value 1; EVEN, MARK and SPACE follow as 2, 3 and 4.
        /// </summary>
        COM_PARITY_TYPE_ODD,
        COM_PARITY_TYPE_EVEN,
        COM_PARITY_TYPE_MARK,
        COM_PARITY_TYPE_SPACE,
    }

    // 夏令时时间
    public struct STU_DST_TIME
    {
    };

    // 夏令时配置
    public struct STU_CFG_DST
    {
        /// <summary>
        /// A C# struct with no StructLayout attribute is laid out sequentially, so fields reach
        /// native code in declaration order, with dwSize as the first 4 bytes.
        /// </summary>
        public uint dwSize;                 // 结构体大小
        /// <summary>
        /// A bool field marshals by default as a 4-byte Win32 BOOL, so iTimeZone starts at offset
        /// 8.
        /// </summary>
        public bool bEnable;                // 使能
        public int iTimeZone;               // 时区
        /// <summary>
        /// Embedded by value, so the start and end times sit inline after iTimeZone, not behind a
        /// pointer.
        /// </summary>
        public STU_DST_TIME stuDstStartTime;    // 开始时间
        public STU_DST_TIME stuDstEndTime;      // 结束时间
    };

    // 日志查询条件
    public struct STU_CFG_LOG_CONDITION
    {
        /// <summary>
        /// ByValTStr makes a fixed inline buffer of 32 characters that always ends in a null, so at
        /// most 31 characters survive. The 19-character yyyy-MM-dd HH:mm:ss form fits.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string cStartTime;           // 开始时间 yyyy-MM-dd HH:mm:ss
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string cEndTime;             // 结束时间 yyyy-MM-dd HH:mm:ss
        /// <summary>
        /// 64-character inline buffer, so at most 63 characters plus the terminator.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string cMainType;            // 主类型(空为全部)
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string cSubType;             // 子类型(空为全部)
    };

    // 日志查询结果
    public struct STU_CFG_LOG_RESULT
    {
        public uint uCurAmount;             // 本次返回条数
    };

    // 日志查询
    public struct STU_CFG_LOG
    {
        /// <summary>
        /// Embedded by value, so one STU_CFG_LOG holds both the input condition and the output
        /// result in a single block.
        /// </summary>
        public STU_CFG_LOG_CONDITION stuSearchCondition;    // 查询条件
        /// <summary>
        /// The result follows the 192-byte condition (32 + 32 + 64 + 64 one-byte characters under
        /// the default ANSI character set), so uCurAmount sits at offset 192.
        /// </summary>
        public STU_CFG_LOG_RESULT stuLogResult;             // 查询结果
    };

    // 测温配置
    public struct STU_CFG_TEMPERATURE_MONITOR
    {
        /// <summary>
        /// Marshals as a 4-byte BOOL, so fThreshold lands at offset 4 and stuRect at 8.
        /// </summary>
        public bool bEnable;                // 使能
        public float fThreshold;            // 报警阈值
        /// <summary>
        /// Four ints inline, 16 bytes, occupying offsets 8 to 23.
        /// </summary>
        public STU_RECT_I stuRect;          // 测温区域
        /// <summary>
        /// Offset 24, right after the rectangle; iUploadMode follows at 28.
        /// </summary>
        public int iCofirmTime;             // 确认时间
        public int iUploadMode;             // 上传模式
        /// <summary>
        /// Offset 32; the upper limit at 36 brings the marshalled size to 40 bytes.
        /// </summary>
        public float fMeasureLowerLimit;    // 测量下限
        public float fMeasureUpperLimit;    // 测量上限
    };

    // 录像配置
    public struct STU_CFG_RECORD
    {
    };

    // 串口配置
    public struct STU_CFG_COM
    {
    };

    // 摄像头配置
    public struct STU_CFG_CAMERA
    {
    };

    // 存储配置
    public struct STU_CFG_STORAGE
    {
    };

    // 在线用户
    public struct STU_CFG_USER_ONLINE_ITEMS
    {
    };

    // 抠图配置
    public struct STU_CFG_SNAP_CUTOUT
    {
    };

    // 叠加图片配置
    public struct STU_CFG_OVERLAP_PIC
    {
    };

    // 人脸检测场景配置
    public struct STU_CFG_INTELLI_SCENE_FACE_DETECT
    {
    };

    // 人脸检测规则配置
    public struct STU_CFG_INTELLI_RULE_FACE_DETECT
    {
    };

    // 人脸检测统计配置
    public struct STU_CFG_INTELLI_RULE_FACE_STATISTIC
    {
    };

    // 人脸识别规则配置
    public struct STU_CFG_INTELLI_RULE_FACE_RECOGNIZE
    {
    };

    // 人脸库识别配置
    public struct STU_CFG_FACE_GROUP_RECOGNIZE_CONFIGS
    {
    };

    // 报警配置
    public struct STU_CFG_ALARM_PARAM
    {
    };

    // 编码配置
    public struct STU_CFG_ENCODE_PARAM
    {
    };

    // 日夜模式配置
    public struct STU_CFG_VIDEOIN_DAY_NIGHT_MODE
    {
    };

    // 韦根配置
    public struct STU_CFG_WIE_GAND_PARAM
    {
    };

    // 外设输入输出配置
    public struct STU_CFG_DEV_PREI_IO_PARAM
    {
    };

    // 配置变更信息回调
    public delegate void fCfgModifyInfoCallBack(uint lHandle, System.IntPtr pBuf, uint dwBufSize, System.IntPtr dwUser);

    // 二维码信息回调
    public delegate void fQRCodeInfoCallBack(uint lHandle, System.IntPtr pBuf, uint dwBufSize, System.IntPtr dwUser);
}
