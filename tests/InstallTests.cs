/*
 * End-to-end install tests: each runs the start script in a child shell, then checks the Uninstall
 * entries, the installed program's log and the extraction folder. The static constructor points
 * the registry at a fresh temporary folder before any registry call. xUnit builds a new instance
 * for each test, and the instance constructor empties the Uninstall key and deletes /Taldelio-EO,
 * so each test sees only the entries it registers. The extractor test calls the extractor in this
 * process instead.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using Microsoft.Win32;
using PC_TaldelioInstaller.Model;
using Xunit;

/// <summary>
/// Runs the installer as the README's start command does, with the stand-ins and a registry of
/// these tests' own, each run from a known Uninstall key.
/// </summary>
public class InstallTests
{
    private const string UninstallKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\";
    private const string InstallFolder = "/Taldelio-EO/PC-Taldelio-EO V2.01.26";
    private const string OldFolder = "/Taldelio-EO/PC-Taldelio-EO V2.00.10";
    private const string Running = "PC-Taldelio-EO V2.01.26 is running";
    /// <summary>
    /// The fresh-install and extractor tests both expect this folder to be gone once they finish.
    /// </summary>
    private static readonly string ExtractFolder = Path.Combine(
        Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Taldelio-EO_Installer");

    static InstallTests()
    {
        // Mono reads it once, at this process's first registry call; the installer runs inherit it.
        string registry = Path.Combine(Path.GetTempPath(), "PC_TaldelioInstaller.Tests.registry");
        // Removing the last run's registry folder keeps old entries out, and it has to happen
        // before the first registry call reads the variable.
        if (Directory.Exists(registry))
        {
            Directory.Delete(registry, true);
        }
        Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", registry);
    }

    public InstallTests()
    {
        // CreateSubKey opens the key or creates it, so on an empty registry this never yields
        // null.
        using (RegistryKey uninstall = Registry.LocalMachine.CreateSubKey(UninstallKey))
        {
            foreach (string name in uninstall.GetSubKeyNames())
            {
                uninstall.DeleteSubKeyTree(name);
            }
        }
        // Every install folder used here, old or new, lies under this root, so deleting it resets
        // the file side.
        if (Directory.Exists("/Taldelio-EO"))
        {
            Directory.Delete("/Taldelio-EO", true);
        }
    }

    [Fact]
    public void FreshInstallRegistersStartsTheProgramCleansUpAndCloses()
    {
        RunInstaller();

        // Exactly one entry is expected, the one the setup registers under its own product code.
        Assert.Equal(new[] { "PC-Taldelio-EO V2.01.26" }, DisplayNames());
        Assert.Contains(Running, ProgramLog());
        Assert.False(Directory.Exists(ExtractFolder));
    }

    [Fact]
    public void UpgradeRemovesTheMsiInstalledVersionFirst()
    {
        Directory.CreateDirectory(OldFolder);
        // An MsiExec uninstall string together with an InstallLocation is the case whose folder
        // and entry the test expects to be removed before the new install.
        Register("{0D1E2F30-4A5B-4C6D-8E7F-200A10B0C0D0}", "PC-Taldelio-EO V2.00.10",
            "MsiExec.exe /X{0D1E2F30-4A5B-4C6D-8E7F-200A10B0C0D0}", OldFolder);

        RunInstaller();

        Assert.Equal(new[] { "PC-Taldelio-EO V2.01.26" }, DisplayNames());
        Assert.False(Directory.Exists(OldFolder));
        Assert.Contains(Running, ProgramLog());
    }

    [Fact]
    public void OldVersionWithoutMsiUninstallFallsBackToTheInteractiveSetup()
    {
        // Without an MsiExec uninstall string or an InstallLocation, the test expects the old
        // entry to stay and the new one to be added beside it.
        Register("PC-Taldelio-EO V1.9", "PC-Taldelio-EO V1.9", @"C:\Program Files\Taldelio-EO\unins000.exe", null);

        RunInstaller();

        // Sorting first means the check does not depend on the order GetSubKeyNames returns.
        Assert.Equal(new[] { "PC-Taldelio-EO V1.9", "PC-Taldelio-EO V2.01.26" }, DisplayNames().OrderBy(n => n));
        Assert.Contains(Running, ProgramLog());
    }

    [Fact]
    public void ExtractorWritesOnlyTheRequestedProductsSetupAndCleansUp()
    {
        var extractor = new EmbeddedResourceExtractor();

        // With false the setup lands in Installers under ExtractFolder, byte-identical to the file
        // built into src/Software.
        string path = extractor.ExtractPCTaldelioInstaller(false);

        Assert.Equal(Path.Combine(ExtractFolder, "Installers", "PC-Taldelio-EO.exe"), path);
        Assert.Equal(File.ReadAllBytes(RepoPath("src/Software/PC-Taldelio-EO.exe")), File.ReadAllBytes(path));
        // Only the PC-Taldelio-EO setup is embedded: PC-Premier's names are tried, and none other.
        var error = Assert.Throws<FileNotFoundException>(() => extractor.ExtractPCTaldelioInstaller(true));
        // The message lists every name tried, in order, so changing the naming scheme or the order
        // fails here.
        Assert.Equal("Embedded resource not found. Tried: PC_TaldelioInstaller.Software.PC-Premier.exe, " +
            "PC_TaldelioInstaller.Software.PC_Premier.exe", error.Message);
        // Cleanup must remove the whole extraction folder, not just the extracted file.
        extractor.Cleanup();
        Assert.False(Directory.Exists(ExtractFolder));
    }

    private static void Register(string productCode, string displayName, string uninstallString, string location)
    {
        using (RegistryKey entry = Registry.LocalMachine.CreateSubKey(UninstallKey + productCode))
        {
            entry.SetValue("DisplayName", displayName);
            entry.SetValue("UninstallString", uninstallString);
            // A null location leaves InstallLocation unset, as the V1.9 entry needs.
            if (location != null)
            {
                entry.SetValue("InstallLocation", location);
            }
        }
    }

    private static string[] DisplayNames()
    {
        using (RegistryKey uninstall = Registry.LocalMachine.OpenSubKey(UninstallKey))
        {
            // Yields one DisplayName per subkey, or null for a subkey without one.
            return uninstall.GetSubKeyNames().Select(name =>
            {
                using (RegistryKey entry = uninstall.OpenSubKey(name))
                {
                    return (string)entry.GetValue("DisplayName");
                }
            }).ToArray();
        }
    }

    private static void RunInstaller()
    {
        // The path is quoted so a repository path with spaces stays one argument; the child
        // inherits this process's environment, including the registry path set in the static
        // constructor.
        using (Process installer = Process.Start(new ProcessStartInfo("sh", "\"" + RepoPath("start.sh") + "\"")
        {
            UseShellExecute = false
        }))
        {
            // 180000 ms is three minutes; a hung installer is killed so the test run itself does
            // not hang.
            if (!installer.WaitForExit(180000))
            {
                installer.Kill();
                Assert.Fail("The installer did not close.");
            }
            // Every scenario, upgrade and fallback included, must end with exit code 0.
            Assert.Equal(0, installer.ExitCode);
        }
    }

    /// <summary>The installed program stand-in writes its log just after the installer closes.</summary>
    private static string ProgramLog()
    {
        string log = InstallFolder + "/PC-Taldelio-EO.log";
        // Polls up to 100 times at 100 ms, about ten seconds; a log still missing then yields an
        // empty string, so Assert.Contains fails with a readable message instead of an exception.
        for (int i = 0; i < 100 && !File.Exists(log); i++)
        {
            Thread.Sleep(100);
        }
        return File.Exists(log) ? File.ReadAllText(log) : "";
    }

    private static string RepoPath(string path, [CallerFilePath] string thisFile = "")
    {
        // CallerFilePath is filled in at compile time with this source file's path, so the
        // repository root is found wherever the tests run from.
        return Path.Combine(Path.GetDirectoryName(thisFile), "..", path);
    }
}
