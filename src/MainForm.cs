/*
 * Runs the installer's whole flow on the UI thread. When the form is first activated it extracts
 * the bundled setup, tries to remove any registered copy through MsiExec, runs the setup quietly
 * and, if the registry then lists the product, launches it and closes. Progress is shown by
 * stepping the circular bar with Thread.Sleep and forcing repaints, and lastValueProgBar carries
 * the bar's position from one step to the next. If the quiet path fails, ManualInstallation runs
 * the same extracted file interactively. Product names, paths and colours live in fields that
 * SetRalvalinInstaller may overwrite before any of this runs.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using PC_TaldelioInstaller.Model;
using PC_TaldelioInstaller.Properties;
using Microsoft.Win32;

namespace PC_TaldelioInstaller
{
    public partial class MainForm : Form
    {
        #region DLL METHODS
        /// <summary>
        /// The two user32 imports are used only by MainForm_MouseDown, so the borderless window can
        /// be dragged.
        /// </summary>
        [DllImport("user32.DLL", EntryPoint = "SendMessage")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);

        [DllImport("user32.DLL", EntryPoint = "ReleaseCapture")]
        public static extern bool ReleaseCapture();

        /// <summary>
        /// Sending WM_NCLBUTTONDOWN with HT_CAPTION makes Windows treat a left press as a press on
        /// the window caption.
        /// </summary>
        public const int WM_NCLBUTTONDOWN = 0xA1;
        public const int HT_CAPTION = 0x2;
        #endregion DLL METHODS

        #region VARIABLES

        /// <summary>
        /// The first command-line element is the path the program was started with.
        /// </summary>
        private readonly string folderPath = Environment.GetCommandLineArgs()[0];
        private static readonly string version = "V2.01.26";

        /// <summary>
        /// With the default version this is the x86 Program Files folder plus
        /// "\Taldelio-EO\PC-Taldelio-EO V2.01.26", where StartSoftwareAfterInstallation looks for
        /// the executable.
        /// </summary>
        private string pathDirectory = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86) +
            "\\Taldelio-EO" + "\\PC-Taldelio-EO " + version;

        private string buttonName = "PC-Taldelio-EO" + "\n" + version;

        private string fileName = "\\\\PC-Taldelio-EO.exe";

        /// <summary>
        /// As a regular string literal this holds two backslashes before the name. It is appended
        /// directly to pathDirectory, so it supplies its own separator.
        /// </summary>
        private string exeFile = "\\\\PC-Taldelio-EO.exe";

        private string softwareName = "PC-Taldelio-EO";

        private string messageLabel = "PC-Taldelio-EO has been installed!";

        /// <summary>
        /// Bar position reached by the last animation step. Later loops start from it, so the bar
        /// moves on instead of jumping back.
        /// </summary>
        int lastValueProgBar = 0;
        /// <summary>
        /// Reset at the start of each UninstallProcess call and set true when no MSI command exists
        /// or the product is still listed after MsiExec exits.
        /// </summary>
        bool isUninstallationFail = false;

        // Resource extractor instance
        private readonly EmbeddedResourceExtractor resourceExtractor;
        /// <summary>
        /// Kept so ManualInstallation, also reachable with Ctrl+Shift+I, can rerun the extracted
        /// setup. It stays null until the first successful extraction.
        /// </summary>
        private string extractedInstallerPath = null;
        #endregion VARIABLES

        #region EVENTS

        /// <summary>
        /// SetRalvalinInstaller changes controls, so it must follow InitializeComponent.
        /// MainForm_Load then copies the buttonName it may have set onto the button.
        /// </summary>
        public MainForm()
        {
            InitializeComponent();
            resourceExtractor = new EmbeddedResourceExtractor();
            SetRalvalinInstaller(IsRalvalinInstaller());
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            // Clears the designer's placeholder text and its sample bar value of 57 before
            // anything is shown.
            progressLabel.Text = "";
            circularProgressBar.Text = "0 %";
            circularProgressBar.Value = 0;
            buttonInstallPCTaldelio.Text = buttonName;
            // Hooking Activated here means the blocking install starts only once the form is
            // active on screen, not while it is still loading.
            Activated += LaunchInstallation;
            // Also deletes the extracted files when the form closes after a failed install.
            FormClosed += (s, args) => resourceExtractor.Cleanup();
        }

        private void LaunchInstallation(object sender, EventArgs e)
        {
            // Activated fires every time the window regains focus, for example after a MessageBox
            // closes. Unsubscribing first makes the install run once.
            Activated -= LaunchInstallation;
            ButtonInstallPCTaldelio_Click(sender, e);
        }

        /// <summary>
        /// Extracts the installer from embedded resources
        /// </summary>
        private string ExtractPCTaldelioInstaller()
        {
            Debug.WriteLine("=== Extracting PC-Taldelio-EO installer ===");

            // The extractor returns null when writing the file fails, and the caller treats that
            // as an extraction error.
            string extractedPath = resourceExtractor.ExtractPCTaldelioInstaller(IsRalvalinInstaller());

            if (string.IsNullOrEmpty(extractedPath))
            {
                Debug.WriteLine("ERROR: Failed to extract PC-Taldelio-EO installer");
                return null;
            }

            Debug.WriteLine("✓ Installer extracted: " + extractedPath);
            return extractedPath;
        }

        /// <summary>
        /// Starts the extracted installer in quiet mode
        /// </summary>
        private Process StartQuietInstallFromEmbedded(string installerPath)
        {
            // Returns null without starting anything when the path is empty or the file is gone.
            // Callers judge success by the registry, not by this return value.
            if (string.IsNullOrEmpty(installerPath) || !File.Exists(installerPath))
            {
                Debug.WriteLine("ERROR: Installer not found at: " + installerPath);
                return null;
            }

            try
            {
                Debug.WriteLine("Starting quiet install: " + installerPath);

                Process p = new Process();
                p.StartInfo.FileName = installerPath;
                // "/quiet" with a hidden window asks the setup to install without UI. WaitForExit
                // then blocks the UI thread until it ends.
                p.StartInfo.Arguments = "/quiet";
                p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                p.Start();
                p.WaitForExit();

                Debug.WriteLine($"Installer exited with code: {p.ExitCode}");
                return p;
            }
            catch (Exception ex)
            {
                Debug.WriteLine("Error starting installer: " + ex.Message);
                return null;
            }
        }

        private void ButtonMinimized_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
        }

        private void ButtonClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Both branches end the same way: a quiet install, then launch on success or
        /// ManualInstallation when the product still isn't listed. The first branch adds an
        /// uninstall and a climb of the bar to 50 first.
        /// </summary>
        private void ButtonInstallPCTaldelio_Click(object sender, EventArgs e)
        {
            Debug.WriteLine("=== Extracting PC-Taldelio-EO installer ===");

            string embeddedInstallerPath = ExtractPCTaldelioInstaller();

            if (string.IsNullOrEmpty(embeddedInstallerPath))
            {
                MessageBox.Show("Failed to extract installer. Please contact support.",
                    "Installation Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

                UpdateProgressBar(0);
                return;
            }

            // Store for fallback ManualInstallation
            extractedInstallerPath = embeddedInstallerPath;

            Debug.WriteLine("Installer extracted to: " + embeddedInstallerPath);

            // Matching is by substring of DisplayName, so any listed entry containing softwareName
            // counts as installed.
            if (IsSoftwareInstalled(softwareName))
            {
                UninstallSoftware(softwareName);

                // UninstallSoftware leaves lastValueProgBar at about 31, so this climbs roughly 31
                // to 50 at 30 ms per step.
                for (int x = lastValueProgBar; x < 51; x++)
                {
                    UpdateProgressBar(x);
                    lastValueProgBar = x;
                    Thread.Sleep(30);
                }

                if (!IsSoftwareInstalled(softwareName))
                {
                    SetLabel(progressLabel, "Installation in progress...");
                    StartQuietInstallFromEmbedded(embeddedInstallerPath);

                    if (IsSoftwareInstalled(softwareName))
                    {
                        StartSoftwareAfterInstallation();
                    }
                    else
                    {
                        ManualInstallation();
                    }
                }
                else
                {
                    // The old copy is still registered after the uninstall attempt, so the quiet
                    // install is skipped.
                    ManualInstallation();
                }
            }
            else
            {
                SetLabel(progressLabel, "Installation in progress...");
                StartQuietInstallFromEmbedded(embeddedInstallerPath);

                if (IsSoftwareInstalled(softwareName))
                {
                    StartSoftwareAfterInstallation();
                }
                else
                {
                    ManualInstallation();
                }
            }
        }

        private static Process StartQuietInstall(string pathFile)
        {
            Process p = new Process();
            p.StartInfo.FileName = pathFile;
            p.StartInfo.Arguments = "/quiet";
            p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            p.Start();
            p.WaitForExit();
            return p;
        }

        /// <summary>
        /// Always returns false, so the constructor keeps the PC-Taldelio-EO texts, paths and
        /// colours.
        /// </summary>
        private bool IsRalvalinInstaller()
        {
            return false;
        }

        /// <summary>
        /// Must run before MainForm_Load, which copies buttonName onto the button, and before any
        /// install step reads softwareName, exeFile or pathDirectory.
        /// </summary>
        private void SetRalvalinInstaller(bool isRalvalin)
        {
            if (isRalvalin)
            {
                labelInstallerName.Text = "PC-Premier Installer";

                pictureLogo.Image = Resources.logo_Ralvalin;

                buttonName = "PC-Premier" + "\n" + version;
                exeFile = "\\\\PC-Premier.exe";
                softwareName = "PC-Premier";
                messageLabel = "PC-Premier has been installed!";
                fileName = "\\\\PC-Premier.exe";
                pathDirectory = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86) +
                   "\\Ralvalin Optics" + "\\PC-Premier " + version;
                buttonInstallPCTaldelio.ForeColor = Color.FromArgb(255, 255, 255);
                toolTip.SetToolTip(buttonInstallPCTaldelio, "Install PC-Premier software");

                SetRalvalinBackColors();
            }
            else
            {
                labelInstallerName.Text = "PC-Taldelio-EO Installer";
            }
        }
        private void SetRalvalinBackColors()
        {
            HeadPanel.BackColor = Color.FromArgb(255, 197, 41);
            buttonClose.BackColor = Color.FromArgb(255, 197, 41);
            buttonMinimized.BackColor = Color.FromArgb(255, 197, 41);
            buttonInstallPCTaldelio.BackColor = Color.FromArgb(0, 0, 0);
            panelButtons.BackColor = Color.FromArgb(0, 0, 0);
        }

        private void StartSoftwareAfterInstallation()
        {
            // Starts from lastValueProgBar, for example 50 after the uninstall path, and steps to
            // 100 at 50 ms each.
            for (int x = lastValueProgBar; x <= 100; x++)
            {
                UpdateProgressBar(x);
                Thread.Sleep(50);
            }
            SetLabel(progressLabel, messageLabel);

            try
            {
                // UseShellExecute with WorkingDirectory set starts the program from its install
                // folder. A failure is only logged, and the form still cleans up and closes.
                Process.Start(new ProcessStartInfo
                {
                    FileName = pathDirectory + exeFile,
                    WorkingDirectory = pathDirectory,
                    UseShellExecute = true
                });
            }
            catch (Exception ex)
            {
                Debug.WriteLine("ERROR starting PC-Taldelio-EO: " + ex.Message);
            }

            // Deletes the whole extraction folder before closing. The FormClosed handler from
            // MainForm_Load calls Cleanup again, and that call finds nothing to delete.
            resourceExtractor.Cleanup();

            Close();
        }

        private void ButtonInstallPCTaldelio_MouseHover(object sender, EventArgs e)
        {
            buttonInstallPCTaldelio.ForeColor = Color.White;
        }

        private void ButtonInstallPCTaldelio_MouseLeave(object sender, EventArgs e)
        {
            buttonInstallPCTaldelio.ForeColor = Color.FromArgb(2, 174, 237);
        }

        private void MainForm_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                ReleaseCapture();
                // ReleaseCapture first drops the mouse capture the control took on the press, so
                // the caption message can start a window drag.
                SendMessage(Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
            }
        }

        private bool IsSoftwareInstalled(string softwareName)
        {
            bool isInstalled = false;
            string keyName = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall";

            // Reads the Uninstall key under HKLM and stops at the first subkey whose DisplayName
            // contains softwareName.
            using (RegistryKey rk = Registry.LocalMachine.OpenSubKey(keyName))
            {
                foreach (String skName in rk.GetSubKeyNames())
                {
                    using (RegistryKey sk = rk.OpenSubKey(skName))
                    {
                        if (sk.GetValue("DisplayName") != null && sk.GetValue("DisplayName").ToString().Contains(softwareName))
                        {
                            isInstalled = true;
                            break;
                        }
                    }
                }
            }
            return isInstalled;
        }

        private void UninstallProcess(string uninstallCommand)
        {
            isUninstallationFail = false;

            Thread checkUninstallError = new Thread(CheckUninstallError);

            // Only MSI uninstall strings are run. The text from the first "{" on is passed to /x
            // with /Qn, so no UI is shown. Any other uninstall string, or none, marks the removal as
            // failed without running anything.
            if (uninstallCommand != null && uninstallCommand.Contains("MsiExec.exe /"))
            {
                Process p = new Process();

                // Everything before the first "{" is dropped. An uninstall string like MsiExec.exe
                // /I{code} therefore gives arguments " /x {code} /Qn", so /x is applied whatever
                // switch was stored.
                string subUninstallCommand = uninstallCommand.Substring(uninstallCommand.IndexOf("{"));
                p.StartInfo.FileName = "MsiExec.exe";
                p.StartInfo.Arguments = " /x " + subUninstallCommand + " /Qn";

                p.EnableRaisingEvents = true;
                p.Start();
                // The watcher thread runs alongside MsiExec, while this thread blocks on
                // WaitForExit.
                checkUninstallError.Start();

                SetLabel(progressLabel, "Uninstalling the previous version...");

                // Wait for process to exit
                p.WaitForExit();

                // Check if software is still installed
                if (IsSoftwareInstalled(softwareName))
                {
                    isUninstallationFail = true;
                }
            }
            else
            {
                isUninstallationFail = true;
            }
        }

        /// <summary>
        /// Walks the current process list once. Each process whose name contains "msiexec" (a
        /// case-sensitive match) gets CloseMainWindow after a 50 ms pause.
        /// </summary>
        private void CheckUninstallError()
        {
            foreach (Process process in Process.GetProcesses())
            {
                if (process.ProcessName.Contains("msiexec"))
                {
                    Thread.Sleep(50);
                    process.CloseMainWindow();
                }
            }

        }
        /// <summary>
        /// Every DisplayName match triggers its own UninstallProcess call, so several matching
        /// entries are removed one after another.
        /// </summary>
        private void UninstallSoftware(string softwareName)
        {
            string keyName = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall";

            SetLabel(progressLabel, "Please wait...");

            using (RegistryKey rk = Registry.LocalMachine.OpenSubKey(keyName))
            {
                int count = 0;
                // Total subkey count, used as the denominator that spreads this scan over bar
                // values 1 to 31.
                int countSub = rk.GetSubKeyNames().Length;

                foreach (String skName in rk.GetSubKeyNames())
                {
                    using (RegistryKey sk = rk.OpenSubKey(skName))
                    {
                        count++;
                        // With 10 subkeys, the 5th gives 0.5 × 30 = 15, plus 1, so 16.
                        // Convert.ToInt32 rounds halves to even: 1 of 12 gives 2.5, which becomes
                        // 2, plus 1, so 3.
                        UpdateProgressBar(Convert.ToInt32(((double)count / countSub) * 30) + 1);
                        if (sk.GetValue("DisplayName") != null && sk.GetValue("DisplayName").ToString().Contains(softwareName))
                        {
                            UninstallProcess((string)sk.GetValue("UninstallString"));
                        }
                    }
                }
                // After the full scan count equals countSub, so this stores 31 for the next
                // animation to start from.
                lastValueProgBar = Convert.ToInt32(((double)count / countSub) * 30) + 1;
            }
        }

        private void SetLabel(System.Windows.Forms.Label label, string infoLabel)
        {
            label.Text = infoLabel;
            // The install runs on the UI thread without pumping messages, so Refresh forces the
            // new text to paint immediately.
            Refresh();
        }

        private void UpdateProgressBar(int value)
        {
            circularProgressBar.Value = value;
            // Update repaints the bar at once, and the text then becomes, for example, "31%" for
            // 31.
            circularProgressBar.Update();
            circularProgressBar.Text = string.Format("{0}%", value);
            Refresh();
        }

        private void MainForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.Shift && e.KeyCode == Keys.I)
            {
                ManualInstallation();
            }
        }

        private void ManualInstallation()
        {

            string message = $"We cannot install the new version of {softwareName}. " +
                $"Please contact customer support at service@vendor.example.";

            SetLabel(progressLabel, "Installation in progress...");

            // Restarts the bar from 0 to 50, whatever lastValueProgBar held before.
            for (int x = 0; x <= 50; x++)
            {
                UpdateProgressBar(x);
                lastValueProgBar = x;
                Thread.Sleep(30);
            }

            // With no extracted file, as when the shortcut is used before any extraction, it only
            // warns and resets the bar.
            if (string.IsNullOrEmpty(extractedInstallerPath) || !File.Exists(extractedInstallerPath))
            {
                MessageBox.Show(message,
                                "Installation Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                UpdateProgressBar(0);
                SetLabel(progressLabel, "Process aborted!");
                return;
            }

            // Started without "/quiet", so the setup shows its own UI, and the form waits for the
            // user to finish it.
            Process p = Process.Start(extractedInstallerPath);
            p.WaitForExit();

            // Climbs from 50 to 100 before the registry check. On success
            // StartSoftwareAfterInstallation then finds the bar already at 100.
            for (int x = lastValueProgBar; x <= 100; x++)
            {
                UpdateProgressBar(x);
                lastValueProgBar = x;
                Thread.Sleep(30);
            }

            if (IsSoftwareInstalled(softwareName))
            {
                StartSoftwareAfterInstallation();
                SetLabel(progressLabel, "PC-Taldelio-EO have been installed!");
            }
            else
            {
                MessageBox.Show(message,
                                "Installation Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                UpdateProgressBar(0);
                SetLabel(progressLabel, "Process aborted!");
            }
        }
        #endregion EVENTS
    }
}
