/*
 * Base panel that drives a SPROG device. OpenPanel reads the serial port name and output-current
 * colour thresholds from the registry, initialises the device, adjusts the mode held by
 * FormSprogMode, and passes the init result to an overridable hook. Each checked device call
 * treats a return of 0 as success and passes any other code to GetErrMsgFor, logging the outcome
 * in sprogLogListView. A background thread can poll the device status and post each reading to
 * _lblOutputCurrent through BeginInvoke, stopping when a volatile flag is set. Derived panels
 * override the virtual steps and supply the output label.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using ElviMex.Utils;
using BrireNex.Sprog;
using LibDccDomain;
using DccCenter.Properties;
using LibDccUI;
using ElviMex.MyControls;



namespace DccCenter
{
	[ToolboxItem(false)]
public class PanelSprog : UserControl, IPanelSprog, IPanel
{
	#region Members
	/// <summary>
	/// Pause in milliseconds between two status polls in ReadingOutputThread, which also sets how
	/// often the stop flag is checked.
	/// </summary>
	private const int TIME_SLEEP_OUTPUT_READING = 500;
	
	// ====================
	//     Constructor
	// ====================
	public PanelSprog()
	{
		// Fields are reset before InitializeComponent, and the SprogDevice is created afterwards,
		// so it exists before any panel method runs.
		_bIsNewSprogSerialPort = false;
		_iLastAddressApplied = 0;
		_bStopReadingOutput = false;
		_lblOutputCurrent = null;
		
		InitializeComponent();     
		
		// device is always needed
		_sprog = new SprogDevice();
	}
	
	protected LibDccUI.IMainForm _uiMainForm;
	protected SprogDevice _sprog;
	protected FormSprogMode _formSprog;
	
	protected ElviMex.MyControls.AutoBackColorValueLabel _lblOutputCurrent;  // must be define in derived class
	
	protected Thread _threadReadingOutput;
	/// <summary>
	/// Written by the UI thread in StopReadingOutput and read by the polling loop on another
	/// thread, hence volatile.
	/// </summary>
	protected volatile bool _bStopReadingOutput;
	
   /// <summary>
   /// Address last sent to the test bench. InitSprogDeviceAddress sets it before the device call,
   /// while ApplySprogAddress sets it only after a successful one.
   /// </summary>
   protected int _iLastAddressApplied;
   
   #endregion
   #region Protected/Privates
  /// <summary>
  /// Set by ChangeSprogSerialPort so that the next OpenSprogSerialPort logs its init result;
  /// cleared after each init.
  /// </summary>
  private bool _bIsNewSprogSerialPort;

  /// <summary>
  /// Derives the loco address from the main form's current DCC action list with
  /// DccTranslator.InvertLocomotiveID. Returns -1 when no address can be derived, which
  /// InitSprogDeviceAddress treats as not found.
  /// </summary>
  private int GetAddressFromMainCvList()
  {
  	int iValue;
  	List<DccAction> listActions = _uiMainForm.GetCurrentDccActionList();
  	DccTranslator tr = new DccTranslator();
  	if(tr.InvertLocomotiveID(listActions, out iValue))
  		return iValue;
  	
  	return -1;
  }
  
  protected delegate void DisplayOutputHandler(string strValue);
  protected delegate void EnableControlsHandler(bool bEnable);
  
  /// <summary>
  /// Runs on the UI thread via BeginInvoke, and does nothing when a derived panel has not assigned
  /// the label.
  /// </summary>
  private void SetUiOutputCurrent(string strValue)
  {
     if(_lblOutputCurrent == null)
        return;
     
     _lblOutputCurrent.Text = strValue;
  }
  
  private void InitUiOutputCurrent(List<OutputCurrentValueColor> listColors)
  {
     if(_lblOutputCurrent == null)
        return;
     
     _lblOutputCurrent.ResetAllValueThreasholds();
     foreach(OutputCurrentValueColor ocvc in listColors)
     {
        _lblOutputCurrent.AddValueThreshold(Convert.ToDouble(ocvc.ValueString), ocvc.Color);
     }
  }

   /// <summary>
   /// Clears the stop flag before starting, so a thread started after StopReadingOutput keeps
   /// running, and runs it at below-normal priority.
   /// </summary>
   protected virtual void StartReadingOutput()
   {
      _bStopReadingOutput = false;
      _threadReadingOutput = new Thread(new ThreadStart(ReadingOutputThread));
      _threadReadingOutput.Name = "Sprog Status Reading";
      _threadReadingOutput.Priority = System.Threading.ThreadPriority.BelowNormal;
      _threadReadingOutput.Start();
   }
   
   /// <summary>
   /// The loop reads the flag once per pass, after the status call and its 500 ms sleep. Nothing
   /// more happens if the thread was never started.
   /// </summary>
   protected virtual void StopReadingOutput()
   {
      _bStopReadingOutput = true;
      
      // we wait 1 sec. maximum, then we kill the thread
      if ((_threadReadingOutput != null) && (!_threadReadingOutput.Join(1000)))
         _threadReadingOutput.Abort();
   }
   
   /// <summary>
   /// Polls the status until stopped and posts each result to the UI thread, since the label is not
   /// set from this thread. A return of 0 shows OutputReading times 10 (a reading of 12 displays
   /// "120"), any other code shows "Err.", and an exception ends the loop after showing "x_x".
   /// </summary>
   private void ReadingOutputThread()
   {
      SprogStatus oSprogStatus;
      DisplayOutputHandler dlgtDisplay = new DisplayOutputHandler(SetUiOutputCurrent);
      
      try
      {
         while(!_bStopReadingOutput)
         {
            if(_sprog.GetSprogStatus(out oSprogStatus) == 0)
            {
               this.BeginInvoke(dlgtDisplay, string.Format("{0}", oSprogStatus.OutputReading * 10));
            }
            else
            {
               this.BeginInvoke(dlgtDisplay, "Err.");
            }
            
            Thread.Sleep(TIME_SLEEP_OUTPUT_READING);
         }
      }
      catch(Exception)
      {
            this.BeginInvoke(dlgtDisplay, "x_x");
      }
   }
   
   #endregion
   #region Public

   public virtual void ClosePanel()
   {
      this.CloseSprogSerialPort();
   }
   
   /// <summary>
   /// Order matters: the FormSprogMode must exist before InitSprogMode reads it, and the port name
   /// must be set before InitSprogDevice calls Init. The init result reaches AfterInitSprogDevice
   /// even on failure, and the port-change flag is cleared because the stored port was just used.
   /// </summary>
   public virtual void OpenPanel()
   {
		_formSprog = new FormSprogMode();
		
      this.Cursor = Cursors.WaitCursor;
      this.sprogLogListView.LogReset();
      
      // recupéré les préférences et affichage
      RegEditDccCenter reDcc = new RegEditDccCenter();
      _sprog.PortName = reDcc.GetKeyValue<string>(RegKey.SprogSerialPortName);
            
      // récup du seuil ampérage sur la sortie
      List<OutputCurrentValueColor> list = RegEditDccCenter.GetColorsFromRegString(
                     reDcc.GetKeyValue<string>(RegKey.SprogOutputCurrentColors));
      this.InitUiOutputCurrent(list);
      
      
      long lRet = InitSprogDevice(true);
      InitSprogMode();
      
      AfterInitSprogDevice(lRet);
           
      _bIsNewSprogSerialPort = false;
      Cursor = System.Windows.Forms.Cursors.Default;
   }

  #region IPanel
	public virtual PanelResizeBehavior ResizeBehavior
	{
		get { return PanelResizeBehavior.FitToParent; }
	}
  #endregion

  #region Device
  /// <summary>
  /// Closes only when the port is open, so repeated calls are harmless.
  /// </summary>
  public virtual void CloseSprogSerialPort()
  {
     if(_sprog.IsSerialPortOpen)
        _sprog.Close();
  }
  
  /// <summary>
  /// Re-initialises only a closed port, and logs the result only when ChangeSprogSerialPort has run
  /// since the last init.
  /// </summary>
  public virtual void OpenSprogSerialPort()
  {
     if(_sprog.IsSerialPortOpen)
        return;
     
     InitSprogDevice(_bIsNewSprogSerialPort);
     _bIsNewSprogSerialPort = false;
  }
  
  /// <summary>
  /// Only records the new name and sets the flag; the device is re-initialised on the next
  /// OpenPanel or OpenSprogSerialPort.
  /// </summary>
  public void ChangeSprogSerialPort(string serialPort)
  {
     _sprog.PortName = serialPort;
     this._bIsNewSprogSerialPort = true;
     this.sprogLogListView.LogAddMsg(string.Format(Resources.sprogLogNewSerialPort, serialPort));
  }
  
  /// <summary>
  /// Picks the address in this order: the main form's action list, then the registry default, then,
  /// when that default is -1, the address stored in the device. For example, no address from the
  /// list and a registry value of 3 gives 3. Only a failed device read returns false before the
  /// text box is filled; otherwise the result tells whether SetTestBenchAddress succeeded.
  /// </summary>
  protected bool InitSprogDeviceAddress(NumericTextBox numBxAddress)
  {
     int iAddress;
     bool bRet = false;
     
     // on essaye avec l'adresse courante du programme principal
     iAddress = GetAddressFromMainCvList();
     
     // adresse non récup => adresse en option ou last
     if(iAddress == -1)
     {
        RegEditDccCenter reDcc = new RegEditDccCenter();
        int iRegValue = reDcc.GetKeyValue<int>(RegKey.SprogDefaultAddress);
        if(iRegValue == -1)
        {
           // we read last address
           long lRet = _sprog.GetTestBenchAddress(out iAddress);
           if(lRet != 0)
           {
              this.sprogLogListView.LogAddErrMsg(Resources.sprogLogTestBenchGetAddressError, _sprog.GetErrMsgFor(lRet));
              return false;
           }
        }
        else
        {
           iAddress = iRegValue;
        }
     }
     
     // display
     numBxAddress.Text = iAddress.ToString();
     
     // on position l'adress test bench with current loco address
     _iLastAddressApplied = iAddress;
     
     long lRet2 = _sprog.SetTestBenchAddress(iAddress);
     if(lRet2 == 0)
     {
        bRet = true;
        this.sprogLogListView.LogAddMsg(string.Format(Resources.sprogLogTestBenchSetTrainIdSuccess, iAddress), LogMsgType.SubSuccess);
     }
     else
     {
        this.sprogLogListView.LogAddErrMsg(Resources.sprogLogTestBenchSetAddressError, _sprog.GetErrMsgFor(lRet2));
     }
     
     return bRet;
  }
  
  /// <summary>
  /// Unlike InitSprogDeviceAddress, this leaves _iLastAddressApplied unchanged when the device
  /// rejects the address.
  /// </summary>
  protected void ApplySprogAddress(int iAddress)
  {
     // on position l'adress test bench with current loco address
     long lRet = _sprog.SetTestBenchAddress(iAddress);
     if(lRet == 0)
     {
        _iLastAddressApplied = iAddress;
        this.sprogLogListView.LogAddMsg(string.Format(Resources.sprogLogTestBenchSetTrainIdSuccess, iAddress), LogMsgType.SubSuccess);
     }
     else
     {
        this.sprogLogListView.LogAddErrMsg(Resources.sprogLogTestBenchSetTrainIdError, _sprog.GetErrMsgFor(lRet));
     }
  }

  /// <summary>
  /// On success it logs and saves the hex value of the form's current mode under
  /// SprogTestBenchMode. On failure it only logs and returns false.
  /// </summary>
  protected bool ApplySprogMode(SprogMode sprogMode)
  {
     // on set le mode
     long lRet = _sprog.SetMode(sprogMode);
     if(lRet == 0)
     {
        this.sprogLogListView.LogAddMsg(Resources.sprogLogTestBenchSetModeOK, LogMsgType.SubSuccess);
        
        RegEditDccCenter reDcc = new RegEditDccCenter();
        reDcc.SetKeyValue(RegKey.SprogTestBenchMode, _formSprog.SprogMode.CalculateHexValue());
        return true;
     }
     
     this.sprogLogListView.LogAddErrMsg(Resources.sprogLogTestBenchSetModeError, _sprog.GetErrMsgFor(lRet));
     return false;
  }


  /// <summary>
  /// Adds fixed thresholds at 0, 100 and 200, independent of the registry list used by
  /// InitUiOutputCurrent.
  /// </summary>
  protected void ApplyValueThresholdsOnAutoLabel(AutoBackColorValueLabel label)
  {
     label.AddValueThreshold(0, System.Drawing.Color.Green);
     label.AddValueThreshold(100, System.Drawing.Color.Orange);
     label.AddValueThreshold(200, System.Drawing.Color.OrangeRed);     
  }
  #endregion
   #endregion Public
   #region OverridableMethod
  /// <summary>
  /// Always calls Init and returns its code. With bShowLogMsg false nothing is logged, which is the
  /// case when OpenSprogSerialPort runs without a port change.
  /// </summary>
  protected virtual long InitSprogDevice(bool bShowLogMsg)
  {
     long lRet = _sprog.Init();
     if(!bShowLogMsg)
        return lRet;
     
     if(lRet != 0)
     {
        this.sprogLogListView.LogAddErrMsg(Resources.sprogLogInitError, _sprog.GetErrMsgFor(lRet));
        return lRet;
     }
     
     this.sprogLogListView.LogAddMsg(Resources.sprogLogInit + " OK !", LogMsgType.SubSuccess);
     return lRet;
  }
  
  /// <summary>
  /// Reads the form's mode, sets _10_Sp28 and _03_CalcError, and writes the mode back so the form
  /// holds the change.
  /// </summary>
  protected virtual void InitSprogMode()
  {
     SprogMode sprogMode = _formSprog.SprogMode;
     
     sprogMode._10_Sp28 = true;
     sprogMode._03_CalcError = true;
     
     _formSprog.SprogMode = sprogMode;     
  }
  
  /// <summary>
  /// Empty hook for derived panels. It receives the Init code, which is nonzero when initialisation
  /// failed.
  /// </summary>
  protected virtual void AfterInitSprogDevice(long lRetInit)
  {
   
  }
   #endregion OverridableMethod

	private System.ComponentModel.IContainer components;
	protected LibDccUI.DeviceLogListView sprogLogListView;
	
	//        Dispose
	// ======================
	protected override void Dispose(bool disposing)
	{
		if (disposing)
		{
			if (components != null)
				components.Dispose();
		}
		base.Dispose(disposing);
	}

	
	//            InitializeComponent
	// ===============================================
	private void InitializeComponent()
	{
		this.sprogLogListView = new LibDccUI.DeviceLogListView();
		this.SuspendLayout();
		// 
		// sprogLogListView
		// 
		this.sprogLogListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
		this.sprogLogListView.Font = new System.Drawing.Font("Verdana", 9F);
		this.sprogLogListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
		this.sprogLogListView.Location = new System.Drawing.Point(10, 280);
		this.sprogLogListView.Margin = new System.Windows.Forms.Padding(10);
		this.sprogLogListView.Name = "sprogLogListView";
		this.sprogLogListView.ShowItemToolTips = true;
		this.sprogLogListView.Size = new System.Drawing.Size(485, 170);
		this.sprogLogListView.TabIndex = 10;
		this.sprogLogListView.UseCompatibleStateImageBehavior = false;
		this.sprogLogListView.View = System.Windows.Forms.View.Details;
		// 
		// PanelSprog
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.BackColor = System.Drawing.Color.Transparent;
		this.Controls.Add(this.sprogLogListView);
		this.Name = "PanelSprogExploreDecoder";
		this.Size = new System.Drawing.Size(505, 460);
		this.ResumeLayout(false);
	}
}
}
