using System.Runtime.InteropServices;
using sdk.cs.netmanager;

namespace sdk.cs.netmanager
{
    public enum EM_DOOR_MODE_TYPE     // 门禁开锁模式
    {   
        /// <summary>
        /// -1 marks an unset mode; real modes start at 0.
        /// </summary>
        DOOR_MODE_TYPE_UNKNOWN = -1,
        DOOR_MODE_TYPE_CONTROL = 0,         // 普通控制模式
        DOOR_MODE_TYPE_OPENALWAYS ,         // 常开
        DOOR_MODE_TYPE_CLOSEALWAYS,         // 常闭
    };

    public enum EM_DOOR_CARD_TYPE     // 门禁开锁方式
    {
        DOOR_CARD_TYPE_UNKNOWN = -1,
        /// <summary>
        /// Card types start at 1, so 0 is not a valid card type.
        /// </summary>
        DOOR_CARD_TYPE_DEFAULT = 1,         // 正常卡
        DOOR_CARD_TYPE_COERCE,              // 胁迫卡
    };

    public enum EM_DOOR_ACCESS_TYPE   // 门禁开锁方式类型
    {
        DOOR_ACCESS_TYPE_UNKNOWN = -1,
        /// <summary>
        /// Starts at 1; face-and-card is 3 and face-or-card is 4.
        /// </summary>
        DOOR_ACCESS_TYPE_FACE = 1,      //只认证人脸
        DOOR_ACCESS_TYPE_CARD,          //只认证卡片
        DOOR_ACCESS_TYPE_FACE_AND_CARD, //人脸和卡片同时认证
        DOOR_ACCESS_TYPE_FACE_OR_CARD,  //人脸或卡片认证
    };

    public enum EM_DOOR_PASS_TIME_TYPE // 门禁开锁时段类型
    {
        DOOR_PASS_TIME_TYPE_UNKNOWN = -1,
        /// <summary>
        /// The global weekly plan is 0; workday, weekend and holiday follow as 1 to 3.
        /// </summary>
        DOOR_PASS_TIME_TYPE_GLOBAL = 0,    //全局默认周计划
        DOOR_PASS_TIME_TYPE_WORKDAY,       //工作日
        DOOR_PASS_TIME_TYPE_WEEKEND,       //周末
        DOOR_PASS_TIME_TYPE_HOLIDAY        //节假日
    };

    public enum EM_DOOR_PERSON_TYPE // 用户类型
    {
        /// <summary>
        /// The basic types are 1 to 3; an extended set starts at 101, so values 4 to 100 are
        /// unassigned.
        /// </summary>
        DOOR_PERSON_TYPE_UNKNOWN = -1,
        DOOR_PERSON_TYPE_DEFAULT = 1,         //员工
        DOOR_PERSON_TYPE_GUEST,               //宾客（访客）
        DOOR_PERSON_TYPE_BLACK_LIST,          //黑名单
        DOOR_PERSON_TYPE_FAMILY_PERSON = 101, // 家庭成员
        /// <summary>
        /// Implicit from 101, so house service is 102 and each later entry adds one; inserting here
        /// renumbers every later person type.
        /// </summary>
        DOOR_PERSON_TYPE_HOUSE_SERVICE,       // 家政服务
        DOOR_PERSON_TYPE_TENANT_PERSON,       // 租户人员
        DOOR_PERSON_TYPE_POSTMAN,             // 快递员
        DOOR_PERSON_TYPE_DELIVERY_PERSON,     // 外卖员
        DOOR_PERSON_TYPE_WORKER,              // 工勤人员
        DOOR_PERSON_TYPE_SERVICE_STAFF,       // 服务人员
        DOOR_PERSON_TYPE_OTHER_STAFF,         // 其他工作人员
        DOOR_PERSON_TYPE_TECH_MAINTENANCE_PERSON, // 技术维护人员
        DOOR_PERSON_TYPE_SERVICE_REPRESENTATIVE,// 业务受理人员
        DOOR_PERSON_TYPE_OUT_SERVICE_PERSON,  // 外勤服务人员
        DOOR_PERSON_TYPE_SPECIAL_SERVICE_PERSON,// 特业服务人员
        DOOR_PERSON_TYPE_UNIT_BUILD_SECURITY,    // 单元楼/小区-安防
        DOOR_PERSON_TYPE_UNIT_BUILD_PROPERTY,    // 单元楼/小区-物业
        DOOR_PERSON_TYPE_UNIT_BUILD_WORK,        // 单元楼/小区-工勤
        DOOR_PERSON_TYPE_UNIT_BUILD_SERVICE,     // 单元楼/小区-服务
        DOOR_PERSON_TYPE_NON_COMMUNITY_STAFF,    // 非小区人员
        DOOR_PERSON_TYPE_NON_UNIT_BUILD_STAFF,   // 非单元楼人员
        DOOR_PERSON_TYPE_STUDENT,                // 学生
        DOOR_PERSON_TYPE_APPOINTMENT_DGUEST,     // 预约宾客
        DOOR_PERSON_TYPE_HOTEL_DGUEST,           // 宾馆宾客
        DOOR_PERSON_TYPE_WEBSITE_OPERATE_PERSON,     // 网点人员-营业
        DOOR_PERSON_TYPE_WEBSITE_MANAGEMENT_PERSON,  // 网点人员-管理
        DOOR_PERSON_TYPE_WEBSITE_SERVICE_PERSON,     // 网点人员-服务
        DOOR_PERSON_TYPE_WEBSITE_POLICE_PERSON,      // 网点人员-安防
        DOOR_PERSON_TYPE_WEBSITE_WORK_PERSON,        // 网点人员-工勤
        DOOR_PERSON_TYPE_WEBSITE_SECURITY_PERSON,    // 网点人员-安保
        DOOR_PERSON_TYPE_CLEAN_MACHINE_OUT_PERSON,   // 现金机具外包人员
        DOOR_PERSON_TYPE_CENTRE_PATROL_PERSON,       // 中心巡检人员
        DOOR_PERSON_TYPE_ESCORT_PERSON,              // 押运人员
        DOOR_PERSON_TYPE_CASH_PERSON,                // 接款人员
        DOOR_PERSON_TYPE_MAINTENANCE_PERSON,         // 运维人员
        DOOR_PERSON_TYPE_POLICE_PERSON,              // 民警人员
        DOOR_PERSON_TYPE_SECURITY_PERSON,            // 保安人员
        DOOR_PERSON_TYPE_INHABITANT,                 // 住户
        DOOR_PERSON_TYPE_OPERATE_PERSON,             // 营业人员
    };

