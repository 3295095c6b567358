namespace DccCenter
{
    /// <summary>
    /// Statuts possible d'une tâche dans le panel de validation du réseau
    /// </summary>
    public enum ValidationTaskControlStatus
    {
        /// <summary>
        /// Tâche pas encore réalisée
        /// </summary>
        NotDone,
        
        /// <summary>
        /// Tâche en cours de réalisation
        /// </summary>
        Running,
        
        /// <summary>
        /// Tâche réalisée sans problème
        /// </summary>
        Done,
        
        /// <summary>
        /// Tâche réalisée in-correctement
        /// </summary>
        Error
    }
}
