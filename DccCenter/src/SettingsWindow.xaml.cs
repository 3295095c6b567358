/*
 * Loads the application settings from the registry into the controls when the window loads, lets
 * the user edit them, and writes them all back when Apply is clicked. Window_Loaded fills controls
 * through setter helpers, and btnApply_Click turns control state back into registry values through
 * matching getters. Each pair must agree on special encodings, such as -1 for "no SPROG default
 * address" or an empty string for "default background". SetCurrentDecoder must be called before
 * the window loads for the "current decoder as default" button to be usable. Apply also flags
 * whether the program must be reloaded and whether the SPROG port changed, then starts, stops or
 * restarts the shared TcpSmartServer singleton.
 */
using DccCenter.UI.Controls;
using ElviMex.Utils;
using LibDccDomain;
using Microsoft.Win32;
using BrireNex.Sprog;
using System;
using System.IO.Ports;
using System.Resources;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Input;
using Forms = System.Windows.Forms;

namespace DccCenter
{
    /// <summary>
    /// Interaction logic for SettingsWindow.xaml
    /// </summary>
    public partial class SettingsWindow : Window
    {
        #region CONSTANTS
        /// <summary>
        /// Number of settings sections stacked in the scroll viewer. ScrollToWithAnimation divides
        /// by this minus one to turn a section index into a fraction from 0 to 1. For example,
        /// index 2 gives 2 / 4 = 0.5.
        /// </summary>
        private const int TOTAL_NUMBER_SETTINGS_VIEW = 5;
        #endregion // CONSTANTS

        #region PROPERTIES
        /// <summary>
        /// Set only in btnApply_Click, before the new port is saved, so it compares against the
        /// value stored before this Apply. It stays false when the window is cancelled, so the
        /// caller should read it after ShowDialog returns true.
        /// </summary>
        public bool IsNewSprogSerialPort { get; private set; } // True when user changed default SPROG serial port
        #endregion // PROPERTIES


        #region PRIVATE ATTRIBUTES
        /// <summary>
        /// Translated text shown in the background box when no image path is stored.
        /// GetAppThemeBackground maps this text back to "", so the display text itself is not
        /// written as a path. A user who types exactly this text also gets "" stored.
        /// </summary>
        private readonly string APP_THEME_BG_DEFAULT;
        /// <summary>
        /// Single registry accessor. Window_Loaded uses it to read, btnApply_Click uses it to
        /// compare and write, and the advanced SPROG settings use it to store the mode.
        /// </summary>
        private readonly RegEditDccCenter _regAccess;
        private Storyboard _animShowColorPicker;
        private Storyboard _animHideColorPicker;
        /// <summary>
        /// Records which of the two storyboards was started last. BtnShowColorPicker_Click and
        /// BtnThemeApplyDefault_Click update it so that the next click runs the opposite animation.
        /// </summary>
        private bool _isPickerVisible;
        // Current decoder infos
        private string[] _astrCurrDecoderFamilyMfg;
        // Current SPROG output current colors
        private string _strOutputCurrentColorsUsed;
        #endregion // PRIVATE ATTRIBUTES

        #region CTOR
        /// <summary>
        /// Fields that do not depend on controls are set first. The NumBox limits are set after
        /// InitializeComponent because the controls exist only from then on.
        /// </summary>
        public SettingsWindow()
        {
            IsNewSprogSerialPort = false;
            _strOutputCurrentColorsUsed = "";
            APP_THEME_BG_DEFAULT = App.Tr("settingsWindowThemeDefaultBackground");

            // Init Controls
            InitializeComponent();
            // The default SPROG address cannot exceed DccTranslator.MAX_ID, and the function-count
            // box accepts values up to 28.
            numBxDefaultAddressForSPROG.MaximumValue = DccTranslator.MAX_ID;
            numBxMaxLocFunction.MaximumValue = 28;

            // Init reg class
            _regAccess = new RegEditDccCenter();

            // Animations
            _animShowColorPicker = this.FindResource("animShowColorPicker") as Storyboard;
            // FindResource throws when no resource has the key. The "as" cast yields null if the
            // resource is not a Storyboard.
            _animHideColorPicker = this.FindResource("animHideColorPicker") as Storyboard;
            _isPickerVisible = false;
        }
        #endregion // CTOR


        #region PRIVATE METHODS

