/*
 * Defines the handler signature for events that carry a JmriVariableControlEventArgs payload
 * together with their sender.
 */
namespace DccCenter
{
    public delegate void JmriVariableControlHandler(object sender, JmriVariableControlEventArgs e);
}
