/*
 * Return codes for fetched data: -1 is unknown and 0 to 5 are fixed statuses. 32768 (0x8000) sits
 * well apart from that range and marks an audio/video thread failure.
 */
namespace sdk.cs.netmanager
{
    public enum EM_CODE_RETURN_TYPE
    {
        CODE_RETURN_TYPE_UNKNONW = -1,                  
        CODE_RETURN_TYPE_NORMAL = 0,                    //正常数据
        CODE_RETURN_TYPE_NOAUTH = 1,                    //无权限
        CODE_RETURN_TYPE_NOSUPPORT = 2,                 //不支持        
        CODE_RETURN_TYPE_RESLIMIT = 3,                  //资源限制
        CODE_RETURN_TYPE_DATA_NOORDER = 4,              //错序的数据
        CODE_RETURN_TYPE_DATA_END = 5,                  //数据已获取完毕
        CODE_RETURN_TYPE_VIDEO_STREAM_DISCONNECT = 32768//音视频线程出错
    }

}