        #region Others
        /// <summary>
        /// Clears the list first, so that calling this again does not duplicate entries. The port
        /// names are rebuilt from their digits.
        /// </summary>
        private void FillComboBoxWithSerialPort(ComboBox comboBox)
        {
            comboBox.Items.Clear();

            string[] portNames = SerialPort.GetPortNames();
            string comPortNumb;
            foreach (var portname in portNames)
            {
                // Keeps only the first run of digits and its surrounding text is dropped. For
                // example, "COM12x" matches "COM" + "12" + "x" and becomes "COM12". A name with no
                // digits does not match at all, so it is left whole and only prefixed with "COM".
                comPortNumb = "COM" + Regex.Replace(portname, @"\D*(\d+)\D*", @"$1");
                comboBox.Items.Add(comPortNumb);
            }

            // No port found
            if (comboBox.Items.Count == 0)
            {
                // When no port is found, this text becomes the only item. It is then the item that
                // the Test buttons and the save in btnApply_Click read as the port name.
                comboBox.Items.Add(App.Tr("settingsWindowNoSerialPortFound"));
            }
        }
        /// <summary>
        /// Items are the enum names as plain strings. This lets Window_Loaded select the item with
        /// Enum.GetName, and CbBxLocoFileExportFormat_SelectionChanged compare it with
        /// ExporterFormat.Pdf.ToString().
        /// </summary>
        private void FillComboBoxWithExportFormat()
        {
            cbBxLocoFileExportFormat.Items.Clear();
            foreach (string format in Enum.GetNames(typeof(ExporterFormat)))
            {
                cbBxLocoFileExportFormat.Items.Add(format);
            }
        }
        /// <summary>
        /// If a current decoder is set, then button set default decoder is enabled, otherwise disabled.
        /// </summary>
        private void InitButtonSetDefaultDccDecoder()
        {
            // The button is enabled only when SetCurrentDecoder was called before the window
            // loaded. Otherwise BtnSetCurrentDecoderAsDefault_Click would have no array to index.
            if (_astrCurrDecoderFamilyMfg != null)
            {
                btnSetCurrentDecoderAsDefault.IsEnabled = true;
                return;
            }

            btnSetCurrentDecoderAsDefault.IsEnabled = false;
        }
        /// <summary>
        /// Falls back to the first item whenever the text is absent. Examples are a stored port
        /// that is no longer present, or a null name from Enum.GetName for an undefined value,
        /// since Items.Contains(null) is false. Both combo boxes filled here always hold at least
        /// one item, so index 0 exists.
        /// </summary>
        private void SelectItemInComboBox(string itemText, ComboBox comboBox)
        {
            if (comboBox.Items.Contains(itemText))
            {
                comboBox.SelectedItem = itemText;
            }
            else
            {
                comboBox.SelectedIndex = 0;
            }
        }
        /// <summary>
        /// The dialog opens at the path currently in the box. The box changes only on OK, so Cancel
        /// keeps the previous path.
        /// </summary>
        private void FolderBrowserShowDialog(TextBox txtBx, string description)
        {
            Forms.FolderBrowserDialog folderBrowser = new Forms.FolderBrowserDialog();
            folderBrowser.Description = description;
            folderBrowser.SelectedPath = txtBx.Text;
            if (folderBrowser.ShowDialog() == Forms.DialogResult.OK)
            {
                txtBx.Text = folderBrowser.SelectedPath;
            }
        }
        /// <summary>
        /// Limits the choice to one bitmap, JPEG or PNG file. The box changes only when ShowDialog
        /// returns true, because its nullable result is false or null on Cancel.
        /// </summary>
        private void FileOpenShowDialog(TextBox txtBx, string description)
        {
            OpenFileDialog fileOpenDialog = new OpenFileDialog();
            fileOpenDialog.Filter = string.Format("{0}|*.bmp; *.jpg; *.jpeg; *.png;", App.Tr("image"));
            fileOpenDialog.Multiselect = false;

            if (fileOpenDialog.ShowDialog() == true)
            {
                txtBx.Text = fileOpenDialog.FileName;
            }
        }
        private void SetSprogDefaultAddressCtrl(int value)
        {
            // SPROG don't want default address
            if (value == -1)
            {
                chkBxApplyDefaultAddressForSPROG.IsChecked = false;
                // In the registry, -1 means that no default address is used. The box still gets a
                // number so that its ValueValid check in btnApply_Click does not block OK while the
                // check box is off.
                numBxDefaultAddressForSPROG.Text = "3";
            }
            else
            {
                chkBxApplyDefaultAddressForSPROG.IsChecked = true;
                numBxDefaultAddressForSPROG.Text = value.ToString();
            }
        }
        /// <summary>
        /// IsChecked is a nullable bool, so only an explicit false gives -1. An indeterminate
        /// (null) state goes to the else branch and reads the number box.
        /// </summary>
        private int GetSprogDefaultAddressFromCtrl()
        {
            if (chkBxApplyDefaultAddressForSPROG.IsChecked == false)
            {
                return -1;
            }
            else
            {
                // Reached only after the validation in btnApply_Click has passed, so Value holds a
                // number here.
                return numBxDefaultAddressForSPROG.Value.Value;
            }
        }
        /// <summary>
        /// Matches by substring, so any regional variant selects its language. For example, "fr-CH"
        /// checks French, and anything unmatched, such as "en-GB" or "es-ES", checks English.
        /// </summary>
        private void SetRadioButtonsLanguage(string language)
        {
            if (language.Contains("fr-"))
            {
                rdBtnLangFR.IsChecked = true;
            }
            else if (language.Contains("it-"))
            {
                rdBtnLangIT.IsChecked = true;
            }
            else if (language.Contains("de-"))
            {
                rdBtnLangDE.IsChecked = true;
            }
            else
            {
                rdBtnLangEN.IsChecked = true;
            }
        }
        /// <summary>
        /// Returns a fixed culture name per button, with "en-US" when none is checked. Because of
        /// this, a stored "fr-CH" comes back as "fr-FR", and Apply then sees a language change and
        /// asks for a reload.
        /// </summary>
        private string GetRadioButtonsLanguage()
        {
            if (rdBtnLangFR.IsChecked == true)
            {
                return "fr-FR";
            }
            else if (rdBtnLangEN.IsChecked == true)
            {
                return "en-US";
            }
            else if (rdBtnLangIT.IsChecked == true)
            {
                return "it-IT";
            }
            else if (rdBtnLangDE.IsChecked == true)
            {
                return "de-DE";
            }
            else
            {
                return "en-US";
            }
        }
        /// <summary>
        /// Only 99 selects the 99 button. Any other stored value, such as 0 or 100, shows 127, and
        /// the next Apply writes 127.
        /// </summary>
        private void SetLastPrimaryAddress(int value)
        {
            if (value == 99)
            {
                rdBtnPrimaryAddress99.IsChecked = true;
            }
            else
            {
                rdBtnPrimaryAddress127.IsChecked = true;
            }
        }
        /// <summary>
        /// Inverse of SetLastPrimaryAddress, so the registry only ever receives 99 or 127 from this
        /// window.
        /// </summary>
        private int GetLastPrimaryAddress()
        {
            if (rdBtnPrimaryAddress99.IsChecked == true)
            {
                return 99;
            }
            else
            {
                return 127;
            }
        }
        #endregion // Others

