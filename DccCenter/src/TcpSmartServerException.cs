/*
 * Exception that carries only a message, used when a received command name is not recognized.
 */
using System;

namespace DccCenter
{
  public class TcpSmartServerException : Exception
  {
    public TcpSmartServerException(string msg)
      : base(msg)
    {
    }
  }
}
