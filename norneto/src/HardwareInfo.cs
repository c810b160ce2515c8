/*
 * Reads this machine's processor id and hard disk serial number through WMI; the registration
 * check encrypts the one with the other.
 */
using System.Management;

namespace norneto
{
	public class HardwareInfo
	{
		public string GetCpuID()
		{
			return Property("Win32_Processor", "ProcessorId");
		}

		public string GetHardDiskID()
		{
			return Property("Win32_DiskDrive", "SerialNumber");
		}

		/// <summary>
		/// The first value of the property among the class's instances, "" when none has it.
		/// </summary>
		private static string Property(string wmiClass, string name)
		{
			ManagementClass mc = new ManagementClass(wmiClass);
			foreach (ManagementObject mo in mc.GetInstances())
			{
				object value = mo[name];
				if (value != null && value.ToString().Trim().Length > 0)
					return value.ToString().Trim();
			}
			return "";
		}
	}
}
