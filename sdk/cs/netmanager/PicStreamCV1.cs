using System;

namespace sdk.cs.netmanager
{
    // 图片流回调命令
    public enum EM_CALLBACK_COMMAND_V2
    {
        EM_CALLBACK_DETECT_FACE,                // 人脸检测, FacePicStreamCV1
        EM_CALLBACK_DETECT_RECOGNIZE_FACE,      // 人脸识别, FaceRecgPicStreamCV1
        EM_CALLBACK_MANUAL_SNAP,                // 手动抓拍, ManualSnapPicStreamCV1
    }

    // 人脸检测图片流
    public struct FacePicStreamCV1
    {
        public IntPtr pstFullPicData;           // 大图, PicDataCV1
        public IntPtr pstFaceData;              // 人脸小图, FacePicDataCV1
    }

    // 人脸识别图片流
    public struct FaceRecgPicStreamCV1
    {
        public IntPtr pstFullPicData;           // 大图, PicDataCV1
        public IntPtr pstFaceData;              // 人脸小图, FaceRecgPicDataCV1
    }

    // 手动抓拍图片流
    public struct ManualSnapPicStreamCV1
    {
        public IntPtr pstFullPicData;           // 大图, PicDataCV1
    }

    /// <summary>
    /// 图片流回调, command 为 EM_CALLBACK_COMMAND_V2
    /// </summary>
    public delegate int fNetPicStreamCallBackCV1(UInt32 loginID, int command, IntPtr buffer, int bufSize, IntPtr user);

    // 云端图片流订阅参数
    public struct NetPicParamCV1
    {
        public int nSize;                       // 结构体大小
        public int nChannel;                    // 通道号
        public fNetPicStreamCallBackCV1 cbNetPicStreamCV1;  // 图片流回调
        public IntPtr pUser;                    // 用户数据
    }
}
