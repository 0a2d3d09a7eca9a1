// Stand-in for the game's launcher (a host program that is not rebuilt here):
// it only says that it started and in which folder, then ends.
using System;

namespace Launcher
{
    static class Program
    {
        static void Main()
        {
            Console.WriteLine("Launcher (stand-in) started in " + Environment.CurrentDirectory);
        }
    }
}
