/*
 * Door-access definitions: enums for door mode, card type, unlock method, pass-time type, person
 * type, command code and door status. Fixed-layout structs carry each command's input and output,
 * mostly as IN_PARAM and OUT_PARAM pairs named after the command. Strings are inline ByValTStr
 * buffers, and lists are fixed-capacity ByValArray fields next to an int count; bytes referenced
 * by IntPtr fields stay outside the struct. Several structs declare no fields, and Marshal.SizeOf
 * reports 1 byte for those. bool fields use default marshaling, a 4-byte Win32 BOOL.
 */
using System.Runtime.InteropServices;
using sdk.cs.netmanager;

namespace sdk.cs.netmanager
{
    /// <summary>
    /// UNKNOWN is -1 and CONTROL is 0, so OPENALWAYS is 1 and CLOSEALWAYS is 2.
    /// </summary>
    public enum EM_DOOR_MODE_TYPE     // 门禁开锁模式
    {   
        DOOR_MODE_TYPE_UNKNOWN = -1,
        DOOR_MODE_TYPE_CONTROL = 0,         // 普通控制模式
        DOOR_MODE_TYPE_OPENALWAYS ,         // 常开
        DOOR_MODE_TYPE_CLOSEALWAYS,         // 常闭
    };

    /// <summary>
    /// DEFAULT starts at 1 and COERCE follows as 2. The default value, 0, matches no member.
    /// </summary>
    public enum EM_DOOR_CARD_TYPE     // 门禁开锁方式
    {
        DOOR_CARD_TYPE_UNKNOWN = -1,
        DOOR_CARD_TYPE_DEFAULT = 1,         // 正常卡
        DOOR_CARD_TYPE_COERCE,              // 胁迫卡
    };

    /// <summary>
    /// FACE is 1, CARD 2, FACE_AND_CARD 3 and FACE_OR_CARD 4. Zero has no member, which matters for
    /// zero-initialized structs holding emType or emAccessType of this enum.
    /// </summary>
    public enum EM_DOOR_ACCESS_TYPE   // 门禁开锁方式类型
    {
        DOOR_ACCESS_TYPE_UNKNOWN = -1,
        DOOR_ACCESS_TYPE_FACE = 1,      //只认证人脸
        DOOR_ACCESS_TYPE_CARD,          //只认证卡片
        DOOR_ACCESS_TYPE_FACE_AND_CARD, //人脸和卡片同时认证
        DOOR_ACCESS_TYPE_FACE_OR_CARD,  //人脸或卡片认证
    };

    /// <summary>
    /// GLOBAL is 0, so a zero-initialized emType or emPassTimeType field selects it. WORKDAY,
    /// WEEKEND and HOLIDAY are 1, 2 and 3.
    /// </summary>
    public enum EM_DOOR_PASS_TIME_TYPE // 门禁开锁时段类型
    {
        DOOR_PASS_TIME_TYPE_UNKNOWN = -1,
        DOOR_PASS_TIME_TYPE_GLOBAL = 0,    //全局默认周计划
        DOOR_PASS_TIME_TYPE_WORKDAY,       //工作日
        DOOR_PASS_TIME_TYPE_WEEKEND,       //周末
        DOOR_PASS_TIME_TYPE_HOLIDAY        //节假日
    };

    public enum EM_DOOR_PERSON_TYPE // 用户类型
    {
        DOOR_PERSON_TYPE_UNKNOWN = -1,
        /// <summary>
        /// The first block runs from 1 to 3; 0 has no member.
        /// </summary>
        DOOR_PERSON_TYPE_DEFAULT = 1,         //员工
        DOOR_PERSON_TYPE_GUEST,               //宾客（访客）
        DOOR_PERSON_TYPE_BLACK_LIST,          //黑名单
        /// <summary>
        /// The second block counts up by one from 101 and ends with INHABITANT at 135 and
        /// OPERATE_PERSON at 136. A line inserted anywhere inside it shifts every later value.
        /// </summary>
        DOOR_PERSON_TYPE_FAMILY_PERSON = 101, // 家庭成员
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
        /// <summary>
        /// By position in the 101 block, STUDENT works out to 119.
        /// </summary>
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

