namespace LibDccDomain
{
    /// <summary>
    /// Status of a loco file. The first value is the one of a new loco file.
    /// </summary>
    public enum LocoStatus
    {
        InService,
        InMaintenance,
        OutOfService
    }
}
