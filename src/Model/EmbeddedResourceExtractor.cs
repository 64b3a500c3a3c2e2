using System;
using System.IO;
using System.Reflection;
using System.Diagnostics;

namespace PC_TaldelioInstaller.Model
{
    /// <summary>
    /// Extracts embedded installer resources to the local application data directory
    /// Supports multiple fallback resource names for compatibility
    /// </summary>
    public class EmbeddedResourceExtractor
    {
        private readonly string baseDirectory;
        private readonly Assembly assembly;

        /// <summary>
        /// Extracted files live only under this folder in local application data. Cleanup deletes
        /// it along with everything in it.
        /// </summary>
        public EmbeddedResourceExtractor()
        {
            baseDirectory = Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                "Taldelio-EO_Installer");
            assembly = Assembly.GetExecutingAssembly();
        }

        /// <summary>
        /// Extracts the appropriate PC-Taldelio-EO/PC-Premier installer to the local application data directory
        /// Tries multiple resource names for backward compatibility
        /// </summary>
        public string ExtractPCTaldelioInstaller(bool isRalvalinInstaller)
        {
            string installerDir = Path.Combine(baseDirectory, "Installers");
            // Directory.CreateDirectory also creates the missing base folder above this one.
            CreateDirectory(installerDir);

            string outputName = isRalvalinInstaller ? "PC-Premier.exe" : "PC-Taldelio-EO.exe";

            // Try multiple possible resource names
            string[] possibleNames = new string[]
            {
                "PC_TaldelioInstaller.Software." + outputName,
                "PC_TaldelioInstaller.Software.PC_Taldelio_EO.exe",
                "PC_TaldelioInstaller.Software.PC_Taldelio.exe",
                "PC_TaldelioInstaller.Software.PC_Premier.exe"
            };

            // Only the requested product's names are tried, so the other product's setup is never
            // written under this name. The file is always written as outputName.
            possibleNames = Array.FindAll(possibleNames, name => name.Contains("Premier") == isRalvalinInstaller);
            return ExtractResource(possibleNames, installerDir, outputName);
        }

        /// <summary>
        /// Extracts a resource from the embedded assembly
        /// Tries multiple resource names if the first one fails
        /// </summary>
        private string ExtractResource(string[] possibleNames, string outputFolder, string outputFileName)
        {
            // Names are tried in order, and the first embedded stream found wins. A later name is
            // used only when all earlier ones are absent.
            Stream resourceStream = null;

            // Try each possible resource name
            foreach (string resourceName in possibleNames)
            {
                System.Diagnostics.Debug.WriteLine("Trying resource: " + resourceName);
                resourceStream = assembly.GetManifestResourceStream(resourceName);

                if (resourceStream != null)
                {
                    System.Diagnostics.Debug.WriteLine("✓ Found resource: " + resourceName);
                    break;
                }
            }

            // If no resource found, report the names that were tried
            if (resourceStream == null)
            {
                // No name matched, so this throws instead of returning null. Null is returned only
                // when writing the file fails.
                throw new FileNotFoundException(
                    "Embedded resource not found. Tried: " + String.Join(", ", possibleNames));
            }

            string outputPath = Path.Combine(outputFolder, outputFileName);

            try
            {
                // File.Create overwrites a copy left by an earlier run.
                using (FileStream output = File.Create(outputPath))
                {
                    resourceStream.CopyTo(output);
                }

                resourceStream.Dispose();
                FileInfo info = new FileInfo(outputPath);
                System.Diagnostics.Debug.WriteLine(
                    $"✓ Extracted: {outputPath} ({info.Length} bytes)");

                return outputPath;
            }
            catch (Exception ex)
            {
                resourceStream.Dispose();
                System.Diagnostics.Debug.WriteLine(
                    "ERROR extracting: " + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Cleanup: Remove extracted files after installation
        /// </summary>
        public void Cleanup()
        {
            // Failures are only logged so the installer can still close, for example when a file
            // is still locked by a running process.
            try
            {
                if (Directory.Exists(baseDirectory))
                {
                    Directory.Delete(baseDirectory, true);
                    System.Diagnostics.Debug.WriteLine(
                        "Cleaned up: " + baseDirectory);
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(
                    "Cleanup failed: " + ex.Message);
            }
        }

        private string ExtractSingleResource(string resourceName, string outputPath)
        {
            try
            {
                using (Stream resourceStream = assembly.GetManifestResourceStream(resourceName))
                {
                    if (resourceStream == null)
                    {
                        System.Diagnostics.Debug.WriteLine(
                            "WARNING: Resource not found: " + resourceName);
                        return null;
                    }

                    using (FileStream output = File.Create(outputPath))
                    {
                        resourceStream.CopyTo(output);
                    }
                }

                System.Diagnostics.Debug.WriteLine(
                    "✓ Extracted: " + Path.GetFileName(outputPath));
                return outputPath;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(
                    "ERROR extracting " + resourceName + ": " + ex.Message);
                return null;
            }
        }

        private void CreateDirectory(string path)
        {
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
                System.Diagnostics.Debug.WriteLine("Created directory: " + path);
            }
        }
    }
}
