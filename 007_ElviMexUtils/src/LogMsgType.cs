namespace ElviMex.Utils
{
	public enum LogMsgType
	{
		LOG_COMMAND,
		LOG_WARNING,
		LOG_ERROR,
		LOG_INFO
	}
}
