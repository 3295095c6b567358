using ElviMex.Utils;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace DccCenter.UI.Controls {

    /// <summary>
    /// Elément de la liste des événements de l'interface matérielle  
    /// </summary>
    public class DeviceLogListViewItem {
        /// <summary>
        /// Date et heure d'enregistrement du message sous forme d'une string (car directement affiché)
        /// </summary>
        public string Datetime { get; set; }
        /// <summary>
        /// Message
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// Couleur du texte du message
        /// </summary>
        public Color ColorForText { get; set; }

        /// <summary>
        /// Style de la police
        /// </summary>
        public FontWeight FontWeight { get; set; }

        /// <summary>
        /// Constructeur
        /// </summary>
        public DeviceLogListViewItem() {
            // The parameterless constructor defaults to red, the colour used for errors.
            ColorForText = Colors.Red;
        }

        /// <summary>
        /// Constructeur avec couleur du texte du message
        /// </summary>
        /// <param name="textColor">Couleur du texte du message</param>
        public DeviceLogListViewItem(Color textColor) {
            ColorForText = textColor;
        }

        /// <summary>
        /// Couleur
        /// </summary>
        public SolidColorBrush TextColor {
            get {
                // A new brush is built on each read from the current ColorForText.
                return new SolidColorBrush(ColorForText);
            }
        }
    }

    /// <summary>
    /// Contrôle qui affiche le journal des événements de l'interface matérielle
    /// </summary>
    public partial class DeviceLogListView : UserControl, ILogMainUI {

        public DeviceLogListView() {
            InitializeComponent();
            DataContext = this;
        }

        #region Méthodes privées

        /// <summary>
        /// Ajouter un message de log
        /// </summary>
        private void AddMsg(string msg, Color color, FontWeight fontWeight) {

            // The item and its timestamp are built on the calling thread, so the time shown is
            // when the message was logged, for example 14:05:09. Only the ListView change is
            // marshalled to the UI thread.
            var item = new DeviceLogListViewItem(color);
            item.Datetime = string.Format("{0:HH:mm:ss}", DateTime.Now);
            item.Message = msg;
            item.FontWeight = fontWeight;

            // faire l'action via le thread de l'interface utilisateur
            Dispatcher.Invoke(new Action(() => {
                // si la liste ne contient rien encore, Insert ne fonctionne pas
                if (listView.Items.Count == 0) listView.Items.Add(item);
                else listView.Items.Insert(0, item);
                // The newest message goes on top, and scrolling to it keeps the latest visible.
                listView.ScrollIntoView(item);
            }));
        }
        #endregion

        #region Méthodes publiques

        public object Invoke(Delegate method, params object[] args) {
            return Dispatcher.Invoke(method, args);
        }

        public void AddLogMessage(string message, LogMsgType eType) {
            Color color;
            FontWeight fontWeight;

            switch (eType) {
                case LogMsgType.Success: // noir gras
                    color = Colors.Black;
                    fontWeight = FontWeights.Bold;
                    break;
                case LogMsgType.Warning: // orange
                    color = Colors.DarkOrange;
                    fontWeight = FontWeights.Regular;
                    break;
                case LogMsgType.Error: // rouge
                    color = Colors.Red;
                    fontWeight = FontWeights.Regular;
                    break;
                case LogMsgType.OperationSucces: // vert
                    color = Colors.Green;
                    fontWeight = FontWeights.Regular;
                    break;
                default: // noir
                    color = Colors.Black;
                    fontWeight = FontWeights.Regular;
                    break;
            }
            AddMsg(message, color, fontWeight);
        }

        public void AddLogError(Exception excep) {
            // Each message is inserted at the top, so the outer message, added last, shows above
            // its indented inner message. Only one level of inner exception is logged.
            if (excep.InnerException != null)
                AddLogMessage("    > " + excep.InnerException.Message, LogMsgType.Error);
            AddLogMessage(excep.Message, LogMsgType.Error);
        }

        public void ClearLog() {
            // Unlike AddMsg this is not marshalled, so it must be called on the UI thread.
            listView.Items.Clear();
        }
        #endregion

    }
}
