/*
 * Extends IPanel with calls to open a SPROG serial port, switch it by port name, and close it.
 */
namespace LibDccUI
{
    public interface IPanelSprog : IPanel
    {
        void OpenSprogSerialPort();

        void ChangeSprogSerialPort(string portName);

        void CloseSprogSerialPort();
    }
}
