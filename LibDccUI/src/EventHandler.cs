/*
 * Declares the handler signature for a dropped loco file, carried in DropLocoFileEventArgs.
 */
using LibDccDomain;

namespace LibDccUI
{
    public delegate void DropLocoFileEventHandler(object sender, DropLocoFileEventArgs e);
}
