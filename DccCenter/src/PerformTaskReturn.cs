/*
 * Immutable result of a task run, holding a success flag and an error message. The helper turns a
 * SPROG status code into a result: 0 means success, and any other code gets its text from the
 * device.
 */
using BrireNex.Sprog;

namespace DccCenter
{
  public class PerformTaskReturn
  {
    private bool _bSuccess;
    private string _strErrMsg;

    public PerformTaskReturn(bool bSuccess, string errMsg)
    {
      _bSuccess = bSuccess;
      _strErrMsg = errMsg;
    }

    public bool Success
    {
      get{ return _bSuccess;}
    }

    public string ErrorMessage
    {
      get { return _strErrMsg; }
    }

    // Statics methods
    public static PerformTaskReturn CreateFromSprogTask(SprogDevice sprog, long lReturn)
    {
      if(lReturn == 0)
        return new PerformTaskReturn(true, "");
      else
        return new PerformTaskReturn(false, sprog.GetErrMsgFor(lReturn));
    }


  }
}
