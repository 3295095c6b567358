/*
 * A modal dialog that edits a SprogMode by mirroring its flags in check boxes and speed-step radio
 * buttons, and stores one accessory option in the registry through RegEditDccCenter. The caller
 * assigns SprogMode before showing the form and reads SprogMode and NeedSprogReboot after it
 * closes. SetMode pushes flags into the controls, and GetMode pulls control states back into the
 * held object. Load reads the accessory option and records the hex value of the starting mode.
 * ShowTestBenchOption hides the test-bench and accessory controls, moves the settings panel up and
 * switches between two form heights.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DccCenter.Properties;


using BrireNex.Sprog;
using ElviMex.MyControls;

namespace DccCenter
{
  public class FormSprogMode : Form
  {
    /// <summary>
    /// Form heights chosen by the ShowTestBenchOption setter: 490 with the test-bench and accessory
    /// controls shown, 280 without them.
    /// </summary>
    private const int UI_FORM_HEIGHT_MAX = 490;
    private const int UI_FORM_HEIGHT_MIN = 280;
    private const int UI_FORM_SETTING_MOVE = 75;

    /// <summary>
    /// Gap in pixels between the settings panel and the control it is placed below.
    /// </summary>
    private const int UI_Y_PAN_MARGIN = 10;

    /// <summary>
    /// Held object that GetMode writes into and returns, with no copy made; after SetMode it is the
    /// caller's own instance, so reading SprogMode changes that object.
    /// </summary>
    private SprogMode _sprogMode;
    private RegEditDccCenter _regAccess;
    /// <summary>
    /// Hex value of the mode captured at Load, compared by NeedSprogReboot; null until Load runs.
    /// </summary>
    private String _prevSprogMode;

    private IContainer components = null;
    private ButtonCylinder btnApply;
    private ButtonCylinder btnCancel;
    private CheckBox chkBxCompatibilityBlueLine;
    private CheckBox chkBxCompatibilityZTC;
    private CheckBox chkBxSprogExtendedAddresses;
    private CheckBox chkBxSprogInvertDirection;
    private Label lblTitleSprog;
    private Label lblRdBtnTitle;
    private RadioButton rdBtnSpeedStep128;
    private RadioButton rdBtnSpeedStep14;
    private RadioButton rdBtnSpeedStep28;
    private CheckBox chkBxTestBenchMode;
    private Label lblInfo;
    private PictureBox picBxInfo;
    private CheckBox chkBxSendOnlyON;
    private Label lblTitleMainAccessories;
    private PictureBox picBoxHelpAccessories;
    private Label lblHelpAccessories;
    private Panel panSettingsToMove;

    /// <summary>
    /// The constructor ends by showing the test-bench option, so the form starts at the larger
    /// height until a caller assigns false.
    /// </summary>
    public FormSprogMode()
    {
      InitializeComponent();

      _sprogMode = new SprogMode();
      _regAccess = new RegEditDccCenter();
      _prevSprogMode = null;

      this.BackgroundImage = Properties.Resources.BackgroundMain;

      this.ShowTestBenchOption = true;
    }


    /// <summary>
    /// Overwrites the eight flags shown here from the current control states; any other SprogMode
    /// fields keep the values they already had.
    /// </summary>
    private SprogMode GetMode()
    {
      _sprogMode._04_RrMode = chkBxTestBenchMode.Checked;
      _sprogMode._05_ZtcMode = chkBxCompatibilityZTC.Checked;
      _sprogMode._06_BlueLine = chkBxCompatibilityBlueLine.Checked;

      _sprogMode._08_Direction = this.chkBxSprogInvertDirection.Checked;

      _sprogMode._09_Sp14 = rdBtnSpeedStep14.Checked;
      _sprogMode._10_Sp28 = rdBtnSpeedStep28.Checked;
      _sprogMode._11_Sp128 = rdBtnSpeedStep128.Checked;

      _sprogMode._12_LongAddress = this.chkBxSprogExtendedAddresses.Checked;

      return _sprogMode;
    }


    /// <summary>
    /// Stores the reference itself, so later GetMode calls update the object passed in here.
    /// </summary>
    private void SetMode(SprogMode mode)
    {
      _sprogMode = mode;

      chkBxTestBenchMode.Checked = _sprogMode._04_RrMode;
      chkBxCompatibilityZTC.Checked = _sprogMode._05_ZtcMode;
      chkBxCompatibilityBlueLine.Checked = _sprogMode._06_BlueLine;

      this.chkBxSprogInvertDirection.Checked = _sprogMode._08_Direction;

      // The three radio buttons share a panel, so if several flags are true the last one set wins
      // (14, then 28, then 128).
      rdBtnSpeedStep14.Checked = _sprogMode._09_Sp14;
      rdBtnSpeedStep28.Checked = _sprogMode._10_Sp28;
      rdBtnSpeedStep128.Checked = _sprogMode._11_Sp128;

      this.chkBxSprogExtendedAddresses.Checked = _sprogMode._12_LongAddress;
    }


    private void FormSprogMode_Load(object sender, EventArgs e)
    {
      // Read on every load, so a value stored by an earlier Apply is shown again, and Cancel
      // leaves the registry unchanged.
      this.chkBxSendOnlyON.Checked = _regAccess.GetKeyValue<Boolean>(RegKey.PanelSprogTestBenchAccessoryFunctionOnlyON);

      // Baseline for NeedSprogReboot, so SprogMode must be assigned before the form loads, or the
      // comparison starts from the default mode.
      this._prevSprogMode = GetMode().CalculateHexValue();
    }


    private void btnApply_Click(object sender, EventArgs e)
    {
      // Only the accessory option is written here; the mode reaches the caller through SprogMode,
      // and Cancel stores nothing.
      _regAccess.SetKeyValue(RegKey.PanelSprogTestBenchAccessoryFunctionOnlyON, this.chkBxSendOnlyON.Checked);

      // Apply has no DialogResult in the designer, unlike btnCancel, so OK is set here after the
      // registry write.
      DialogResult = DialogResult.OK;
      Close();
    }

    public bool ShowTestBenchOption
    {
      // Control.Visible reads false while the form is not shown, so this getter can return false
      // even after true was assigned.
      get { return lblInfo.Visible; }
      set
      {
        lblInfo.Visible = value;
        picBxInfo.Visible = value;
        chkBxTestBenchMode.Visible = value;

        this.lblTitleMainAccessories.Visible = value;
        this.picBoxHelpAccessories.Visible = value;
        this.lblHelpAccessories.Visible = value;
        this.chkBxSendOnlyON.Visible = value;

        // With the info line shown the panel sits at 67 + 40 + 10 = 117; without it, at 9 + 22 +
        // 10 = 41.
        if (value) this.panSettingsToMove.Location = new Point(this.panSettingsToMove.Location.X, this.picBxInfo.Location.Y + this.picBxInfo.Height + UI_Y_PAN_MARGIN);
        else this.panSettingsToMove.Location = new Point(this.panSettingsToMove.Location.X, this.lblTitleSprog.Location.Y + this.lblTitleSprog.Height + UI_Y_PAN_MARGIN);

        // The buttons are bottom-anchored, so they follow this height change.
        if(value) Height = UI_FORM_HEIGHT_MAX;
        else Height = UI_FORM_HEIGHT_MIN;
      }
    }

    public SprogMode SprogMode
    {
      // Rebuilt from the controls on each read, so it reflects the user's edits even before Apply.
      get { return GetMode(); }
      set { SetMode(value); }
    }

    public Boolean NeedSprogReboot
    {
      // Before Load the baseline is null, so this reports true as long as CalculateHexValue
      // returns a non-null string.
      get { return GetMode().CalculateHexValue() != _prevSprogMode; }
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
    /// Designer layout; the controls inside panSettingsToMove use panel-relative coordinates, so
    /// moving the panel shifts all of them together.
    /// </summary>
    private void InitializeComponent()
    {
      this.btnApply = new ButtonCylinder();
      this.btnCancel = new ButtonCylinder();
      this.chkBxSprogExtendedAddresses = new CheckBox();
      this.chkBxSprogInvertDirection = new CheckBox();
      this.lblRdBtnTitle = new Label();
      this.rdBtnSpeedStep128 = new RadioButton();
      this.rdBtnSpeedStep28 = new RadioButton();
      this.rdBtnSpeedStep14 = new RadioButton();
      this.lblTitleSprog = new Label();
      this.chkBxCompatibilityBlueLine = new CheckBox();
      this.chkBxCompatibilityZTC = new CheckBox();
      this.chkBxTestBenchMode = new CheckBox();
      this.lblInfo = new Label();
      this.picBxInfo = new PictureBox();
      this.chkBxSendOnlyON = new CheckBox();
      this.lblTitleMainAccessories = new Label();
      this.picBoxHelpAccessories = new PictureBox();
      this.lblHelpAccessories = new Label();
      this.panSettingsToMove = new Panel();
      ((ISupportInitialize)(this.picBxInfo)).BeginInit();
      ((ISupportInitialize)(this.picBoxHelpAccessories)).BeginInit();
      this.panSettingsToMove.SuspendLayout();
      this.SuspendLayout();
      // 
      // btnApply
      // 
      this.btnApply.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      this.btnApply.BackColor = Color.White;
      this.btnApply.ColorDown = Color.Black;
      this.btnApply.ColorMiddle = Color.White;
      this.btnApply.ColorUp = Color.Gray;
      this.btnApply.DisableOnPushed = true;
      this.btnApply.FlatStyle = FlatStyle.Popup;
      this.btnApply.Font = new Font("Trebuchet MS", 10F, FontStyle.Bold);
      this.btnApply.ForeColor = Color.Black;
      this.btnApply.HeightRatio = 25;
      this.btnApply.Image = Properties.Resources.imgOK16;
      this.btnApply.ImageAlign = ContentAlignment.MiddleLeft;
      this.btnApply.Location = new Point(196, 422);
      this.btnApply.MouseDownColorDown = Color.Gray;
      this.btnApply.MouseDownColorMiddle = Color.White;
      this.btnApply.MouseDownColorUp = Color.DarkGray;
      this.btnApply.MouseDownForeColor = Color.Black;
      this.btnApply.MouseDownHeightRatio = 50;
      this.btnApply.MouseDownTransparentLvlDown = 75;
      this.btnApply.MouseDownTransparentLvlMiddle = 75;
      this.btnApply.MouseDownTransparentLvlUp = 75;
      this.btnApply.MouseOverColorDown = Color.Gray;
      this.btnApply.MouseOverColorMiddle = Color.White;
      this.btnApply.MouseOverColorUp = Color.Gainsboro;
      this.btnApply.MouseOverForeColor = Color.DarkGray;
      this.btnApply.MouseOverHeightRatio = 25;
      this.btnApply.MouseOverTransparentLvlDown = 75;
      this.btnApply.MouseOverTransparentLvlMiddle = 75;
      this.btnApply.MouseOverTransparentLvlUp = 75;
      this.btnApply.Name = "btnApply";
      this.btnApply.Pushed = false;
      this.btnApply.PushedColorDown = Color.Gray;
      this.btnApply.PushedColorMiddle = Color.White;
      this.btnApply.PushedColorUp = Color.DarkGray;
      this.btnApply.PushedForeColor = Color.Black;
      this.btnApply.PushedHeightRatio = 50;
      this.btnApply.PushedTransparentLvlDown = 75;
      this.btnApply.PushedTransparentLvlMiddle = 75;
      this.btnApply.PushedTransparentLvlUp = 75;
      this.btnApply.Size = new Size(100, 28);
      this.btnApply.TabIndex = 2;
      this.btnApply.Text = "OK    ";
      this.btnApply.TextAlign = ContentAlignment.MiddleRight;
      this.btnApply.TransparentLvlDown = 75;
      this.btnApply.TransparentLvlMiddle = 75;
      this.btnApply.TransparentLvlUp = 75;
      this.btnApply.UseVisualStyleBackColor = false;
      this.btnApply.Click += new EventHandler(this.btnApply_Click);
      // 
      // btnCancel
      // 
      this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      this.btnCancel.BackColor = Color.White;
      this.btnCancel.ColorDown = Color.Black;
      this.btnCancel.ColorMiddle = Color.White;
      this.btnCancel.ColorUp = Color.Gray;
      this.btnCancel.DialogResult = DialogResult.Cancel;
      this.btnCancel.DisableOnPushed = true;
      this.btnCancel.FlatStyle = FlatStyle.Popup;
      this.btnCancel.Font = new Font("Trebuchet MS", 10F, FontStyle.Bold);
      this.btnCancel.ForeColor = Color.Black;
      this.btnCancel.HeightRatio = 25;
      this.btnCancel.Image = Properties.Resources.imgCancel;
      this.btnCancel.ImageAlign = ContentAlignment.MiddleLeft;
      this.btnCancel.Location = new Point(305, 422);
      this.btnCancel.MouseDownColorDown = Color.Gray;
      this.btnCancel.MouseDownColorMiddle = Color.White;
      this.btnCancel.MouseDownColorUp = Color.DarkGray;
      this.btnCancel.MouseDownForeColor = Color.Black;
      this.btnCancel.MouseDownHeightRatio = 50;
      this.btnCancel.MouseDownTransparentLvlDown = 75;
      this.btnCancel.MouseDownTransparentLvlMiddle = 75;
      this.btnCancel.MouseDownTransparentLvlUp = 75;
      this.btnCancel.MouseOverColorDown = Color.Gray;
      this.btnCancel.MouseOverColorMiddle = Color.White;
      this.btnCancel.MouseOverColorUp = Color.Gainsboro;
      this.btnCancel.MouseOverForeColor = Color.DarkGray;
      this.btnCancel.MouseOverHeightRatio = 25;
      this.btnCancel.MouseOverTransparentLvlDown = 75;
      this.btnCancel.MouseOverTransparentLvlMiddle = 75;
      this.btnCancel.MouseOverTransparentLvlUp = 75;
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Pushed = false;
      this.btnCancel.PushedColorDown = Color.Gray;
      this.btnCancel.PushedColorMiddle = Color.White;
      this.btnCancel.PushedColorUp = Color.DarkGray;
      this.btnCancel.PushedForeColor = Color.Black;
      this.btnCancel.PushedHeightRatio = 50;
      this.btnCancel.PushedTransparentLvlDown = 75;
      this.btnCancel.PushedTransparentLvlMiddle = 75;
      this.btnCancel.PushedTransparentLvlUp = 75;
      this.btnCancel.Size = new Size(100, 28);
      this.btnCancel.TabIndex = 3;
      this.btnCancel.Text = "Annuler";
      this.btnCancel.TextAlign = ContentAlignment.MiddleRight;
      this.btnCancel.TransparentLvlDown = 75;
      this.btnCancel.TransparentLvlMiddle = 75;
      this.btnCancel.TransparentLvlUp = 75;
      this.btnCancel.UseVisualStyleBackColor = false;
      // 
      // chkBxSprogExtendedAddresses
      // 
      this.chkBxSprogExtendedAddresses.AutoSize = true;
      this.chkBxSprogExtendedAddresses.BackColor = Color.Transparent;
      this.chkBxSprogExtendedAddresses.Font = new Font("Trebuchet MS", 10F);
      this.chkBxSprogExtendedAddresses.Location = new Point(0, 126);
      this.chkBxSprogExtendedAddresses.Name = "chkBxSprogExtendedAddresses";
      this.chkBxSprogExtendedAddresses.Size = new Size(205, 22);
      this.chkBxSprogExtendedAddresses.TabIndex = 42;
      this.chkBxSprogExtendedAddresses.Text = "Gérer les adresses étendues";
      this.chkBxSprogExtendedAddresses.UseVisualStyleBackColor = false;
      // 
      // chkBxSprogInvertDirection
      // 
      this.chkBxSprogInvertDirection.AutoSize = true;
      this.chkBxSprogInvertDirection.BackColor = Color.Transparent;
      this.chkBxSprogInvertDirection.Font = new Font("Trebuchet MS", 10F);
      this.chkBxSprogInvertDirection.Location = new Point(0, 64);
      this.chkBxSprogInvertDirection.Name = "chkBxSprogInvertDirection";
      this.chkBxSprogInvertDirection.Size = new Size(154, 22);
      this.chkBxSprogInvertDirection.TabIndex = 41;
      this.chkBxSprogInvertDirection.Text = "Inverser la direction";
      this.chkBxSprogInvertDirection.UseVisualStyleBackColor = false;
      // 
      // lblRdBtnTitle
      // 
      this.lblRdBtnTitle.AutoSize = true;
      this.lblRdBtnTitle.BackColor = Color.Transparent;
      this.lblRdBtnTitle.Font = new Font("Trebuchet MS", 10F);
      this.lblRdBtnTitle.Location = new Point(0, 97);
      this.lblRdBtnTitle.Name = "lblRdBtnTitle";
      this.lblRdBtnTitle.Size = new Size(111, 18);
      this.lblRdBtnTitle.TabIndex = 40;
      this.lblRdBtnTitle.Text = "Nombre de pas :";
      // 
      // rdBtnSpeedStep128
      // 
      this.rdBtnSpeedStep128.AutoSize = true;
      this.rdBtnSpeedStep128.BackColor = Color.Transparent;
      this.rdBtnSpeedStep128.Font = new Font("Trebuchet MS", 10F);
      this.rdBtnSpeedStep128.Location = new Point(236, 95);
      this.rdBtnSpeedStep128.Name = "rdBtnSpeedStep128";
      this.rdBtnSpeedStep128.Size = new Size(47, 22);
      this.rdBtnSpeedStep128.TabIndex = 39;
      this.rdBtnSpeedStep128.TabStop = true;
      this.rdBtnSpeedStep128.Text = "128";
      this.rdBtnSpeedStep128.UseVisualStyleBackColor = false;
      // 
      // rdBtnSpeedStep28
      // 
      this.rdBtnSpeedStep28.AutoSize = true;
      this.rdBtnSpeedStep28.BackColor = Color.Transparent;
      this.rdBtnSpeedStep28.Font = new Font("Trebuchet MS", 10F);
      this.rdBtnSpeedStep28.Location = new Point(186, 95);
      this.rdBtnSpeedStep28.Name = "rdBtnSpeedStep28";
      this.rdBtnSpeedStep28.Size = new Size(40, 22);
      this.rdBtnSpeedStep28.TabIndex = 38;
      this.rdBtnSpeedStep28.TabStop = true;
      this.rdBtnSpeedStep28.Text = "28";
      this.rdBtnSpeedStep28.UseVisualStyleBackColor = false;
      // 
      // rdBtnSpeedStep14
      // 
      this.rdBtnSpeedStep14.AutoSize = true;
      this.rdBtnSpeedStep14.BackColor = Color.Transparent;
      this.rdBtnSpeedStep14.Font = new Font("Trebuchet MS", 10F);
      this.rdBtnSpeedStep14.Location = new Point(136, 95);
      this.rdBtnSpeedStep14.Name = "rdBtnSpeedStep14";
      this.rdBtnSpeedStep14.Size = new Size(40, 22);
      this.rdBtnSpeedStep14.TabIndex = 37;
      this.rdBtnSpeedStep14.TabStop = true;
      this.rdBtnSpeedStep14.Text = "14";
      this.rdBtnSpeedStep14.UseVisualStyleBackColor = false;
      // 
      // lblTitleSprog
      // 
      this.lblTitleSprog.AutoSize = true;
      this.lblTitleSprog.BackColor = Color.Transparent;
      this.lblTitleSprog.Font = new Font("Trebuchet MS", 12F, FontStyle.Bold);
      this.lblTitleSprog.Location = new Point(12, 9);
      this.lblTitleSprog.Name = "lblTitleSprog";
      this.lblTitleSprog.Size = new Size(194, 22);
      this.lblTitleSprog.TabIndex = 43;
      this.lblTitleSprog.Text = "Paramétrage du SPROG :";
      // 
      // chkBxCompatibilityBlueLine
      // 
      this.chkBxCompatibilityBlueLine.AutoSize = true;
      this.chkBxCompatibilityBlueLine.BackColor = Color.Transparent;
      this.chkBxCompatibilityBlueLine.Font = new Font("Trebuchet MS", 10F);
      this.chkBxCompatibilityBlueLine.Location = new Point(0, 32);
      this.chkBxCompatibilityBlueLine.Name = "chkBxCompatibilityBlueLine";
      this.chkBxCompatibilityBlueLine.Size = new Size(289, 22);
      this.chkBxCompatibilityBlueLine.TabIndex = 44;
      this.chkBxCompatibilityBlueLine.Text = "Activer compatibilité décodeurs BlueLine";
      this.chkBxCompatibilityBlueLine.UseVisualStyleBackColor = false;
      // 
      // chkBxCompatibilityZTC
      // 
      this.chkBxCompatibilityZTC.AutoSize = true;
      this.chkBxCompatibilityZTC.BackColor = Color.Transparent;
      this.chkBxCompatibilityZTC.Font = new Font("Trebuchet MS", 10F);
      this.chkBxCompatibilityZTC.Location = new Point(0, 0);
      this.chkBxCompatibilityZTC.Name = "chkBxCompatibilityZTC";
      this.chkBxCompatibilityZTC.Size = new Size(259, 22);
      this.chkBxCompatibilityZTC.TabIndex = 45;
      this.chkBxCompatibilityZTC.Text = "Activer compatibilité décodeurs ZTC";
      this.chkBxCompatibilityZTC.UseVisualStyleBackColor = false;
      // 
      // chkBxTestBenchMode
      // 
      this.chkBxTestBenchMode.AutoSize = true;
      this.chkBxTestBenchMode.BackColor = Color.Transparent;
      this.chkBxTestBenchMode.Font = new Font("Trebuchet MS", 10F);
      this.chkBxTestBenchMode.Location = new Point(25, 38);
      this.chkBxTestBenchMode.Name = "chkBxTestBenchMode";
      this.chkBxTestBenchMode.Size = new Size(324, 22);
      this.chkBxTestBenchMode.TabIndex = 46;
      this.chkBxTestBenchMode.Text = "Activer le mode \"Banc de test\" (mode protégé)";
      this.chkBxTestBenchMode.UseVisualStyleBackColor = false;
      // 
      // lblInfo
      // 
      this.lblInfo.BackColor = Color.Transparent;
      this.lblInfo.Font = new Font("Trebuchet MS", 8F, FontStyle.Italic);
      this.lblInfo.ForeColor = Color.Gray;
      this.lblInfo.Location = new Point(73, 67);
      this.lblInfo.Name = "lblInfo";
      this.lblInfo.Size = new Size(349, 40);
      this.lblInfo.TabIndex = 47;
      this.lblInfo.Text = "Quand le mode \"Banc de test\" est activée, l'affichage de la consommation de courant n'est pas disponible.";
      // 
      // picBxInfo
      // 
      this.picBxInfo.BackColor = Color.Transparent;
      this.picBxInfo.Image = Properties.Resources.imgAbout22;
      this.picBxInfo.Location = new Point(39, 67);
      this.picBxInfo.Name = "picBxInfo";
      this.picBxInfo.Size = new Size(28, 40);
      this.picBxInfo.SizeMode = PictureBoxSizeMode.CenterImage;
      this.picBxInfo.TabIndex = 50;
      this.picBxInfo.TabStop = false;
      // 
      // chkBxSendOnlyON
      // 
      this.chkBxSendOnlyON.AutoSize = true;
      this.chkBxSendOnlyON.BackColor = Color.Transparent;
      this.chkBxSendOnlyON.Font = new Font("Trebuchet MS", 10F);
      this.chkBxSendOnlyON.Location = new Point(24, 325);
      this.chkBxSendOnlyON.Name = "chkBxSendOnlyON";
      this.chkBxSendOnlyON.Size = new Size(265, 22);
      this.chkBxSendOnlyON.TabIndex = 78;
      this.chkBxSendOnlyON.Text = "N'envoyer que des ordres d'activation";
      this.chkBxSendOnlyON.UseVisualStyleBackColor = false;
      // 
      // lblTitleMainAccessories
      // 
      this.lblTitleMainAccessories.AutoSize = true;
      this.lblTitleMainAccessories.BackColor = Color.Transparent;
      this.lblTitleMainAccessories.Font = new Font("Trebuchet MS", 12F, FontStyle.Bold);
      this.lblTitleMainAccessories.Location = new Point(11, 296);
      this.lblTitleMainAccessories.Name = "lblTitleMainAccessories";
      this.lblTitleMainAccessories.Size = new Size(201, 22);
      this.lblTitleMainAccessories.TabIndex = 79;
      this.lblTitleMainAccessories.Text = "Gestion des accessoires :";
      // 
      // picBoxHelpAccessories
      // 
      this.picBoxHelpAccessories.BackColor = Color.Transparent;
      this.picBoxHelpAccessories.Image = Properties.Resources.imgAbout22;
      this.picBoxHelpAccessories.Location = new Point(38, 354);
      this.picBoxHelpAccessories.Name = "picBoxHelpAccessories";
      this.picBoxHelpAccessories.Size = new Size(28, 40);
      this.picBoxHelpAccessories.SizeMode = PictureBoxSizeMode.CenterImage;
      this.picBoxHelpAccessories.TabIndex = 81;
      this.picBoxHelpAccessories.TabStop = false;
      // 
      // lblHelpAccessories
      // 
      this.lblHelpAccessories.BackColor = Color.Transparent;
      this.lblHelpAccessories.Font = new Font("Trebuchet MS", 8F, FontStyle.Italic);
      this.lblHelpAccessories.ForeColor = Color.Gray;
      this.lblHelpAccessories.Location = new Point(72, 354);
      this.lblHelpAccessories.Name = "lblHelpAccessories";
      this.lblHelpAccessories.Size = new Size(349, 40);
      this.lblHelpAccessories.TabIndex = 80;
      this.lblHelpAccessories.Text = "En cochant cette option, les touches de fonctions n'enverront que des ordres \"ON\" au décodeur.";
      // 
      // panSettingsToMove
      // 
      this.panSettingsToMove.BackColor = Color.Transparent;
      this.panSettingsToMove.Controls.Add(this.chkBxCompatibilityZTC);
      this.panSettingsToMove.Controls.Add(this.rdBtnSpeedStep14);
      this.panSettingsToMove.Controls.Add(this.rdBtnSpeedStep28);
      this.panSettingsToMove.Controls.Add(this.rdBtnSpeedStep128);
      this.panSettingsToMove.Controls.Add(this.lblRdBtnTitle);
      this.panSettingsToMove.Controls.Add(this.chkBxSprogInvertDirection);
      this.panSettingsToMove.Controls.Add(this.chkBxSprogExtendedAddresses);
      this.panSettingsToMove.Controls.Add(this.chkBxCompatibilityBlueLine);
      this.panSettingsToMove.Location = new Point(25, 113);
      this.panSettingsToMove.Name = "panSettingsToMove";
      this.panSettingsToMove.Size = new Size(292, 152);
      this.panSettingsToMove.TabIndex = 82;
      // 
      // FormSprogMode
      // 
      this.AcceptButton = this.btnApply;
      this.BackColor = Color.Gainsboro;
      this.BackgroundImageLayout = ImageLayout.None;
      this.CancelButton = this.btnCancel;
      this.ClientSize = new Size(418, 462);
      this.ControlBox = false;
      this.Controls.Add(this.panSettingsToMove);
      this.Controls.Add(this.picBoxHelpAccessories);
      this.Controls.Add(this.lblHelpAccessories);
      this.Controls.Add(this.lblTitleMainAccessories);
      this.Controls.Add(this.chkBxSendOnlyON);
      this.Controls.Add(this.picBxInfo);
      this.Controls.Add(this.lblInfo);
      this.Controls.Add(this.chkBxTestBenchMode);
      this.Controls.Add(this.lblTitleSprog);
      this.Controls.Add(this.btnCancel);
      this.Controls.Add(this.btnApply);
      this.DoubleBuffered = true;
      this.Font = new Font("Microsoft Sans Serif", 7F);
      this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "FormSprogMode";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = FormStartPosition.CenterParent;
      this.Text = "Mode SPROG";
      this.Load += new EventHandler(this.FormSprogMode_Load);
      ((ISupportInitialize)(this.picBxInfo)).EndInit();
      ((ISupportInitialize)(this.picBoxHelpAccessories)).EndInit();
      this.panSettingsToMove.ResumeLayout(false);
      this.panSettingsToMove.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
