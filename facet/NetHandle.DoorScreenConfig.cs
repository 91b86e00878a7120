/*
 * Gets the door screen configuration from the device into the ref struct. GetDeviceCfg writes into
 * an unmanaged buffer sized to the struct, and on success PtrToStructure copies that buffer into
 * v. The Boolean result tells the caller whether v was refreshed.
 */
using System;
using System.Runtime.InteropServices;

namespace facet
{
    public partial class NetHandle
    {
        /// <summary>
        /// 屏幕配置获取
        /// </summary>
        /// <param name="v"></param>
        /// <returns></returns>
        public Boolean config_doorScreenCfg(ref sdk.cs.netmanager.STU_DOOR_CFG_SCREEN v)
        {
            // 分配内存
            IntPtr pParams = IntPtr.Zero;
            // The 4-byte returned-length buffer and the struct-sized parameter buffer must each be freed
            // exactly once on both paths below.
            IntPtr pBytesReturned = System.Runtime.InteropServices.Marshal.AllocHGlobal(4);
            int nParamsLen = Marshal.SizeOf(typeof(sdk.cs.netmanager.STU_DOOR_CFG_SCREEN));
            pParams = System.Runtime.InteropServices.Marshal.AllocHGlobal(nParamsLen);

            // When this returns false, the method exits without touching v, so the caller must not
            // treat v as fresh data.
            if (GetDeviceCfg((uint)sdk.cs.netmanager.EM_DEVICE_CFG_TYPE.DEVICE_CFG_DOOR_SCREEN, 0, pParams, (uint)nParamsLen, pBytesReturned, 10000) == false)
            {
                System.Runtime.InteropServices.Marshal.FreeHGlobal(pBytesReturned);
                System.Runtime.InteropServices.Marshal.FreeHGlobal(pParams);
                return false;
            }
            else
            {
                // 指针转结构体
                v = (sdk.cs.netmanager.STU_DOOR_CFG_SCREEN)System.Runtime.InteropServices.Marshal.PtrToStructure(pParams, typeof(sdk.cs.netmanager.STU_DOOR_CFG_SCREEN));

                // 释放参数
                System.Runtime.InteropServices.Marshal.FreeHGlobal(pBytesReturned);
                // The parameter buffer can be released here because PtrToStructure has already
                // copied its contents into v.
                System.Runtime.InteropServices.Marshal.FreeHGlobal(pParams);
            }

            return true;

        }

    }
}
