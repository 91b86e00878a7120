/*
 * Shared value types for the device SDK: two time records, an edge-based rectangle, and enums for
 * channel connection state, connection failure cause, capability sets, configuration classes and
 * alarm events. The structs have only uint or int fields in the default sequential layout, so each
 * maps onto a fixed run of 4-byte values. Most enums mix explicit and implicit values, so a
 * member's number depends on its position after the last explicit value.
 */
namespace sdk.cs.netmanager
{
    /// <summary>
    /// 时间
    /// </summary>
    public struct STU_TIME
    {
        /// <summary>
        /// Seven uint fields in sequence make this struct 28 bytes. STU_TIME_EX has the same first
        /// six fields but no millisecond, so the two layouts are not interchangeable.
        /// </summary>
        public uint year;           // 年
        public uint month;          // 月
        public uint day;            // 日
        public uint hour;           // 时
        public uint minute;         // 分
        public uint second;         // 秒
        public uint millisecond;    // 毫秒
    }

    /// <summary>
    /// 时间(查询条件)
    /// </summary>
    public struct STU_TIME_EX
    {
        /// <summary>
        /// Six uint fields make this 24 bytes. Copying from a STU_TIME means assigning field by
        /// field and dropping millisecond.
        /// </summary>
        public uint year;           // 年
        public uint month;          // 月
        public uint day;            // 日
        public uint hour;           // 时
        public uint minute;         // 分
        public uint second;         // 秒
    }

    /// <summary>
    /// 矩形区域
    /// </summary>
    public struct STU_RECT_I
    {
        /// <summary>
        /// These are edges, not a size. Width is right minus left and height is bottom minus top,
        /// so left 10 and right 110 give a width of 100.
        /// </summary>
        public int left;
        public int top;
        public int right;
        public int bottom;
    }

    /// <summary>
    /// 通道连接状态
    /// </summary>
    public enum EM_CHANNEL_CONNECT_STATE
    {
        /// <summary>
        /// UNKNOWN is pinned to -1 and EMPTY to 0, so the implicit members that follow are
        /// CONNECTING 1, CONNECTED 2, UNCONNECT 3 and CHANGED 4. Inserting a line among them
        /// renumbers every later state.
        /// </summary>
        CHANNEL_STATE_UNKNOWN       =   -1,             // 未知
        CHANNEL_STATE_EMPTY         =    0,             // 空闲
        CHANNEL_STATE_CONNECTING,                       // 正在连接 
        CHANNEL_STATE_CONNECTED,                        // 连接成功
        CHANNEL_STATE_UNCONNECT,                        // 连接失败
        CHANNEL_STATE_CHANGED,                          // 连接中断
    };

    /// <summary>
    /// 通道连接失败原因
    /// </summary>
    public enum EM_CHANNEL_CONNECT_ERROR
    {                               
        /// <summary>
        /// Same scheme as the connection states: LOGIN is 1, LOGIN_CONN 2, NOT_INIT 3, USER_PSWD 4
        /// and TIMEOUT 5.
        /// </summary>
        CHANNEL_CONNECT_ERR_UNKNOWN     =   -1,         // 未知错误
        CHANNEL_CONNECT_ERR_NONE        =    0,         // 无错误
        CHANNEL_CONNECT_ERR_LOGIN,                      // 登陆错误
        CHANNEL_CONNECT_ERR_LOGIN_CONN,                 // 登录过程中建立连接失败,TCP连接建立失败
        CHANNEL_CONNECT_ERR_NOT_INIT,                   // 组件未初始化
        CHANNEL_CONNECT_ERR_USER_PSWD,                  // 用户名或密码错误
        CHANNEL_CONNECT_ERR_TIMEOUT,                    // 连接超时
    }

