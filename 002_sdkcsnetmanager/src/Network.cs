using System.Net.Sockets;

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
}
