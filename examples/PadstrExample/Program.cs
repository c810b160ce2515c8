// Calls Padstr as the display program's registration check does: the machine code is the
// processor id encrypted with the hard disk's serial number.
using System;
using CustomValidation;

class Program
{
    static void Main(string[] args)
    {
        string cpuId = args.Length > 0 ? args[0] : "BFEBFBFF000906EA";
        string diskId = args.Length > 1 ? args[1] : "WD-WCC6Y5KXXL0T";
        Padstr p = new Padstr();
        Console.WriteLine("MD5Encrypt(\"" + cpuId + "\", \"" + diskId + "\") = " + p.MD5Encrypt(cpuId, diskId));
    }
}