    public enum EM_DOOR_CFG_OPT_TYPE  // 门禁控制命令类型
    {
        /// <summary>
        /// Commands are grouped at multiples of 16; each group counts up implicitly from its base,
        /// e.g. group add is 17.
        /// </summary>
        DOOR_CFG_OPT_UNKNOWN = -1,
        // 用户权限
        DOOR_CFG_OPT_PASS_TIMES_GET = 1,        // 获取开锁时段
        DOOR_CFG_OPT_PASS_TIME_ADD,             // 新增开锁时段
        DOOR_CFG_OPT_PASS_TIME_UPDATE,          // 更新开锁时段
        DOOR_CFG_OPT_PASS_TIME_REMOVE,          // 删除开锁时段
        // 群组信息
        DOOR_CFG_OPT_GROUPS_GET = 16,           // 获取用户列表
        DOOR_CFG_OPT_GROUP_ADD,                 // 增加用户
        DOOR_CFG_OPT_GROUP_UPDATE,              // 更新用户信息
        DOOR_CFG_OPT_GROUP_REMOVE,              // 删除用户
        DOOR_CFG_OPT_GROUP_GET_BIND_PERSON,     // 获取绑定的人员列表
        DOOR_CFG_OPT_GROUP_BIND_PERSON,         // 绑定人员
        DOOR_CFG_OPT_GROUP_UNBIND_PERSON,       // 解绑人员
        DOOR_CFG_OPT_GROUP_REMOVE_EX,           // 删除用户及其绑定关系
        // 群组开锁时段
        DOOR_CFG_OPT_GROUP_PASS_TIMES_GET = 32, // 获取开锁时段
        DOOR_CFG_OPT_GROUP_PASS_TIME_ADD,       // 新增开锁时段
        DOOR_CFG_OPT_GROUP_PASS_TIME_UPDATE,    // 更新开锁时段
        DOOR_CFG_OPT_GROUP_PASS_TIME_REMOVE,    // 删除开锁时段
        // 人员
        DOOR_CFG_OPT_PERSONS_GET = 48,          // 获取人员信息列表
        DOOR_CFG_OPT_PERSON_ADD,                //新增人员
        DOOR_CFG_OPT_PERSON_UPDATE,             //修改人员信息
        DOOR_CFG_OPT_PERSON_TYPE_SET,           //修改人员类型
        DOOR_CFG_OPT_PERSON_REMOVE,             //删除人员信息
        DOOR_CFG_OPT_PERSON_IMAGE_GET,          //获取用户信息照片
        DOOR_CFG_OPT_PERSON_COUNT,              //获取用户数量
        DOOR_CFG_OPT_PERSON_IMAGE_GET_EX,       //获取用户扩展信息照片
        DOOR_CFG_OPT_PERSON_CLEAR_ALL,          //清空所有信息
        // 卡片信息
        DOOR_CFG_OPT_CARDS_GET = 64,            // 获取卡片信息列表
        DOOR_CFG_OPT_CARD_ADD,                  // 新增卡片
        DOOR_CFG_OPT_CARD_UPDATE,               // 修改卡片信息
        DOOR_CFG_OPT_CARD_REMOVE,               // 删除卡片
        // 开门记录
        DOOR_CFG_OPT_ACCESS_RECORDS_GET = 96,   // 获取开门记录
        DOOR_CFG_OPT_ACCESS_RECORDS_REMOVE,     // 删除开门记录
        DOOR_CFG_OPT_ACCESS_RECORDS_COUNT_GET,  // 获取开门记录数量
        DOOR_CFG_OPT_ACCESS_RECORDS_IMAGE_GET,  // 获取开门记录识别图片
        DOOR_CFG_OPT_ACCESS_RECORDS_IMAGE_GET_EX,// 获取开门记录识别扩展图片
        // 门禁综合业务报表配置
        DOOR_CFG_OPT_ACCESS_VIEW_LOG_GET = 112, // 获取门禁综合业务报表log LIST
        /// <summary>
        /// Reserved entries still take their value (113 to 115), so later view commands keep 116
        /// and 117.
        /// </summary>
        DOOR_CFG_OPT_ACCESS_VIEW_LOG_SET,       // <预留>
        DOOR_CFG_OPT_ACCESS_VIEW_LOG_CLEAR,     // <预留>
        DOOR_CFG_OPT_ACCESS_VIEW_VOICE_SET,     // <预留>
        DOOR_CFG_OPT_ACCESS_VIEW_VOICE_INFO_GET,// 获取门禁综合业务报表语音公告文本
        DOOR_CFG_OPT_ACCESS_VIEW_SHOW_PROMPT,   // 设置门禁综合业务报表的规则提示
        // 广告机管理下的参数配置
        DOOR_CFG_OPT_ADVERTISING_SET_SHOW_MODE = 128, // 设置广告播放模式
        DOOR_CFG_OPT_ADVERTISING_DELETE_FILE,         // 删除本地存储文件
        DOOR_CFG_OPT_ADVERTISING_REPLAY_ALL,          // 循环播放所有当前目录下文件
        DOOR_CFG_OPT_ADVERTISING_PRE_FIND_FILE,       // 获取查找文件之前的查找句柄
        DOOR_CFG_OPT_ADVERTISING_GET_FILE_LIST,       // 获取当前目录下的文件信息
        DOOR_CFG_OPT_ADVERTISING_SET_WEIGHT_SHOW,     // 设置文件的权重
        DOOR_CFG_OPT_ADVERTISING_PRE_FIND_PLAY_LIST,  // 获取查找播放请求之前的查找句柄
        DOOR_CFG_OPT_ADVERTISING_GET_PLAY_LIST,       // 获取播放列表
        DOOR_CFG_OPT_ADVERTISING_SET_PLAY_LIST,       // 设置播放列表
        // 门禁控制
        DOOR_CFG_OPT_DOOR_OPEN_ONCE = 4097,     // 开门
        DOOR_CFG_OPT_DOOR_GET_STATUS,           // 获取门禁状态
        DOOR_CFG_OPT_DOOR_OPEN_ONCE_EX,         // 开门 扩展
    };

