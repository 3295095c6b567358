using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using System.Diagnostics;
using System.IO;
using System.Windows.Input;

using Microsoft.Win32;
using ElviMex.Utils;
using LibDccDomain;
using LibWPF.Controls;
using BrireNex.Sprog;

using DccCenter.Domain;
using DccCenter.Tools;
using DccCenter.UI.Controls.PanelsControls;

namespace DccCenter.UI.Panels
{
	public partial class PanelSprogSequencer : PanelSprogUserControl, IPerformTaskContext
	{
		private enum AddOrEditTask { Add, Edit };

		private delegate void ScrollControlIntoViewHandler(object uiElement);
		private delegate void EnableControlHandler(bool bEnable);
		private delegate void SprogLogAddMsgHandler(string msg, LogMsgType eType);
		private delegate void SprogLogAddErrMsgHandler(string msg, string details);

		private SlideAnimationHelper _animHelperTaskSelectType = null;
		private SlideAnimationHelper _animHelperTaskEditParams = null;

		private bool _isVisibleTaskEditParams = false;
		private int _selectedEditTaskIndex;

		private bool _bIsFirtOpenPanel;
		private string _strInitialDirectory;
		private string _strCurrentSequenceFilePath;

		private Thread _threadSequence;
		private bool _sequenceThreadStop;

		private ObservableCollection<ValidTask> _listValidationTask;

		public PanelSprogSequencer(IMainWindow mainWindow) : base(mainWindow)
		{
			this._bIsFirtOpenPanel = true;
			this.SequenceThreadStop = true;
			this._isVisibleTaskEditParams = false;
			this._strCurrentSequenceFilePath = null;

			this.InitializeComponent();
			this.DataContext = this;
			this._lblOutputCurrent = this.outputCurrentDisplay;
			this._numBxAddress = this.numBxDccAddress;

			ValidationTasks = new ObservableCollection<ValidTask>();

			this._animHelperTaskSelectType = new SlideAnimationHelper(gridTaskSelectType,
				(Storyboard)FindResource("animShowTaskSelectType"), (Storyboard)FindResource("animHideTaskSelectType"));
			this._animHelperTaskEditParams = new SlideAnimationHelper(gridTaskEditParams,
				(Storyboard)FindResource("animShowTaskEditParams"), (Storyboard)FindResource("animHideTaskEditParams"));


			// Sets the idle image and attaches the start handler, which the XAML does not wire.
			this.ChangeButtonsForSequenceExecutionThread(false);
		}

		private void ResetAllValidationTaskStatus()
		{
			foreach (ValidTask task in ValidationTasks)
				task.TaskStatus = ValidTaskStatus.NotDone;
		}

		private void LoadSequenceFile(string strSeqFilePath)
		{
			List<ValidTask> listTask = new List<ValidTask>();
			DALValidationTaskSequence dal = new DALValidationTaskSequence();

			// Load sequence data from a XML file.
			if (dal.LoadSequence(strSeqFilePath, out listTask) == false)
			{
				this.DisplayDccInterfaceError(
					App.Tr("sprogLogSequenceLoadFileError"),
					dal.LastErrorMessage
				);
				return;
			}

			// Display a load success message.
			this.DisplayDccInterfaceMessage(string.Format(
				App.Tr("sprogLogSequenceLoadFileOk"),
				Path.GetFileName(strSeqFilePath)),
				LogMsgType.Success
			);

			// Update GUI with loaded sequence values.
			ValidationTasks.Clear();
			// A new collection is assigned rather than filled, so the setter raises a change
			// notice and the list box rebinds to it.
			this.ValidationTasks = new ObservableCollection<ValidTask>(listTask);
			this.UpdateValidationTasksIDs();
			this.lblSequenceName.Text = Path.GetFileName(strSeqFilePath);

			// Register the last sequence file loaded.
			new RegEditDccCenter().SetKeyValue(RegKey.PanelSprogSequencerLastSequenceLoaded, strSeqFilePath);
			// The path is recorded only after a successful load; a failed load keeps the previous
			// file as the Save target.
			this._strCurrentSequenceFilePath = strSeqFilePath;

			// Update the sequence start task number according to the number of tasks loaded.
			this.UpdateMaxStartTaskIndexFromList();
		}

