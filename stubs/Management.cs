/*
 * Stand-in for System.Management (WMI), which Mono does not implement: only the members that
 * HardwareInfo calls, answering from this machine. Win32_Processor.ProcessorId is built from
 * /proc/cpuinfo as Windows builds it from CPUID leaf 1 (feature flags EDX, then signature EAX);
 * Win32_DiskDrive has one instance per block device with a device behind it, SerialNumber from
 * /sys/block. Compiled into the program only where the OS is not Windows.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace System.Management
{
	internal class ManagementObject
	{
		private readonly Dictionary<string, object> properties = new Dictionary<string, object>();

		public object this[string propertyName]
		{
			get { object value; return properties.TryGetValue(propertyName, out value) ? value : null; }
			internal set { properties[propertyName] = value; }
		}
	}

	internal class ManagementObjectCollection : IEnumerable
	{
		internal readonly List<ManagementObject> Items = new List<ManagementObject>();

		public IEnumerator GetEnumerator()
		{
			return Items.GetEnumerator();
		}
	}

	internal class ManagementClass
	{
		// CPUID leaf 1 EDX bits in order, as /proc/cpuinfo names them.
		private static readonly string[] EdxFlags = { "fpu", "vme", "de", "pse", "tsc", "msr", "pae", "mce", "cx8", "apic", "",
			"sep", "mtrr", "pge", "mca", "cmov", "pat", "pse36", "pn", "clflush", "", "dts", "acpi", "mmx", "fxsr", "sse", "sse2",
			"ss", "ht", "tm", "ia64", "pbe" };

		private readonly string path;

		public ManagementClass(string path)
		{
			this.path = path;
		}

		public ManagementObjectCollection GetInstances()
		{
			ManagementObjectCollection instances = new ManagementObjectCollection();
			if (string.Compare(path, "Win32_Processor", true) == 0)
				instances.Items.Add(Processor());
			else if (string.Compare(path, "Win32_DiskDrive", true) == 0)
			{
				string[] devices = Directory.Exists("/sys/block") ? Directory.GetDirectories("/sys/block") : new string[0];
				Array.Sort(devices);
				foreach (string device in devices)
				{
					if (!Directory.Exists(Path.Combine(device, "device")))
						continue;
					ManagementObject disk = new ManagementObject();
					disk["DeviceID"] = Path.GetFileName(device);
					disk["SerialNumber"] = FirstLine(Path.Combine(device, "serial")) ?? FirstLine(Path.Combine(device, "device/serial"));
					instances.Items.Add(disk);
				}
			}
			return instances;
		}

		private static ManagementObject Processor()
		{
			Dictionary<string, string> info = new Dictionary<string, string>();
			foreach (string line in File.ReadAllLines("/proc/cpuinfo"))
			{
				int colon = line.IndexOf(':');
				if (line.Trim().Length == 0)
					break;
				if (colon > 0)
					info[line.Substring(0, colon).Trim()] = line.Substring(colon + 1).Trim();
			}
			List<string> flags = new List<string>(Value(info, "flags").Split(' '));
			uint edx = 0;
			for (int bit = 0; bit < EdxFlags.Length; bit++)
				if (EdxFlags[bit].Length > 0 && flags.Contains(EdxFlags[bit]))
					edx |= 1u << bit;
			int family, model, stepping;
			int.TryParse(Value(info, "cpu family"), out family);
			int.TryParse(Value(info, "model"), out model);
			int.TryParse(Value(info, "stepping"), out stepping);
			int eax = stepping | (model & 0xF) << 4 | Math.Min(family, 15) << 8 | (model >> 4) << 16 | Math.Max(family - 15, 0) << 20;
			ManagementObject cpu = new ManagementObject();
			cpu["ProcessorId"] = edx.ToString("X8") + eax.ToString("X8");
			return cpu;
		}

		private static string Value(Dictionary<string, string> info, string key)
		{
			string value;
			return info.TryGetValue(key, out value) ? value : "";
		}

		private static string FirstLine(string file)
		{
			if (!File.Exists(file))
				return null;
			string text = File.ReadAllText(file).Trim();
			return text.Length > 0 ? text : null;
		}
	}
}
