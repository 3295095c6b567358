namespace LibDccDomain
{
    /// <summary>
    /// Numbers of the standard DCC CVs: short address (1), long address (17, 18), configuration (29).
    /// </summary>
    public static class DccTools
    {
        public const int CV_NUMBER_1 = 1;
        public const int CV_NUMBER_17 = 17;
        public const int CV_NUMBER_18 = 18;
        public const int CV_NUMBER_29 = 29;
    }
}
