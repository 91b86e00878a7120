/*
 * Three pointer-and-length pairs for picture bytes held in native memory: the full picture, the
 * detected face and the recognized face. Copy iDataLen bytes from pcPicData to use them.
 */
using System;

namespace sdk.cs.netmanager
{
    // 图片数据
    public struct PicDataCV1
    {
        public IntPtr pcPicData;            // 图片数据
        public int    iDataLen;             // 图片数据长度
    }

    // 检测人脸小图数据
    public struct FacePicDataCV1
    {
        public IntPtr pcPicData;            // 人脸小图数据
        public int    iDataLen;             // 人脸小图数据长度
    }

    // 识别人脸小图数据
    public struct FaceRecgPicDataCV1
    {
        public IntPtr pcPicData;            // 人脸小图数据
        public int    iDataLen;             // 人脸小图数据长度
    }
}
