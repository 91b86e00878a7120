/*
 * Reads the door alarm-tamper configuration from the device into the caller's struct. GetDeviceCfg
 * fills a struct-sized unmanaged buffer, and only on success is that buffer marshalled into v.
 * Both buffers are released on either path, and the Boolean reports whether the read worked.
 */
using System;
using System.Runtime.InteropServices;

namespace facet
{
    public partial class NetHandle
    {
        /// <summary>
        /// 报警防拆结构体 STU_DOOR_CFG_SC_ALARM_TAMPER 
        /// </summary>
        /// <param name="v"></param>
        /// <returns></returns>
        public Boolean config_doorCfgScAlarmTamer(ref sdk.cs.netmanager.STU_DOOR_CFG_SC_ALARM_TAMPER v)
        {

            // 分配内存
            IntPtr pParams = IntPtr.Zero;
            // 4-byte returned-length buffer; the parameter buffer is sized from the marshalled alarm-tamper
            // struct so the length argument matches.
            IntPtr pBytesReturned = System.Runtime.InteropServices.Marshal.AllocHGlobal(4);
            int nParamsLen = Marshal.SizeOf(typeof(sdk.cs.netmanager.STU_DOOR_CFG_SC_ALARM_TAMPER));
            pParams = System.Runtime.InteropServices.Marshal.AllocHGlobal(nParamsLen);

            // v is assigned only on success, so a false return leaves the caller's struct as it
            // was.
            if (GetDeviceCfg((uint)sdk.cs.netmanager.EM_DEVICE_CFG_TYPE.DEVICE_CFG_DOOR_ALARM_TAMPER, 0, pParams, (uint)nParamsLen, pBytesReturned, 10000) == false)
            {
                System.Runtime.InteropServices.Marshal.FreeHGlobal(pBytesReturned);
                System.Runtime.InteropServices.Marshal.FreeHGlobal(pParams);
                return false;
            }
            else
            {
                // 指针转结构体
                v = (sdk.cs.netmanager.STU_DOOR_CFG_SC_ALARM_TAMPER)System.Runtime.InteropServices.Marshal.PtrToStructure(pParams, typeof(sdk.cs.netmanager.STU_DOOR_CFG_SC_ALARM_TAMPER));

                // 释放参数
                System.Runtime.InteropServices.Marshal.FreeHGlobal(pBytesReturned);
                // Freeing comes after PtrToStructure has copied the data into v; freeing first
                // would read released memory.
                System.Runtime.InteropServices.Marshal.FreeHGlobal(pParams);
            }

            return true;

        }
    }

}
