/*
 * Reads the door stranger-tips configuration into the caller's struct. A struct-sized unmanaged
 * buffer is filled by GetDeviceCfg and, on success, marshalled into v. Both buffers are freed on
 * each path, and the Boolean reports the outcome.
 */
using System;
using System.Runtime.InteropServices;

namespace facet
{
    public partial class NetHandle
    {

        public Boolean config_doorConfigStrengerTips(ref sdk.cs.netmanager.STU_DOOR_CFG_STRANGER_TIPS v)
        {

            // 分配内存
            IntPtr pParams = IntPtr.Zero;
            // 4-byte returned-length buffer; the parameter buffer is sized from the marshalled stranger-tips
            // struct.
            IntPtr pBytesReturned = System.Runtime.InteropServices.Marshal.AllocHGlobal(4);
            int nParamsLen = Marshal.SizeOf(typeof(sdk.cs.netmanager.STU_DOOR_CFG_STRANGER_TIPS));
            pParams = System.Runtime.InteropServices.Marshal.AllocHGlobal(nParamsLen);

            // v is left unchanged on false, so the caller needs to check the return value before
            // reading v.
            if (GetDeviceCfg((uint)sdk.cs.netmanager.EM_DEVICE_CFG_TYPE.DEVICE_CFG_DOOR_STRANGER_TIPS, 0, pParams, (uint)nParamsLen, pBytesReturned, 10000) == false)
            {
                System.Runtime.InteropServices.Marshal.FreeHGlobal(pBytesReturned);
                System.Runtime.InteropServices.Marshal.FreeHGlobal(pParams);
                return false;
            }
            else
            {
                // 指针转结构体
                v = (sdk.cs.netmanager.STU_DOOR_CFG_STRANGER_TIPS)System.Runtime.InteropServices.Marshal.PtrToStructure(pParams, typeof(sdk.cs.netmanager.STU_DOOR_CFG_STRANGER_TIPS));

                // 释放参数
                System.Runtime.InteropServices.Marshal.FreeHGlobal(pBytesReturned);
                // The free follows the marshal so that v is copied out before the memory is
                // released.
                System.Runtime.InteropServices.Marshal.FreeHGlobal(pParams);
            }
            return true;

        }
    }
}
