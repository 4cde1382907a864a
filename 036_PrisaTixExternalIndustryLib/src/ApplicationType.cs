namespace PrisaTix.ExternalIndustryLib
{
    /// <summary>
    /// 应用类型 (key ApplicationType of the system config, stored by name)
    /// </summary>
    public enum ApplicationType
    {
        /// <summary>本地扫描</summary>
        LocalScan = 0,
        /// <summary>离线系统: no index panel</summary>
        OfflineSystem = 1,
        /// <summary>AP</summary>
        AP = 2,
        CCD = 3,
        SELROZA = 4,
    }
}
