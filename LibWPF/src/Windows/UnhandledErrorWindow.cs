using System;
using System.Windows;
using System.Windows.Controls;

namespace LibWPF.Windows
{
    /// <summary>
    /// Modal window that shows an exception the application did not handle.
    /// </summary>
    public class UnhandledErrorWindow : Window
    {
        /// <summary>
        /// Shows the error and waits until the user closes the window.
        /// </summary>
        /// <param name="appTitle">window caption</param>
        /// <param name="title">headline</param>
        /// <param name="message">text for the user</param>
        /// <param name="exception">exception whose details are shown</param>
        public void ShowError(string appTitle, string title, string message, Exception exception)
        {
            this.Title = appTitle;
            this.Width = 600;
            this.Height = 400;
            this.WindowStartupLocation = WindowStartupLocation.CenterScreen;

            DockPanel panel = new DockPanel { Margin = new Thickness(10) };

            TextBlock txtBlkTitle = new TextBlock { Text = title, FontSize = 16, FontWeight = FontWeights.Bold, Margin = new Thickness(0, 0, 0, 6) };
            DockPanel.SetDock(txtBlkTitle, Dock.Top);
            panel.Children.Add(txtBlkTitle);

            TextBlock txtBlkMessage = new TextBlock { Text = message, TextWrapping = TextWrapping.Wrap, Margin = new Thickness(0, 0, 0, 6) };
            DockPanel.SetDock(txtBlkMessage, Dock.Top);
            panel.Children.Add(txtBlkMessage);

            Button btnClose = new Button { Content = "OK", MinWidth = 80, Margin = new Thickness(0, 6, 0, 0), HorizontalAlignment = HorizontalAlignment.Right, IsDefault = true, IsCancel = true };
            btnClose.Click += (sender, e) => this.Close();
            DockPanel.SetDock(btnClose, Dock.Bottom);
            panel.Children.Add(btnClose);

            // The full exception text (type, message, stack trace, inner exceptions) can be
            // selected and copied.
            panel.Children.Add(new TextBox
            {
                Text = exception?.ToString() ?? "",
                IsReadOnly = true,
                TextWrapping = TextWrapping.Wrap,
                VerticalScrollBarVisibility = ScrollBarVisibility.Auto
            });

            this.Content = panel;
            this.ShowDialog();
        }
    }
}
