/*
 * Describes files stored on a device and the parameters for downloading several at once. The
 * caller puts fileCount STU_FILE_DOWNLOAD_PARAM records in unmanaged memory and passes their
 * address in fileInfos, together with a progress callback and user data. The call returns an Int64
 * handle of the same type that the callback receives as its first argument.
 */
using System;
using System.Runtime.InteropServices;
using sdk.cs.netmanager;

namespace sdk.cs.netmanager
{
    // 录像码流类型
    public enum EM_VIDEO_STREAM_TYPE
    {
    }

    // 查询结果排序方式
    public enum EM_ORDER_TYPE
    {
    }

    // 存储文件类型
    public enum EM_ST_FILE_TYPE
    {
        /// <summary>
        /// Zero, so a zeroed record reads as unknown type.
        /// </summary>
        EM_ST_FILE_TYPE_UNKNOWN = 0,        // 未知
        EM_ST_FILE_TYPE_PICTURE,            // 图片
    }

    // 查询到的存储文件
    public struct STU_T_FILE
    {
        /// <summary>
        /// Fixed inline array of 260 elements; the managed array must be exactly that long to
        /// marshal.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 260)]
        public char[] filename;             // 设备上的文件路径
        public uint size;                   // 文件大小
        public STU_TIME starttime;          // 开始时间
        public STU_TIME endtime;            // 结束时间
        public EM_ST_FILE_TYPE filetype;    // 文件类型
    }

    // 单个文件下载参数
    public struct STU_FILE_DOWNLOAD_PARAM
    {
        public uint size;                   // 结构体大小
        public uint fileID;                 // 文件标识
        public uint fileSize;               // 文件大小
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 260)]
        public char[] szSourceFilePath;     // 设备上的文件路径
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 260)]
        public char[] szSavedFileName;      // 本地保存路径
    }

    // 多文件下载入参
    public struct STU_IN_MULTI_FILE_DOWNLOAD_PARAM
    {
        public uint size;                   // 结构体大小
        public int fileCount;               // 文件个数
        public IntPtr fileInfos;            // 文件信息数组, STU_FILE_DOWNLOAD_PARAM
        /// <summary>
        /// A delegate field marshals as a native function pointer. Keep the delegate referenced
        /// from managed code while downloads run, or the garbage collector may free it.
        /// </summary>
        public fMultiFileDownLoadPosCallBack cbPosCallBack;    // 下载进度回调
        public IntPtr userData;             // 用户数据
    }

    // 多文件下载出参
    public struct STU_OUT_MULTI_FILE_DOWNLOAD_PARAM
    {
        public Int64 downLoadHandle;        // 下载句柄
    }

    /// <summary>
    /// 多文件下载进度回调, 下载完成时 downLoadSize 为 UInt32.MaxValue
    /// </summary>
    public delegate void fMultiFileDownLoadPosCallBack(Int64 downLoadHandle, UInt32 fileID, UInt32 fileTotalSize, UInt32 downLoadSize, Int32 nError, IntPtr user, IntPtr reserved);
}
