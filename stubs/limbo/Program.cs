using System;
using System.IO;

namespace Limbo
{
    /// <summary>
    /// A plain stand-in for the game, which these machines lack. Each start appends one line to
    /// limbo.log in the working directory: the name it was started under and its arguments.
    /// Copied as limbo_lang.exe, it stands in for that launcher too.
    /// </summary>
    internal static class Program
    {
        private static void Main(string[] args)
        {
            string name = Path.GetFileName(Environment.GetCommandLineArgs()[0]);
            File.AppendAllText("limbo.log", name + " " + string.Join(" ", args) + Environment.NewLine);
        }
    }
}
