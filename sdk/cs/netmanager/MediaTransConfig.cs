/*
 * Audio encoding enums: stream selection, compression format, input port and packing type. None
 * sets an explicit value, so each member's number is its position from 0. In the compression list,
 * PCM is 0, G.711A is 2, AAC is 7 and G.723 is 14. Inserting a member anywhere shifts every later
 * value.
 */
namespace sdk.cs.netmanager
{
    public enum EM_AUDIO_ENCODE_CFG_STREAM_TYPE
    {
        EM_AUDIO_ENCODE_CFG_MASTER,
        EM_AUDIO_ENCODE_CFG_SLAVE,
        EM_AUDIO_ENCODE_CFG_CAPTURE,
    };

    public enum EM_AUDIO_ENCODE_COMPRESS_TYPE
    {
        EM_AUDIO_ENCODE_COMPRESS_PCM,
        EM_AUDIO_ENCODE_COMPRESS_ADPCM,
        EM_AUDIO_ENCODE_COMPRESS_G_DOT_711A,       //g.711a
        EM_AUDIO_ENCODE_COMPRESS_G_DOT_711MU,      //g.711Mu
        EM_AUDIO_ENCODE_COMPRESS_G_DOT_726,        //G.726
        EM_AUDIO_ENCODE_COMPRESS_MPEG_2_LAYER1,
        EM_AUDIO_ENCODE_COMPRESS_AMR,
        EM_AUDIO_ENCODE_COMPRESS_AAC,
        EM_AUDIO_ENCODE_COMPRESS_MPEG_2_LAYER2,
        EM_AUDIO_ENCODE_COMPRESS_OGG,
        EM_AUDIO_ENCODE_COMPRESS_MP3,
        EM_AUDIO_ENCODE_COMPRESS_G_DOT_722_DOT_1,
        EM_AUDIO_ENCODE_COMPRESS_G_DOT_729,
        EM_AUDIO_ENCODE_COMPRESS_OPUS,
        EM_AUDIO_ENCODE_COMPRESS_G_DOT_723,
    };

    // 音频输入口类型
	public enum EM_AUDIO_IN_DEVICE_MODE_TYPE
    {
        EM_AUDIO_IN_MODE_LINE_IN,     // 0: Linein - 标准音频输入线路
        EM_AUDIO_IN_MODE_MIC,         // 1: Mic 输入; 一对一对讲和一对多对讲相关字段传此类型
    };

    public enum EM_AUDIO_ENCODE_PACK_TYPE
    {
        /// <summary>
        /// AL is 0 and PS is 1.
        /// </summary>
        EM_AUDIO_ENCODE_PACK_AL,
        EM_AUDIO_ENCODE_PACK_PS,
    };
}