        #region DccInterface
        /// <summary>
        /// Each message gets its own ListBoxItem, so every line can carry its own color.
        /// </summary>
        private void AddDccInteraceLogMessage(string msg, Brush foreground)
        {
            listBxSprogTest.Items.Add(new ListBoxItem() { Foreground = foreground, Content = msg });
        }
        #endregion // DccInterface

        #region TcpServer
        /// <summary>
        /// Any exception raised while reading the singleton's HostIP, including a null HostIP on
        /// ToString, is turned into a translated failure text instead of reaching the caller.
        /// </summary>
        private void FillHostIPSafely()
        {
            try
            {
                txtBlkCurrentIP.Text = Singleton<TcpSmartServer>.Instance.HostIP.ToString();
            }
            catch (Exception)
            {
                txtBlkCurrentIP.Text = App.Tr("settingsWindowTcpServerFailedIP");
            }
        }
        /// <summary>
        /// Decision table. If the server is stopped and the box is checked, it starts. If it is
        /// stopped and unchecked, nothing happens. If it is running and unchecked, it stops. If it
        /// is running and checked on a different port, it is stopped and then started again. For
        /// example, a server on 5000 with 5001 entered restarts on 5001, while an unchanged port
        /// leaves it running.
        /// </summary>
        private void StartOrRestartTcpSmartServer(bool isUseChecked, int port)
        {
            // Must start a server but NOT running
            //      TCP server is stopped and "Use TCP server" is checked
            //      => Have to init and start
            if (!Singleton<TcpSmartServer>.Instance.IsRunning)
            {
                if (isUseChecked)
                {
                    Singleton<TcpSmartServer>.Instance.InitAndStartServer(port);
                }
            }

            //      TCP server is running and "Use TCP server" is not checked
            //      => Have to stop
            else if (Singleton<TcpSmartServer>.Instance.IsRunning && !isUseChecked)
            {
                Singleton<TcpSmartServer>.Instance.StopServer();
            }

            // Restart automatically TCP server when port changed
            else if (Singleton<TcpSmartServer>.Instance.IsRunning)
            {
                // StopServer comes before InitAndStartServer so the new server is started only
                // after the old one has been stopped.
                if (isUseChecked && Singleton<TcpSmartServer>.Instance.PortUsed != port)
                {
                    Singleton<TcpSmartServer>.Instance.StopServer();
                    Singleton<TcpSmartServer>.Instance.InitAndStartServer(port);
                }
            }
        }
        #endregion

        #region TextBox AppBackground
        /// <summary>
        /// An empty stored path is shown as the translated default text rather than as an empty
        /// box.
        /// </summary>
        private void SetAppThemeBackground(string regValue)
        {
            if(regValue == "") 
            {
                txtBxThemeMainBackground.Text = APP_THEME_BG_DEFAULT;
            }

            else
            {
                txtBxThemeMainBackground.Text = regValue;
            }
        }
        /// <summary>
        /// Returns "" when the box still shows the default text. Apply compares this result with
        /// the stored value and also saves it.
        /// </summary>
        private string GetAppThemeBackground()
        {
            if(txtBxThemeMainBackground.Text == APP_THEME_BG_DEFAULT)
            {
                return "";
            }
            else
            {
                return txtBxThemeMainBackground.Text;
            }
        }
        #endregion
        #endregion // PRIVATE METHODS

        #region PUBLIC METHODS
        /// <summary>
        /// Called by the owner before the window is shown. Each call allocates a new array, so a
        /// later call replaces both values together.
        /// </summary>
        public void SetCurrentDecoder(string strFamily, string strMfg)
        {
            // Index 0 holds the family and index 1 the manufacturer. BuildRegStringDecoder in
            // BtnSetCurrentDecoderAsDefault_Click receives them in the reverse order.
            _astrCurrDecoderFamilyMfg = new string[2];
            _astrCurrDecoderFamilyMfg[0] = strFamily;
            _astrCurrDecoderFamilyMfg[1] = strMfg;
        }
        #endregion // PUBLIC METHODS

