/*
 * Wraps a DccAction together with a new-value flag for data binding, and raises PropertyChanged
 * only when either property is set to a different value.
 */
using LibDccDomain;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace DccCenter
{
  /// <summary>
  /// Binder class with ListView. Add a change property notification
  /// to update automatically when a value change
  /// </summary>
  public class DccActionInListView : INotifyPropertyChanged
  {
    private DccAction _dccAction;
    private bool _isNewValue;
    /// <summary>
    /// Starts with an empty handler, so OnPropertyChanged can invoke the event without checking for
    /// null.
    /// </summary>
    public event PropertyChangedEventHandler PropertyChanged = (a,b) => { return; };

    public DccActionInListView(DccAction dccAction) 
    { 
      _dccAction = dccAction;
      _isNewValue = false;
    }

    /// <summary>
    /// Runs the one-argument constructor first, which sets the flag to false, and then overwrites
    /// the flag.
    /// </summary>
    public DccActionInListView(DccAction dccAction, bool isNewValue) : this(dccAction)
    {
      _isNewValue = isNewValue;
    }

    public void OnPropertyChanged([CallerMemberName] string propertyName = "")
    {
      PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }

    public DccAction DccAction
    {
      get { return _dccAction; }
      set
      {
        // Compares by reference: assigning a different object with equal content still notifies,
        // but assigning the same object again does not.
        if (object.ReferenceEquals(_dccAction, value) != true)
        {
          _dccAction = value;
          OnPropertyChanged();
        }
      }
    }

    public bool IsNewValue
    {
      get { return _isNewValue; }
      set
      {
        if (_isNewValue != value)
        {
          _isNewValue = value;
          OnPropertyChanged();
        }
      }
    }
  }
}
