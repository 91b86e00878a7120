/*
 * Declares the system-information struct and its parts as a sequential native layout. It holds
 * fixed-size ANSI string buffers for device identity and versions, an inline array of 16 processor
 * entries, and a 2048-byte reserved tail. The processor and memory parts have no fields, yet each
 * still occupies one byte in the layout. The device, software and hardware parts are embedded by
 * value rather than referenced.
 */
using System.Runtime.InteropServices;

namespace sdk.cs.netmanager
{
    // 处理器信息
    public struct STU_SYS_PROCESSOR_INFO
    {
    };

    // 设备信息
    public struct STU_SYS_DEVICE_INFO
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string szDeviceType;         // 设备型号
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string szDeviceClass;        // 设备类别
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string szSerialNumber;       // 序列号
    };

    // 软件版本
    public struct STU_SYS_SOFTWARE_VERSION
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string szVersion;            // 版本
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string szBuildDate;          // 编译日期
    };

    // 硬件版本
    public struct STU_SYS_HARDWARE_VERSION
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string szVersion;            // 版本
    };

    // 内存信息
    public struct STU_SYS_MEMORY_INFO
    {
    };

    // 系统信息
    public struct STU_SYS_INFO
    {
        /// <summary>
        /// A bool marshals by default as a 4-byte Win32 BOOL.
        /// </summary>
        public bool bAppAutoStart;          // 应用自启动
        public int nSupportLangNum;         // 支持的语言数
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string szLanguages;          // 支持的语言
        public int nProcessorNum;           // 处理器数
        /// <summary>
        /// Give this array 16 elements and reserved 2048 bytes before marshalling the struct to
        /// native memory; unmarshalling creates both at those lengths.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public STU_SYS_PROCESSOR_INFO[] stuProcessorInfoArray;  // 处理器信息
        public STU_SYS_DEVICE_INFO stuDeviceInfo;           // 设备信息
        public STU_SYS_SOFTWARE_VERSION stuSoftWareVer;     // 软件版本
        public STU_SYS_HARDWARE_VERSION stuHardWareVer;     // 硬件版本
        public STU_SYS_MEMORY_INFO stuMemoryInfo;           // 内存信息
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2048)]
        public byte[] reserved;             // 保留
    };
}
