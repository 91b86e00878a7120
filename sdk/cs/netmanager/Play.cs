/*
 * Declares the live-preview stream type and the callback signatures for preview data, playback
 * data and load progress. A delegate handed to native code must stay referenced while it can be
 * called, or the garbage collector can reclaim it.
 */
using System;

namespace sdk.cs.netmanager
{
    // 实时预览码流类型
    public enum EM_REALPLAY_STREAM_TYPE
    {
        /// <summary>
        /// The only member, so its value is 0.
        /// </summary>
        EM_REAL_STREAM_MAIN,        // 主码流
    }

    /// <summary>
    /// 实时预览数据回调
    /// </summary>
    public delegate void fRealplayDataCallBack(UInt32 realPlayHandle, Int32 dataType, IntPtr buffer, Int32 bufSize, IntPtr user);

    /// <summary>
    /// 回放/导入导出进度回调
    /// </summary>
    public delegate void fLoadPosCallBack(UInt32 loadHandle, Int32 totalSize, Int32 downLoadSize, IntPtr user);

    /// <summary>
    /// 回放数据回调
    /// </summary>
    public delegate Int32 fDataCallBack(UInt32 playHandle, Int32 dataType, IntPtr buffer, Int32 bufSize, IntPtr user);
}
