/*
 * Report tree node for a decoder file loading problem; a title alone gives Error status, a title
 * with detail messages gives Critical.
 */
using ElviMex.Utils;
using LibDccDomain;

namespace LibDccDomain
{
    public class DALDccDecoderJmriLoadingError : TreeViewReportStructure
    {
        public DALDccDecoderJmriLoadingError() : base()
        { }

        public DALDccDecoderJmriLoadingError(string title) : base(title, TreeViewReportStatus.Error)
        { }
        public DALDccDecoderJmriLoadingError(string title, params string[] messages) : base(title, TreeViewReportStatus.Critical, messages) 
        { }
    }
}
