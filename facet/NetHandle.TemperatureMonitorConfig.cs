/*
 * Fetches the temperature monitor configuration into the caller's struct, the same native type
 * that fr_STU_CFG_TEMPERATURE_MONITOR wraps. GetDeviceCfg fills a struct-sized buffer that is
 * marshalled into v on success. Both buffers are freed on either path.
 */
using System;
using System.Runtime.InteropServices;

namespace facet
{
    public partial class NetHandle
    {
        public Boolean config_GetTemperatureMonitor(ref sdk.cs.netmanager.STU_CFG_TEMPERATURE_MONITOR v)
        {
            // 分配内存
            IntPtr pParams = IntPtr.Zero;
            // 4 bytes for the returned length; the parameter buffer is sized to the marshalled
            // monitor struct.
            IntPtr pBytesReturned = System.Runtime.InteropServices.Marshal.AllocHGlobal(4);
            int nParamsLen = Marshal.SizeOf(typeof(sdk.cs.netmanager.STU_CFG_TEMPERATURE_MONITOR));
            pParams = System.Runtime.InteropServices.Marshal.AllocHGlobal(nParamsLen);

            // Only success assigns v, so on false it keeps the caller's value.
            if (GetDeviceCfg((uint)sdk.cs.netmanager.EM_DEVICE_CFG_TYPE.DEVICE_CFG_TEMPERATURE_MONITOR, 0, pParams, (uint)nParamsLen, pBytesReturned, 10000) == false)
            {
                System.Runtime.InteropServices.Marshal.FreeHGlobal(pBytesReturned);
                System.Runtime.InteropServices.Marshal.FreeHGlobal(pParams);
                return false;
            }
            else
            {
                // 指针转结构体
                v = (sdk.cs.netmanager.STU_CFG_TEMPERATURE_MONITOR)System.Runtime.InteropServices.Marshal.PtrToStructure(pParams, typeof(sdk.cs.netmanager.STU_CFG_TEMPERATURE_MONITOR));

                // 释放参数
                System.Runtime.InteropServices.Marshal.FreeHGlobal(pBytesReturned);
                // Released after the copy into v has been made.
                System.Runtime.InteropServices.Marshal.FreeHGlobal(pParams);
            }

            return true;

        }
    }
}
