/*
 * Describes person records and the in/out parameter pairs for adding, updating, deleting by code,
 * looking up by ID or face token, and checking a name for duplicates. Adding returns the new
 * nPersonID, which the update and get-by-ID parameters key on.
 */
using System.Runtime.InteropServices;

namespace sdk.cs.netmanager
{
    // 性别
    public enum EM_SEX_TYPE
    {
        /// <summary>
        /// -1 is kept apart from MALE at 0, so a zeroed record reads as male, not unknown.
        /// </summary>
        UNKNOWN = -1,       // 未知
        MALE = 0,           // 男
        FEMALE = 1,         // 女
    };

    // 人员信息
    public struct STU_PERSON_INFO
    {
        public uint nPersonID;              // 人员ID
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string szID;                 // 人员编号
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string szName;               // 姓名
        public EM_SEX_TYPE emSex;           // 性别
        /// <summary>
        /// Seven uints inline, 28 bytes. After the 4-byte nPersonID, two 64-byte ANSI strings and
        /// the 4-byte emSex, it starts at offset 136, and the struct totals 168 bytes.
        /// </summary>
        public STU_TIME stBirthday;         // 生日
        /// <summary>
        /// Uses the door person types, so the named values are 1 to 3 and 101 upward.
        /// </summary>
        public EM_DOOR_PERSON_TYPE emType;  // 人员类型
    };

    // 查询结果中的人员及其人脸
    public struct STU_PERSON_FACE_INFO
    {
        public STU_PERSON_INFO stPersonInfo; // 人员信息
        public int nFaceImageCount;         // 人脸图片个数
    };

    // 添加人员(不带人脸)
    public struct STU_PERSON_INFO_ADD_IN_PARAM
    {
        public STU_PERSON_INFO stPersonInfo; // 人员信息
    };

    public struct STU_PERSON_INFO_ADD_OUT_PARAM
    {
        public uint nPersonID;              // 新人员ID
    };

    // 更新人员, 按nPersonID
    public struct STU_PERSON_INFO_UPDATE_IN_PARAM
    {
        public STU_PERSON_INFO stPersonInfo; // 人员信息
    };

    public struct STU_PERSON_INFO_UPDATE_OUT_PARAM
    {
    };

    // 按人员编号删除人员
    public struct STU_PERSON_DELETE_BYID_IN_PARAM
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string szID;                 // 人员编号
    };

    public struct STU_PERSON_DELETE_BYID_OUT_PARAM
    {
    };

    // 按人员ID获取人员
    public struct STU_PERSON_INFO_GET_BYID_IN_PARAM
    {
        public uint nPersonID;              // 人员ID
    };

    public struct STU_PERSON_INFO_GET_BYID_OUT_PARAM
    {
        public STU_PERSON_INFO stPersonInfo; // 人员信息
    };

    // 按人脸图片标识获取人员
    public struct STU_PERSON_INFO_GET_BYTOKEN_IN_PARAM
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string szFaceToken;          // 人脸图片标识
    };

    public struct STU_PERSON_INFO_GET_BYTOKEN_OUT_PARAM
    {
        public STU_PERSON_INFO stPersonInfo; // 人员信息
    };

    // 姓名重名检测
    public struct STU_PERSON_NAME_CHECK_IN_PARAM
    {
        public uint nFindInstance;          // 查询句柄
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string szName;               // 姓名
    };

    public struct STU_PERSON_NAME_CHECK_OUT_PARAM
    {
        public int nSuffix;                 // 建议的后缀数字, 0表示不重名
    };
}
