namespace Factory_tool_ralsaria
{
    /// <summary>
    /// Bit values, so flags combine with bitwise OR, e.g. DIGCF_PRESENT | DIGCF_ALLCLASSES gives
    /// 0x06.
    /// </summary>
    public enum DIGCF
    {
        DIGCF_DEFAULT = 0x00000001,  // only valid with DIGCF_DEVICEINTERFACE
        DIGCF_PRESENT = 0x00000002,
        DIGCF_ALLCLASSES = 0x00000004,
        DIGCF_PROFILE = 0x00000008,
        DIGCF_DEVICEINTERFACE = 0x00000010,
    }

    /// <summary>
    /// State-change codes and scope flags reuse the same numbers, so DICS_ENABLE equals
    /// DICS_FLAG_GLOBAL.
    /// </summary>
    public enum DICS
    {
        DICS_ENABLE = 0x00000001,
        DICS_DISABLE = 0x00000002,
        DICS_PROPCHANGE = 0x00000003,
        DICS_START = 0x00000004,
        DICS_STOP = 0x00000005,

        DICS_FLAG_GLOBAL = 0x00000001,         // make change in all hardware profiles
        DICS_FLAG_CONFIGSPECIFIC = 0x00000002, // make change in specified profile only
        DICS_FLAG_CONFIGGENERAL = 0x00000004,  // 1 or more hardware profile-specific
        // changes to follow.
    }
}
