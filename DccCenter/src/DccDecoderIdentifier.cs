/*
 * A WinForms user control that, on demand, reads CV 7 and CV 8 from a decoder through a SPROG
 * device. It looks up CV 8 in a manufacturer dictionary file, then narrows the host-supplied
 * decoder list to entries whose version range covers CV 7. The host must call
 * SetDecoderListGroupedByManufacturer before ReadIdentification, or every read ends as
 * unidentified. ReadIdentification shows one match in a label or several in a combo box, stores
 * the chosen decoder in _selectedDecoder, and sets the select button's state and caption. The host
 * listens to CloseClick and SelectDecoderClick and then calls GetSelectedDecoder.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using BrireNex;
using BrireNex.Sprog;
using ElviMex.Utils;
using ElviMex.MyControls;
using LibDccDomain;

namespace DccCenter
{
    public class DccDecoderIdentifier : UserControl
    {
        /// <summary>
        /// Shown in red in lblTranslationCv7, both when the manufacturer is unknown and when no
        /// decoder version covers CV 7.
        /// </summary>
        private const string STR_UNIDENTIFIED_DECODER = "Référence non reconnue";
        /// <summary>
        /// Shown when the manufacturer is recognised but none of its list entries is ever reached.
        /// </summary>
        private const string STR_NO_DECODER_FOR_THIS_MFG = "Aucun décodeur pour ce fabricant";

        /// <summary>
        /// Records how far ReadIdentification got, and the finally block acts on it: Nothing
        /// disables the select button, Mfg relabels it for choosing a manufacturer, and
        /// MfgAndDecoder relabels it for choosing a decoder.
        /// </summary>
        private enum DecoderIdent
        {
            Nothing,
            Mfg,
            MfgAndDecoder
        }

        /// <summary>
        /// Raised with this control as sender and empty args; with no subscriber the click does
        /// nothing.
        /// </summary>
        public event EventHandler CloseClick;
        public event EventHandler SelectDecoderClick;

        /// <summary>
        /// Keyed by manufacturer name and compared with the name from the dictionary file using
        /// StringUtils.ContainsNoCase; stays null until SetDecoderListGroupedByManufacturer is
        /// called.
        /// </summary>
        private Dictionary<string, List<JmriDccDecoder>> _dicDccDecoderGrouped;
        /// <summary>
        /// Set by ReadIdentification or by the combo box selection; ReadIdentification does not
        /// clear it at the start, so after a failed read it still holds the earlier value.
        /// </summary>
        private JmriDccDecoder _selectedDecoder;

        private IContainer components = null;
        private Label lblTitle;
        private Label label1;
        private Label label3;
        private Label lblValueCv7;
        private Label lblValueCv8;
        private Label lblTranslationCv7;
        private Label lblTranslationCv8;
        private ButtonCylinder btnGetDecoderIdentification;
        private ButtonCylinder btnClose;
        private Label label2;
        private ComboBox cbBxTranslationCv7;
        private ButtonCylinder btnSelectDecoder;
        private TableLayoutPanel tableLayoutPanButton;

        public DccDecoderIdentifier()
        {
            _dicDccDecoderGrouped = null;
            _selectedDecoder = null;
            this.InitializeComponent();
            // InitializeComponent leaves the caption as "-", so the resource text is applied
            // afterwards.
            this.btnSelectDecoder.Text = Properties.Resources.btnDccDecoderIdentifierSelectDecoder;
        }

        private void DisplayText(Label lbl, string message, bool bIsError)
        {
            lbl.Text = message;
            lbl.ForeColor = bIsError ? Color.Red : Color.Black;
        }

        /// <summary>
        /// Puts the error text in the CV 7 translation label and a fixed error title in the CV 8
        /// label, both in red.
        /// </summary>
        private void DisplayErrorSprog(string message)
        {
            this.DisplayText(this.lblTranslationCv7, message, true);
            this.DisplayText(this.lblTranslationCv8, Properties.Resources.sprogLogDecoderIdentificationErrorTitle, true);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            if (this.CloseClick != null)
            {
                this.CloseClick(this, EventArgs.Empty);
            }
        }

        private void btnSelectDecoder_Click(object sender, EventArgs e)
        {
            if (this.SelectDecoderClick != null)
            {
                this.SelectDecoderClick(this, EventArgs.Empty);
            }
        }

        private void btnGetDecoderIdentification_Click(object sender, EventArgs e)
        {
            this.ReadIdentification();
        }

        /// <summary>
        /// Also runs when ReadIdentification sets SelectedIndex to 0, which is how the
        /// several-match case fills _selectedDecoder; the "as" cast yields null for a cleared
        /// selection.
        /// </summary>
        private void cbBxTranslationCv7_SelectedIndexChanged(object sender, EventArgs e)
        {
            _selectedDecoder = cbBxTranslationCv7.SelectedItem as JmriDccDecoder;
        }

        /// <summary>
        /// Covers only the read and close buttons; the select button's state is decided in
        /// ReadIdentification's finally block.
        /// </summary>
        private void EnableControls(bool bEnable)
        {
            this.btnClose.Enabled = bEnable;
            this.btnGetDecoderIdentification.Enabled = bEnable;
        }

        public void SetDecoderListGroupedByManufacturer(Dictionary<string, List<JmriDccDecoder>> dicDccDecoderGrouped)
        {
            _dicDccDecoderGrouped = dicDccDecoderGrouped;
        }

        /// <summary>
        /// Runs synchronously on the UI thread: opens the device, reads CV 7 then CV 8, maps CV 8
        /// to a manufacturer name, filters decoders by CV 7, and updates labels, combo and button;
        /// the UI is locked until the finally block.
        /// </summary>
        public void ReadIdentification()
        {
            Dictionary<int, string> csManutList;
            List<JmriDccDecoder> decoderListForMfg, decoderListFiltered;
            String strManutid;
            DecoderIdent eDecoderIdent = DecoderIdent.Nothing;
            long err;
            int idManut;
            int idType;

            // Wait cursor and disabled buttons are restored in the finally block whatever the
            // outcome.
            this.Cursor = Cursors.WaitCursor;
            this.EnableControls(false);

            RegEditDccCenter regConfig = new RegEditDccCenter();

            // A new device is created on every call, using the serial port name stored in the
            // registry settings, and it is closed in the finally block.
            SprogDevice sprog = new SprogDevice();
            sprog.PortName = regConfig.GetKeyValue<String>(RegKey.SprogSerialPortName);

            DALNmraManufacturerDecoderList dicManutid = new DALNmraManufacturerDecoderList(RegEditDccCenter.DataFolderPath + "\\DictionnaireFabricantsDcc.txt");
            try
            {
                // Each nonzero error code is turned into an exception by ThrowException, so the
                // rest of the try block is skipped and the catch blocks report it.
                err = sprog.Init();
                if (err != 0)
                {
                    sprog.ThrowException(err);
                }
                err = sprog.ReadCV(7, out idType);
                if (err != 0)
                {
                    sprog.ThrowException(err);
                }
                lblValueCv7.Text = idType.ToString();

                err = sprog.ReadCV(8, out idManut);
                if (err != 0)
                {
                    sprog.ThrowException(err);
                }
                lblValueCv8.Text = idManut.ToString();

                csManutList = dicManutid.LoadManufacturerList();

                // An unknown CV 8 value leaves the state at Nothing, and the resource text is
                // shown in place of a name.
                if (!csManutList.ContainsKey(idManut))
                {
                    strManutid = Properties.Resources.dccDecoderIdentifierKeyNotFound;
                    eDecoderIdent = DecoderIdent.Nothing;
                }
                else
                {
                    strManutid = csManutList[idManut];
                    eDecoderIdent = DecoderIdent.Mfg;
                }

                // Both lists start empty, so the count checks below still work when no key matches
                // the name.
                decoderListForMfg = new List<JmriDccDecoder>();
                decoderListFiltered = new List<JmriDccDecoder>();
                if (_dicDccDecoderGrouped == null || eDecoderIdent == DecoderIdent.Nothing)
                {
                    this.DisplayText(lblTranslationCv7, STR_UNIDENTIFIED_DECODER, true);
                    this.DisplayText(lblTranslationCv8, strManutid, true);
                }
                else
                {
                    // Every key containing the name is scanned: decoderListFiltered collects
                    // matches from all such keys, while decoderListForMfg ends up holding the list
                    // of the last matching key.
                    foreach (string decoderManufacturer in _dicDccDecoderGrouped.Keys)
                    {
                        if (StringUtils.ContainsNoCase(decoderManufacturer, strManutid, true))
                        {
                            decoderListForMfg = _dicDccDecoderGrouped[decoderManufacturer];
                            foreach (JmriDccDecoder jmriDccDecoder in decoderListForMfg)
                            {
                                // Inclusive range test; for example, with CV 7 = 5, an entry
                                // covering 4–9 is kept and one covering 1–3 is dropped.
                                if (jmriDccDecoder.VersionLowID <= idType && jmriDccDecoder.VersionHighID >= idType)
                                {
                                    decoderListFiltered.Add(jmriDccDecoder);
                                }
                            }
                        }
                    }

                    this.DisplayText(lblTranslationCv8, strManutid, false);

                    // With zero or one match, the label is shown and the combo box is hidden.
                    if (decoderListFiltered.Count <= 1)
                    {
                        cbBxTranslationCv7.Visible = false;
                        lblTranslationCv7.Visible = true;

                        if (decoderListFiltered.Count == 1)
                        {
                            _selectedDecoder = decoderListFiltered[0];
                            this.DisplayText(lblTranslationCv7, decoderListFiltered[0].FamilyWithModelsInfo, false);
                            eDecoderIdent = DecoderIdent.MfgAndDecoder;
                        }
                        else if (decoderListForMfg.Count == 0)
                        {
                            this.DisplayText(lblTranslationCv7, STR_NO_DECODER_FOR_THIS_MFG, true);
                            eDecoderIdent = DecoderIdent.Nothing;
                        }
                        else
                        {
                            // The manufacturer has decoders but none covers CV 7, so its first
                            // decoder is kept and the select button offers the manufacturer rather
                            // than a decoder.
                            _selectedDecoder = decoderListForMfg[0];
                            this.DisplayText(lblTranslationCv7, STR_UNIDENTIFIED_DECODER, true);
                            eDecoderIdent = DecoderIdent.Mfg;
                        }
                    }
                    else if (decoderListFiltered.Count > 1)
                    {
                        cbBxTranslationCv7.Visible = true;
                        lblTranslationCv7.Visible = false;

                        // Clearing first avoids stacking items from earlier reads.
                        cbBxTranslationCv7.Items.Clear();
                        foreach (JmriDccDecoder jmriDccDecoder in decoderListFiltered)
                        {
                            cbBxTranslationCv7.Items.Add(jmriDccDecoder);
                        }
                        cbBxTranslationCv7.SelectedIndex = 0;
                        eDecoderIdent = DecoderIdent.MfgAndDecoder;
                    }
                }
            }
            catch (DeviceException ex)
            {
                // On a device error, the label replaces the combo box and both CV values show "?"
                // so that stale readings are not left on screen.
                this.DisplayErrorSprog(ex.Message);
                this.cbBxTranslationCv7.Visible = false;
                this.lblTranslationCv7.Visible = true;
                this.lblValueCv7.Text = "?";
                this.lblValueCv8.Text = "?";
            }
            catch (Exception ex)
            {
                // Other errors only show the message; the CV value labels keep whatever was
                // written before the failure.
                this.DisplayErrorSprog(ex.Message);
            }
            finally
            {
                // The state reflects the last point reached in the try block; a failure before the
                // manufacturer lookup leaves it at Nothing.
                if (eDecoderIdent == DecoderIdent.Nothing)
                {
                    btnSelectDecoder.Enabled = false;
                    cbBxTranslationCv7.Visible = false;
                    lblTranslationCv7.Visible = true;
                }
                else
                {
                    btnSelectDecoder.Enabled = true;
                    if( eDecoderIdent == DecoderIdent.Mfg )
                    {
                        this.btnSelectDecoder.Text = Properties.Resources.btnDccDecoderIdentifierSelectMfg;
                    }
                    else if (eDecoderIdent == DecoderIdent.MfgAndDecoder)
                    {
                        this.btnSelectDecoder.Text = Properties.Resources.btnDccDecoderIdentifierSelectDecoder;
                    }
                }
                // Called even when Init failed.
                sprog.Close();
                this.Cursor = Cursors.Default;
                this.EnableControls(true);
            }
        }

        /// <summary>
        /// May return null if no read has yet set a decoder.
        /// </summary>
        public JmriDccDecoder GetSelectedDecoder()
        {
            return _selectedDecoder;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Shared style for the three buttons; Dock Fill makes each button fill its cell in the
        /// button table.
        /// </summary>
        private void SetupCylinderButton(ButtonCylinder button)
        {
            button.BackColor = Color.White;
            button.ColorDown = Color.Black;
            button.ColorMiddle = Color.White;
            button.ColorUp = Color.Gray;
            button.DisableOnPushed = true;
            button.Dock = DockStyle.Fill;
            button.FlatStyle = FlatStyle.Popup;
            button.Font = new Font("Verdana", 9F, FontStyle.Bold);
            button.ForeColor = Color.Black;
            button.HeightRatio = 25;
            button.ImageAlign = ContentAlignment.BottomLeft;
            button.Margin = new Padding(4);
            button.MouseDownColorDown = Color.Gray;
            button.MouseDownColorMiddle = Color.White;
            button.MouseDownColorUp = Color.DarkGray;
            button.MouseDownForeColor = Color.Black;
            button.MouseDownHeightRatio = 50;
            button.MouseDownTransparentLvlDown = 75;
            button.MouseDownTransparentLvlMiddle = 75;
            button.MouseDownTransparentLvlUp = 75;
            button.MouseOverColorDown = Color.Gray;
            button.MouseOverColorMiddle = Color.White;
            button.MouseOverColorUp = Color.Gainsboro;
            button.MouseOverForeColor = Color.DarkGray;
            button.MouseOverHeightRatio = 25;
            button.MouseOverTransparentLvlDown = 75;
            button.MouseOverTransparentLvlMiddle = 75;
            button.MouseOverTransparentLvlUp = 75;
            button.Pushed = false;
            button.PushedColorDown = Color.Gray;
            button.PushedColorMiddle = Color.White;
            button.PushedColorUp = Color.DarkGray;
            button.PushedForeColor = Color.Black;
            button.PushedHeightRatio = 50;
            button.PushedTransparentLvlDown = 75;
            button.PushedTransparentLvlMiddle = 75;
            button.PushedTransparentLvlUp = 75;
            button.TextAlign = ContentAlignment.MiddleRight;
            button.TransparentLvlDown = 75;
            button.TransparentLvlMiddle = 75;
            button.TransparentLvlUp = 75;
            button.UseVisualStyleBackColor = false;
        }

        /// <summary>
        /// Caption labels size themselves to their text; the size argument is overridden once
        /// AutoSize applies.
        /// </summary>
        private void SetupCaptionLabel(Label label, string name, string text, Point location, Size size, int tabIndex)
        {
            label.AutoSize = true;
            label.BackColor = Color.Transparent;
            label.Font = new Font("Verdana", 9F);
            label.ForeColor = SystemColors.ControlText;
            label.Location = location;
            label.Margin = new Padding(4, 0, 4, 0);
            label.Name = name;
            label.Size = size;
            label.TabIndex = tabIndex;
            label.Text = text;
            label.TextAlign = ContentAlignment.MiddleLeft;
        }

        /// <summary>
        /// Value labels start with "-" until a read fills them.
        /// </summary>
        private void SetupValueLabel(Label label, string name, Point location, Size size, int tabIndex)
        {
            label.BackColor = Color.WhiteSmoke;
            label.BorderStyle = BorderStyle.Fixed3D;
            label.Font = new Font("Verdana", 9F, FontStyle.Bold);
            label.ForeColor = SystemColors.ControlText;
            label.ImageAlign = ContentAlignment.MiddleRight;
            label.Location = location;
            label.Margin = new Padding(4, 0, 4, 0);
            label.Name = name;
            label.Size = size;
            label.TabIndex = tabIndex;
            label.Text = "-";
            label.TextAlign = ContentAlignment.MiddleCenter;
        }

        /// <summary>
        /// Builds the layout. The combo box sits over lblTranslationCv7, and only one of the two is
        /// visible at a time. The buttons share a one-row table docked at the bottom, with columns
        /// split 40/40/20 percent.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblTitle = new Label();
            this.label1 = new Label();
            this.label3 = new Label();
            this.lblValueCv7 = new Label();
            this.lblValueCv8 = new Label();
            this.lblTranslationCv7 = new Label();
            this.lblTranslationCv8 = new Label();
            this.btnGetDecoderIdentification = new ButtonCylinder();
            this.btnClose = new ButtonCylinder();
            this.label2 = new Label();
            this.cbBxTranslationCv7 = new ComboBox();
            this.btnSelectDecoder = new ButtonCylinder();
            this.tableLayoutPanButton = new TableLayoutPanel();
            this.tableLayoutPanButton.SuspendLayout();
            this.SuspendLayout();

            this.SetupCaptionLabel(this.lblTitle, "lblTitle", "CV 7", new Point(8, 97), new Size(44, 18), 7);
            this.SetupCaptionLabel(this.label1, "label1", "CV 8", new Point(8, 36), new Size(44, 18), 8);
            this.SetupCaptionLabel(this.label3, "label3", "Constructeur identifié :", new Point(8, 9), new Size(178, 18), 10);

            this.SetupValueLabel(this.lblValueCv7, "lblValueCv7", new Point(64, 94), new Size(67, 25), 11);
            this.SetupValueLabel(this.lblValueCv8, "lblValueCv8", new Point(64, 32), new Size(67, 25), 12);
            this.SetupValueLabel(this.lblTranslationCv7, "lblTranslationCv7", new Point(139, 94), new Size(448, 25), 13);
            this.lblTranslationCv8.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.SetupValueLabel(this.lblTranslationCv8, "lblTranslationCv8", new Point(139, 32), new Size(450, 25), 14);

            this.btnGetDecoderIdentification.AutoSize = true;
            this.SetupCylinderButton(this.btnGetDecoderIdentification);
            this.btnGetDecoderIdentification.Image = Properties.Resources.imgUpload16;
            this.btnGetDecoderIdentification.Location = new Point(4, 4);
            this.btnGetDecoderIdentification.Name = "btnGetDecoderIdentification";
            this.btnGetDecoderIdentification.Size = new Size(230, 30);
            this.btnGetDecoderIdentification.TabIndex = 15;
            this.btnGetDecoderIdentification.Text = "Relancer une lecture";
            this.btnGetDecoderIdentification.Click += new EventHandler(this.btnGetDecoderIdentification_Click);

            this.SetupCylinderButton(this.btnClose);
            this.btnClose.Image = Properties.Resources.imgCancel;
            this.btnClose.Location = new Point(480, 4);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(113, 30);
            this.btnClose.TabIndex = 16;
            this.btnClose.Text = "Fermer";
            this.btnClose.Click += new EventHandler(this.btnClose_Click);

            this.SetupCaptionLabel(this.label2, "label2", "Famille de décodeur identifiée :", new Point(8, 70), new Size(238, 18), 17);

            this.cbBxTranslationCv7.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.cbBxTranslationCv7.BackColor = Color.WhiteSmoke;
            this.cbBxTranslationCv7.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbBxTranslationCv7.Font = new Font("Verdana", 9F, FontStyle.Bold);
            this.cbBxTranslationCv7.FormattingEnabled = true;
            this.cbBxTranslationCv7.Location = new Point(139, 93);
            this.cbBxTranslationCv7.Margin = new Padding(4);
            this.cbBxTranslationCv7.Name = "cbBxTranslationCv7";
            this.cbBxTranslationCv7.Size = new Size(449, 26);
            this.cbBxTranslationCv7.TabIndex = 18;
            this.cbBxTranslationCv7.SelectedIndexChanged += new EventHandler(this.cbBxTranslationCv7_SelectedIndexChanged);

            this.SetupCylinderButton(this.btnSelectDecoder);
            this.btnSelectDecoder.Image = Properties.Resources.imgOK16;
            this.btnSelectDecoder.Location = new Point(242, 4);
            this.btnSelectDecoder.Name = "btnSelectDecoder";
            this.btnSelectDecoder.Size = new Size(230, 30);
            this.btnSelectDecoder.TabIndex = 19;
            this.btnSelectDecoder.Text = "-";
            this.btnSelectDecoder.Click += new EventHandler(this.btnSelectDecoder_Click);

            this.tableLayoutPanButton.BackColor = Color.Transparent;
            this.tableLayoutPanButton.ColumnCount = 3;
            this.tableLayoutPanButton.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40F));
            this.tableLayoutPanButton.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40F));
            this.tableLayoutPanButton.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            this.tableLayoutPanButton.Controls.Add(this.btnGetDecoderIdentification, 0, 0);
            this.tableLayoutPanButton.Controls.Add(this.btnSelectDecoder, 1, 0);
            this.tableLayoutPanButton.Controls.Add(this.btnClose, 2, 0);
            this.tableLayoutPanButton.Dock = DockStyle.Bottom;
            this.tableLayoutPanButton.Location = new Point(0, 125);
            this.tableLayoutPanButton.Name = "tableLayoutPanButton";
            this.tableLayoutPanButton.RowCount = 1;
            this.tableLayoutPanButton.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanButton.Size = new Size(597, 38);
            this.tableLayoutPanButton.TabIndex = 20;

            this.AutoScaleDimensions = new SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Gainsboro;
            this.Controls.Add(this.tableLayoutPanButton);
            this.Controls.Add(this.cbBxTranslationCv7);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblTranslationCv8);
            this.Controls.Add(this.lblTranslationCv7);
            this.Controls.Add(this.lblValueCv8);
            this.Controls.Add(this.lblValueCv7);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblTitle);
            this.Margin = new Padding(4);
            this.Name = "DccDecoderIdentifier";
            this.Size = new Size(597, 163);
            this.tableLayoutPanButton.ResumeLayout(false);
            this.tableLayoutPanButton.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
