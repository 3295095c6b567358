using System.Collections.Generic;

namespace DccCenter
{
    /// <summary>
    /// Interface des contrôles de paramètres de tâches valides
    /// </summary>
    public interface ITaskParamControl
    {
        void ResetControl();

        /// <summary>
        /// The param list is opaque here; each control defines its own entries and order.
        /// </summary>
        List<object> TaskParams { get; set; }
    }
}