		private void UpdateValidationTasksIDs()
		{
			// IDs are 1-based list positions and must be renumbered after any add, remove, move or
			// load; three tasks get IDs 1, 2, 3.
			for (int i = 0; i < ValidationTasks.Count; i++)
				ValidationTasks[i].TaskID = i + 1;
		}

		private void StopAllThreads()
		{
			// All stop flags are raised before any Join, so both threads wind down together
			// instead of one after the other.
			bool bSequenceThreadStop = false;
			bool bThreadReadingOutputStop = false;

			// Trigger the stop condition for all threads.
			if (this._threadSequence != null && this._threadSequence.IsAlive)
			{
				this.SequenceThreadStop = true;
				bSequenceThreadStop = true;
			}
			if (!this._bStopReadingOutput && this._threadReadingOutput != null)
			{
				bThreadReadingOutputStop = true;
				this._bStopReadingOutput = true;
			}

			// Wait the complete thread stop before continue.
			if (bSequenceThreadStop)
				while (!this._threadSequence.Join(20))
					this.Dispatcher.Invoke(DispatcherPriority.Background, new Action(delegate { }));
			if (bThreadReadingOutputStop)
				this._threadReadingOutput.Join();
		}

		private void UpdateMaxStartTaskIndexFromList()
		{
			// The maximum is kept at 1 or more, so an empty list still gives the start box a valid
			// range.
			if (this.ValidationTasks != null)
				this.numBxStartTask.MaximumValue = Math.Max(this.ValidationTasks.Count, 1);
		}

		private void PanelSprogUserControl_SizeChanged(object sender, SizeChangedEventArgs e)
		{
			// 300 pixels are kept for the controls column, so the splitter cannot squeeze it out.
			this.firstColumnWidth.MaxWidth = this.ActualWidth - 300;
		}

		/// <summary>
		/// True means idle. It starts true, and the XAML binds the Edit and Remove buttons'
		/// IsEnabled to it.
		/// </summary>
		public bool SequenceThreadStop
		{
			get { return this._sequenceThreadStop; }
			private set
			{
				if (this._sequenceThreadStop != value)
				{
					this._sequenceThreadStop = value;
					this.OnPropertyChanged("SequenceThreadStop");
				}
			}
		}
		public int SequenceNextTaskNumber { private get; set; }
		public int SequenceTaskMaxNumber { get { return this.ValidationTasks.Count; } }
		public int SequenceSprogAddress { get { return this.SprogAddress; } }
		/// <summary>
		/// Marshals the address change onto the UI thread and waits for its result, so this can be
		/// called from the sequence thread.
		/// </summary>
		public long ApplySprogAddress(int address)
		{
			return Dispatcher.Invoke<long>(delegate ()
			{
				return base.ApplySprogAddress(address);
			});
		}
		public SprogDevice SprogDeviceUsed
		{
			get { return this._sprog; }
		}
		public LibDccDomain.SpeedSteps CurrentSpeedStepsUsed
		{
			get { return ExtractSpeedStepsFromSprogMode(this.CurrentSprogSettings); }
		}

		/// <summary>
		/// Removing the opposite handler before adding keeps exactly one Click handler on the
		/// shared button. Delegates with the same target and method compare equal, so removing a
		/// new delegate also removes a handler that was added earlier.
		/// </summary>
		private void ChangeButtonsForSequenceExecutionThread(bool bStartThread)
		{
			if (!bStartThread)
			{
				this.imageInButtonStartStopSequence.Source
					= new BitmapImage(new Uri("/DccCenter;component/Resources/Images/Controls/btnMainInterfaceSequencerWhite.png", UriKind.Relative));
				this.btnStartStopSequence.Click -= new RoutedEventHandler(btnStopSequence_Click);
				this.btnStartStopSequence.Click += new RoutedEventHandler(btnStartSequence_Click);
			}
			else
			{
				this.imageInButtonStartStopSequence.Source
					= new BitmapImage(new Uri("/DccCenter;component/Resources/Images/Icons/btnSeqStopWhite.png", UriKind.Relative));
				this.btnStartStopSequence.Click -= new RoutedEventHandler(btnStartSequence_Click);
				this.btnStartStopSequence.Click += new RoutedEventHandler(btnStopSequence_Click);
			}

			// Editing, loading and saving are locked while a run is active because the sequence
			// thread reads ValidationTasks.
			this.btnShowTaskSelectType.IsEnabled = !bStartThread;
			this.btnLoadSequence.IsEnabled = !bStartThread;
			this.btnSaveSequence.IsEnabled = !bStartThread;
			this.btnSaveSequenceAs.IsEnabled = !bStartThread;
		}

