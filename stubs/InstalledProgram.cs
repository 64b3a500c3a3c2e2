// Stand-in for the installed PC-Taldelio-EO V2.01.26 program, carried by the setup stand-in
// (Setup.cs) as its payload. It says that it runs, on standard output and in a log in its working
// folder, which the installer sets to the install folder.
using System;
using System.IO;

static class InstalledProgram
{
    static void Main()
    {
        string line = "PC-Taldelio-EO V2.01.26 is running";
        Console.WriteLine(line);
        File.AppendAllText("PC-Taldelio-EO.log", line + Environment.NewLine);
    }
}
