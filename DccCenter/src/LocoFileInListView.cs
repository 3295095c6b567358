/*
 * Wraps a LocoFile with the state a list view binds to: selection, image width, status, and a
 * bitmap loaded from a folder that all instances share. Setters raise PropertyChanged so bindings
 * refresh. Status reads and writes straight through to the wrapped LocoFile, so a change made here
 * also changes that object.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Media;
using System.Windows.Media.Imaging;

using LibDccDomain;

namespace DccCenter
{
  /// <summary>
  /// Represent a Locomotive XML file + display attributes
  /// </summary>
  public class LocoFileInListView : INotifyPropertyChanged
  {
    private bool _isSelected;
    private double _imgWidth;

    /// <summary>
    /// Static field for build full path to images
    /// </summary>
    static public string ImagesFolderPath { get; set; }

    ////////////////////////////////////////////////////////////////////////////
    //
    // Constructor
    //
    ////////////////////////////////////////////////////////////////////////////
    public LocoFileInListView(LocoFile locoFile)
    {
      LocoFile = locoFile;
      // Setting false through the property raises no event, because the field already starts as
      // false.
      IsSelected = false; 
      ImagesWidth = 200;
    }

    ////////////////////////////////////////////////////////////////////////////
    //
    // Properties
    //
    ////////////////////////////////////////////////////////////////////////////
    public LocoFile LocoFile { get; set; }

    // Build an ImageSource for a loco, if this loco have image and the image directory is valid
    public ImageSource LocoImageSource
    {
      get
      {
        // Any missing piece yields null rather than an exception, so a loco without an image
        // simply shows nothing.
        if (LocoFile == null || string.IsNullOrEmpty(ImagesFolderPath) || string.IsNullOrEmpty(LocoFile.ImageFileName))
          return null;
        
        string locImgPath = Path.Combine(ImagesFolderPath, LocoFile.ImageFileName);
        
        // A new BitmapImage is built on every read, and only when the combined path exists on
        // disk.
        if (!File.Exists(locImgPath))
          return null;
        else
          return new BitmapImage(new Uri(locImgPath));
      }
    }

    public bool IsSelected
    {
      get { return _isSelected; }
      set
      {
        if (_isSelected != value)
        {
          _isSelected = value;
          OnPropertyChanged("IsSelected");
        }
      }
    }

    public double ImagesWidth
    {
      get { return _imgWidth; }
      set
      {
        // Unlike IsSelected, this raises PropertyChanged even when the value is unchanged.
        _imgWidth = value;
        OnPropertyChanged("ImagesWidth");
      }
    }

    public LocoStatus Status
    {
      // Needs a non-null LocoFile: the constructor accepts null, and this access would then throw
      // NullReferenceException.
      get { return LocoFile.Status; }
      set
      {
        if (LocoFile.Status != value)
        {
          LocoFile.Status = value;
          OnPropertyChanged("Status");
        }
      }
    }
    

    // Events

    public event PropertyChangedEventHandler PropertyChanged = (a, b) => { };
    public void OnPropertyChanged([CallerMemberName] string propertyName = "")
    {
      // PropertyChanged starts as an empty handler, so this call needs no null check.
      PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }

  }

}