		private void SequenceExecutionThread()
		{
			// Create delegates to call interface method.
			ScrollControlIntoViewHandler scrollHandler = new ScrollControlIntoViewHandler(this.listBxValidationTasks.ScrollIntoView);
			EnableControlHandler enableHandler = new EnableControlHandler(this.ChangeButtonsForSequenceExecutionThread);
			SprogLogAddErrMsgHandler errHandler = new SprogLogAddErrMsgHandler(this.DisplayDccInterfaceError);
			SprogLogAddMsgHandler msgHandler = new SprogLogAddMsgHandler(this.DisplayDccInterfaceMessage);

			// Executes all tasks of the sequence.
			bool bIsSequenceWithError = false;
			int nCurTask;
			ValidTask curTask;
			PerformTaskReturn taskRet;

			// The counter and the stop flag are re-read on every pass, so a value written to
			// SequenceNextTaskNumber between passes picks the next task, and a stop request takes
			// effect only after the current task returns.
			while (!SequenceThreadStop && this.SequenceNextTaskNumber < this.ValidationTasks.Count)
			{
				// Get the current task data.
				nCurTask = SequenceNextTaskNumber++;
				curTask = this.ValidationTasks[nCurTask];
				curTask.TaskStatus = ValidTaskStatus.Running;

				// BeginInvoke queues the scroll on the UI thread without waiting, so this thread
				// never blocks on the dispatcher here.
				this.Dispatcher.BeginInvoke(scrollHandler, curTask);

				// Perform the specified task.
				taskRet = curTask.PerformTask(this);

				// Check the result of the task and update the status.
				if (taskRet.Success == false)
				{
					bIsSequenceWithError = true;

					curTask.TaskStatus = ValidTaskStatus.Error;
					this.Dispatcher.BeginInvoke(errHandler,
						string.Format(App.Tr("sprogLogSequencerErrorValidationTaskExecute"), nCurTask),
						taskRet.ErrorMessage
					);
				}
				else
					curTask.TaskStatus = ValidTaskStatus.Done;
			}

			// Stop datas reading sprog datas.
			StopReadingOutput();

			// Sequence end logging.
			if (SequenceThreadStop)
			{
				this.Dispatcher.BeginInvoke(msgHandler,
					App.Tr("sprogLogSequenceAbort"),
					LogMsgType.Error
				);

				// Stop all motor command on a test bech
				this._sprog.SetTestBenchSpeed(0);
				this._sprog.SetTestBenchTrackPower(false);
			}
			else
			{
				if (bIsSequenceWithError == false)
				{
					this.Dispatcher.BeginInvoke(msgHandler,
						App.Tr("sprogLogSequenceDone"),
						LogMsgType.Good
					);
				}
				else
				{
					this.Dispatcher.BeginInvoke(msgHandler,
						App.Tr("sprogLogSequenceDoneWithError"),
						LogMsgType.Error
					);
				}
			}

			// Put the form into the correct idle state.
			this.Dispatcher.BeginInvoke(enableHandler, false);
			this.SequenceThreadStop = true;
		}

		/// <summary>
		/// Callers pass the 1-based start task from the panel; it is stored as a 0-based index, so
		/// start task 3 begins at ValidationTasks[2].
		/// </summary>
		private void SequenceStart(int startTaskIndex)
		{
			this.StartReadingOutput();
			this.SequenceThreadStop = false;

			// Switch GUI to sequence execution mode
			this.ChangeButtonsForSequenceExecutionThread(true);

			// Display the start message
			this.DisplayDccInterfaceMessage(
				App.Tr("sprogLogSequenceStart"),
				LogMsgType.Information);

			// Start the thread executing the validation tasks sequence
			this.SequenceNextTaskNumber = startTaskIndex - 1;
			this._threadSequence = new Thread(new ThreadStart(SequenceExecutionThread));
			this._threadSequence.Name = "Validation Tasks Sequence";
			this._threadSequence.Start();
		}

		private void SequenceStop()
		{
			this.SequenceThreadStop = true;
		}

