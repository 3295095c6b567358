/*
 * Shows device exchange messages in a two-column list view of time and text, with the newest entry
 * at the top. Each LogAddMsg call maps the message type to a colour and font style, and AddMsg
 * builds the row. LogReset empties the view and rebuilds its columns, and the constructor calls it
 * so the columns exist before the first message.
 */
using System;
using System.Windows.Forms;
using ElviMex.Utils;
using System.Drawing;
using ElviMex.MyControls;

namespace LibDccUI
{
	/// <summary>
	/// Log display des échanges avec le périphérique
	/// </summary>
	public class DeviceLogListView : ListView, ILogDisplay
	{
		#region Constantes
		private const int	WIDTH_TIME = 100;
		private const string LOG_TAB	= "    > ";
		#endregion

		#region Constructeur
		public DeviceLogListView()
		{
			LogReset();
			ShowItemToolTips = true;
		}
		#endregion

		#region Implementation
		private void AddMsg(string message, Color foreColor, FontStyle fontStyle )
		{
			ListViewItem	item = new ListViewItem( string.Format("{0:HH:mm:ss}",DateTime.Now) );
			item.ForeColor = foreColor;
			// Each row gets its own Font built from the control's font with the chosen style, so a
			// bold command row does not change the other rows.
			item.Font = new Font(Font, fontStyle);
			item.SubItems.Add(message);
			// Inserting at index 0 keeps the most recent message first.
			if (Items.Count == 0)
				Items.Add(item);
			else
				Items.Insert(0, item );
			// The tooltip holds the full text, because the second column can cut off long
			// messages.
			item.ToolTipText = message;
		}
		#endregion

		#region ILogDisplay Membres
		public void LogAddErrMsg(string message, string errorDetails)
		{
			// The details are logged before the message, so with newest-first order the message
			// ends up just above its indented details line.
			if (errorDetails != null)
				LogAddMsg(LOG_TAB + errorDetails, LogMsgType.LOG_ERROR);
			LogAddMsg(message, LogMsgType.LOG_ERROR);
		}

		public void LogAddMsg( string message, LogMsgType eType)
		{
			Color	clrText;
			FontStyle fls;
			switch (eType)
			{
				case LogMsgType.LOG_COMMAND:
					clrText = Color.Black;
					fls = FontStyle.Bold; 
					break;
				case LogMsgType.LOG_WARNING:
					clrText = Color.DarkOrange;
					fls = FontStyle.Regular; 
					break;
				case LogMsgType.LOG_ERROR:
					clrText = Color.Red;
					fls = FontStyle.Regular;
					break;
				case LogMsgType.LOG_INFO:
					clrText = Color.Green;
					fls = FontStyle.Regular;
					break;
				default:
					clrText = Color.Black;
					fls = FontStyle.Regular;
					break;
			}
			AddMsg(message, clrText, fls);
		}

		public void LogReset()
		{
			// Clear also removes the columns, which is why both are added again here.
			Clear();
			View = View.Details;
			HeaderStyle = ColumnHeaderStyle.None;
			Columns.Add("Heure", WIDTH_TIME);
			// The event column fills the rest of the current width, e.g. a 400-pixel control gives
			// 400 - 100 - 30 = 270.
			Columns.Add("Evenement", Width - WIDTH_TIME - 30);
		}
		#endregion

	}
}
