using System.Collections.Generic;

namespace DccCenter
{
    /// <summary>
    /// Contract for controls that edit a validation task's parameters and can return to their
    /// initial state.
    /// </summary>
    public interface IValidationTaskParamControl
    {
        #region Proprietes
        /// <summary>
        /// Les paramètres du le controle parent de la tâche
        /// </summary>
        List<object> TaskParams
        {
            get;
            set;
        }
        #endregion

        #region Methodes
        /// <summary>
        /// Remet le control dans son état initial
        /// </summary>
        void ResetControl();
        #endregion
    }
}
