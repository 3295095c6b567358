/*
 * Report tree node for a JMRI loco file loading problem, whose status is set by the caller, with
 * optional detail messages.
 */
using ElviMex.Utils;

namespace LibDccDomain
{
    public class DALJmriLocoFileLoadingError : TreeViewReportStructure
    {
        public DALJmriLocoFileLoadingError() : base()
        { }

        public DALJmriLocoFileLoadingError(string title, TreeViewReportStatus status) : base(title, status)
        { }
        public DALJmriLocoFileLoadingError(string title, TreeViewReportStatus status, params string[] messages) : base(title, status, messages)
        { }
    }
}
