using ElviMex.Utils;
using System;
using System.Windows.Input;

namespace DccCenter
{
    /// <summary>
    /// Interface vers les fonctions communes de manipulation de l'UI
    /// </summary>
    public interface IMainUI
    {
        /// <summary>
        /// Navigation vers un panel
        /// </summary>
        /// <param name="panelType">Type du panel, exemple  typof(PanelXXX)</param>
        void NavigateToPanel(Type panelType);

        /// <summary>
        /// Affiche un message en info popup
        /// </summary>
        /// <param name="message">Message à afficher</param>
        void DisplayPopupMessage(PopupMessageType type, string message);

        /// <summary>
        /// Cache le message d'info popup
        /// </summary>
        void HidePopupMessage();

        /// <summary>
        /// Affiche un message en log pour l'utilisateur
        /// </summary>
        /// <param name="message">Message à afficher</param>
        /// <param name="type">Criticité du message</param>
        void DisplayMainLogMessage(string message, LogMsgType type);

        /// <summary>
        /// Event déclenchée à chaque pression sur une touche, peu importe le panel ouvert.
        /// Sert le plus souvent à gérer des raccourcis clavier
        /// </summary>
        event EventHandler<KeyEventArgs> MainPreviewKeyDown;
    }
}
