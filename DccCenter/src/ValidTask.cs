/*
 * Abstract base of the sequence tasks. Each subclass sets a display name and appends its default
 * parameters to a shared object list in its constructor. It then exposes typed accessors that cast
 * by index and overrides PerformTask to act through an IPerformTaskContext and return a
 * PerformTaskReturn. ID, status and comment raise PropertyChanged for the UI.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Media;
using System.Windows.Media.Imaging;

using LibDccDomain;
using ElviMex;
using System.Xml.Serialization;

namespace DccCenter
{
  [Serializable]
  public abstract class ValidTask : INotifyPropertyChanged
  {
    protected string  _strTaskName;
    protected ImageSource _imageTask;
    /// <summary>
    /// Parameters are positional, with each subclass deciding what each index means. A list swapped
    /// in through TaskParams must keep the same count, order and types, or the casts in the
    /// accessors throw.
    /// </summary>
    protected List<Object> _listTaskParams;
    private int _taskID;
    private ValidTaskStatus _taskStatus;
    private string _comment;
                                
    public abstract PerformTaskReturn PerformTask(IPerformTaskContext context);

    /// <summary>
    /// Starts with an empty handler so OnPropertyChanged can invoke it without a null check.
    /// </summary>
    public event PropertyChangedEventHandler PropertyChanged = (a, b) => { };

    public ValidTask()
    {
      _strTaskName = "";
      _listTaskParams = new List<object>();
      TaskStatus = ValidTaskStatus.NotDone;
      _comment = "";
    }

    protected BitmapImage CreateImageWithResource(string resName)
    {
      // Builds a pack-style relative URI into the DccCenter assembly's Resources/Images folder, so
      // "Icons/imgDelay.png" becomes "/DccCenter;component/Resources/Images/Icons/imgDelay.png".
      return new BitmapImage(new Uri("/DccCenter;component/Resources/Images/"+resName, UriKind.Relative));
    }

    public void OnPropertyChanged([CallerMemberName] string propertyName = "")
    {
      PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }


    // Members accessors

    public virtual string TaskName
    {
      get
      {
        return _strTaskName;
      }
    }

    public virtual ImageSource TaskImage
    {
      get
      {
        return _imageTask;
      }
    }

    [XmlIgnore]
    public int TaskID
    {
      get
      {
        return _taskID;
      }
      set
      {
        // Events fire only on a real change, so setting the same value again leaves bindings
        // untouched.
        if (_taskID != value)
        {
          _taskID = value;
          OnPropertyChanged("TaskID");
        }
      }
    }

    /// <summary>
    /// Get or set the task status. When this status is set, the properties OnPropertyChanged event is launch.
    /// </summary>
    [XmlIgnore]
    public ValidTaskStatus TaskStatus
    {
      get
      {
        return _taskStatus;
      }
      set
      {
        if (_taskStatus != value)
        {
          _taskStatus = value;
          OnPropertyChanged("TaskStatus");    // _taskStatus DOESNT update the binding status, it's the task object that triggers the PropertyChangeEvent.
        }
      }
    }

    /// <summary>
    /// Get or set a comment for this task
    /// </summary>
    public string Comment
    {
      get
      {
        return _comment;
      }
      set
      {
        if (_comment != value)
        {
          _comment = value;
          OnPropertyChanged("Comment");
        }
      }
    }

    [XmlIgnore]
    public List<Object> TaskParams
    {
      get
      {
       return _listTaskParams;
      }
      set
      {
        _listTaskParams = value;
      }
    }

  }
}
