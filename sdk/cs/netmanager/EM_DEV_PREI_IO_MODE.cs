/*
 * Two port modes, implicitly numbered: alarm is 0 and fill light is 1.
 */
namespace sdk.cs.netmanager
{
    // 设备输入输出配置模式
    public enum EM_DEV_PREI_IO_MODE
    {
        EM_DEV_PREI_IO_MODE_ALARM,                      // 告警模式
        EM_DEV_PREI_IO_MODE_SUPPLEMENT_LIGHT,           // 补光灯模式
    };
}
