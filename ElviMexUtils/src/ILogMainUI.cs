/*
 * Main window log: adds messages or exceptions, clears, and runs delegates through Invoke.
 */
using System;

namespace ElviMex.Utils
{
	public interface ILogMainUI
	{
		void AddLogMessage(string message, LogMsgType eType);
		void AddLogError(Exception excep);
		void ClearLog();
		object Invoke(Delegate method, params object[] args);
	}
}
