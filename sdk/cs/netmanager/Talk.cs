/*
 * Declares the talkback audio stream type and the callback that receives talkback audio buffers.
 */
namespace sdk.cs.netmanager
{
    // 对讲音频码流类型
    public enum EM_REALAUDIO_STREAM_TYPE
    {
        EM_A_MAIN_AUDIO,        // 主码流音频
    }

    /// <summary>
    /// 对讲音频数据回调
    /// </summary>
    public delegate void fTalkBackDataCallBack(System.UInt32 talkHandle, System.IntPtr buffer, System.Int32 bufSize, System.IntPtr user);
}
