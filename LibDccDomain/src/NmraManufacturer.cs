namespace LibDccDomain
{
    /// <summary>
    /// Decoder manufacturer of the NMRA list: Code is the value its decoders hold in CV8.
    /// </summary>
    public class NmraManufacturer
    {
        public int Code { get; set; }

        public string Name { get; set; }

        public string Country { get; set; }
    }
}
