/*
 * An Image that loads its picture from a file name combined with MainFolder, drawn with
 * high-quality bitmap scaling.
 */
using System;
using System.IO;
using System.Runtime;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace DccCenter.UI.Controls
{
    public class ImageWithFolder : Image
    {
        string _imgFileName;
        //=======================================================
        //                   CONTRUCTEUR
        //=======================================================
        public ImageWithFolder()
        {
            RenderOptions.SetBitmapScalingMode(this, BitmapScalingMode.HighQuality);
        }
        //========================================
        //                 PROPERTY
        //========================================
        public string RelativeSource
        {
            get { return _imgFileName; }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    // An empty or null value clears both the picture and the stored name.
                    Source = null;
                    _imgFileName = null;
                }
                else
                {
                    _imgFileName = value;
                    // The path is combined when the value is set, so MainFolder must be set first,
                    // and changing it later does not reload the picture. If the file is missing,
                    // the name is kept but nothing is shown.
                    string FullPath = System.IO.Path.Combine(MainFolder, value);
                    if (File.Exists(FullPath))
                    {
                        Source = new BitmapImage(new Uri(FullPath));
                    }
                    else
                    {
                        Source = null;
                    }
                }
            }
        }
        public string MainFolder { get; set; }
    }
}
