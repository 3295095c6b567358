using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Win32;

namespace DccCenter.UI.Controls
{
    /// <summary>
    /// Interaction logic for FilePathTaskParamControl.xaml
    /// </summary>
    public partial class FilePathTaskParamControl : UserControl, ITaskParamControl
    {
        /// <summary>
        /// Filter in OpenFileDialog format, 'label|pattern' pairs; it defaults to all files.
        /// </summary>
        private string _fileFilter;


        /**************************************************************************/
        /// <summary>
        /// Constructor: Create the default simple File path param
        /// </summary>
        public FilePathTaskParamControl()
        {
            InitializeComponent();
            this._fileFilter = "All files (*.*)|*.*";
        }
        /**************************************************************************/
        /// <summary>
        /// Constructor: Create an File path param using the given Title
        /// </summary>
        public FilePathTaskParamControl(string title, string expectedExtension, string filter)
            : this()
        {
            this.txtBlkTitle.Text = title;
            this.txtBlkExpectedExtension.Text = expectedExtension;
            // A null or empty filter keeps the all-files default set by the parameterless
            // constructor.
            if (!string.IsNullOrEmpty(filter))
                this._fileFilter = filter;
        }


        /**************************************************************************/
        /// <summary>
        /// Event handler: Click event on the 'Browse button'
        /// </summary>
        private void BtnBrowse_Click(object sender, RoutedEventArgs e)
        {
            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.Filter = _fileFilter;
            // Only a file that already exists can be confirmed in the dialog.
            fileDialog.CheckFileExists = true;

            //If there's already a value in the textbox, use its path as initial directory
            string path = this.txtBxFilePath.Text;
            if (!string.IsNullOrEmpty(path))
            {
                try
                {
                    // GetDirectoryName throws ArgumentException on a path with invalid characters,
                    // and returns null for a root path, which Directory.Exists rejects; in both
                    // cases the dialog opens in its default folder.
                    string dir = Path.GetDirectoryName(path);
                    if (Directory.Exists(dir))
                        fileDialog.InitialDirectory = dir;
                }
                catch (ArgumentException) { }
            }

            // ShowDialog returns a nullable bool; only OK replaces the path, and cancel keeps the
            // old text.
            if (fileDialog.ShowDialog(Window.GetWindow(this)) == true)
            {
                this.txtBxFilePath.Text = fileDialog.FileName;
            }
        }


        /**************************************************************************/
        /// <summary>
        /// Task Params : Get/Set the values of parameters as in a List (defined by order)
		/// CONTEXT : File path
        /// </summary>
        public List<object> TaskParams
        {
            get
            {
                List<object> listParams = new List<object>();
                listParams.Add(this.txtBxFilePath.Text ?? "");
                return listParams;
            }
            set
            {
                // A null or empty list, or a first item that is not a string, clears the path
                // instead of throwing.
                this.txtBxFilePath.Text = (value != null && value.Count > 0 && value[0] is string str) ? str : "";
            }
        }

        /**************************************************************************/
        /// <summary>
        /// Reset the control to its initial state
        /// </summary>
        public void ResetControl()
        {
            this.txtBxFilePath.Text = "";
        }
    }
}