    /// <summary>
    /// Command codes come in blocks: pass times from 1, groups from 16, group pass times from 32,
    /// persons from 48, cards from 64, access records from 96, report view from 112, advertising
    /// from 128 and door control from 4097. Only the first member of each block is explicit.
    /// </summary>
    public enum EM_DOOR_CFG_OPT_TYPE  // 门禁控制命令类型
    {
        DOOR_CFG_OPT_UNKNOWN = -1,
        // 用户权限
        DOOR_CFG_OPT_PASS_TIMES_GET = 1,        // 获取开锁时段
        DOOR_CFG_OPT_PASS_TIME_ADD,             // 新增开锁时段
        DOOR_CFG_OPT_PASS_TIME_UPDATE,          // 更新开锁时段
        DOOR_CFG_OPT_PASS_TIME_REMOVE,          // 删除开锁时段
        // 群组信息
        DOOR_CFG_OPT_GROUPS_GET = 16,           // 获取用户列表
        /// <summary>
        /// GROUP_ADD is 17, and the group block runs to REMOVE_EX at 23.
        /// </summary>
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
        /// <summary>
        /// PERSON_ADD is 49, and the block runs to CLEAR_ALL at 56, still below the card base of
        /// 64.
        /// </summary>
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
        /// <summary>
        /// CARD_ADD is 65, UPDATE is 66 and REMOVE is 67.
        /// </summary>
        DOOR_CFG_OPT_CARD_ADD,                  // 新增卡片
        DOOR_CFG_OPT_CARD_UPDATE,               // 修改卡片信息
        DOOR_CFG_OPT_CARD_REMOVE,               // 删除卡片
        // 开门记录
        DOOR_CFG_OPT_ACCESS_RECORDS_GET = 96,   // 获取开门记录
        /// <summary>
        /// Because 96 is explicit, REMOVE is 97, COUNT_GET 98, IMAGE_GET 99 and IMAGE_GET_EX 100.
        /// </summary>
        DOOR_CFG_OPT_ACCESS_RECORDS_REMOVE,     // 删除开门记录
        DOOR_CFG_OPT_ACCESS_RECORDS_COUNT_GET,  // 获取开门记录数量
        DOOR_CFG_OPT_ACCESS_RECORDS_IMAGE_GET,  // 获取开门记录识别图片
        DOOR_CFG_OPT_ACCESS_RECORDS_IMAGE_GET_EX,// 获取开门记录识别扩展图片
        // 门禁综合业务报表配置
        DOOR_CFG_OPT_ACCESS_VIEW_LOG_GET = 112, // 获取门禁综合业务报表log LIST
        /// <summary>
        /// VIEW_LOG_SET is 113, and the block ends with SHOW_PROMPT at 117.
        /// </summary>
        DOOR_CFG_OPT_ACCESS_VIEW_LOG_SET,       // <预留>
        DOOR_CFG_OPT_ACCESS_VIEW_LOG_CLEAR,     // <预留>
        DOOR_CFG_OPT_ACCESS_VIEW_VOICE_SET,     // <预留>
        DOOR_CFG_OPT_ACCESS_VIEW_VOICE_INFO_GET,// 获取门禁综合业务报表语音公告文本
        DOOR_CFG_OPT_ACCESS_VIEW_SHOW_PROMPT,   // 设置门禁综合业务报表的规则提示
        // 广告机管理下的参数配置
        DOOR_CFG_OPT_ADVERTISING_SET_SHOW_MODE = 128, // 设置广告播放模式
        /// <summary>
        /// DELETE_FILE is 129, and the advertising block ends with SET_PLAY_LIST at 136.
        /// </summary>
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
        /// <summary>
        /// GET_STATUS is 4098 and OPEN_ONCE_EX is 4099.
        /// </summary>
        DOOR_CFG_OPT_DOOR_GET_STATUS,           // 获取门禁状态
        DOOR_CFG_OPT_DOOR_OPEN_ONCE_EX,         // 开门 扩展
    };

