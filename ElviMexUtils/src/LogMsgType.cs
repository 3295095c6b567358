namespace ElviMex.Utils
{
	public enum LogMsgType
	{
		LOG_COMMAND,
		LOG_WARNING,
		LOG_ERROR,
		LOG_INFO,
		// DccCenter's log (DeviceLogListView colours Success, Warning, Error, OperationSucces; the others show plain)
		Default,
		Normal,
		Information,
		Success,
		OperationSucces,
		Good,
		Alert,
		Warning,
		Error,
		Fatal
	}
}
