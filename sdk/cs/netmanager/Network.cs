/*
 * Declares the disconnect and reconnect callbacks, each given the login ID, device IP and port,
 * and the caller's pointer. Also declares marshalled structs for network card, NTP, ONVIF and
 * GB28181 settings.
 */
using System.Net.Sockets;
using System.Runtime.InteropServices;

namespace sdk.cs.netmanager
{
    /// <summary>
    /// 设备断线回调
    /// </summary>
    public delegate void fDisConnectCallBack(System.UInt32 loginID, string ip, System.Int32 port, System.IntPtr user);

    /// <summary>
    /// 设备断线重连成功回调
    /// </summary>
    public delegate void fReConnectedCallBack(System.UInt32 loginID, string ip, System.Int32 port, System.IntPtr user);

    // 单个网卡配置
    public struct STU_CFG_ONE_NETCARD
    {
    };

    // 所有网卡配置
    public struct STU_CFG_ALL_NETCARD
    {
        public uint uNetCardNum;            // 网卡数量
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string szDefaultNetCard;     // 默认网卡
        /// <summary>
        /// Fixed inline array of four entries; a managed array of any other length throws when
        /// marshalled.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public STU_CFG_ONE_NETCARD[] stuNetCardsInfo;   // 网卡配置
    };

    // NTP配置
    public struct STU_CFG_NTP
    {
    };

    // ONVIF配置
    public struct STU_CFG_ONVIF
    {
    };

    // GB28181配置
    public struct STU_CFG_GB28181_PARAM
    {
    };
}
