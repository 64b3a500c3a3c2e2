// Stand-in for the PC-Taldelio-EO V2.01.26 setup, which on Windows is the product's MSI package in a
// setup program. Built into src/Software/PC-Taldelio-EO.exe, where the installer's build embeds it.
// Quiet (/quiet) or interactive (no arguments), it installs as that MSI would: the program,
// carried here as the resource PC-Taldelio-EO.exe, goes into the folder MainForm computes, and an
// Uninstall entry is registered under the product code.
using System;
using System.IO;
using Microsoft.Win32;

static class Setup
{
    const string ProductCode = "{6A0E2F4C-1D5B-4C7E-9F20-2B0126D0E0C5}";
    const string Product = "PC-Taldelio-EO V2.01.26";

    static int Main(string[] args)
    {
        if (args.Length > 1 || (args.Length == 1 && args[0] != "/quiet"))
        {
            Console.Error.WriteLine("usage: PC-Taldelio-EO.exe [/quiet]");
            return 1639;
        }
        try
        {
            string folder = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86) +
                "\\Taldelio-EO\\" + Product;
            Directory.CreateDirectory(folder);
            using (Stream program = typeof(Setup).Assembly.GetManifestResourceStream("PC-Taldelio-EO.exe"))
            using (FileStream file = File.Create(folder + "\\PC-Taldelio-EO.exe"))
            {
                program.CopyTo(file);
            }
            using (RegistryKey entry = Registry.LocalMachine.CreateSubKey(
                @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\" + ProductCode))
            {
                entry.SetValue("DisplayName", Product);
                entry.SetValue("UninstallString", "MsiExec.exe /X" + ProductCode);
                entry.SetValue("InstallLocation", folder);
            }
            return 0;
        }
        catch (Exception ex)
        {
            Console.Error.WriteLine("Setup failed: " + ex.Message);
            return 1603;
        }
    }
}
