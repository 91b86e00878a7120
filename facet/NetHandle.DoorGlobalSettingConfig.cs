using System;
using System.Runtime.InteropServices;

namespace facet
{
    public partial class NetHandle
    {
        /// <summary>
        /// 全局公共参数配置获取
        /// </summary>
        /// <param name="v"></param>
        /// <returns></returns>
        public Boolean config_doorGlobalSettingCfg(ref sdk.cs.netmanager.STU_DOOR_CFG_GLOBAL_SETTING v)
        {

            // 分配内存
            IntPtr pParams = IntPtr.Zero;
            // A 4-byte buffer for the call's returned length. The parameter buffer is sized from the
            // marshalled struct, so the length passed below always matches the type being read
            // back.
            IntPtr pBytesReturned = System.Runtime.InteropServices.Marshal.AllocHGlobal(4);
            int nParamsLen = Marshal.SizeOf(typeof(sdk.cs.netmanager.STU_DOOR_CFG_GLOBAL_SETTING));
            pParams = System.Runtime.InteropServices.Marshal.AllocHGlobal(nParamsLen);

            // Synchronous read on channel 0 that can block for up to 10000 ms. On failure both
            // buffers are freed and v keeps whatever the caller passed in.
            if (GetDeviceCfg((uint)sdk.cs.netmanager.EM_DEVICE_CFG_TYPE.DEVICE_CFG_DOOR_GLOBAL_SETTING, 0, pParams, (uint)nParamsLen, pBytesReturned, 10000) == false)
            {
                System.Runtime.InteropServices.Marshal.FreeHGlobal(pBytesReturned);
                System.Runtime.InteropServices.Marshal.FreeHGlobal(pParams);
                return false;
            }
            else
            {
                // 指针转结构体
                v = (sdk.cs.netmanager.STU_DOOR_CFG_GLOBAL_SETTING)System.Runtime.InteropServices.Marshal.PtrToStructure(pParams, typeof(sdk.cs.netmanager.STU_DOOR_CFG_GLOBAL_SETTING));

                // 释放参数
                System.Runtime.InteropServices.Marshal.FreeHGlobal(pBytesReturned);
                System.Runtime.InteropServices.Marshal.FreeHGlobal(pParams);
            }
            // v is only overwritten on the success path, so true means v now holds the device's
            // values.
            return true;

        }
    }
}
