using System;
using System.Windows.Forms;
using ElviMex.Utils;

namespace JmriDecoderBuilder
{
    /// <summary>
    /// JmriDecoderBuilder RegEdit (windows registry) manager
    /// </summary>
    public class RegEditJmriDecoderBuilder : RegEdit
    {
        public const string FILE_NAME = "JmriDecoderBuilderDefault-fr.xml";

        /// <summary>
        /// DccCenter windows registry access
        /// </summary>
        RegEditDccCenter _regAccessDccCenter;

        /// <summary>
        /// Constructor
        /// </summary>
        public RegEditJmriDecoderBuilder()
            : base(Application.ProductName)
        {
            // Defaults used when nothing is stored yet. The size is the form's minimum size, which
            // Windows would clamp a smaller size to; Mono does not clamp it without a window manager.
            AddRegData(RegKey.WindowsWidth, 950);
            AddRegData(RegKey.WindowsHeight, 481);
            AddRegData(RegKey.WindowsX, 100);
            AddRegData(RegKey.WindowsY, 100);
            // Default XML path is built from the current directory at construction time, so it
            // depends on where the application was started.
            AddRegData(RegKey.LastXmlFilePath, Environment.CurrentDirectory + System.IO.Path.DirectorySeparatorChar + FILE_NAME);

            // for a folder lookup in DccCenter
            _regAccessDccCenter = new RegEditDccCenter();
            string ValueStr;
            // When the companion application has no recorded decoder folder, the current directory
            // becomes the default output folder.
            if (!_regAccessDccCenter.GetKeyValue(RegKey.DecodersJmriFolderPath, out ValueStr))
            {
                ValueStr = Environment.CurrentDirectory;
            }
            // Registered after the lookup so its default comes from the companion application's
            // folder when one was recorded.
            AddRegData(RegKey.LastOutputFolder, ValueStr);
        }

        #region DccCenter RegEdit reading

        private class RegEditDccCenter : RegEdit
        {
            public RegEditDccCenter()
                : base("DccCenter")
            {
                // Reads the companion application's decoder folder under its Paths subkey; an
                // empty default is used if absent.
                AddRegData(RegKey.DecodersJmriFolderPath, @"Paths\DecodersJmriFolderPath", "");
            }
        }

        #endregion
    }
}
