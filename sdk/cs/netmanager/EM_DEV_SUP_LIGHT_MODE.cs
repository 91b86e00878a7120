/*
 * Four fill-light modes numbered implicitly from 0: force off 0, force on 1, force auto 2 and
 * time-based auto 3.
 */
namespace sdk.cs.netmanager
{
    /// <summary>
    /// 智能补光灯模式
    /// </summary>
    public enum EM_DEV_SUP_LIGHT_MODE
    {
        EM_DEV_SUP_LIGHT_MODE_FORCE_CLOSE,               // 强制关
        EM_DEV_SUP_LIGHT_MODE_FORCE_OPEN,                // 强制开
        EM_DEV_SUP_LIGHT_MODE_FORCE_AUTO,                // 强制自动
        EM_DEV_SUP_LIGHT_MODE_AUTO_TIME,                 // 自动时间段
    };
}
