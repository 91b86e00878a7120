/*
 * Reads the Wiegand parameter configuration into the ref struct. The buffer length comes from the
 * struct size, GetDeviceCfg fills the buffer, and on success PtrToStructure produces v. Both
 * unmanaged buffers are released on each path.
 */
using System;
using System.Runtime.InteropServices;

namespace facet
{
    public partial class NetHandle
    {

        public Boolean config_WieGandParam(ref sdk.cs.netmanager.STU_CFG_WIE_GAND_PARAM v)
        {
            // 分配内存
            IntPtr pParams = IntPtr.Zero;
            // 4 bytes for the returned length; the parameter buffer is sized to the marshalled
            // Wiegand struct.
            IntPtr pBytesReturned = System.Runtime.InteropServices.Marshal.AllocHGlobal(4);
            int nParamsLen = Marshal.SizeOf(typeof(sdk.cs.netmanager.STU_CFG_WIE_GAND_PARAM));
            pParams = System.Runtime.InteropServices.Marshal.AllocHGlobal(nParamsLen);

            // On false, v is not assigned, so the caller must check the result before using v.
            if (GetDeviceCfg((uint)sdk.cs.netmanager.EM_DEVICE_CFG_TYPE.DEVICE_CFG_WIE_GAND, 0, pParams, (uint)nParamsLen, pBytesReturned, 10000) == false)
            {
                System.Runtime.InteropServices.Marshal.FreeHGlobal(pBytesReturned);
                System.Runtime.InteropServices.Marshal.FreeHGlobal(pParams);
                return false;
            }
            else
            {
                // 指针转结构体
                v = (sdk.cs.netmanager.STU_CFG_WIE_GAND_PARAM)System.Runtime.InteropServices.Marshal.PtrToStructure(pParams, typeof(sdk.cs.netmanager.STU_CFG_WIE_GAND_PARAM));
                // 释放参数
                System.Runtime.InteropServices.Marshal.FreeHGlobal(pBytesReturned);
                // The free comes after the marshal, since v is copied out of this buffer.
                System.Runtime.InteropServices.Marshal.FreeHGlobal(pParams);
            }
            return true;

        }

    }
}