		/// <summary>
		/// The address is set up and track power turned off only when initialisation returned 0.
		/// </summary>
		protected override void AfterInitSprogDevice(long lRetInit)
		{
			base.AfterInitSprogDevice(lRetInit);

			if (lRetInit == 0)
			{
				InitSprogDeviceAddress();
				this._sprog.SetTestBenchTrackPower(false);
			}
		}

		public override void OpenPanel()
		{
			base.OpenPanel();

			// Read the registry values to restore last user configurations.
			RegEditDccCenter regEdit = new RegEditDccCenter();
			this._strInitialDirectory = regEdit.GetKeyValue<string>(RegKey.PanelSprogSequencerLastInitialFolderPath);
			firstColumnWidth.Width = new GridLength(regEdit.GetKeyValue<int>(RegKey.PanelSprogSequencerSpliterDistance));

			// Check if its the first open, if true : open the last sequence file automatically.
			if (this._bIsFirtOpenPanel)
			{
				this._bIsFirtOpenPanel = false;

				// Try to open the last sequence file loaded
				string strLastSequenceFile;
				if (regEdit.GetKeyValue(RegKey.PanelSprogSequencerLastSequenceLoaded, out strLastSequenceFile))
				{
					if (File.Exists(strLastSequenceFile))
					{
						// Load the sequence file.
						this.LoadSequenceFile(strLastSequenceFile);
					}
					else
					{
						// Last sequence file opened not exist or not
						this.DisplayDccInterfaceError(
							App.Tr("sprogLogSequenceLastSequenceFileNotExist"),
							string.Format(App.Tr("sprogLogSequenceLastSequenceFileNotExistDetails"), Path.GetFileName(strLastSequenceFile))
						);
					}
				}
			}
			else
			{
				// Reset all validation task to NOT_DONE status
				this.ResetAllValidationTaskStatus();
			}
		}

		public override void ClosePanel()
		{
			this.StopAllThreads();

			base.ClosePanel();

			// Saved values on the panel are saved in windows regedit for restore values on next open.
			RegEditDccCenter regEdit = new RegEditDccCenter();
			regEdit.SetKeyValue(RegKey.PanelSprogSequencerLastInitialFolderPath, this._strInitialDirectory);
			regEdit.SetKeyValue(RegKey.PanelSprogSequencerSpliterDistance, (int)firstColumnWidth.Width.Value);
		}

		public override void CloseSprogSerialPort()
		{
			// The run is stopped and the threads joined before the port is closed beneath them.
			this.SequenceStop();
			this.StopAllThreads();
			base.CloseSprogSerialPort();
		}

		private void btnSaveSequence_Click(object sender, RoutedEventArgs e)
		{
			string strSeqFile;

			// Check if the save operation is a default save or a new save as.
			if (sender == this.btnSaveSequence && this._strCurrentSequenceFilePath != null)
			{
				strSeqFile = this._strCurrentSequenceFilePath;
			}
			else
			{
				// The user want to save the sequence with a new different name.

				// Creat a file explorer for file selection.
				SaveFileDialog saveDlg = new SaveFileDialog();
				saveDlg.InitialDirectory = this._strInitialDirectory;
				saveDlg.Filter = "Sequences|*.xml";

				// Stop here if the user cancelled the file dialog.
				if (saveDlg.ShowDialog() != true)
					return;

				// Get the saving file name.
				strSeqFile = saveDlg.FileName;

				// Update form for new file.
				this._strCurrentSequenceFilePath = strSeqFile;
			}

			// Update all GUI depending of this save operation.
			lblSequenceName.Text = Path.GetFileName(strSeqFile);
			this._strInitialDirectory = Path.GetDirectoryName(strSeqFile);

			// Generate a tasks list from ObservableCollection
			List<ValidTask> olListTask = this.ValidationTasks.ToList();

			// Save the sequence tasks to the XML file.
			DALValidationTaskSequence dal = new DALValidationTaskSequence();
			if (dal.SaveSequence(olListTask, strSeqFile) == false)
			{
				this.DisplayDccInterfaceError(
					App.Tr("sprogLogSequenceSaveFileError"),
					dal.LastErrorMessage
				);
				return;
			}

			// Signal to the user the save operation was successfull.
			this.DisplayDccInterfaceMessage(
				App.Tr("sprogLogSequenceSaveFileOk"),
				LogMsgType.Success
			);
		}

