using sdk.cs.netmanager;

namespace sdk.cs.netmanager
{
    // 车辆通行大图事件
    public struct STU_EVENT_TRAFFIC_PASS
    {
    }

    // 车辆通行小图事件
    public struct STU_EVENT_TRAFFIC_PASS_CUTOUT
    {
    }
}
