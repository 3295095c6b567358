/*
 * Builds a palette with one button for each public static brush on the WPF Brushes class except
 * Transparent, and raises ColorClicked with the clicked button's background brush. The buttons are
 * created once in the constructor, after InitializeComponent so that wrapMain exists, and are
 * added in the order of a weighted channel sum.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace DccCenter.UI.Controls.SettingsControls {

    /// <summary>
    /// Classe qui affiche un colorpicker
    /// </summary>
    public partial class ColorPicker : UserControl {

        #region Events

        public event EventHandler<Brush> ColorClicked;
        #endregion


        public ColorPicker() {
            InitializeComponent();
            FillWrapPanel();
        }

        private void FillWrapPanel() {

            var properties = typeof(Brushes).GetProperties(BindingFlags.Static | BindingFlags.Public);

            List<SolidColorBrush> listColors = new List<SolidColorBrush>();

            foreach (var prop in properties) {
                if (prop.Name == "Transparent") continue;
                SolidColorBrush brushColor = (SolidColorBrush)prop.GetValue(null, null);
                listColors.Add(brushColor);
            }

            // The key R*100 + G*10 + B is only a sort weight, not a unique code: pure red
            // (255,0,0) gives 25500 and white gives 28305, and different colours can tie.
            var listColorsOrdered = listColors
                .OrderBy(b =>b.Color.R * 100 + b.Color.G * 10 + b.Color.B);

            foreach (SolidColorBrush brushColor in listColorsOrdered) {
                Button btn = new Button();
                btn.Background = brushColor;
                btn.Click += BtnColor_Click;
                wrapMain.Children.Add(btn);
            }
        }

        private void BtnColor_Click(object sender, RoutedEventArgs e) {
            ColorClicked?.Invoke(this, (sender as Control).Background);
        }
    }
}
