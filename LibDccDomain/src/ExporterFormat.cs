/*
 * Lists the output formats an export can produce: HTML, PDF and CSV.
 */
namespace LibDccDomain
{
    public enum ExporterFormat
    {
        Html,
        Pdf,
        Csv
    }
}
