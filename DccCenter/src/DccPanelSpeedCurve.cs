/*
 * Lets the user edit a decoder's speed table as a row of sliders and converts it to and from CV
 * values. The designer sets 28 sliders with a range of 0 to 100, while the CV values run from 0 to
 * 255. The constructor adds one button per predefined curve and stores the curve function in the
 * button's Tag; clicking it runs the function for every slider index. InitDccPanelWithDccActions
 * loads the sliders from a list of DccActions, and CalculateAndGetListDccActions writes them back
 * as consecutive CVs starting at the decoder type's FirstCvForSpeedTable. Adjustment buttons shift
 * or offset the whole curve, and ShowWarningLabel resizes the curve control around the CV29
 * warning.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ElviMex.MyControls;
using ElviMex.Utils;
using LibDccDomain;
using LibDccUI;
using LibUtils;

namespace DccCenter
{
    [ToolboxItem(false)]
    public class DccPanelSpeedCurve : UserControl, IPanelDcc, IPanel
    {
        /// <summary>
        /// Supplies CurrentDecoderType, whose FirstCvForSpeedTable is the CV address mapped to
        /// slider 0.
        /// </summary>
        private IMainForm _uiMainForm;

        private IContainer components;
        private ButtonCylinder btnAdjustLeft;
        private ButtonCylinder btnAdjustMinus;
        private ButtonCylinder btnAdjustRight;
        private ButtonCylinder btnAdjustUp;
        private DccSpeedCurve dccSpeedCurveAdvanced;
        private FlowLayoutPanel flowLayoutPanAutoCurveSelection;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label lblWarningCV29;

        public DccPanelSpeedCurve(IMainForm mainForm)
        {
            InitializeComponent();

            // Button order matters: the linear curve becomes Controls[0] of the flow panel, which
            // InitDccPanelWithDccActions uses as the default curve for a new card.
            AddNewAutoCurve("Linéaire", DccAutoCurveLinear);
            AddNewAutoCurve("En sinus", DccAutoCurveSinus);
            AddNewAutoCurve("En x²", DccAutoCurveX2);
            AddNewAutoCurve("En x³", DccAutoCurveX3);
            AddNewAutoCurve("En expo.", DccAutoCurveExp);
            AddNewAutoCurve("En cosh.", DccAutoCurveCosh);
            AddNewAutoCurve("En log.", DccAutoCurveLog);
            AddNewAutoCurve("En atan.", DccAutoCurveATan);

            _uiMainForm = mainForm;
        }

        #region interface IPanel

        public void OpenPanel()
        {
            bool allowDecreasingCurve;
            // Re-read on every open, so a changed AllowDecreasingSpeedCurves setting takes effect
            // the next time the panel is shown.
            new RegEditDccCenter().GetKeyValue(RegKey.AllowDecreasingSpeedCurves, out allowDecreasingCurve);
            dccSpeedCurveAdvanced.AllowDecreasingCurve = allowDecreasingCurve;
            DccButtonCylinderSkinApplier.Instance.SetSkinsOnControl(this);
        }

        public void ClosePanel()
        {
        }

        public PanelResizeBehavior ResizeBehavior
        {
            get
            {
                return PanelResizeBehavior.ControlSize;
            }
        }

        #endregion interface IPanel

        #region interface IPanelDcc

        public List<DccAction> CalculateAndGetListDccActions()
        {
            var firstCvToManage = _uiMainForm.CurrentDecoderType.FirstCvForSpeedTable;
            var listDccActions = new List<DccAction>();
            for (int i = 0; i < dccSpeedCurveAdvanced.NumberOfSlider; i++)
            {
                // Slider i maps to CV firstCvToManage + i, and its percentage is scaled to 0-255
                // with truncation; for example, 50 becomes 50 * 255 / 100 = 127.5, which is stored
                // as 127.
                listDccActions.Add(new DccAction(firstCvToManage + i, (int)((dccSpeedCurveAdvanced.GetSliderValue(i) * 255.0) / 100.0)));
            }

            return listDccActions;
        }

        /// <summary>
        /// Returns the same CV addresses as CalculateAndGetListDccActions, each with value 0,
        /// without reading the sliders.
        /// </summary>
        public List<DccAction> GetListDccActionsImpacted()
        {
            var firstCvToManage = _uiMainForm.CurrentDecoderType.FirstCvForSpeedTable;
            var listDccActions = new List<DccAction>();
            for (int i = 0; i < dccSpeedCurveAdvanced.NumberOfSlider; i++)
            {
                listDccActions.Add(new DccAction(firstCvToManage + i, 0));
            }

            return listDccActions;
        }

        public void InitDccPanelWithDccActions(List<DccAction> listDccActions)
        {
            var listOfInitialValues = new List<int>();
            var isCardNew = true;
            var dccActionCv29 = listDccActions.Find(DccAction.ByCvAddress(29));
            var firstCvToManage = _uiMainForm.CurrentDecoderType.FirstCvForSpeedTable;
            if (dccActionCv29 != null)
            {
                // The warning is shown only when CV29 is present and element 4 of its decoded
                // option array is false; without CV29, the label is hidden.
                if (!new DccTranslator(_uiMainForm.CurrentDecoderType).InvertTranslationCvOptionByte(dccActionCv29.CvValue)[4])
                {
                    ShowWarningLabel(true);
                }
                else
                {
                    ShowWarningLabel(false);
                }
            }
            else
            {
                ShowWarningLabel(false);
            }
            // isCardNew stays true only if none of the speed-table CVs is in the list; if even one
            // is present, every missing one loads as 0.
            for (int i = 0; i < dccSpeedCurveAdvanced.NumberOfSlider; i++)
            {
                var cvValue = 0;
                var dccAction = listDccActions.Find(DccAction.ByCvAddress(firstCvToManage + i));
                if (dccAction == null)
                {
                    cvValue = 0;
                }
                else
                {
                    cvValue = dccAction.CvValue;
                    isCardNew = false;
                }

                listOfInitialValues.Add(cvValue);
            }

            if (isCardNew)
            {
                // Runs the linear curve handler directly, passing its button as the sender, so a
                // card without speed-table values gets a linear default.
                btnAutoCurve_Click(flowLayoutPanAutoCurveSelection.Controls[0], EventArgs.Empty); // first auto curve : Linear
            }
            else
            {
                for (int i = 0; i < listOfInitialValues.Count; i++)
                {
                    // Inverse scaling also truncates: CV 127 becomes 127 * 100 / 255 = 49.8, which
                    // gives 49, so a save followed by a load can turn 50 into 49.
                    dccSpeedCurveAdvanced.SetSliderValue(i, (int)(listOfInitialValues[i] * 100.0 / 255.0));
                }
            }
        }

        #endregion interface IPanelDcc

        #region Private Methods

        /// <summary>
        /// Each curve function takes a slider index from 0 to NumberOfSlider - 1 and returns a
        /// percentage. Here index 27 gives atan(2.7) * 80 = 97.3, which becomes 97, and index 0
        /// gives 0.
        /// </summary>
        private int DccAutoCurveATan(int i)
        {
            return (int)(Math.Atan(i / 10.0) * 80);
        }

        /// <summary>
        /// Index 0 gives 1 and index 27 gives cosh(5.19) of about 89.7, which becomes 89.
        /// </summary>
        private int DccAutoCurveCosh(int i)
        {
            return (int)Math.Cosh((double)i / 5.2);
        }

        /// <summary>
        /// Index 0 gives 1 and index 27 gives e^4.58 of about 97.1, which becomes 97.
        /// </summary>
        private int DccAutoCurveExp(int i)
        {
            return (int)Math.Exp((double)i / 5.9);
        }

        /// <summary>
        /// Depends on the slider count, so it never reaches 100: with 28 sliders, index 27 gives
        /// 2700 / 28 = 96.4, which becomes 96.
        /// </summary>
        private int DccAutoCurveLinear(int i)
        {
            return (int)((i * 100.0) / dccSpeedCurveAdvanced.NumberOfSlider);
        }

        private int DccAutoCurveLog(int i)
        {
            // Index 1 gives 30 and index 27 gives ln(27) * 20 + 30 = 95.9, which becomes 95.
            return (int)(Math.Log(i) * 20 + 30);
        }

        private int DccAutoCurveSinus(int i)
        {
            // Because sine stays between -1 and 1, the result always lies between 0 and 100.
            return (int)(Math.Sin(i / 10.0 - 359.5) * 50 + 50);
        }

        private int DccAutoCurveX2(int i)
        {
            // Index 27 gives 0.1333 * 729 = 97.2, which becomes 97.
            return (int)(0.13333333333333333 * Math.Pow(i, 2)); //HARDCODED
        }

        private int DccAutoCurveX3(int i)
        {
            // Index 27 gives 0.005 * 19683 = 98.4, which becomes 98.
            return (int)(0.005 * Math.Pow(i, 3)); //HARDCODED
        }

        private void AddNewAutoCurve(string title, DccAutoCurveHandler autoCurveDel)
        {
            var btnAutoCurve = CreateNewAutoCurveButton(title);

            // btnAutoCurve_Click reads the curve function back from Tag, so the Tag must hold a
            // DccAutoCurveHandler.
            btnAutoCurve.Tag = autoCurveDel;
            // Replaces the Calibri font set in CreateNewAutoCurveButton with the flow panel's
            // font.
            btnAutoCurve.Font = flowLayoutPanAutoCurveSelection.Font;
            btnAutoCurve.Click += btnAutoCurve_Click;
            flowLayoutPanAutoCurveSelection.Controls.Add(btnAutoCurve);
        }

        private void btnAdjustLeft_Click(object sender, EventArgs e)
        {
            // Each adjustment runs its batch of SetSliderValue calls with EnableAutoRefresh false
            // and sets it back to true afterwards.
            dccSpeedCurveAdvanced.EnableAutoRefresh = false;
            // Each slider takes its right neighbour's value, iterating upward so each neighbour is
            // read before it is overwritten; the last slider keeps its value, so it ends up
            // duplicated.
            for (int i = 0; i < dccSpeedCurveAdvanced.NumberOfSlider - 1; i++)
            {
                dccSpeedCurveAdvanced.SetSliderValue(i, dccSpeedCurveAdvanced.GetSliderValue(i + 1));
            }

            dccSpeedCurveAdvanced.EnableAutoRefresh = true;
        }

        private void btnAdjustMinus_Click(object sender, EventArgs e)
        {
            dccSpeedCurveAdvanced.EnableAutoRefresh = false;
            // Lowers every slider by one percentage point; out-of-range handling is left to
            // DccSpeedCurve.
            for (int i = 0; i < dccSpeedCurveAdvanced.NumberOfSlider; i++)
            {
                dccSpeedCurveAdvanced.SetSliderValue(i, dccSpeedCurveAdvanced.GetSliderValue(i) - 1);
            }

            dccSpeedCurveAdvanced.EnableAutoRefresh = true;
        }

        private void btnAdjustRight_Click(object sender, EventArgs e)
        {
            dccSpeedCurveAdvanced.EnableAutoRefresh = false;
            // Mirror of the left shift: it iterates downward so each source slider is still
            // unchanged when read, and slider 0 keeps its value.
            for (int i = dccSpeedCurveAdvanced.NumberOfSlider - 1; i > 0; i--)
            {
                dccSpeedCurveAdvanced.SetSliderValue(i, dccSpeedCurveAdvanced.GetSliderValue(i - 1));
            }

            dccSpeedCurveAdvanced.EnableAutoRefresh = true;
        }

        private void btnAdjustUp_Click(object sender, EventArgs e)
        {
            dccSpeedCurveAdvanced.EnableAutoRefresh = false;
            // Raises every slider by one percentage point, working from the last slider to the
            // first.
            for (int i = dccSpeedCurveAdvanced.NumberOfSlider - 1; i >= 0; i--)
            {
                dccSpeedCurveAdvanced.SetSliderValue(i, dccSpeedCurveAdvanced.GetSliderValue(i) + 1);
            }

            dccSpeedCurveAdvanced.EnableAutoRefresh = true;
        }

        private void btnAutoCurve_Click(object sender, EventArgs e)
        {
            DccAutoCurveHandler _deleg = (sender as Button).Tag as DccAutoCurveHandler;
            dccSpeedCurveAdvanced.EnableAutoRefresh = false;
            for (int i = 0; i < dccSpeedCurveAdvanced.NumberOfSlider; i++)
            {
                // Overwrites all sliders with the curve's values for indices 0 to NumberOfSlider -
                // 1.
                dccSpeedCurveAdvanced.SetSliderValue(i, _deleg(i));
            }

            dccSpeedCurveAdvanced.EnableAutoRefresh = true;
        }

        private ButtonCylinder CreateNewAutoCurveButton(string title)
        {
            ButtonCylinder btnAutoCurve = new ButtonCylinder
            {
                Text = title,
                Size = new Size(70, 25),
                Font = new Font("Calibri", 11f, FontStyle.Regular),
                BackColor = Color.White,
                Margin = new Padding(1)
            };
            DccButtonCylinderSkinApplier.Instance.SetSkinsOnButton(btnAutoCurve);
            return btnAutoCurve;
        }

        private void ShowWarningLabel(bool bShow)
        {
            lblWarningCV29.Visible = bShow;
            int nButtlockSliderValue;
            if (bShow)
            {
                // With the designer positions (label at Y 336, curve at Y 113, label height 24),
                // showing the label sets the curve height to 336 - 113 - 3 = 220, which stops the
                // curve 3 px above the label.
                nButtlockSliderValue = lblWarningCV29.Location.Y - dccSpeedCurveAdvanced.Location.Y - 3;
            }
            else
            {
                // Hiding the label sets the height to 336 + 24 - 113 = 247, so the curve extends
                // over the label's area.
                nButtlockSliderValue = lblWarningCV29.Location.Y + lblWarningCV29.Height - dccSpeedCurveAdvanced.Location.Y;
            }
            dccSpeedCurveAdvanced.Size = new Size(dccSpeedCurveAdvanced.Size.Width, nButtlockSliderValue);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion Private Methods

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.label4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.flowLayoutPanAutoCurveSelection = new System.Windows.Forms.FlowLayoutPanel();
            this.lblWarningCV29 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.btnAdjustUp = new ElviMex.MyControls.ButtonCylinder();
            this.btnAdjustMinus = new ElviMex.MyControls.ButtonCylinder();
            this.btnAdjustRight = new ElviMex.MyControls.ButtonCylinder();
            this.btnAdjustLeft = new ElviMex.MyControls.ButtonCylinder();
            this.dccSpeedCurveAdvanced = new LibDccUI.DccSpeedCurve();
            this.SuspendLayout();
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Trebuchet MS", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label4.Location = new System.Drawing.Point(2, 89);
            this.label4.Margin = new System.Windows.Forms.Padding(2);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(168, 23);
            this.label4.TabIndex = 46;
            this.label4.Text = "Courbe de vitesse : ";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Verdana", 7.8F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.Location = new System.Drawing.Point(437, 93);
            this.label1.Margin = new System.Windows.Forms.Padding(2);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(117, 17);
            this.label1.TabIndex = 47;
            this.label1.Text = "% vitesse max.";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Trebuchet MS", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label2.Location = new System.Drawing.Point(2, 2);
            this.label2.Margin = new System.Windows.Forms.Padding(2);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(180, 23);
            this.label2.TabIndex = 48;
            this.label2.Text = "Courbes prédéfinies :";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // flowLayoutPanAutoCurveSelection
            // 
            this.flowLayoutPanAutoCurveSelection.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanAutoCurveSelection.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.flowLayoutPanAutoCurveSelection.Location = new System.Drawing.Point(5, 26);
            this.flowLayoutPanAutoCurveSelection.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanAutoCurveSelection.Name = "flowLayoutPanAutoCurveSelection";
            this.flowLayoutPanAutoCurveSelection.Size = new System.Drawing.Size(302, 56);
            this.flowLayoutPanAutoCurveSelection.TabIndex = 49;
            // 
            // lblWarningCV29
            // 
            this.lblWarningCV29.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblWarningCV29.BackColor = System.Drawing.Color.Transparent;
            this.lblWarningCV29.Font = new System.Drawing.Font("Trebuchet MS", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWarningCV29.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.lblWarningCV29.Image = global::DccCenter.Properties.Resources.imgWarning22;
            this.lblWarningCV29.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblWarningCV29.Location = new System.Drawing.Point(0, 336);
            this.lblWarningCV29.Name = "lblWarningCV29";
            this.lblWarningCV29.Size = new System.Drawing.Size(554, 24);
            this.lblWarningCV29.TabIndex = 51;
            this.lblWarningCV29.Text = "      L'option [vitesses simples] du CV29 inhibe la courbe de vitesse.";
            this.lblWarningCV29.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblWarningCV29.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Trebuchet MS", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label3.Location = new System.Drawing.Point(325, 2);
            this.label3.Margin = new System.Windows.Forms.Padding(2);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(121, 23);
            this.label3.TabIndex = 52;
            this.label3.Text = "Ajustements :";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnAdjustUp
            // 
            this.btnAdjustUp.BackColor = System.Drawing.Color.White;
            this.btnAdjustUp.ColorDown = System.Drawing.Color.Black;
            this.btnAdjustUp.ColorMiddle = System.Drawing.Color.White;
            this.btnAdjustUp.ColorUp = System.Drawing.Color.Gray;
            this.btnAdjustUp.DisableOnPushed = true;
            this.btnAdjustUp.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnAdjustUp.Font = new System.Drawing.Font("Calibri", 11F);
            this.btnAdjustUp.ForeColor = System.Drawing.Color.Black;
            this.btnAdjustUp.HeightRatio = 25;
            this.btnAdjustUp.Image = global::DccCenter.Properties.Resources.imgPadArrowUp;
            this.btnAdjustUp.Location = new System.Drawing.Point(373, 28);
            this.btnAdjustUp.Margin = new System.Windows.Forms.Padding(1);
            this.btnAdjustUp.MouseDownColorDown = System.Drawing.Color.Gray;
            this.btnAdjustUp.MouseDownColorMiddle = System.Drawing.Color.White;
            this.btnAdjustUp.MouseDownColorUp = System.Drawing.Color.DarkGray;
            this.btnAdjustUp.MouseDownForeColor = System.Drawing.Color.Black;
            this.btnAdjustUp.MouseDownHeightRatio = 50;
            this.btnAdjustUp.MouseDownTransparentLvlDown = 75;
            this.btnAdjustUp.MouseDownTransparentLvlMiddle = 75;
            this.btnAdjustUp.MouseDownTransparentLvlUp = 75;
            this.btnAdjustUp.MouseOverColorDown = System.Drawing.Color.Gray;
            this.btnAdjustUp.MouseOverColorMiddle = System.Drawing.Color.White;
            this.btnAdjustUp.MouseOverColorUp = System.Drawing.Color.Gainsboro;
            this.btnAdjustUp.MouseOverForeColor = System.Drawing.Color.DarkGray;
            this.btnAdjustUp.MouseOverHeightRatio = 25;
            this.btnAdjustUp.MouseOverTransparentLvlDown = 75;
            this.btnAdjustUp.MouseOverTransparentLvlMiddle = 75;
            this.btnAdjustUp.MouseOverTransparentLvlUp = 75;
            this.btnAdjustUp.Name = "btnAdjustUp";
            this.btnAdjustUp.Pushed = false;
            this.btnAdjustUp.PushedColorDown = System.Drawing.Color.Gray;
            this.btnAdjustUp.PushedColorMiddle = System.Drawing.Color.White;
            this.btnAdjustUp.PushedColorUp = System.Drawing.Color.DarkGray;
            this.btnAdjustUp.PushedForeColor = System.Drawing.Color.Black;
            this.btnAdjustUp.PushedHeightRatio = 50;
            this.btnAdjustUp.PushedTransparentLvlDown = 75;
            this.btnAdjustUp.PushedTransparentLvlMiddle = 75;
            this.btnAdjustUp.PushedTransparentLvlUp = 75;
            this.btnAdjustUp.Size = new System.Drawing.Size(42, 25);
            this.btnAdjustUp.TabIndex = 53;
            this.btnAdjustUp.TransparentLvlDown = 75;
            this.btnAdjustUp.TransparentLvlMiddle = 75;
            this.btnAdjustUp.TransparentLvlUp = 75;
            this.btnAdjustUp.UseVisualStyleBackColor = false;
            this.btnAdjustUp.Click += new System.EventHandler(this.btnAdjustUp_Click);
            // 
            // btnAdjustMinus
            // 
            this.btnAdjustMinus.BackColor = System.Drawing.Color.White;
            this.btnAdjustMinus.ColorDown = System.Drawing.Color.Black;
            this.btnAdjustMinus.ColorMiddle = System.Drawing.Color.White;
            this.btnAdjustMinus.ColorUp = System.Drawing.Color.Gray;
            this.btnAdjustMinus.DisableOnPushed = true;
            this.btnAdjustMinus.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnAdjustMinus.Font = new System.Drawing.Font("Calibri", 11F);
            this.btnAdjustMinus.ForeColor = System.Drawing.Color.Black;
            this.btnAdjustMinus.HeightRatio = 25;
            this.btnAdjustMinus.Image = global::DccCenter.Properties.Resources.imgPadArrowDown;
            this.btnAdjustMinus.Location = new System.Drawing.Point(373, 55);
            this.btnAdjustMinus.Margin = new System.Windows.Forms.Padding(1);
            this.btnAdjustMinus.MouseDownColorDown = System.Drawing.Color.Gray;
            this.btnAdjustMinus.MouseDownColorMiddle = System.Drawing.Color.White;
            this.btnAdjustMinus.MouseDownColorUp = System.Drawing.Color.DarkGray;
            this.btnAdjustMinus.MouseDownForeColor = System.Drawing.Color.Black;
            this.btnAdjustMinus.MouseDownHeightRatio = 50;
            this.btnAdjustMinus.MouseDownTransparentLvlDown = 75;
            this.btnAdjustMinus.MouseDownTransparentLvlMiddle = 75;
            this.btnAdjustMinus.MouseDownTransparentLvlUp = 75;
            this.btnAdjustMinus.MouseOverColorDown = System.Drawing.Color.Gray;
            this.btnAdjustMinus.MouseOverColorMiddle = System.Drawing.Color.White;
            this.btnAdjustMinus.MouseOverColorUp = System.Drawing.Color.Gainsboro;
            this.btnAdjustMinus.MouseOverForeColor = System.Drawing.Color.DarkGray;
            this.btnAdjustMinus.MouseOverHeightRatio = 25;
            this.btnAdjustMinus.MouseOverTransparentLvlDown = 75;
            this.btnAdjustMinus.MouseOverTransparentLvlMiddle = 75;
            this.btnAdjustMinus.MouseOverTransparentLvlUp = 75;
            this.btnAdjustMinus.Name = "btnAdjustMinus";
            this.btnAdjustMinus.Pushed = false;
            this.btnAdjustMinus.PushedColorDown = System.Drawing.Color.Gray;
            this.btnAdjustMinus.PushedColorMiddle = System.Drawing.Color.White;
            this.btnAdjustMinus.PushedColorUp = System.Drawing.Color.DarkGray;
            this.btnAdjustMinus.PushedForeColor = System.Drawing.Color.Black;
            this.btnAdjustMinus.PushedHeightRatio = 50;
            this.btnAdjustMinus.PushedTransparentLvlDown = 75;
            this.btnAdjustMinus.PushedTransparentLvlMiddle = 75;
            this.btnAdjustMinus.PushedTransparentLvlUp = 75;
            this.btnAdjustMinus.Size = new System.Drawing.Size(42, 25);
            this.btnAdjustMinus.TabIndex = 54;
            this.btnAdjustMinus.TransparentLvlDown = 75;
            this.btnAdjustMinus.TransparentLvlMiddle = 75;
            this.btnAdjustMinus.TransparentLvlUp = 75;
            this.btnAdjustMinus.UseVisualStyleBackColor = false;
            this.btnAdjustMinus.Click += new System.EventHandler(this.btnAdjustMinus_Click);
            // 
            // btnAdjustRight
            // 
            this.btnAdjustRight.BackColor = System.Drawing.Color.White;
            this.btnAdjustRight.ColorDown = System.Drawing.Color.Black;
            this.btnAdjustRight.ColorMiddle = System.Drawing.Color.White;
            this.btnAdjustRight.ColorUp = System.Drawing.Color.Gray;
            this.btnAdjustRight.DisableOnPushed = true;
            this.btnAdjustRight.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnAdjustRight.Font = new System.Drawing.Font("Calibri", 11F);
            this.btnAdjustRight.ForeColor = System.Drawing.Color.Black;
            this.btnAdjustRight.HeightRatio = 25;
            this.btnAdjustRight.Image = global::DccCenter.Properties.Resources.imgPadArrowRight;
            this.btnAdjustRight.Location = new System.Drawing.Point(417, 55);
            this.btnAdjustRight.Margin = new System.Windows.Forms.Padding(1);
            this.btnAdjustRight.MouseDownColorDown = System.Drawing.Color.Gray;
            this.btnAdjustRight.MouseDownColorMiddle = System.Drawing.Color.White;
            this.btnAdjustRight.MouseDownColorUp = System.Drawing.Color.DarkGray;
            this.btnAdjustRight.MouseDownForeColor = System.Drawing.Color.Black;
            this.btnAdjustRight.MouseDownHeightRatio = 50;
            this.btnAdjustRight.MouseDownTransparentLvlDown = 75;
            this.btnAdjustRight.MouseDownTransparentLvlMiddle = 75;
            this.btnAdjustRight.MouseDownTransparentLvlUp = 75;
            this.btnAdjustRight.MouseOverColorDown = System.Drawing.Color.Gray;
            this.btnAdjustRight.MouseOverColorMiddle = System.Drawing.Color.White;
            this.btnAdjustRight.MouseOverColorUp = System.Drawing.Color.Gainsboro;
            this.btnAdjustRight.MouseOverForeColor = System.Drawing.Color.DarkGray;
            this.btnAdjustRight.MouseOverHeightRatio = 25;
            this.btnAdjustRight.MouseOverTransparentLvlDown = 75;
            this.btnAdjustRight.MouseOverTransparentLvlMiddle = 75;
            this.btnAdjustRight.MouseOverTransparentLvlUp = 75;
            this.btnAdjustRight.Name = "btnAdjustRight";
            this.btnAdjustRight.Pushed = false;
            this.btnAdjustRight.PushedColorDown = System.Drawing.Color.Gray;
            this.btnAdjustRight.PushedColorMiddle = System.Drawing.Color.White;
            this.btnAdjustRight.PushedColorUp = System.Drawing.Color.DarkGray;
            this.btnAdjustRight.PushedForeColor = System.Drawing.Color.Black;
            this.btnAdjustRight.PushedHeightRatio = 50;
            this.btnAdjustRight.PushedTransparentLvlDown = 75;
            this.btnAdjustRight.PushedTransparentLvlMiddle = 75;
            this.btnAdjustRight.PushedTransparentLvlUp = 75;
            this.btnAdjustRight.Size = new System.Drawing.Size(42, 25);
            this.btnAdjustRight.TabIndex = 55;
            this.btnAdjustRight.TransparentLvlDown = 75;
            this.btnAdjustRight.TransparentLvlMiddle = 75;
            this.btnAdjustRight.TransparentLvlUp = 75;
            this.btnAdjustRight.UseVisualStyleBackColor = false;
            this.btnAdjustRight.Click += new System.EventHandler(this.btnAdjustRight_Click);
            // 
            // btnAdjustLeft
            // 
            this.btnAdjustLeft.BackColor = System.Drawing.Color.White;
            this.btnAdjustLeft.ColorDown = System.Drawing.Color.Black;
            this.btnAdjustLeft.ColorMiddle = System.Drawing.Color.White;
            this.btnAdjustLeft.ColorUp = System.Drawing.Color.Gray;
            this.btnAdjustLeft.DisableOnPushed = true;
            this.btnAdjustLeft.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnAdjustLeft.Font = new System.Drawing.Font("Calibri", 11F);
            this.btnAdjustLeft.ForeColor = System.Drawing.Color.Black;
            this.btnAdjustLeft.HeightRatio = 25;
            this.btnAdjustLeft.Image = global::DccCenter.Properties.Resources.imgPadArrowLeft;
            this.btnAdjustLeft.Location = new System.Drawing.Point(329, 55);
            this.btnAdjustLeft.Margin = new System.Windows.Forms.Padding(1);
            this.btnAdjustLeft.MouseDownColorDown = System.Drawing.Color.Gray;
            this.btnAdjustLeft.MouseDownColorMiddle = System.Drawing.Color.White;
            this.btnAdjustLeft.MouseDownColorUp = System.Drawing.Color.DarkGray;
            this.btnAdjustLeft.MouseDownForeColor = System.Drawing.Color.Black;
            this.btnAdjustLeft.MouseDownHeightRatio = 50;
            this.btnAdjustLeft.MouseDownTransparentLvlDown = 75;
            this.btnAdjustLeft.MouseDownTransparentLvlMiddle = 75;
            this.btnAdjustLeft.MouseDownTransparentLvlUp = 75;
            this.btnAdjustLeft.MouseOverColorDown = System.Drawing.Color.Gray;
            this.btnAdjustLeft.MouseOverColorMiddle = System.Drawing.Color.White;
            this.btnAdjustLeft.MouseOverColorUp = System.Drawing.Color.Gainsboro;
            this.btnAdjustLeft.MouseOverForeColor = System.Drawing.Color.DarkGray;
            this.btnAdjustLeft.MouseOverHeightRatio = 25;
            this.btnAdjustLeft.MouseOverTransparentLvlDown = 75;
            this.btnAdjustLeft.MouseOverTransparentLvlMiddle = 75;
            this.btnAdjustLeft.MouseOverTransparentLvlUp = 75;
            this.btnAdjustLeft.Name = "btnAdjustLeft";
            this.btnAdjustLeft.Pushed = false;
            this.btnAdjustLeft.PushedColorDown = System.Drawing.Color.Gray;
            this.btnAdjustLeft.PushedColorMiddle = System.Drawing.Color.White;
            this.btnAdjustLeft.PushedColorUp = System.Drawing.Color.DarkGray;
            this.btnAdjustLeft.PushedForeColor = System.Drawing.Color.Black;
            this.btnAdjustLeft.PushedHeightRatio = 50;
            this.btnAdjustLeft.PushedTransparentLvlDown = 75;
            this.btnAdjustLeft.PushedTransparentLvlMiddle = 75;
            this.btnAdjustLeft.PushedTransparentLvlUp = 75;
            this.btnAdjustLeft.Size = new System.Drawing.Size(42, 25);
            this.btnAdjustLeft.TabIndex = 56;
            this.btnAdjustLeft.TransparentLvlDown = 75;
            this.btnAdjustLeft.TransparentLvlMiddle = 75;
            this.btnAdjustLeft.TransparentLvlUp = 75;
            this.btnAdjustLeft.UseVisualStyleBackColor = false;
            this.btnAdjustLeft.Click += new System.EventHandler(this.btnAdjustLeft_Click);
            // 
            // dccSpeedCurveAdvanced
            // 
            this.dccSpeedCurveAdvanced.AllowDecreasingCurve = true;
            this.dccSpeedCurveAdvanced.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dccSpeedCurveAdvanced.BackColor = System.Drawing.Color.White;
            this.dccSpeedCurveAdvanced.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dccSpeedCurveAdvanced.EnableAutoRefresh = false;
            this.dccSpeedCurveAdvanced.Location = new System.Drawing.Point(3, 113);
            this.dccSpeedCurveAdvanced.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.dccSpeedCurveAdvanced.MaximumValueForSliders = 100;
            this.dccSpeedCurveAdvanced.MinimumValueForSliders = 0;
            this.dccSpeedCurveAdvanced.Name = "dccSpeedCurveAdvanced";
            this.dccSpeedCurveAdvanced.NumberOfSlider = 28;
            this.dccSpeedCurveAdvanced.Size = new System.Drawing.Size(551, 219);
            this.dccSpeedCurveAdvanced.TabIndex = 0;
            // 
            // DccPanelSpeedCurve
            // 
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.btnAdjustLeft);
            this.Controls.Add(this.btnAdjustRight);
            this.Controls.Add(this.btnAdjustMinus);
            this.Controls.Add(this.btnAdjustUp);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.flowLayoutPanAutoCurveSelection);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.dccSpeedCurveAdvanced);
            this.Controls.Add(this.lblWarningCV29);
            this.DoubleBuffered = true;
            this.Name = "DccPanelSpeedCurve";
            this.Size = new System.Drawing.Size(557, 362);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion Component Designer generated code

        #region TypeDef

        /// <summary>
        /// Takes a slider index and returns the percentage to assign to that slider.
        /// </summary>
        private delegate int DccAutoCurveHandler(int iStep);

        #endregion TypeDef
    }
}