		private void btnLoadSequence_Click(object sender, RoutedEventArgs e)
		{
			// Creat a file explorer for file selection.
			OpenFileDialog opf = new OpenFileDialog();
			opf.InitialDirectory = this._strInitialDirectory;
			opf.Filter = "Sequences|*.xml";

			// Stop here if the the user cancelled the file dialog.
			if (opf.ShowDialog() != true)
				return;

			// Load the sequence file.
			this.LoadSequenceFile(opf.FileName);
		}

		private void btnStartSequence_Click(object sender, RoutedEventArgs e)
		{
			// Do some checks before start.
			if (this.ValidationTasks.Count == 0)
			{
				this.DisplayDccInterfaceMessage(
					App.Tr("sprogLogSequenceNoSequenceAddTask"),
					LogMsgType.Warning
				);
				return;
			}

			// No start if one of the parameter of the form is wrongly entered.
			if (this.numBxStartTask.ValueValid == false || this.numBxDccAddress.ValueValid == false)
				return;

			// Update all GUI depending of this start operation.
			this.ResetAllValidationTaskStatus();

			// Sets the loco address to be controlled before the start of the sequence.
			this.ApplySprogAddress(this.numBxDccAddress.Value.Value);

			// Try to start the execution of the validation tasks sequence.
			this.SequenceStart(this.numBxStartTask.Value.Value);
		}

		private void btnStopSequence_Click(object sender, RoutedEventArgs e)
		{
			// Try to stop the sequence task exection (and thus the thread).
			this.SequenceStop();
		}

		private void ShowEditTaskControl(ValidTask task)
		{

			this._selectedEditTaskIndex = ValidationTasks.IndexOf(task);
			this.gridTaskControlFrame.Task = task;
			this.txtBlkTaskComment.Text = task.Comment;

			ShowTaskEditParams(AddOrEditTask.Edit);
		}

		private void ShowTaskSelectType()
		{
			this._animHelperTaskSelectType.BeginAnimationShow(this.gridControlsColumn.ActualWidth);
		}

		private void ShowTaskEditParams(AddOrEditTask operation)
		{
			if (operation == AddOrEditTask.Add)
			{
				btnTaskCreateOk.Visibility = Visibility.Visible;
				btnTaskEditOk.Visibility = Visibility.Hidden;
			}
			else
			{
				btnTaskCreateOk.Visibility = Visibility.Hidden;
				btnTaskEditOk.Visibility = Visibility.Visible;
			}

			// The flag stops the show animation from running again while the panel is already
			// open.
			if (!this._isVisibleTaskEditParams)
			{
				this._animHelperTaskEditParams.BeginAnimationShow(this.gridControlsColumn.ActualWidth);
				this._isVisibleTaskEditParams = true;
			}
		}

		private void HideTaskSelectType()
		{
			this._animHelperTaskSelectType.BeginAnimationHide();
		}

		private void HideTaskEditParams()
		{
			this._isVisibleTaskEditParams = false;
			this._animHelperTaskEditParams.BeginAnimationHide();
		}

		private void btnShowTaskSelectType_Click(object sender, RoutedEventArgs e)
		{
			this.gridTaskControlFrame.ClearFrame();
			this.ShowTaskSelectType();
		}

		private void WrapPanTaskClassButtons_TaskButtonClicked(object sender, ValidTask task)
		{
			ShowTaskEditParams(AddOrEditTask.Add);

			this.gridTaskControlFrame.Task = task;
			this.txtBlkTaskComment.Text = "";
			this.btnTaskCreateOk.IsEnabled = true;
		}

		private void BtnTaskCreateOk_Click(object sender, RoutedEventArgs e)
		{
			ValidTask task = gridTaskControlFrame.Task;
			task.Comment = this.txtBlkTaskComment.Text;
			ValidationTasks.Add(task);

			this.UpdateValidationTasksIDs();
			this.UpdateMaxStartTaskIndexFromList();

			listBxValidationTasks.ScrollIntoView(task);

			this.gridTaskControlFrame.ClearFrame();
			this.btnTaskCreateOk.IsEnabled = false;

			// Close the animated pannel
			HideTaskSelectType();
			HideTaskEditParams();
		}

