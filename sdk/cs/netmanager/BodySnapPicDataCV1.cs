using System.Runtime.InteropServices;

namespace sdk.cs.netmanager
{
    /// <summary>
    /// Field order and sizes mirror the native layout; reordering or retyping a field shifts every
    /// later offset when marshalled.
    /// </summary>
    public struct BodySnapPicDataCV1
    {
        // ROI区域
        public int    iBodyId;                  // 人体Image Id, 每个Image Id对应的图片中，人体头部、肩膀、臀部无遮挡
        public STU_RECT_I tBodyRect;               // 人体框, 框的坐标
        public byte   nClothesUpSleeve;         // 上衣  0-无效, 1-长袖, 2-短袖
        /// <summary>
        /// Colour values are single bits, so one byte can carry several colours at once, e.g.
        /// 0x01|0x80 = 0x81 for white and black.
        /// </summary>
        public byte   nClothesUpColor;          // 上衣颜色 0-无效, 0X01-白,0X02-黄,0X04-红,0X08-绿,0X10-青,0X20-蓝,0X40-紫,0X80-黑
        public byte   nPaintsLen;               // 手提物 0-无效, 1-长, 2-短
        public byte   nPaintsColor;             // 手提物颜色 0-无效, 0X01-白,0X02-黄,0X04-红,0X08-绿,0X10-青，0X20-蓝,0X40-紫,0X80-黑
        public byte   nRideBike;                // 是否骑自行车 0-无效 1-骑自行车 2-没骑
        public byte   nBagCarry;                // 是否背包  0-无效 1-背包 2-没背包
        public byte   nHatWore;                 // 是否有帽子  0-无效 1-有 2-没有
        // 人体图片
        public System.IntPtr pstPicData;
        // 保留
        [MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 512)]
        public byte[] reserved;            // 保留
    }
}