        #region EVENTS
        #region ButtonClick
        /// <summary>
        /// Shared click handler for every browse button; the sender identifies which box to fill.
        /// Folder paths use the folder dialog, and the theme background uses the image file dialog.
        /// </summary>
        private void BtnBrowsePath_Click(object sender, RoutedEventArgs e)
        {
            if (sender == btnBrowsePathJmriFolder)
            {
                FolderBrowserShowDialog(txtBxDccDecoderJmriFolder, App.Tr("settingsWindowBrowsePath"));
            }
            else if (sender == btnBrowsePathFileFolder)
            {
                FolderBrowserShowDialog(txtBxDccFileFolder, App.Tr("settingsWindowBrowsePath"));
            }
            else if (sender == btnBrowsePathImageFolder)
            {
                FolderBrowserShowDialog(txtBxDccImageFolder, App.Tr("settingsWindowBrowsePath"));
            }
            else if (sender == btnBrowsePathFileExportFolder)
            {
                FolderBrowserShowDialog(txtBxLocoFileExportFolder, App.Tr("settingsWindowBrowsePath"));
            }
            else if (sender == btnBrowsePathFileThemeBackground)
            {
                FileOpenShowDialog(txtBxThemeMainBackground, App.Tr("settingsWindowBrowsePath"));
            }
        }
        /// <summary>
        /// Toggles between the two storyboards and then flips the flag, so consecutive clicks
        /// alternate between show and hide.
        /// </summary>
        private void BtnShowColorPicker_Click(object sender, RoutedEventArgs e)
        {
            if (!_isPickerVisible)
            {
                _animShowColorPicker.Begin();
            }
            else
            {
                _animHideColorPicker.Begin();
            }
            _isPickerVisible = !_isPickerVisible;
        }
        private void ColorPickerTheme_ColorClicked(object sender, Brush e)
        {
            BrushConverter converter = new BrushConverter();
            // For a solid color brush this gives "#AARRGGBB" text, for example "#FF336699".
            string theme = converter.ConvertToString(e);

            // An opaque color such as "#FF336699" becomes "#336699". A color with any other alpha
            // keeps all eight digits, because only the "#FF" prefix is replaced.
            txtBxThemeMainColor.Text = theme.Replace("#FF", "#"); // Remove alpha color !
        }
        /// <summary>
        /// Opens the selected port, reports the result in the log list and closes the device in
        /// both branches. When the combo box holds the no-port text, that text is used as the port
        /// name.
        /// </summary>
        private void BtnDccInterfaceTest_Click(object sender, RoutedEventArgs e)
        {
            // The test runs on the UI thread, so the wait cursor stays until Init returns and
            // the port is closed.
            this.Cursor = Cursors.Wait;
            listBxSprogTest.Items.Clear();

            SprogDevice device = new SprogDevice() { PortName = cbBxSprogSerialPort.SelectedItem.ToString() };
            // A status of 0 means success. Any other value is turned into readable text by
            // GetErrMsgFor.
            long status = device.Init();
            if (status != 0)
            {
                AddDccInteraceLogMessage(App.Tr("settingsWindowSprogDeviceFailed"), Brushes.Red);
                AddDccInteraceLogMessage(device.GetErrMsgFor(status), Brushes.Red);
                // For ERR_HD_INIT, the identification text the device returned is also listed with
                // the error.
                if (status == SprogDevice.ERR_HD_INIT)
                {
                    AddDccInteraceLogMessage(device.DeviceIdentification, Brushes.Red);
                }
            }
            else
            {
                AddDccInteraceLogMessage(App.Tr("settingsWindowSprogDeviceOK"), Brushes.Green);
                AddDccInteraceLogMessage(device.DeviceIdentification, Brushes.Green);
            }
            device.Close();
            this.Cursor = Cursors.Arrow;
        }
        /// <summary>
        /// Reads the current SPROG mode, lets the user edit it in a modal window and writes it back
        /// to the device. The same failure text is shown whether Init or GetMode fails.
        /// </summary>
        private void BtnDccInterfaceAdvancedSettings_Click(object sender, RoutedEventArgs e)
        {
            this.Cursor = Cursors.Wait;
            listBxSprogTest.Items.Clear();

            SprogDevice device = new SprogDevice() { PortName = cbBxSprogSerialPort.SelectedItem.ToString() };
            long status = device.Init();
            if (status != 0)
            {
                // Device is not found
                AddDccInteraceLogMessage(string.Format(App.Tr("settingsWindowSprogGetModeFailed"), device.GetErrMsgFor(status)), Brushes.Red);
            }
            else
            {
                // Get current mode
                SprogMode mode;
                status = device.GetMode(out mode);
                if (status != 0)
                {
                    // SPROG not responding to ?M command
                    AddDccInteraceLogMessage(string.Format(App.Tr("settingsWindowSprogGetModeFailed"), device.GetErrMsgFor(status)), Brushes.Red);
                }
                else
                {
                    // Test OK, show settings windows
                    SettingsDccInterfaceWindow sprogModeWindow = new SettingsDccInterfaceWindow();
                    sprogModeWindow.SprogMode = mode;

                    // Send from Windows modal dialog
                    if (sprogModeWindow.ShowDialog() == true)
                    {
                        // Configure SPROG mode
                        status = device.SetMode(sprogModeWindow.SprogMode);
                        if (status != 0)
                        {
                            AddDccInteraceLogMessage(string.Format(App.Tr("settingsWindowSprogSetModeFailed"), device.GetErrMsgFor(status)), Brushes.Red);
                        }
                        else
                        {
                            // OK, SPROG under right mode
                            AddDccInteraceLogMessage(App.Tr("settingsWindowSprogSetModeOK"), Brushes.Green);
                            // This key is written as soon as the device accepts the mode, not by
                            // Apply. It therefore stays stored even if this settings window is
                            // later cancelled.
                            _regAccess.SetKeyValue(RegKey.SprogModeCurrent, sprogModeWindow.SprogMode.CalculateHexValue());
                        }
                    }
                }
            }
            device.Close();
            this.Cursor = Cursors.Arrow;
        }
        /// <summary>
        /// Only the label changes here. The value reaches the registry under DefDccDecoder when
        /// Apply saves lblDefaultDecoder.Text, so Cancel discards it.
        /// </summary>
        private void BtnSetCurrentDecoderAsDefault_Click(object sender, RoutedEventArgs e)
        {
            lblDefaultDecoder.Text = RegEditDccCenter.BuildRegStringDecoder(_astrCurrDecoderFamilyMfg[1], _astrCurrDecoderFamilyMfg[0]);
        }
        /// <summary>
        /// The colors window edits the held string only. The field changes only on OK and is stored
        /// when Apply writes SprogOutputCurrentColors.
        /// </summary>
        private void BtnBrowseOutputReadingColors_Click(object sender, RoutedEventArgs e)
        {
            SettingsOutputCurrentColorsWindow colorsWindow = new SettingsOutputCurrentColorsWindow();
            colorsWindow.OutputCurrentColorsString = _strOutputCurrentColorsUsed;

            if (colorsWindow.ShowDialog() == true)
            {
                _strOutputCurrentColorsUsed = colorsWindow.OutputCurrentColorsString;
            }
        }
        private void CbBxLocoFileExportFormat_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The format items are plain enum names, so the PDF column box is enabled only while
            // "Pdf" is selected.
            string currExportFormat = e.AddedItems[0] as string;
            // A missing or empty item leaves the PDF column box as it is.
            if (string.IsNullOrEmpty(currExportFormat))
            {
                return;
            }