		private void BtnTaskEditOk_Click(object sender, RoutedEventArgs e)
		{
			// The index is checked again because the list may have changed since the edit panel
			// was opened.
			if (this._selectedEditTaskIndex < 0 || this._selectedEditTaskIndex >= this.ValidationTasks.Count)
				return;

			ValidTask task = gridTaskControlFrame.Task;
			task.Comment = this.txtBlkTaskComment.Text;

			// Remove then insert at the same index swaps the task in place, and the collection
			// reports the change to the list box.
			this.ValidationTasks.RemoveAt(_selectedEditTaskIndex);
			this.ValidationTasks.Insert(_selectedEditTaskIndex, task);

			// Close the animated pannel
			HideTaskEditParams();
		}

		private void BtnCloseTaskEditParams_Click(object sender, RoutedEventArgs e)
		{
			// Close the animated pannel
			HideTaskEditParams();
		}

		private void BtnCloseTaskSelectType_Click(object sender, RoutedEventArgs e)
		{
			// Close the animated pannel
			HideTaskSelectType();
		}

		private void BtnEditInListBoxValidationTaks_Click(object sender, RoutedEventArgs e)
		{
			ValidTask task = (sender as Button).DataContext as ValidTask;
			ShowEditTaskControl(task);
		}

		private void BtnRemoveInListBoxValidationTaks_Click(object sender, RoutedEventArgs e)
		{
			ValidTask task = (sender as Button).DataContext as ValidTask;
			ValidationTasks.Remove(task);

			this.UpdateValidationTasksIDs();
			this.UpdateMaxStartTaskIndexFromList();
		}

		private void ListBoxItem_Drop(object sender, DragEventArgs e)
		{
			ValidTask task = (e.Data.GetData(typeof(ValidTaskDragDropInfo)) as ValidTaskDragDropInfo).ValidTask;
			ValidTask taskTarget = (sender as ListBoxItem).DataContext as ValidTask;

			int sourceIndex = listBxValidationTasks.Items.IndexOf(task);
			int targetIndex = listBxValidationTasks.Items.IndexOf(taskTarget);

			// Moving down: inserting after the target leaves the source index unchanged, so it can
			// be removed as is. With source 1 and target 3, insert at 4 and remove 1; the task
			// ends at index 3.
			if (sourceIndex < targetIndex)
			{
				this.ValidationTasks.Insert(targetIndex + 1, task);
				this.ValidationTasks.RemoveAt(sourceIndex);
			}
			else
			{
				// Moving up: inserting at the target pushes the source one place down, so the old
				// copy is at sourceIndex + 1. With source 4 and target 1, insert at 1 and remove
				// 5.
				int remIdx = sourceIndex + 1;
				if (ValidationTasks.Count + 1 > remIdx)
				{
					this.ValidationTasks.Insert(targetIndex, task);
					this.ValidationTasks.RemoveAt(remIdx);
				}
			}

			this.UpdateValidationTasksIDs();
		}

		private void ListBoxItem_PreviewMouseRightButtonDown(object sender, MouseButtonEventArgs e)
		{
			// Reordering is refused while a run is active, because moving items would shift the
			// indexes the thread is stepping through.
			if (!this.SequenceThreadStop)
				return;

			if (sender is ListBoxItem)
			{
				ListBoxItem listBoxItem = sender as ListBoxItem;

				// Drag drop is start by right button
				DragDrop.DoDragDrop(listBoxItem,
					new ValidTaskDragDropInfo(listBoxItem.DataContext as ValidTask), DragDropEffects.Move);

				// When a context menu is used, this item wos not selected on release.
				listBoxItem.IsSelected = true;
			}
		}

		private void ListBxValidationTasks_MouseDoubleClick(object sender, MouseButtonEventArgs e)
		{
			if (this.listBxValidationTasks.SelectedItem == null)
				return;

			// If the user as double clicked on a task, edit it.
			ValidTask task = this.listBxValidationTasks.SelectedItem as ValidTask;
			ShowEditTaskControl(task);
		}

		public ObservableCollection<ValidTask> ValidationTasks
		{
			get { return this._listValidationTask; }
			set
			{
				if (this._listValidationTask != value)
				{
					this._listValidationTask = value;
					this.OnPropertyChanged("ValidationTasks");
				}
			}
		}
	}
}
