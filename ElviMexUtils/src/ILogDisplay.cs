/*
 * Shows log messages by type, error messages with details, and clears.
 */
namespace ElviMex.Utils
{
	public interface ILogDisplay
	{
		void LogAddErrMsg(string message, string errorDetails);
		void LogAddMsg(string message, LogMsgType eType);
		void LogReset();
	}
}