    /// <summary>
    /// 获取能力集枚举类型
    /// </summary>
    public enum EM_DEVICE_CAPS_TYPE
    {
        /// <summary>
        /// Every member carries an explicit value from 0 to 28, so lines can be reordered without
        /// changing any number. A new member needs its own unused value.
        /// </summary>
        DEVICE_CAPS_TYPE_ENCODE                                 = 0,    // 设备压缩能力集 
        DEVICE_CAPS_TYPE_RECORD                                 = 1,    
        DEVICE_CAPS_VIDEOIN                                     = 2,    // 视频输入能力集
        DEVICE_CAPS_VIDEOIN_IRIS                                = 3,    // 视频输入光圈
        DEVICE_CAPS_VIDEOIN_HALOCUT                             = 4,    // 视频输入背光补偿
        DEVICE_CAPS_VIDEOIN_METERING                            = 5,    // 视频输入测光
        DEVICE_CAPS_VIDEOIN_IMAGE_CTRL                          = 6,    // 视频输入亮度、对比度
        DEVICE_CAPS_VIDEOIN_EXPOSURE                            = 7,    // 视频输入曝光
        DEVICE_CAPS_VIDEOIN_DAY_NIGHT                           = 8,    // 视频输入日夜模式
        DEVICE_CAPS_VIDEOIN_WHITE_BALANCE                       = 9,    // 视频输入白平衡
        DEVICE_CAPS_VIDEOIN_IR                                  = 10,   // 视频输入红外灯
        DEVICE_CAPS_VIDEOIN_DENOISE                             = 11,   // 视频输入降噪
        DEVICE_CAPS_VIDEOIN_DEFOG                               = 12,   // 视频输入去雾
        DEVICE_CAPS_VIDEO_ENCODE                                = 13,   // 视频编码能力
        DEVICE_CAPS_OSD                                         = 14,   // OSD叠加能力
        DEVICE_CAPS_VIDEO_DETECT                                = 15,   // 视频检测能力集
        DEVICE_CAPS_AUDIOIN                                     = 16,   // 音频输入能力集
        DEVICE_CAPS_AUDIOOUT                                    = 17,   // 音频输出能力集
        DEVICE_CAPS_INTER_PROTOCOL                              = 18,  // 智能设备协议
        DEVICE_CAPS_VIDEO_ANALYSE                               = 19,   // 视频智能解析能力集
        DEVICE_CAPS_TYPE_FACE_RECOGNIZE                         = 20,   // 视频智能属性
        DEVICE_CAPS_QRCODE_ANALYZE                              = 21,   // 二维码解析属性
        DEVICE_CAPS_SERIAL_PORT                                 = 22,   // 串口能力
        DEVICE_CAPS_DEV_PERIPHERAL                              = 23,   // 串口外设
        DEVICE_CAPS_AUDIO_ENCODE                                = 24,   // 音频编解码
        DEVICE_CAPS_DATA_ENC_DEC                                = 25,   // 数据编码解码
        DEVICE_CAPS_LDM                                         = 26,   // 基础大图
        DEVICE_CAPS_ENCODE_CONFIG                               = 27,   // 编解码配置
        DEVICE_CAPS_GOODS_SHELVE                                = 28,   // 商品货架(单通道) 部分能力需要通过更新库下载组件
    }

    /// <summary>
    /// 设备配置类
    /// </summary>
    public enum EM_DEVICE_CONFIG_TYPE
    {
        /// <summary>
        /// Only ALL is explicit; LOCAL, NETWORK and USER follow as 1, 2 and 3.
        /// </summary>
        DEVICE_CONFIG_ALL = 0,      //设备全部配置
        DEVICE_CONFIG_LOCAL,        //设备本地配置
        DEVICE_CONFIG_NETWORK,      //设备网络配置
        DEVICE_CONFIG_USER          //设备用户配置
    }

    /// <summary>
    /// 告警事件类型枚举
    /// </summary>
    public enum EM_ALARM_EVENT_TYPE
    {
        /// <summary>
        /// ALL starts at 1, so default(EM_ALARM_EVENT_TYPE), which is 0, matches no member. Each
        /// category below restarts at its own base and counts up from it.
        /// </summary>
        ALARM_EVENT_ALL                 = 1,    // 所有事件

        // 设备报警(偏移0x10)
        ALARM_EVENT_SYSTEM_WORKING_STATE = 0x10, // 系统工作状态
        /// <summary>
        /// UPGARDE is implicit after 0x10, so it is 0x11 and RESET is 0x12. The 0x10 block has room
        /// up to 0x1F before it reaches the next base.
        /// </summary>
        ALARM_EVENT_SYSTEM_UPGARDE,             // 系统更新
        ALARM_EVENT_SYSTEM_RESET,               // 系统复位

