using System.Windows.Controls;

namespace DccCenter.Domain
{
    /// <summary>
    /// Informations échangées lors du drag and drop dans la grille des valid tasks
    /// </summary>
    public class ValidTaskDragDropInfo
    {
        public ValidTask ValidTask { get; private set; }

        public ValidTaskDragDropInfo(ValidTask validTask)
        {
            ValidTask = validTask;
        }
    }
}
