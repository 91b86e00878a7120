using System.Runtime.InteropServices;
using sdk.cs.netmanager;

namespace sdk.cs.netmanager
{
    // 人脸识别记录查询条件
    public struct STU_FACE_REC_REC_FIND_CONDITION
    {
        public uint nGroupID;               // 人脸库ID, 0或0xFFFFFFFF表示不限
        public int nRecNo;                  // 记录编号, <=0表示不限
        public short nPass;                 // 通行结果, <=0表示不限
        public uint nObjectID;              // 人员ID, 0或0xFFFFFFFF表示不限
        public STU_TIME stMinTime;          // 开始时间, 全0表示不限
        public STU_TIME stMaxTime;          // 结束时间, 全0表示不限
    };

    // 开始查询人脸识别记录
    public struct STU_FACE_REC_REC_FIND_IN_PARAM
    {
        public uint nFindInstance;          // 查询句柄
        public STU_FACE_REC_REC_FIND_CONDITION stCondition; // 查询条件
    };

    public struct STU_FACE_REC_REC_FIND_OUT_PARAM
    {
    };

    // 获取查询结果, 输出缓冲为nCount个STU_FACE_REC_REC_INFO
    public struct STU_FACE_REC_REC_FIND_RESULT_IN_PARAM
    {
        public uint nFindInstance;          // 查询句柄
        public ushort nOffset;              // 起始序号
        public ushort nCount;               // 获取个数
    };

    // 人脸识别记录
    public struct STU_FACE_REC_REC_INFO
    {
        public int nRecNo;                  // 记录编号
        public STU_TIME stTime;             // 识别时间
        public short nPass;                 // 通行结果
        public uint nObjectID;              // 人员ID, 0表示陌生人
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string szID;                 // 人员编号
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string szName;               // 姓名
        public EM_SEX_TYPE emSex;           // 性别
        public float fTemperature;          // 体温
        public int nMask;                   // 口罩 1戴 2未戴
        public float fSimilarity;           // 相似度
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
        public string szPicFile;            // 识别图片文件, 无图片时为空
    };
}
