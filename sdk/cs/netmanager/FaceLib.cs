/*
 * Declares the marshalled parameter pairs for face-library operations on groups, persons and face
 * pictures. In each pair the caller fills the IN struct and reads the OUT struct back; several OUT
 * structs have no fields. A search is tied together by a find handle: the start struct names the
 * handle, the group and a condition, and the result structs page through matches by offset and
 * count. One reply holds at most 20 persons or 5 face tokens. Group deletion and feature
 * extraction report progress through two callbacks whose buffer holds one of the schedule structs.
 */
using System;
using System.Runtime.InteropServices;

namespace sdk.cs.netmanager
{
    // 人脸特征提取信息回调, pBuf指向STU_FACE_EXTRACT_SCHEDULE_INFO
    public delegate void fFaceFeatureExtInfoCallBack(uint lHandle, IntPtr pBuf, uint dwBufSize, IntPtr dwUser);

    // 人脸删除信息回调, pBuf指向STU_FACE_GROUP_DELETE_SCHEDULE_INFO
    public delegate void fFaceDeleteInfoCallBack(uint lHandle, IntPtr pBuf, uint dwBufSize, IntPtr dwUser);

    // 人脸库信息
    public struct STU_FACE_GROUP_INFO
    {
        public uint nGroupID;               // 人脸库ID
        /// <summary>
        /// A 64-byte ANSI buffer, terminator included, so a name longer than 63 bytes is cut when
        /// marshalled to native memory.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string szGroupName;          // 人脸库名称
    };

    // 所有人脸库信息
    public struct STU_FACE_GROUP_ARRAY_INFO
    {
        /// <summary>
        /// Read only the first nGroupCount of the 20 array entries.
        /// </summary>
        public int nGroupCount;             // 人脸库个数
        /// <summary>
        /// Unmarshalling creates a 20-element array; give it 20 elements before marshalling this
        /// struct to native memory.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public STU_FACE_GROUP_INFO[] stGroupInfoArr; // 人脸库信息
    };