    // 开门通道状态
    public enum EM_DOOR_STATUS_TYPE
    {
        /// <summary>
        /// ERROR is -1, so CLOSE, at 0, is also the value of a zero-filled status.
        /// </summary>
        DOOR_STATUS_TYPE_ERROR = -1, // 错误
        DOOR_STATUS_TYPE_CLOSE = 0,  // 关门  
        DOOR_STATUS_TYPE_OPEN,       // 开门     
    };

    // 体温检测提示
    public struct STU_TEMPERATURE_DETECT_TIPS
    {
        /// <summary>
        /// This flag marshals as a 4-byte BOOL, so each enable flag takes 4 bytes ahead of the
        /// 32-byte buffer that follows.
        /// </summary>
        public bool bShowEnable;            // 显示提示使能
        /// <summary>
        /// These are raw bytes, not a string: the caller encodes the text and needs a 32-element
        /// array when marshaling to native memory.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public byte[] szShowTips;           // 显示提示
        public bool bVoiceEnable;           // 语音提示使能
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public byte[] szVoiceTips;          // 语音提示
    };

    // 门禁体温检测配置
    public struct STU_DOOR_CFG_TEMPERATURE_DETECT
    {
        /// <summary>
        /// This is stored as a plain int, so values outside the two listed modes are not rejected
        /// at this level.
        /// </summary>
        public int nDetectMode;             // 检测模式 0-仅记录 1-异常拒绝通行
        public float fNormalMinimum;        // 正常体温下限
        public float fNormalMaximum;        // 正常体温上限
        public STU_TEMPERATURE_DETECT_TIPS stNormalTips;    // 体温正常提示
        public STU_TEMPERATURE_DETECT_TIPS stAbnormalTips;  // 体温异常提示
        public float fCorrection;           // 温度补偿
        public int uMinPixel;               // 最小人脸像素
        public bool bEnable;                // 使能
    };

    // 时间段
    public struct STU_TIME_SECTION_I
    {
    };

    // 门禁组
    public struct STU_DOOR_CFG_GROUP
    {
        /// <summary>
        /// The name is an inline 64-character buffer, and the marshaler truncates longer names to
        /// fit. Two long names that differ only past that point arrive identical.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string szName;               // 门禁组名称
    };

    // 获取门禁组 入参
    public struct STU_DOOR_CFG_GROUPS_GET_IN_PARAM
    {
        /// <summary>
        /// This flag travels as a 4-byte BOOL. szName is marshaled into its 64-character slot
        /// whether or not the flag is set.
        /// </summary>
        public bool bCondition;             // 查询条件有效
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string szName;               // 门禁组名称
    };

    // 获取门禁组 出参
    public struct STU_DOOR_CFG_GROUPS_GET_OUT_PARAM
    {
        /// <summary>
        /// Read stuGroupArr only up to nCount. The array always unmarshals with 32 elements,
        /// however many groups are filled.
        /// </summary>
        public int nCount;                  // 门禁组数量
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public STU_DOOR_CFG_GROUP[] stuGroupArr;    // 门禁组
    };

    // 新增门禁组 入参
    public struct STU_DOOR_CFG_GROUP_ADD_IN_PARAM
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string szName;               // 门禁组名称
    };

    // 新增门禁组 出参
    public struct STU_DOOR_CFG_GROUP_ADD_OUT_PARAM
    {
    };

