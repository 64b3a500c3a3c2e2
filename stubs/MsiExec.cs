// Stand-in for Windows Installer's MsiExec.exe, run by the MsiExec.exe script beside it. It knows
// one command, "/x {ProductCode}" (quiet options such as /Qn are taken and ignored): it deletes the
// product's InstallLocation folder and its Uninstall entry, as removing an MSI product does.
using System;
using System.IO;
using Microsoft.Win32;

static class MsiExec
{
    const string Uninstall = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\";

    static int Main(string[] args)
    {
        int x = Array.FindIndex(args, a => a.Equals("/x", StringComparison.OrdinalIgnoreCase));
        if (x < 0 || x + 1 >= args.Length)
        {
            Console.Error.WriteLine("usage: MsiExec.exe /x {ProductCode} [/Qn]");
            return 1639;
        }

        string productCode = args[x + 1];
        string location;
        using (RegistryKey entry = Registry.LocalMachine.OpenSubKey(Uninstall + productCode))
        {
            if (entry == null)
            {
                Console.Error.WriteLine("Unknown product: " + productCode);
                return 1605;
            }
            location = entry.GetValue("InstallLocation") as string;
        }

        if (!string.IsNullOrEmpty(location) && Directory.Exists(location))
        {
            Directory.Delete(location, true);
        }
        Registry.LocalMachine.DeleteSubKeyTree(Uninstall + productCode);
        return 0;
    }
}
