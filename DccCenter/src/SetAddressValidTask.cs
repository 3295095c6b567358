/*
 * Task that sets the decoder address used by the sequence. Its single int parameter, default 1, is
 * passed to the context's ApplySprogAddress, and PerformTaskReturn.CreateFromSprogTask maps the
 * returned status code, with 0 meaning success.
 */
using System.Windows.Media;
using LibDccDomain;
using DccCenter;

namespace DccCenter
{
  public class SetAddressValidTask : ValidTask
  {
    public SetAddressValidTask()
    {
      _strTaskName = App.Tr("validTaskParamSetAddress");
      _listTaskParams.Add(1);
    }

    public override string TaskName
    {
      get
      {
        // Address 3 shows as the base name plus " 3".
        return base.TaskName + " " + ParamAddress.ToString();
      }
    }

    public override ImageSource TaskImage
    {
      get
      {
        return CreateImageWithResource("Controls/btnMainAddressTag.png");
      }
    }

    public override PerformTaskReturn PerformTask(IPerformTaskContext context)
    {
      return PerformTaskReturn.CreateFromSprogTask(context.SprogDeviceUsed, context.ApplySprogAddress(ParamAddress));
    }

    public int ParamAddress
    {
      get
      {
        return (int)_listTaskParams[0];
      }
      set
      {
        _listTaskParams[0] = value;
      }
    }
  }
}