            if (currExportFormat == ExporterFormat.Pdf.ToString())
            {
                numBxPdfNumColumn.IsEnabled = true;
            }
            else
            {
                numBxPdfNumColumn.IsEnabled = false;
            }
        }
        /// <summary>
        /// Resets the main color text to the registry default. If the picker is open, it is also
        /// hidden so that the flag and the animation stay in step.
        /// </summary>
        private void BtnThemeApplyDefault_Click(object sender, RoutedEventArgs e)
        {
            txtBxThemeMainColor.Text = RegEditDccCenter.DEF_APP_THEME_COLOR_MAIN;
            if (_isPickerVisible)
            {
                _animHideColorPicker.Begin();
                _isPickerVisible = false;
            }
        }
        /// <summary>
        /// The default text is saved as "" by Apply through GetAppThemeBackground.
        /// </summary>
        private void BtnThemeBackgroundApplyDefault_Click(object sender, RoutedEventArgs e)
        {
            txtBxThemeMainBackground.Text = APP_THEME_BG_DEFAULT;
        }
        /// <summary>
        /// Animates the appropriate properties of the ScrollViewerMediator
        /// control, to cause the logical ScrollViewer to offset its view, such that the
        /// settings view at the given index is visible in the UI viewport.
        /// </summary>
        /// <param name="viewIndex">Index of the settings view that should be visible.</param>
        private void ScrollToWithAnimation(double viewIndex)
        {
            // Hides the scrollbar so that sections are reached only through the side buttons.
            // Mouse wheel and arrow or page keys are blocked further below.
            ScrollViewer.SetVerticalScrollBarVisibility(scrollViewerCurrentSelection, ScrollBarVisibility.Hidden);

            // Index 0 gives 0 and index 4 gives 4 / 4 = 1.0, the full scrollable height.
            double height = (viewIndex / (TOTAL_NUMBER_SETTINGS_VIEW - 1));
            var easing = new QuinticEase() { EasingMode = EasingMode.EaseInOut };
            // Starts from the mediator's current multiplier, so a click during a running scroll
            // continues from where the view is at that moment.
            var animOffset = new DoubleAnimation()
            {
                From = scrollViewerMediator.ScrollableHeightMultiplier,
                To = height,
                Duration = TimeSpan.FromMilliseconds(750),
                EasingFunction = easing
            };

            // A new storyboard is built on each call. Beginning it on the same property replaces
            // any animation still running there.
            var storyboard = new Storyboard();
            storyboard.Children.Add(animOffset);
            Storyboard.SetTarget(animOffset, scrollViewerMediator);
            Storyboard.SetTargetProperty(animOffset, new PropertyPath(ScrollViewerOffsetMediator.ScrollableHeightMultiplierProperty));
            storyboard.Begin();
        }
        /// <summary>
        /// Maps each side button to its section index 0 to 4. The indices must follow the order of
        /// the stacked sections and stay below TOTAL_NUMBER_SETTINGS_VIEW.
        /// </summary>
        private void btnSettings_Click(object sender, RoutedEventArgs e)
        {
            if (sender == btnSettingsGeneral)
            {
                ScrollToWithAnimation(0);
            }
            else if (sender == btnSettingsPaths)
            {
                ScrollToWithAnimation(1);
            }
            else if (sender == btnSettingsDccInterface)
            {
                ScrollToWithAnimation(2);
            }
            else if (sender == btnSettingsAdvanced)
            {
                ScrollToWithAnimation(3);
            }
            else if (sender == btnSettingsServer)
            {
                ScrollToWithAnimation(4);
            }
        }
        #region Handling "Vertical Mouse Wheel"/"Keyboard Arrow" over sliced Settings
        /// <summary>
        /// Marking the wheel event handled stops it from bubbling further, so wheel scrolling
        /// cannot leave the section positions set by the side buttons.
        /// </summary>
        private void MainStack_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            // Don't handle, because mouse it's not on the Scrolview
            e.Handled = true;
        }
        /// <summary>
        /// Key.Prior and Key.Next are Page Up and Page Down. Handling these four keys in the
        /// preview stage keeps the scroll viewer from moving; other keys still pass through.
        /// </summary>
        private void scrollViewerCurrentSelection_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if ((e.Key == Key.Up) || (e.Key == Key.Down) || (e.Key == Key.Prior) || (e.Key == Key.Next))
            {
                // Don't handle, because focus it's not on the Scrolview
                e.Handled = true;
            }
        }
        #endregion Handling "Vertical Mouse Wheel"/"Keyboard Arrow" over sliced Settings
        /// <summary>
        /// Read settings from registry and fill all Controls.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Depends on SetCurrentDecoder having been called before the window loaded.
            InitButtonSetDefaultDccDecoder();

            // Fill all combo box list items
            FillComboBoxWithSerialPort(cbBxSprogSerialPort);
            FillComboBoxWithExportFormat();

            // Current language
            SetRadioButtonsLanguage(_regAccess.GetKeyValue<string>(RegKey.AppLanguage));
            SetLastPrimaryAddress(_regAccess.GetKeyValue<int>(RegKey.LastShortAddress));
            
            // App theme
            SetAppThemeBackground(_regAccess.GetKeyValue<string>(RegKey.AppThemeMainBackgroundFilePath));
            txtBxThemeMainColor.Text = _regAccess.GetKeyValue<string>(RegKey.AppThemeMainColor);

            // Files & Folder
            txtBxDccDecoderJmriFolder.Text = _regAccess.GetKeyValue<string>(RegKey.DecodersJmriFolderPath);
            txtBxDccFileFolder.Text = _regAccess.GetKeyValue<string>(RegKey.LocoFileFolderPath);
            txtBxDccImageFolder.Text = _regAccess.GetKeyValue<string>(RegKey.LocoFileImageFolderPath);
            txtBxLocoFileExportFolder.Text = _regAccess.GetKeyValue<string>(RegKey.ExportLocoFileFolderPath);

            // DCC
            chkBxFastDecodersLoad.IsChecked = _regAccess.GetKeyValue<bool>(RegKey.FastDecodersLoad);

            // Advanced settings
            chkBxDccSpeedCurveAllowDecreasing.IsChecked = _regAccess.GetKeyValue<bool>(RegKey.AllowDecreasingSpeedCurves);

            chkBxIgnoreResetCV.IsChecked = _regAccess.GetKeyValue<bool>(RegKey.IgnoreResetCV);
            chkBxOpenEditPanelOnLoadLocoFile.IsChecked = _regAccess.GetKeyValue<bool>(RegKey.OpenEditPanelOnLoadLocoFile);
            chkBxUpdateCVListOnWriteInDccPanelDecoderExplorer.IsChecked = _regAccess.GetKeyValue<bool>(RegKey.UpdateCVListOnWriteInDccPanelDecoderExplorer);
            chkBxExportFileSaveAs.IsChecked = _regAccess.GetKeyValue<bool>(RegKey.LocoFileExportAskFileName);
            chkBxExportFileWithSubfolder.IsChecked = _regAccess.GetKeyValue<bool>(RegKey.LocoFileExportWithSubfolder);
            lblDefaultDecoder.Text = _regAccess.GetKeyValue<string>(RegKey.DefDccDecoder);
            numBxDefaultValueCV29.Text = _regAccess.GetKeyValue<int>(RegKey.DefValCV29).ToString();
            numBxPdfNumColumn.Text = _regAccess.GetKeyValue<int>(RegKey.LocoFileExporterPdfNumColumn).ToString();
            numBxMaxLocFunction.Text = _regAccess.GetKeyValue<int>(RegKey.PanelSprogTestBenchMaxLocFunction).ToString();
            SetSprogDefaultAddressCtrl(_regAccess.GetKeyValue<int>(RegKey.SprogDefaultAddress));
            // The stored int is cast straight to the enum. An undefined value makes Enum.GetName
            // return null, so the first format is selected.
            ExporterFormat exportFormat = (ExporterFormat)_regAccess.GetKeyValue<int>(RegKey.LocoFileExporterFormat);
            string exportFormatName = Enum.GetName(typeof(ExporterFormat), exportFormat);
            SelectItemInComboBox(exportFormatName, cbBxLocoFileExportFormat);

            // DccInterface (SPROG)
            chkBxUseSprog.IsChecked = _regAccess.GetKeyValue<bool>(RegKey.SprogActivated);
            string sprogSerialPort = _regAccess.GetKeyValue<string>(RegKey.SprogSerialPortName);
            // If the stored port is not in the list, the first entry is shown instead. An Apply
            // then reports IsNewSprogSerialPort as true.
            SelectItemInComboBox(sprogSerialPort, cbBxSprogSerialPort);
            _strOutputCurrentColorsUsed = _regAccess.GetKeyValue<string>(RegKey.SprogOutputCurrentColors);

            // TCP/IP server
            chkBxUseTcpSmartServer.IsChecked = _regAccess.GetKeyValue<bool>(RegKey.TcpSmartServerActivated);
            numBxTcpServerPortUsed.Text = _regAccess.GetKeyValue<int>(RegKey.TcpSmartServerPortUsed).ToString();
            // The host IP is shown whether or not the server is enabled or running.
            FillHostIPSafely();
        }
        private void btnApply_Click(object sender, RoutedEventArgs e)
        {
            #region Controls validator
            // Invalid input returns without saving or closing, and the window stays open for
            // correction. The SPROG address box is checked even when its check box is off.
            if (numBxDefaultAddressForSPROG.ValueValid == false ||
                    numBxDefaultValueCV29.ValueValid == false ||
                    numBxMaxLocFunction.ValueValid == false ||
                    numBxPdfNumColumn.ValueValid == false)
            {
                return;
            }
            // The port box is checked only when the server is enabled, so an invalid port does not
            // block Apply while the server is off.
            if (chkBxUseTcpSmartServer.IsChecked == true && numBxTcpServerPortUsed.ValueValid == false)
            {
                return;
            }
            #endregion // Controls validator

            #region Update info for event calling
            //
            // Get current informations to compare if it's the same
            //
            bool isMustReloadProgram = false;

            // JMRI folder changed
            string currJmriFolderPath;
            // Stored values are read before the save section below, because that section
            // overwrites them and the comparison would always match.
            currJmriFolderPath = _regAccess.GetKeyValue<string>(RegKey.DecodersJmriFolderPath);

            string newJmriFolderPath = txtBxDccDecoderJmriFolder.Text;
            // Each change ORs into the flag. For example, a change of language alone is enough to
            // request a reload.
            isMustReloadProgram |= currJmriFolderPath != newJmriFolderPath;

            // Language changed
            string currUsedLanguage = _regAccess.GetKeyValue<string>(RegKey.AppLanguage);
            string newUsedLanguage = GetRadioButtonsLanguage();
            isMustReloadProgram |= (currUsedLanguage != newUsedLanguage);

            // Main color changed
            string currThemeColor;
            currThemeColor = _regAccess.GetKeyValue<string>(RegKey.AppThemeMainColor);

            string newThemeColor = txtBxThemeMainColor.Text;
            isMustReloadProgram |= currThemeColor != newThemeColor;

            // App theme background image changed
            string currThemeBackground;
            currThemeBackground = _regAccess.GetKeyValue<string>(RegKey.AppThemeMainBackgroundFilePath);

            string newThemeBackground = GetAppThemeBackground();
            isMustReloadProgram |= currThemeBackground != newThemeBackground;

            // Sprog automation: Max functions changed
            int currMaxLocFunction;
            currMaxLocFunction = _regAccess.GetKeyValue<int>(RegKey.PanelSprogTestBenchMaxLocFunction);

            // Safe to unwrap because the validation at the top of this method already required a
            // valid value.
            int newMaxLocFunction = numBxMaxLocFunction.Value.Value;
            isMustReloadProgram |= (currMaxLocFunction != newMaxLocFunction);

            // SPROG serial port changed
            string currSprogSerialPort;
            _regAccess.GetKeyValue<string>(RegKey.SprogSerialPortName, out currSprogSerialPort);

            string newSprogSerialPort = cbBxSprogSerialPort.SelectedItem.ToString();
            // Compared with the same SelectedItem text that is saved below, so the flag and the
            // stored port agree.
            IsNewSprogSerialPort = currSprogSerialPort != newSprogSerialPort;

            #endregion // Update info for event calling


            #region Save in registry
            // Language
            _regAccess.SetKeyValue(RegKey.AppLanguage, newUsedLanguage);

            // Theme app background
            _regAccess.SetKeyValue(RegKey.AppThemeMainColor, newThemeColor);
            // Reads the same value as newThemeBackground, so the comparison above and the stored
            // value agree.
            _regAccess.SetKeyValue(RegKey.AppThemeMainBackgroundFilePath, GetAppThemeBackground());

            // Files & folders
            _regAccess.SetKeyValue(RegKey.DecodersJmriFolderPath, newJmriFolderPath);
            _regAccess.SetKeyValue(RegKey.LocoFileFolderPath, txtBxDccFileFolder.Text);
            _regAccess.SetKeyValue(RegKey.LocoFileImageFolderPath, txtBxDccImageFolder.Text);
            _regAccess.SetKeyValue(RegKey.ExportLocoFileFolderPath, txtBxLocoFileExportFolder.Text);

            // DCC
            _regAccess.SetKeyValue(RegKey.FastDecodersLoad, chkBxFastDecodersLoad.IsChecked);
            // Writes only 99 or 127, whatever value was stored before.
            _regAccess.SetKeyValue(RegKey.LastShortAddress, GetLastPrimaryAddress());
            _regAccess.SetKeyValue(RegKey.DefDccDecoder, lblDefaultDecoder.Text);
            // Value.Value is safe here and for the PDF column count, because the validation at the
            // top required valid values.
            _regAccess.SetKeyValue(RegKey.DefValCV29, numBxDefaultValueCV29.Value.Value);

            // Advanced settings
            _regAccess.SetKeyValue(RegKey.AllowDecreasingSpeedCurves, chkBxDccSpeedCurveAllowDecreasing.IsChecked);

            _regAccess.SetKeyValue(RegKey.UpdateCVListOnWriteInDccPanelDecoderExplorer, chkBxUpdateCVListOnWriteInDccPanelDecoderExplorer.IsChecked);
            _regAccess.SetKeyValue(RegKey.IgnoreResetCV, chkBxIgnoreResetCV.IsChecked);
            _regAccess.SetKeyValue(RegKey.OpenEditPanelOnLoadLocoFile, chkBxOpenEditPanelOnLoadLocoFile.IsChecked);
            // The index is stored as the enum value. This holds while the items keep Enum.GetNames
            // order and the enum values run from 0 upward, which is also what the cast in
            // Window_Loaded assumes.
            _regAccess.SetKeyValue(RegKey.LocoFileExporterFormat, cbBxLocoFileExportFormat.SelectedIndex);
            _regAccess.SetKeyValue(RegKey.LocoFileExporterPdfNumColumn, numBxPdfNumColumn.Value.Value);
            _regAccess.SetKeyValue(RegKey.LocoFileExportAskFileName, chkBxExportFileSaveAs.IsChecked);
            _regAccess.SetKeyValue(RegKey.LocoFileExportWithSubfolder, chkBxExportFileWithSubfolder.IsChecked);

            // DccInterface (SPROG)
            _regAccess.SetKeyValue(RegKey.SprogActivated, chkBxUseSprog.IsChecked);
            _regAccess.SetKeyValue(RegKey.SprogSerialPortName, cbBxSprogSerialPort.SelectedItem.ToString());
            _regAccess.SetKeyValue(RegKey.SprogOutputCurrentColors, _strOutputCurrentColorsUsed);
            // Stores -1 when the default address check box is off, otherwise the number from the
            // box.
            _regAccess.SetKeyValue(RegKey.SprogDefaultAddress, GetSprogDefaultAddressFromCtrl());
            _regAccess.SetKeyValue(RegKey.PanelSprogTestBenchMaxLocFunction, newMaxLocFunction);

            // TCP/IP server
            _regAccess.SetKeyValue(RegKey.TcpSmartServerActivated, chkBxUseTcpSmartServer.IsChecked);
            _regAccess.SetKeyValue(RegKey.TcpSmartServerPortUsed, numBxTcpServerPortUsed.Value);

            #endregion // Save in registry

            #region Start, Stop and Restart TCP/IP server
            // An empty port becomes 0, but a port is used only when the server is checked. In that
            // case the check at the top of this method guarantees a valid value.
            StartOrRestartTcpSmartServer(chkBxUseTcpSmartServer.IsChecked == true, numBxTcpServerPortUsed.Value.GetValueOrDefault());
            #endregion

            // Ask to reload current application
            if (isMustReloadProgram)
            {
                // The dialog only warns the user. This window performs no reload itself and closes
                // after the dialog is dismissed.
                DialogBox dlg = new DialogBox(
                        App.Tr("settingsWindowDlgMustReloadTitle"),
                        App.Tr("settingsWindowDlgMustReloadTxt"),
                        DialogBoxButtons.Ok,
                        DialogBoxIcon.Warning);
                dlg.ShowDialog();
            }

            // A true DialogResult lets the caller of ShowDialog know that settings were saved, and
            // that IsNewSprogSerialPort is meaningful.
            DialogResult = true;
            this.Close();
        }
        /// <summary>
        /// Called when button CANCEL is clicked.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnCancel_Click(object sender, RoutedEventArgs e)
        {
            // Nothing was written to the registry by this window except a SPROG mode already
            // applied through the advanced settings.
            DialogResult = false;
            this.Close();
        }
        #endregion ButtonClick
        #endregion // EVENTS
    }
}
