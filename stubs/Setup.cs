// Stand-in for a release's real installer (the exeV1/exeV2 of the config): it writes a line saying
// that it ran, with its own folder, into setup_ran.txt beside itself and exits. stubs/site.py builds it with mcs.
using System;
using System.IO;

class Setup
{
    static void Main()
    {
        string dir = AppDomain.CurrentDomain.BaseDirectory;
        File.AppendAllText(Path.Combine(dir, "setup_ran.txt"), "setup ran in " + dir + Environment.NewLine);
    }
}
