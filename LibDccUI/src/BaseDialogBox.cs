/*
 * Declares enums naming the button sets and icon kinds a dialog box can be shown with.
 */
using System.Drawing.Text;
using System.Windows.Forms;
using LibMyUI;

namespace LibDccUI
{
    #region Utility classes

    public enum DialogBoxButtons
    {
        Ok,
        OkCancel,
        YesNo
    }

    public enum DialogBoxIcon
    {
        Information,
        Question,
        Success,
        Warning,
        Error
    }

    #endregion
}
