/*
 * Loads the face-recognition intelligent-rule configuration into the caller's struct through a
 * blocking GetDeviceCfg call. The call fills a struct-sized unmanaged buffer, which is marshalled
 * into v on success. Both buffers are freed on either path.
 */
using System;
using System.Runtime.InteropServices;

namespace facet
{
    public partial class NetHandle
    {

        /// <summary>
        /// 智能总开关
        /// </summary>
        /// <param name="v"></param>
        /// <returns></returns>
        public Boolean config_IntelliRuleFaceRecognize(ref sdk.cs.netmanager.STU_CFG_INTELLI_RULE_FACE_RECOGNIZE v)
        {
            // 分配内存
            IntPtr pParams = IntPtr.Zero;
            // Holds 4 bytes for the returned length. The parameter buffer below is sized from the
            // marshalled struct, so the length argument matches what is allocated.
            IntPtr pBytesReturned = System.Runtime.InteropServices.Marshal.AllocHGlobal(4);
            int nParamsLen = Marshal.SizeOf(typeof(sdk.cs.netmanager.STU_CFG_INTELLI_RULE_FACE_RECOGNIZE));
            pParams = System.Runtime.InteropServices.Marshal.AllocHGlobal(nParamsLen);

            // 阻塞式函数 等待时间过长会导致窗口卡死
            if (GetDeviceCfg((uint)sdk.cs.netmanager.EM_DEVICE_CFG_TYPE.DEVICE_CFG_INTELLI_RULE_FACE_RECOGNIZE, 0, pParams, (uint)nParamsLen, pBytesReturned, 10000) == false)
            {
                System.Runtime.InteropServices.Marshal.FreeHGlobal(pBytesReturned);
                System.Runtime.InteropServices.Marshal.FreeHGlobal(pParams);
                // A failed read leaves v as the caller passed it in.
                return false;
            }
            else
            {
                // 指针转结构体
                v = (sdk.cs.netmanager.STU_CFG_INTELLI_RULE_FACE_RECOGNIZE)System.Runtime.InteropServices.Marshal.PtrToStructure(pParams, typeof(sdk.cs.netmanager.STU_CFG_INTELLI_RULE_FACE_RECOGNIZE));

                // 释放参数
                System.Runtime.InteropServices.Marshal.FreeHGlobal(pBytesReturned);
                // Freed after PtrToStructure, since v is built from the buffer and must be copied
                // out first.
                System.Runtime.InteropServices.Marshal.FreeHGlobal(pParams);
            }

            return true;

        }

    }
}
