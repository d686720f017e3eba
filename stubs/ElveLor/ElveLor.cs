// Stand-in for ElveLor.exe, the application that the updater keeps up to date and starts: it is not
// part of this project. It records each start with its arguments in ElveLor.log beside itself and on
// standard output, and does nothing else.
using System;
using System.IO;

namespace ElveLor
{
    public static class ElveLor
    {
        public static void Main(string[] args)
        {
            // Under MONO_IOMAP the location may hold backslashes from the updater's Windows path.
            string folder = Path.GetDirectoryName(typeof(ElveLor).Assembly.Location.Replace("\\", "/"));
            string line = DateTime.Now.ToString("s") + " started with arguments: " + string.Join(" ", args);
            File.AppendAllText(Path.Combine(folder, "ElveLor.log"), line + Environment.NewLine);
            Console.WriteLine(line);
        }
    }
}