    // 更新门禁组 入参
    public struct STU_DOOR_CFG_GROUP_UPDATE_IN_PARAM
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string szOldName;            // 原名称
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string szNewName;            // 新名称
    };

    // 更新门禁组 出参
    public struct STU_DOOR_CFG_GROUP_UPDATE_OUT_PARAM
    {
    };

    // 删除门禁组 入参
    public struct STU_DOOR_CFG_GROUP_REMOVE_IN_PARAM
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string szName;               // 门禁组名称
    };

    // 删除门禁组 出参
    public struct STU_DOOR_CFG_GROUP_REMOVE_OUT_PARAM
    {
    };

    // 访客信息
    public struct STU_DOOR_CFG_GUEST_INFO
    {
        public bool bValid;                 // 有效
    };

    // 门禁人员信息
    public struct STU_DOOR_PERSON_INFO
    {
        /// <summary>
        /// Code, name and group name each take a 64-character inline buffer, and
        /// STU_DOOR_CFG_GUEST_INFO is embedded by value. Every person record therefore has the same
        /// fixed size.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string szCode;               // 编号
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string szName;               // 姓名
        /// <summary>
        /// This marshals as a 4-byte int, and a zero value is not one of the person types.
        /// </summary>
        public EM_DOOR_PERSON_TYPE emType;  // 人员类型
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string szGroupName;          // 门禁组名称
        public STU_DOOR_CFG_GUEST_INFO stuGuestInfo;    // 访客信息
    };

    // 人脸图片
    public struct STU_FACE_IMAGE
    {
        /// <summary>
        /// This is an unmanaged address copied as is. The marshaler does not allocate or pin these
        /// bytes, so the caller must keep them valid, for example memory from Marshal.AllocHGlobal,
        /// until the call using the struct returns.
        /// </summary>
        public System.IntPtr pBuffer;       // 图片数据
        /// <summary>
        /// This must match the byte count at pBuffer, because the pointer itself carries no length.
        /// </summary>
        public uint nBufSize;               // 数据长度
    };

    // 获取门禁人员 入参
    public struct STU_DOOR_CFG_PERSONS_GET_IN_PARAM
    {
        public EM_DOOR_PERSON_TYPE emPersonType;    // 人员类型
        /// <summary>
        /// The matching output struct holds 128 person slots, so an nCount above 128 cannot all fit
        /// in one STU_DOOR_CFG_PERSONS_GET_OUT_PARAM.
        /// </summary>
        public int nOffset;                 // 偏移
        public uint nCount;                 // 最大数量
        public bool bCondition;             // 查询条件有效
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string szGroupName;          // 门禁组名称
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string szCodeLike;           // 编号(模糊)
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string szNameLike;           // 姓名(模糊)
    };

    // 获取门禁人员 出参
    public struct STU_DOOR_CFG_PERSONS_GET_OUT_PARAM
    {
        /// <summary>
        /// Read stuPersonArr only up to this count. The array always unmarshals with 128 elements,
        /// each a full STU_DOOR_PERSON_INFO.
        /// </summary>
        public int nPersonCount;            // 人员数量
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
        public STU_DOOR_PERSON_INFO[] stuPersonArr; // 人员信息
    };

    // 新增门禁人员 入参
    public struct STU_DOOR_CFG_PERSON_ADD_IN_PARAM
    {
        /// <summary>
        /// The person and face are embedded by value, but only the pointer and size inside stuFace
        /// are copied, never the image bytes.
        /// </summary>
        public STU_DOOR_PERSON_INFO stuPerson;  // 人员信息
        public STU_FACE_IMAGE stuFace;          // 人脸图片
    };

    // 新增门禁人员 出参
    public struct STU_DOOR_CFG_PERSON_ADD_OUT_PARAM
    {
    };

    // 修改门禁人员 入参
    public struct STU_DOOR_CFG_PERSON_UPDATE_IN_PARAM
    {
        /// <summary>
        /// This has the same layout as the add input, so one filled STU_DOOR_PERSON_INFO and
        /// STU_FACE_IMAGE pair can be copied between the two.
        /// </summary>
        public STU_DOOR_PERSON_INFO stuPerson;  // 人员信息
        public STU_FACE_IMAGE stuFace;          // 人脸图片
    };

    // 修改门禁人员 出参
    public struct STU_DOOR_CFG_PERSON_UPDATE_OUT_PARAM
    {
    };

    // 修改人员类型 入参
    public struct STU_DOOR_CFG_PERSON_TYPE_SET_IN_PARAM
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string szCode;               // 编号
        public EM_DOOR_PERSON_TYPE emType;  // 人员类型
    };

    // 修改人员类型 出参
    public struct STU_DOOR_CFG_PERSON_TYPE_SET_OUT_PARAM
    {
    };

    // 删除门禁人员 入参
    public struct STU_DOOR_CFG_PERSON_REMOVE_IN_PARAM
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string szCode;               // 编号
    };

    // 删除门禁人员 出参
    public struct STU_DOOR_CFG_PERSON_REMOVE_OUT_PARAM
    {
    };

    // 获取人员照片 入参
    public struct STU_DOOR_CFG_PERSON_IMAGE_GET_IN_PARAM
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string szCode;               // 编号
        /// <summary>
        /// 260 is the Windows MAX_PATH length, so a longer path is truncated to fit.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
        public string szImagePath;          // 图片保存路径
    };

    // 获取人员照片 出参
    public struct STU_DOOR_CFG_PERSON_IMAGE_GET_OUT_PARAM
    {
    };

    // 开锁时段
    public struct STU_DOOR_CFG_PASS_TIME
    {
        /// <summary>
        /// The remove input carries only this index, so nID is what addresses an existing pass
        /// time.
        /// </summary>
        public int nID;                     // 索引
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string szName;               // 名称
        public EM_DOOR_PASS_TIME_TYPE emType;   // 时段类型
        /// <summary>
        /// This is the number of used entries in the 8-slot stuPassTimeSecArr, so at most 8
        /// sections can be described.
        /// </summary>
        public int nTimeSecCount;           // 时间段数量
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public STU_TIME_SECTION_I[] stuPassTimeSecArr;  // 时间段
    };

    // 获取开锁时段 入参
    public struct STU_DOOR_CFG_PASS_TIMES_GET_IN_PARAM
    {
        public bool bCondition;             // 查询条件有效
        public int nID;                     // 索引
        public EM_DOOR_PASS_TIME_TYPE emPassTimeType;   // 时段类型
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string szName;               // 名称
    };

    // 获取开锁时段 出参
    public struct STU_DOOR_CFG_PASS_TIMES_GET_OUT_PARAM
    {
        /// <summary>
        /// One response holds up to 32 pass times, of which nPassTimeCount are filled.
        /// </summary>
        public int nPassTimeCount;          // 时段数量
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public STU_DOOR_CFG_PASS_TIME[] stuPassTimeArr; // 开锁时段
    };

    // 新增开锁时段 入参
    public struct STU_DOOR_CFG_PASS_TIME_ADD_IN_PARAM
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string szName;               // 名称
        public EM_DOOR_PASS_TIME_TYPE emPassTimeType;   // 时段类型
        /// <summary>
        /// As in STU_DOOR_CFG_PASS_TIME, the section array has a fixed 8 slots, so this count
        /// cannot usefully exceed 8.
        /// </summary>
        public int nTimeSecCount;           // 时间段数量
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public STU_TIME_SECTION_I[] stuPassTimeSecArr;  // 时间段
    };

    // 新增开锁时段 出参
    public struct STU_DOOR_CFG_PASS_TIME_ADD_OUT_PARAM
    {
    };

    // 更新开锁时段 入参
    public struct STU_DOOR_CFG_PASS_TIME_UPDATE_IN_PARAM
    {
        public int nID;                     // 索引
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string szName;               // 名称
        public EM_DOOR_PASS_TIME_TYPE emType;   // 时段类型
        public int nTimeSecCount;           // 时间段数量
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public STU_TIME_SECTION_I[] stuPassTimeSecArr;  // 时间段
    };

    // 更新开锁时段 出参
    public struct STU_DOOR_CFG_PASS_TIME_UPDATE_OUT_PARAM
    {
    };

    // 删除开锁时段 入参
    public struct STU_DOOR_CFG_PASS_TIME_REMOVE_IN_PARAM
    {
        /// <summary>
        /// This is the only field, so removal is addressed by index alone.
        /// </summary>
        public int nID;                     // 索引
    };

    // 删除开锁时段 出参
    public struct STU_DOOR_CFG_PASS_TIME_REMOVE_OUT_PARAM
    {
    };

    // 获取门禁组开锁时段 入参
    public struct STU_DOOR_CFG_GROUP_PASS_TIMES_GET_IN_PARAM
    {
        public bool bCondition;             // 查询条件有效
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string szGroupName;          // 门禁组名称
        public int nPassTimeID;             // 开锁时段索引
    };

    // 获取门禁组开锁时段 出参
    public struct STU_DOOR_CFG_GROUP_PASS_TIMES_GET_OUT_PARAM
    {
    };

    // 新增门禁组开锁时段 入参
    public struct STU_DOOR_CFG_GROUP_PASS_TIME_ADD_IN_PARAM
    {
        /// <summary>
        /// The add and update inputs share one layout: enable flag, access type, group name and
        /// pass-time index.
        /// </summary>
        public bool bEnable;                // 使能
        public EM_DOOR_ACCESS_TYPE emAccessType;    // 开锁方式
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string szGroupName;          // 门禁组名称
        public int nPassTimeID;             // 开锁时段索引
    };

    // 新增门禁组开锁时段 出参
    public struct STU_DOOR_CFG_GROUP_PASS_TIME_ADD_OUT_PARAM
    {
    };

    // 更新门禁组开锁时段 入参
    public struct STU_DOOR_CFG_GROUP_PASS_TIME_UPDATE_IN_PARAM
    {
        public bool bEnable;                // 使能
        public EM_DOOR_ACCESS_TYPE emAccessType;    // 开锁方式
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string szGroupName;          // 门禁组名称
        public int nPassTimeID;             // 开锁时段索引
    };

    // 更新门禁组开锁时段 出参
    public struct STU_DOOR_CFG_GROUP_PASS_TIME_UPDATE_OUT_PARAM
    {
    };

    // 删除门禁组开锁时段 入参
    public struct STU_DOOR_CFG_GROUP_PASS_TIME_REMOVE_IN_PARAM
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string szGroupName;          // 门禁组名称
        public int nPassTimeID;             // 开锁时段索引
    };

    // 删除门禁组开锁时段 出参
    public struct STU_DOOR_CFG_GROUP_PASS_TIME_REMOVE_OUT_PARAM
    {
    };

    // 门禁卡信息
    public struct STU_DOOR_CARD_INFO
    {
        /// <summary>
        /// Card IDs get a 32-character buffer, while szPersonCode keeps the 64-character size used
        /// for szCode in STU_DOOR_PERSON_INFO.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string szCardID;             // 卡号
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string szPersonCode;         // 人员编号
    };

    // 获取门禁卡 入参
    public struct STU_DOOR_CFG_CARDS_GET_IN_PARAM
    {
        /// <summary>
        /// These are the same offset and count fields as in the person query; the 128-slot card
        /// output caps one response.
        /// </summary>
        public int nOffset;                 // 偏移
        public uint nCount;                 // 最大数量
        public bool bCondition;             // 查询条件有效
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string szPersonCode;         // 人员编号
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string szCardID;             // 卡号
    };

    // 获取门禁卡 出参
    public struct STU_DOOR_CFG_CARDS_GET_OUT_PARAM
    {
        /// <summary>
        /// Read stuCardArr only up to nCardCount out of its 128 slots.
        /// </summary>
        public int nCardCount;              // 卡数量
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
        public STU_DOOR_CARD_INFO[] stuCardArr; // 卡信息
    };

    // 新增门禁卡 入参
    public struct STU_DOOR_CFG_CARD_ADD_IN_PARAM
    {
        public STU_DOOR_CARD_INFO stuCard;  // 卡信息
    };

    // 新增门禁卡 出参
    public struct STU_DOOR_CFG_CARD_ADD_OUT_PARAM
    {
    };

    // 修改门禁卡 入参
    public struct STU_DOOR_CFG_CARD_UPDATE_IN_PARAM
    {
        public STU_DOOR_CARD_INFO stuCard;  // 卡信息
    };

    // 修改门禁卡 出参
    public struct STU_DOOR_CFG_CARD_UPDATE_OUT_PARAM
    {
    };

    // 删除门禁卡 入参
    public struct STU_DOOR_CFG_CARD_REMOVE_IN_PARAM
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string szCardID;             // 卡号
    };

    // 删除门禁卡 出参
    public struct STU_DOOR_CFG_CARD_REMOVE_OUT_PARAM
    {
    };

    // 开门记录
    public struct STU_DOOR_ACCESS_RECORD_INFO
    {
        /// <summary>
        /// This has the same uint type as nID in STU_DOOR_ACCESS_RECORDS_IMAGE_GET_IN_PARAM.
        /// </summary>
        public uint nID;                    // 记录编号
        /// <summary>
        /// STU_TIME_EX has no millisecond field, so record times resolve to the second.
        /// </summary>
        public STU_TIME_EX stuTime;         // 时间
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string szPersonCode;         // 人员编号
    };

    // 获取开门记录 入参
    public struct STU_DOOR_ACCESS_RECORDS_GET_IN_PARAM
    {
        public int nOffset;                 // 偏移
        /// <summary>
        /// This count is signed, unlike the uint nCount of the person and card queries. The output
        /// holds 128 records at most.
        /// </summary>
        public int nCount;                  // 最大数量
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string szPersonCode;         // 人员编号
        public EM_DOOR_ACCESS_TYPE emType;  // 开锁方式
        /// <summary>
        /// The start and end are full STU_TIME_EX values; in a zero-filled value, year, month and
        /// day are all 0.
        /// </summary>
        public STU_TIME_EX stuStartTime;    // 开始时间
        public STU_TIME_EX stuEndTime;      // 结束时间
    };

    // 获取开门记录 出参
    public struct STU_DOOR_ACCESS_RECORDS_GET_OUT_PARAM
    {
        public int nRecordCount;            // 记录数量
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
        public STU_DOOR_ACCESS_RECORD_INFO[] stuRecordArr;  // 开门记录
    };

    // 删除开门记录 入参
    public struct STU_DOOR_ACCESS_RECORDS_REMOVE_IN_PARAM
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string szPersonCode;         // 人员编号(空为所有人)
        /// <summary>
        /// A zero-initialized emAccessType is 0, which matches no EM_DOOR_ACCESS_TYPE member.
        /// </summary>
        public EM_DOOR_ACCESS_TYPE emAccessType;    // 开锁方式
        public STU_TIME_EX stuStartTime;    // 开始时间
        public STU_TIME_EX stuEndTime;      // 结束时间
    };

    // 删除开门记录 出参
    public struct STU_DOOR_ACCESS_RECORDS_REMOVE_OUT_PARAM
    {
    };

    // 获取开门记录图片 入参
    public struct STU_DOOR_ACCESS_RECORDS_IMAGE_GET_IN_PARAM
    {
        public uint nID;                    // 记录编号
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
        public string szImagePath;          // 图片保存路径
    };

    // 获取开门记录图片 出参
    public struct STU_DOOR_ACCESS_RECORDS_IMAGE_GET_OUT_PARAM
    {
    };

    // 开门 入参
    public struct STU_DOOR_OPEN_ONCE_IN_PARAM
    {
        /// <summary>
        /// This is a duration in milliseconds: 3000 is 3 seconds. The uint type caps it at
        /// 4294967295 ms, about 49.7 days.
        /// </summary>
        public uint nMillionSeconds;        // 开门时间(毫秒)
    };

    // 开门 出参
    public struct STU_DOOR_OPEN_ONCE_OUT_PARAM
    {
    };

    // 获取Logo 入参
    public struct STU_DOOR_ACCESS_VIEW_LOG_GET_IN_PARAM
    {
        /// <summary>
        /// Only a 260-character save path is carried; the logo bytes are not part of either struct.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
        public string szImagePath;          // 图片保存路径
    };

    // 获取Logo 出参
    public struct STU_DOOR_ACCESS_VIEW_LOG_GET_OUT_PARAM
    {
    };

    // 设置Logo 入参
    public struct STU_DOOR_ACCESS_VIEW_LOG_SET_IN_PARAM
    {
        /// <summary>
        /// The logo bytes reuse STU_FACE_IMAGE, so the same pointer-and-length rules apply.
        /// </summary>
        public STU_FACE_IMAGE stuImageData; // 图片数据
    };

    // 设置Logo 出参
    public struct STU_DOOR_ACCESS_VIEW_LOG_SET_OUT_PARAM
    {
    };

    // 清除Logo 入参
    public struct STU_DOOR_ACCESS_VIEW_LOG_CLEAR_IN_PARAM
    {
    };

    // 清除Logo 出参
    public struct STU_DOOR_ACCESS_VIEW_LOG_CLEAR_OUT_PARAM
    {
    };

    // 设置语音 入参
    public struct STU_DOOR_ACCESS_VIEW_VOICE_SET_IN_PARAM
    {
        /// <summary>
        /// As with STU_FACE_IMAGE, the sound bytes live outside the struct, and nSoundBufSize must
        /// give their length.
        /// </summary>
        public System.IntPtr pSoundBuf;     // 语音数据
        public uint nSoundBufSize;          // 数据长度
    };

    // 设置语音 出参
    public struct STU_DOOR_ACCESS_VIEW_VOICE_SET_OUT_PARAM
    {
    };

    // 获取语音信息 入参
    public struct STU_DOOR_ACCESS_VIEW_VOICE_INFO_GET_IN_PARAM
    {
    };

    // 获取语音信息 出参
    public struct STU_DOOR_ACCESS_VIEW_VOICE_INFO_GET_OUT_PARAM
    {
        /// <summary>
        /// This marshals as a 4-byte BOOL and is the only field in the voice info output.
        /// </summary>
        public bool bExist;                 // 语音存在
    };

    // 规则提示 入参
    public struct STU_DOOR_ACCESS_VIEW_SHOW_PROMPT_IN_PARAM
    {
        /// <summary>
        /// nType is a plain int code. The custom text takes up to 128 characters and the voice file
        /// path up to 260.
        /// </summary>
        public int nType;                   // 提示类型
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
        public string szCustomTips;         // 自定义提示
        public int nTipsTime;               // 提示时间
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
        public string szVoiceFilePath;      // 语音文件路径
    };

    // 规则提示 出参
    public struct STU_DOOR_ACCESS_VIEW_SHOW_PROMPT_OUT_PARAM
    {
    };

    // 门禁组周计划配置
    public struct STU_DOOR_CFG_GROUP_WEEK_PLAN
    {
    };

    // 门禁模式配置
    public struct STU_DOOR_CFG_SC_MODE
    {
    };

    // 门禁控制时段配置
    public struct STU_DOOR_CFG_SC_CONTROL_TIME_SECTIONS
    {
    };

    // 门禁全局时段配置
    public struct STU_DOOR_CFG_SC_GLOBAL_TIME_SECTIONS
    {
    };

    // 防拆报警配置
    public struct STU_DOOR_CFG_SC_ALARM_TAMPER
    {
    };

    // 开门提示配置
    public struct STU_DOOR_CFG_OPENTIPS
    {
    };

    // 门禁综合业务报表配置
    public struct STU_DOOR_CFG_ACCESS_VIEW
    {
    };

    // 开门信号配置
    public struct STU_DOOR_CFG_OPEN_SIGNAL
    {
    };

    // 开门时间配置
    public struct STU_DOOR_CFG_OPEN_TIME
    {
    };

    // 陌生人提示配置
    public struct STU_DOOR_CFG_STRANGER_TIPS
    {
    };

    // 屏幕配置
    public struct STU_DOOR_CFG_SCREEN
    {
    };

    // 待机模式配置
    public struct STU_DOOR_CFG_STANDBY_MODE
    {
    };

    // 全局公共参数详情
    public struct STU_DOOR_CFG_GLOBAL_SETTING_DETAIL
    {
        /// <summary>
        /// These are raw byte buffers rather than ByValTStr strings, so the caller picks the text
        /// encoding and supplies 64- and 128-element arrays.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public byte[] szName;               // 名称
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
        public byte[] szWelcomeString;      // 欢迎语
    };

    // 全局公共参数配置
    public struct STU_DOOR_CFG_GLOBAL_SETTING
    {
        /// <summary>
        /// The two details sit inline one after another at 64 + 128 = 192 bytes each, 384 bytes in
        /// total.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public STU_DOOR_CFG_GLOBAL_SETTING_DETAIL[] stDetails;  // 详情
    };
}
