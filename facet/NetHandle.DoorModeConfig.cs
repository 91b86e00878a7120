/*
 * Loads the door mode configuration into the caller's struct through a blocking GetDeviceCfg call.
 * A struct-sized unmanaged buffer receives the data, and on success it is marshalled into v. Both
 * buffers are freed on each path, and the return value reports whether the device answered.
 */
using System;
using System.Runtime.InteropServices;

namespace facet
{
    public partial class NetHandle
    {

        /// <summary>
        /// 安全模式配置
        /// </summary>
        /// <param name="v"></param>
        /// <returns></returns>
        public Boolean config_doorCfgScModeCfg(ref sdk.cs.netmanager.STU_DOOR_CFG_SC_MODE v)
        {
            // 分配内存
            IntPtr pParams = IntPtr.Zero;
            // Holds 4 bytes for the returned length. The parameter buffer below takes its size
            // from the marshalled struct, so the length passed to GetDeviceCfg equals the
            // allocation.
            IntPtr pBytesReturned = System.Runtime.InteropServices.Marshal.AllocHGlobal(4);
            int nParamsLen = Marshal.SizeOf(typeof(sdk.cs.netmanager.STU_DOOR_CFG_SC_MODE));
            pParams = System.Runtime.InteropServices.Marshal.AllocHGlobal(nParamsLen);

            // 阻塞式函数 等待时间过长会导致窗口卡死
            if (GetDeviceCfg((uint)sdk.cs.netmanager.EM_DEVICE_CFG_TYPE.DEVICE_CFG_DOOR_MODE, 0, pParams, (uint)nParamsLen, pBytesReturned, 10000) == false)
            {
                System.Runtime.InteropServices.Marshal.FreeHGlobal(pBytesReturned);
                System.Runtime.InteropServices.Marshal.FreeHGlobal(pParams);
                // Failure leaves v exactly as the caller supplied it.
                return false;
            }
            else
            {
                // 指针转结构体
                v = (sdk.cs.netmanager.STU_DOOR_CFG_SC_MODE)System.Runtime.InteropServices.Marshal.PtrToStructure(pParams, typeof(sdk.cs.netmanager.STU_DOOR_CFG_SC_MODE));

                // 释放参数
                System.Runtime.InteropServices.Marshal.FreeHGlobal(pBytesReturned);
                // The buffer is freed only after PtrToStructure has copied its contents into v.
                System.Runtime.InteropServices.Marshal.FreeHGlobal(pParams);
            }

            return true;

        }
    }
}
