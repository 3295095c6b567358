/*
 * Task that pauses the sequence for a whole number of seconds. PerformTask sleeps in one-second
 * steps, advancing ProgressBarValue each step and polling the context's SequenceThreadStop.
 * ShowProgressBar stays true for the duration, so a bound progress bar appears and then hides.
 */
using System;
using System.Threading;
using System.Windows;
using System.Windows.Media;

namespace DccCenter
{ 
  [Serializable]
  public class WaitValidTask : ValidTask
  {
    private bool _showProgressBar;
    private double _progressBarValue;
    // Imposed by progress bar (system constraint)
    private delegate void ProgressBarValueHandler(int value);
    private delegate void VisibleControlHandler(bool bVisible);

    public WaitValidTask()
    {
      _strTaskName = App.Tr("validTaskParamWaitTask");
      _listTaskParams.Add(0);    // Time
      // Overwrites the 0 added just above, so a new wait lasts 1 s.
      _listTaskParams[0] = 1;    // Default value
      ShowProgressBar = false;
    }

	  public override string TaskName
	  {
		get 
		{
      return base.TaskName + " " + ParamTime.ToString() + " s";
		}
	  } 

     public override ImageSource TaskImage
     {
       get
       {
         return CreateImageWithResource("Icons/imgDelay.png");
       }
     }

     public override PerformTaskReturn PerformTask(IPerformTaskContext context)
     {
       ShowProgressBar = true;
       int i = 0;
       // The stop flag is checked once per second, so a stop request ends the wait within about a
       // second. ParamTime 3 sets the values 1, 2 and 3 over about 3 s, while 0 or less returns at
       // once.
       while (!context.SequenceThreadStop && i < ParamTime)
       {
         i++;
         this.ProgressBarValue = i;
         Thread.Sleep(1000);
       }

       ShowProgressBar = false;

       // The result is success even when a stop cut the wait short.
       return new PerformTaskReturn(true, "");
     }

    #region Accessors
    public int ParamTime
    {
      get
      {
        return (int)_listTaskParams[0];
      }
      set
      {
        _listTaskParams[0] = value;
      }
    }

    public bool ShowProgressBar
    {
      get
      {
        return _showProgressBar;
      }
      set
      {
        if (_showProgressBar != value)
        {
          _showProgressBar = value;
          OnPropertyChanged("ShowProgressBar");
        }
      }
    }
    
    public double ProgressBarValue
    {
      get
      {
        return _progressBarValue;
      }
      set
      {
        if (_progressBarValue != value)
        {
          _progressBarValue = value;
          OnPropertyChanged("ProgressBarValue");
        }
      }
    }
    #endregion
  }
}
