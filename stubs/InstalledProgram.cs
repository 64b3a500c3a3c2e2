// Stand-in for the installed PC-Taldelio-EO V2.01.26 program, carried by the setup stand-in
// (Setup.cs) as its payload. It says that it runs, on standard output and in a log beside itself
// in its install folder (under Mono its own location reads wrong when started by a Windows path).
using System;
using System.IO;

static class InstalledProgram
{
    static void Main()
    {
        string line = "PC-Taldelio-EO V2.01.26 is running";
        Console.WriteLine(line);
        File.AppendAllText(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86) +
            "\\Taldelio-EO\\PC-Taldelio-EO V2.01.26\\PC-Taldelio-EO.log", line + Environment.NewLine);
    }
}
