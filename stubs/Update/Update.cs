/*
 * Stand-in for Update.exe, the maker's updater that MaxSuite starts once the user accepts an update
 * (after it has backed up MaxPilote.exe and MaxPilote.ini) and closes for. The real one fetches the
 * new version from the maker's server, which this machine cannot reach: this one says so and leaves
 * the installed version as it is.
 */
using System;

namespace Updater
{
    static class Program
    {
        static void Main()
        {
            Console.WriteLine("Update: no update server here, MaxPilote stays at its installed version.");
        }
    }
}
