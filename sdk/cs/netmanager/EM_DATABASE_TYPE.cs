namespace sdk.cs.netmanager
{
    /// <summary>
    /// 数据库类型
    /// </summary>
    public enum EM_DATABASE_TYPE
    {
        DB_TYPE_FACE_PICTRUE        = 0,        // 人脸图片数据库
        /// <summary>
        /// The values are not contiguous; 10 is explicit, so the enum cannot be indexed as 0..n.
        /// </summary>
        DB_TYPE_RECORD              = 10,       // 记录
    };
}