    // 开门通道状态
    public enum EM_DOOR_STATUS_TYPE
    {
        /// <summary>
        /// -1 is an error result, kept apart from the closed and open states 0 and 1.
        /// </summary>
        DOOR_STATUS_TYPE_ERROR = -1, // 错误
        DOOR_STATUS_TYPE_CLOSE = 0,  // 关门  
        DOOR_STATUS_TYPE_OPEN,       // 开门     
    };

    // 体温检测提示
    public struct STU_TEMPERATURE_DETECT_TIPS
    {
        public bool bShowEnable;            // 显示提示使能
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public byte[] szShowTips;           // 显示提示
        public bool bVoiceEnable;           // 语音提示使能
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public byte[] szVoiceTips;          // 语音提示
    };

    // 门禁体温检测配置
    public struct STU_DOOR_CFG_TEMPERATURE_DETECT
    {
        public int nDetectMode;             // 检测模式 0-仅记录 1-异常拒绝通行
        public float fNormalMinimum;        // 正常体温下限
        public float fNormalMaximum;        // 正常体温上限
        public STU_TEMPERATURE_DETECT_TIPS stNormalTips;    // 体温正常提示
        public STU_TEMPERATURE_DETECT_TIPS stAbnormalTips;  // 体温异常提示
        public float fCorrection;           // 温度补偿
        public int uMinPixel;               // 最小人脸像素
        public bool bEnable;                // 使能
    };
}
