namespace sdk.cs.netmanager
{
    // 性别
    public enum EM_SEX_TYPE
    {
        UNKNOWN = -1,       // 未知
        MALE = 0,           // 男
        FEMALE = 1,         // 女
    };
}