        // 内部事件(偏移0x20)
        ALARM_EVENT_ED_SWITCH_IN        = 0x20, // 外部开关量报警

        // 视频事件(偏移0x30)
        ALARM_EVENT_VIDEO_MOVING_DETECT = 0x30, // 视频移动检测
        /// <summary>
        /// This is 0x31, one above the motion detection base.
        /// </summary>
        ALARM_EVENT_VIDEO_SHELTER_DETECT,       // 视频遮挡检测

        // 网络事件(偏移0x40)
        ALARM_EVENT_NET_ABORT           = 0x40, // 网络连接状态
        /// <summary>
        /// IP conflict through port switch-over take 0x41 to 0x44.
        /// </summary>
        ALARM_EVENT_NET_IP_CONFLICT,            // IP冲突
        ALARM_EVENT_NET_MAC_CONFLICT,           // MAC冲突
        ALARM_EVENT_NET_CFG_CHANGE,             // 网口变化
        ALARM_EVENT_NET_SWITCH_OVER,            // 切换工作端口

        // 存储事件(偏移0x50)
        ALARM_EVENT_STORAGE_HOTPLUG     = 0x50, // 硬盘连插拔
        /// <summary>
        /// Mount through low space take 0x51 to 0x55.
        /// </summary>
        ALARM_EVENT_STORAGE_MOUNT,              // 存储挂载
        ALARM_EVENT_STORAGE_UMOUNT,             // 存储离载
        ALARM_EVENT_STORAGE_FORMAT,             // 存储格式化
        ALARM_EVENT_STORAGE_ABNORMAL,           // 存储异常
        ALARM_EVENT_STORAGE_LOW_SPACE,          // 存储空间不足

        // 门禁事件枚举(偏移0x60)
        ALARM_EVENT_DOOR_TAMPER         = 0x60, // 拆机事件
        /// <summary>
        /// Blacklist unlock through illegal open take 0x61 to 0x65.
        /// </summary>
        ALARM_EVENT_DOOR_BLACK_LIST,            // 黑名单解锁事件
        ALARM_EVENT_DOOR_COERCE,                // 胁迫解锁事件
        ALARM_EVENT_DOOR_OPEN_HOLD,             // 开锁保持事件
        ALARM_EVENT_DOOR_CARD_DETECT,           // 卡片识别检测
        ALARM_EVENT_DOOR_ILLEGAL_OPEN,          // 非法开门

        // 商品事件枚举(偏移0x1000)
        ALARM_EVENT_GOODS_ALL_NOTIFY    = 0x1000,
        /// <summary>
        /// Replace through different-goods alarms take 0x1001 to 0x1006.
        /// </summary>
        ALARM_EVENT_GOODS_REPLACE_ALARM,
        ALARM_EVENT_GOODS_TAKEAWAY_ALARM,
        ALARM_EVENT_GOODS_STACKING_ALARM,
        ALARM_EVENT_GOODS_EMPTY_ALARM,
        ALARM_EVENT_GOODS_OUT_OF_REGION_ALARM,
        ALARM_EVENT_GOODS_DIFFERENT_ALARM,

        // 对讲事件枚举(偏移0x2000)
        ALARM_EVENT_DIAL_UP             = 0x2000,
        /// <summary>
        /// HUNG_UP is 0x2001. The keyboard message member restarts explicitly at 0x2100.
        /// </summary>
        ALARM_EVENT_HUNG_UP,                    // 挂断
        ALARM_EVENT_DIAL_KEYBOARD_MESSAGE = 0x2100,

        // 消防预警类型枚举
        ALARM_EVENT_FIRE_SMOKE_ALARM    = 0x3000,  // 烟雾警报
        /// <summary>
        /// These members take 0x3001 to 0x3004, so the two smoke members sit at 0x3000 and 0x3004.
        /// </summary>
        ALARM_EVENT_FIRE_ILLEGAL_FIRE_OPERATION,   // 非法用火
        ALARM_EVENT_FIRE_ALARM,                    // 火警告警
        ALARM_EVENT_FIRE_OPERATOR_NONCOMPLIANCE,   // 操作员违规
        ALARM_EVENT_FIRE_SMOG_ALARM,               // 烟雾警报 
    }
}