    // 创建人脸库
    public struct STU_FACE_GROUP_CREATE_IN_PARAM
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string szGroupName;          // 人脸库名称
    };

    public struct STU_FACE_GROUP_CREATE_OUT_PARAM
    {
        /// <summary>
        /// This ID is the value the delete, edit and bind structs take as nGroupID.
        /// </summary>
        public uint nGroupID;               // 新人脸库ID
    };

    // 删除人脸库
    public struct STU_FACE_GROUP_DELETE_IN_PARAM
    {
        public uint nGroupID;               // 人脸库ID
    };

    /// <summary>
    /// Has no fields, yet Marshal.SizeOf reports 1 byte for it, so a size passed along with it is
    /// never 0.
    /// </summary>
    public struct STU_FACE_GROUP_DELETE_OUT_PARAM
    {
    };

    // 修改人脸库
    public struct STU_FACE_GROUP_EDIT_IN_PARAM
    {
        public uint nGroupID;               // 人脸库ID
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string szGroupName;          // 新名称
    };

    public struct STU_FACE_GROUP_EDIT_OUT_PARAM
    {
    };

    // 人脸库删除进度
    public struct STU_FACE_GROUP_DELETE_SCHEDULE_INFO
    {
        public uint nGroupID;               // 最近删除的人脸库ID
        /// <summary>
        /// Progress is nFinished / nTotal. For example, 3 of 12 persons unbound is 25%; guard
        /// against nTotal being 0 before dividing.
        /// </summary>
        public int nTotal;                  // 需解绑的人员数
        public int nFinished;               // 已解绑的人员数
    };

    // 人脸特征提取进度
    public struct STU_FACE_EXTRACT_SCHEDULE_INFO
    {
        public int nTotal;                  // 需提取的人脸数
        /// <summary>
        /// Same ratio as the group-deletion progress: extracted faces over faces to extract.
        /// </summary>
        public int nFinished;               // 已提取的人脸数
    };

    // 添加人员及一张人脸图片
    public struct STU_FACE_ADD_IN_PARAM
    {
        /// <summary>
        /// The person info is embedded by value, so its fields sit inline ahead of the path buffer.
        /// </summary>
        public STU_PERSON_INFO stPersonInfo; // 人员信息
        /// <summary>
        /// 260 ANSI bytes with the terminator, so a path keeps at most 259 bytes; non-ASCII
        /// characters can take more than one byte each.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
        public string szImageFile;          // 人脸图片文件
    };

    public struct STU_FACE_ADD_OUT_PARAM
    {
        public uint nPersonID;              // 新人员ID
    };

    public struct STU_FACE_ADD_IN_PARAM_EX
    {
        public STU_PERSON_INFO stPersonInfo; // 人员信息
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
        public string szImageFile;          // 人脸图片文件
    };

    /// <summary>
    /// The input matches STU_FACE_ADD_IN_PARAM; this output adds the token of the stored picture.
    /// </summary>
    public struct STU_FACE_ADD_OUT_PARAM_EX
    {
        public uint nPersonID;              // 新人员ID
        /// <summary>
        /// The token is the key that the image delete, update and download structs take as
        /// szFaceToken.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string szFaceToken;          // 人脸图片标识
    };

    // 人员绑定到人脸库
    public struct STU_FACE_BIND_GROUP_IN_PARAM
    {
        public uint nPersonID;              // 人员ID
        public uint nGroupID;               // 人脸库ID
    };

    public struct STU_FACE_BIND_GROUP_OUT_PARAM
    {
    };

    // 人员从人脸库解绑
    public struct STU_FACE_UNBIND_GROUP_IN_PARAM
    {
        public uint nPersonID;              // 人员ID
        public uint nGroupID;               // 人脸库ID
    };

    public struct STU_FACE_UNBIND_GROUP_OUT_PARAM
    {
    };

    // 添加人员人脸图片
    public struct STU_FACE_IMAGE_ADD_IN_PARAM
    {
        public uint nPersonID;              // 人员ID
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
        public string szImageFile;          // 人脸图片文件
    };

    public struct STU_FACE_IMAGE_ADD_OUT_PARAM
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string szFaceToken;          // 人脸图片标识
    };

    // 删除人脸图片
    public struct STU_FACE_IMAGE_DELETE_IN_PARAM
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string szFaceToken;          // 人脸图片标识
    };

    public struct STU_FACE_IMAGE_DELETE_OUT_PARAM
    {
    };

    // 更新人脸图片
    public struct STU_FACE_IMAGE_UPDATE_IN_PARAM
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string szFaceToken;          // 人脸图片标识
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
        public string szImageFile;          // 新人脸图片文件
    };

    public struct STU_FACE_IMAGE_UPDATE_OUT_PARAM
    {
    };

    // 人脸查询条件
    public struct STU_FACE_INFO_FIND_CONDITION
    {
        /// <summary>
        /// A bool marshals by default as a 4-byte Win32 BOOL, so it takes 4 bytes in the native
        /// layout.
        /// </summary>
        public bool bEnable;                // 条件使能
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string szID;                 // 人员编号
        /// <summary>
        /// Both 0 and 0xFFFFFFFF (uint.MaxValue) leave the person ID unfiltered.
        /// </summary>
        public uint nPersonID;              // 人员ID, 0或0xFFFFFFFF表示不限
        public EM_SEX_TYPE emSexType;       // 性别, UNKNOWN表示不限
    };

    // 开始查询人脸
    public struct STU_FACE_INFO_FIND_IN_PARAM
    {
        /// <summary>
        /// The same handle goes into the later result, image-info and image-download requests,
        /// which ties them to this search.
        /// </summary>
        public uint nFindInstance;          // 查询句柄
        public uint nGroupID;               // 人脸库ID
        public STU_FACE_INFO_FIND_CONDITION condition; // 查询条件
    };

    public struct STU_FACE_INFO_FIND_OUT_PARAM
    {
    };

    // 获取查询结果
    public struct STU_FACE_INFO_FIND_RESULT_IN_PARAM
    {
        public uint nFindInstance;          // 查询句柄
        /// <summary>
        /// Both fields are 16-bit, so at most 65535. With at most 20 persons per reply, page by
        /// asking for 20 and advancing nOffset by the count returned: 0, 20, 40.
        /// </summary>
        public ushort nOffset;              // 起始序号
        public ushort nCount;               // 获取个数
        public bool bEncSend;               // 是否加密传输
    };

    public struct STU_FACE_INFO_FIND_RESULT_OUT_PARAM
    {
        /// <summary>
        /// The number of valid entries in the 20-slot array below; check nError for 0 before
        /// reading them.
        /// </summary>
        public int nPersonFaceInfoArrSize;  // 返回的人员个数
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public STU_PERSON_FACE_INFO[] stPersonFaceInfoArr; // 人员及人脸信息
        public int nError;                  // 错误码, 0成功
    };

    // 人脸图片信息
    public struct STU_FACE_IMAGE_INFO
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string szFaceToken;          // 人脸图片标识
    };

    // 获取人员的人脸图片信息
    public struct STU_FACE_IMAGE_INFO_GET_IN_PARAM
    {
        public uint nFindInstance;          // 查询句柄
        public uint nPersonID;              // 人员ID
        public bool bEncSend;               // 是否加密传输
    };

    public struct STU_FACE_IMAGE_INFO_GET_OUT_PARAM
    {
        /// <summary>
        /// At most 5 tokens per person come back; read only the first nFaceImageCount entries.
        /// </summary>
        public int nFaceImageCount;         // 人脸图片个数
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public STU_FACE_IMAGE_INFO[] stFaceImageInfoArr; // 人脸图片信息
        public int nError;                  // 错误码, 0成功
    };

    // 下载人脸图片
    public struct STU_FACE_IMAGE_GET_IN_PARAM
    {
        public uint nFindInstance;          // 查询句柄
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string szFaceToken;          // 人脸图片标识
        /// <summary>
        /// The requested save path is limited to 259 bytes, like the other 260-byte buffers.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
        public string szImageFile;          // 保存的文件
    };

    public struct STU_FACE_IMAGE_GET_OUT_PARAM
    {
        /// <summary>
        /// Use this path, not the requested one, to find the saved picture.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
        public string szImageFile;          // 实际保存的文件
        public int nError;                  // 错误码, 0成功
    };

    // 静态人脸比对
    public struct STU_FACE_RECOGNIZE_STATIC_IN_PARAM
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
        public string szImageFile;          // 待比对的图片文件
    };

    public struct STU_FACE_RECOGNIZE_STATIC_OUT_PARAM
    {
        public STU_PERSON_INFO stPersonInfo; // 比对到的人员, 无结果时nPersonID为0
        public float fSimilarity;           // 相似度, 0表示无结果
    };
}
