using System;
using System.Runtime.InteropServices;

namespace facet
{
    public partial class NetHandle
    {

        /// <summary>
        /// 待机模式配置获取
        /// </summary>
        /// <param name="v"></param>
        /// <returns></returns>
        public Boolean config_doorStandbyModeCfg(ref sdk.cs.netmanager.STU_DOOR_CFG_STANDBY_MODE v)
        {
            // 分配内存
            IntPtr pParams = IntPtr.Zero;
            // The returned length gets 4 bytes, and the parameter buffer takes its size from the
            // marshalled standby struct, so the length argument and the buffer stay equal.
            IntPtr pBytesReturned = System.Runtime.InteropServices.Marshal.AllocHGlobal(4);
            int nParamsLen = Marshal.SizeOf(typeof(sdk.cs.netmanager.STU_DOOR_CFG_STANDBY_MODE));
            pParams = System.Runtime.InteropServices.Marshal.AllocHGlobal(nParamsLen);

            // Blocking read on channel 0 with a 10000 ms limit. On failure both buffers are
            // released and v is left untouched.
            if (GetDeviceCfg((uint)sdk.cs.netmanager.EM_DEVICE_CFG_TYPE.DEVICE_CFG_DOOR_STANDBY_MODE, 0, pParams, (uint)nParamsLen, pBytesReturned, 10000) == false)
            {
                System.Runtime.InteropServices.Marshal.FreeHGlobal(pBytesReturned);
                System.Runtime.InteropServices.Marshal.FreeHGlobal(pParams);
                return false;
            }
            else
            {
                // 指针转结构体
                v = (sdk.cs.netmanager.STU_DOOR_CFG_STANDBY_MODE)System.Runtime.InteropServices.Marshal.PtrToStructure(pParams, typeof(sdk.cs.netmanager.STU_DOOR_CFG_STANDBY_MODE));
                // 释放参数
                System.Runtime.InteropServices.Marshal.FreeHGlobal(pBytesReturned);
                System.Runtime.InteropServices.Marshal.FreeHGlobal(pParams);
            }

            // Reached only after PtrToStructure filled v.
            return true;

        }

    }
}
