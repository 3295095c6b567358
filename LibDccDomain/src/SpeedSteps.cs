namespace LibDccDomain
{
    /// <summary>
    /// Speed-step modes of a DCC command station; the value is the number of steps of the mode.
    /// </summary>
    public enum SpeedSteps
    {
        Steps14 = 14,
        Steps28 = 28,
        Steps128 = 128
    }
}
