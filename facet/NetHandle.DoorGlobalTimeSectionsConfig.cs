/*
 * Fetches the global door time-sections configuration into the ref struct. The buffer is sized
 * from the struct, GetDeviceCfg fills it, and on success PtrToStructure converts it into v. Both
 * unmanaged buffers are freed before returning on either branch.
 */
using System;
using System.Runtime.InteropServices;

namespace facet
{
    public partial class NetHandle
    {
        public Boolean config_doorCfgScGlobalTimeSections(ref sdk.cs.netmanager.STU_DOOR_CFG_SC_GLOBAL_TIME_SECTIONS v)
        {

            // 分配内存
            IntPtr pParams = IntPtr.Zero;
            // The returned length gets 4 bytes, and the parameter buffer matches the marshalled
            // global time-sections struct.
            IntPtr pBytesReturned = System.Runtime.InteropServices.Marshal.AllocHGlobal(4);
            int nParamsLen = Marshal.SizeOf(typeof(sdk.cs.netmanager.STU_DOOR_CFG_SC_GLOBAL_TIME_SECTIONS));
            pParams = System.Runtime.InteropServices.Marshal.AllocHGlobal(nParamsLen);

            // A false result returns early with v unchanged, so callers must check the Boolean
            // before using v.
            if (GetDeviceCfg((uint)sdk.cs.netmanager.EM_DEVICE_CFG_TYPE.DEVICE_CFG_DOOR_GLOBAL_TIME, 0, pParams, (uint)nParamsLen, pBytesReturned, 10000) == false)
            {
                System.Runtime.InteropServices.Marshal.FreeHGlobal(pBytesReturned);
                System.Runtime.InteropServices.Marshal.FreeHGlobal(pParams);
                return false;
            }
            else
            {
                // 指针转结构体
                v = (sdk.cs.netmanager.STU_DOOR_CFG_SC_GLOBAL_TIME_SECTIONS)System.Runtime.InteropServices.Marshal.PtrToStructure(pParams, typeof(sdk.cs.netmanager.STU_DOOR_CFG_SC_GLOBAL_TIME_SECTIONS));

                // 释放参数
                System.Runtime.InteropServices.Marshal.FreeHGlobal(pBytesReturned);
                // Both frees come after the marshal, because v must be copied out before the
                // parameter memory is returned.
                System.Runtime.InteropServices.Marshal.FreeHGlobal(pParams);

            }

            return true;

        }
    }
}
