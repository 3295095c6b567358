using BrireNex.Sprog;
using LibDccDomain;

namespace DccCenter
{
    /// <summary>
    /// Interface pour les tâches programmées depuis le panel de séquencer
    /// </summary>
    public interface IPerformTaskContext
    {
        /// <summary>
        /// Polled by tasks so a running sequence can be stopped.
        /// </summary>
        bool SequenceThreadStop { get; }

        /// <summary>
        /// Set by a task, such as a GoTo, to choose the next task run.
        /// </summary>
        int SequenceNextTaskNumber { set; }

        int SequenceTaskMaxNumber { get; }

        int SequenceSprogAddress { get; }

        /// <summary>
        /// Applique l'adresse de la tache valide courante, et renvoie l'adresse à utiliser
        /// </summary>
        /// <param name="iAddress"></param>
        /// <returns></returns>
        long ApplySprogAddress(int iAddress);

        /// <summary>
        /// Sprog utilisé par le séquenceur
        /// </summary>
        SprogDevice SprogDeviceUsed { get; }

        SpeedSteps CurrentSpeedStepsUsed { get; }
    }
}
