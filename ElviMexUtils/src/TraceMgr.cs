/*
 * Appends timestamped, severity-tagged lines to a text log file and derives from
 * Singleton<TraceMgr>. Initialization, or the LogFilePath setter, must supply the path first;
 * while it is null every write fails into the error handler. Each write opens the file in append
 * mode and closes it again, so no handle stays open between calls. Write failures are not thrown:
 * they are stored as the last error message, shown in a message box if enabled, and reported as a
 * false return.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

/***********************************
 * Classe singleton qui permet de logguer des erreurs
***********************************/

namespace ElviMex.Utils
{	
	public enum TraceType  //Déclare l'énumération de niveaux d'erreur
	{
		/// <summary>
		/// Values run from 0 to 3 in declaration order; FormatTraceType maps any other cast value
		/// to UNKNOWN TRACE TYPE.
		/// </summary>
		Info = 0,
		Warning,
		Error,
		Err_Fatal
	};

	public class TraceMgr : Singleton<TraceMgr>
	{
		private const string STR_LOG_FILE_NAME = "LogFile.txt";
		private const string MSG_BOX_ERR_TITLE = "Erreur interne dans le Trace Manager";

#region Variables membres
		private string _strLogFilePath;
		private bool   _bShowErrMsg;
		private string _strLastErrMsg;
#endregion

#region Accesseurs / Mutateurs
		public string LogFilePath
		{
			get { return _strLogFilePath; }
			set { _strLogFilePath = value; }
		}

		public bool ShowErrorMessageBox
		{
			get { return _bShowErrMsg; }
			set { _bShowErrMsg = value; }
		}

		public string LastErrorMessage
		{
			get { return _strLastErrMsg; }
		}
#endregion

		public TraceMgr()
		{
			_bShowErrMsg = false;
		}

#region Fonctions privées
		/// <summary>
		/// Each exception caught while writing the log ends up here, so LastErrorMessage holds only
		/// the most recent failure.
		/// </summary>
		private void ManageErrorMessage(string strErrMsg)
		{
			_strLastErrMsg = strErrMsg;
			if (_bShowErrMsg)
			{
				MessageBox.Show(strErrMsg, MSG_BOX_ERR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}

		private bool AppendMessageToLogFile(string strMsg)
		{
			try
			{
				// The true argument appends instead of overwriting and creates the file if it is
				// absent; the using block closes the writer even when WriteLine throws.
				using (StreamWriter sw = new StreamWriter(_strLogFilePath, true))
				{
					sw.WriteLine(strMsg);
				}
				return true;
			}
			catch (Exception ex)
			{
				ManageErrorMessage(ex.Message);
				return false;
			}
		}

		private string FormatTraceType(TraceType eType)
		{
			string strType;
			switch (eType)
			{
				case TraceType.Info:
					strType = "INFO";
					break;
				case TraceType.Warning:
					strType = "WARNING";
					break;
				case TraceType.Error:
					strType = "ERROR";
					break;
				case TraceType.Err_Fatal:
					strType = "FATAL ERROR";
					break;
				default:
					strType = "UNKNOWN TRACE TYPE";
					break;
			}
			return strType;
		}
#endregion

		public void Initialization(string strExeFolder, bool bShowErrMsg)
		{
			Initialization(strExeFolder, STR_LOG_FILE_NAME, bShowErrMsg);
		}

		public void Initialization(string strExeFolder, string strLogFileName, bool bShowErrMsg)
		{
			_strLogFilePath = strExeFolder + "\\" + strLogFileName;
			_bShowErrMsg    = bShowErrMsg;
		}

		public bool Add(TraceType eType, string strMsg)
		{
			// Builds the day/month/year hour:minute:second timestamp, then " - ", the tag and the
			// message, so a Warning gives "<timestamp> - WARNING - msg".
			string strLine = string.Format("{0:dd/MM/yyyy HH:mm:ss}", DateTime.Now) + " - " + FormatTraceType(eType) + " - " + strMsg;
			return AppendMessageToLogFile(strLine);
		}

		public bool AddWithStackTrace(TraceType eType, string strMsg)
		{
			//Méthode appelante
			StackFrame frame = new StackTrace().GetFrame(1);
			// Frame 0 is this method, so frame 1 is its caller, whose declaring type and method
			// name are appended to the message.
			string strFullMsg = string.Format("{0} - {1}.{2}", strMsg, frame.GetMethod().DeclaringType.FullName, frame.GetMethod().Name);
			return Add(eType, strFullMsg);
		}

		public bool AddWithStackTrace(TraceType eType, Exception excep)
		{
			string strFullMsg = string.Format("{0} - {1}", excep.Message, excep.StackTrace);
			return Add(eType, strFullMsg);
		}

		public bool AddStartMessage()
		{
			bool bRes = true;
			// The &= on bool does not short-circuit, so every later write still runs after one
			// fails, and the result is false if any of them failed.
			bRes &= AppendMessageToLogFile("");
			bRes &= AppendMessageToLogFile("======================================================================================================");
			bRes &= Add(TraceType.Info, "START APPLICATION : Let's go !");
			bRes &= AppendMessageToLogFile("======================================================================================================");
			return bRes;
		}

		public bool AddCloseMessage()
		{
			bool bRes = true;
			bRes &= Add(TraceType.Info, "APPLICATION CLOSED");
			bRes &= AppendMessageToLogFile("------------------------------------------------------------------------------------------------------");
			return bRes;
		}
	}
}
