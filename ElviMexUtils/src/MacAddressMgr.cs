/*
 * Queries WMI network adapter configurations and keeps only the IP-enabled ones, mapping each
 * adapter caption to its MAC address; the single-device lookup rebuilds that whole map on every
 * call.
 */
using System.Management;
using System.Collections.Generic;

namespace ElviMex.Utils
{
	public class MacAddressMgr
	{
		static ManagementClass MANAGEMENT_CLASS = new ManagementClass("Win32_NetworkAdapterConfiguration");

		public static Dictionary<string, string> GetAllMacAddressByDeviceName()
		{
			Dictionary<string, string> mac_adress_list = new Dictionary<string,string>();

			ManagementObjectCollection objects = MANAGEMENT_CLASS.GetInstances();
			foreach (ManagementObject obj in objects)
			{
				if ((bool)obj["IPEnabled"])
				{
					// Dictionary.Add throws ArgumentException if two IP-enabled adapters report
					// the same caption.
					mac_adress_list.Add(obj["Caption"].ToString(), obj["MacAddress"].ToString());
				}
			}
			return mac_adress_list;
		}

		public static string GetMacAddress(string device)
		{
			Dictionary<string, string> list = GetAllMacAddressByDeviceName();
			if (list.ContainsKey(device))
			{
				return list[device];
			}
			else
			{
				return string.Empty;
			}
		}
	}
}
