using System.Collections.Generic;

namespace ElviMex.Utils
{
	public enum TreeViewReportStatus
	{
		Normal,
		Selected,
		Warning,
		Error,
		Critical,
		WARNING = Warning,
		ERROR = Error
	}

	/// <summary>
	/// Une entrée de rapport affichée dans un arbre : un titre, son état et ses lignes de détail
	/// </summary>
	public class TreeViewReportStructure
	{
		public TreeViewReportStructure()
			: this("", TreeViewReportStatus.Normal)
		{
		}

		public TreeViewReportStructure(string title, TreeViewReportStatus status, params string[] details)
		{
			Title = title;
			Status = status;
			Details = new List<string>(details);
		}

		public string Title { get; set; }

		public TreeViewReportStatus Status { get; set; }

		public List<string> Details { get; set; }
	}
}
