/*
 * Loads the watch list once, then prints each command-line call sign with its watch-list note or a
 * fallback, and its LoTW check.
 */
using System;

namespace ZalleDor
{
    static class Program
    {
        static void Main(string[] args)
        {
            WatchList.OpenWatchListFile();
            foreach (string call in args)
            {
                // An empty note from SearchWatchList is still printed as found, since the choice
                // rests on SearchWatchListBool.
                string note = WatchList.SearchWatchListBool(call) ? WatchList.SearchWatchList(call) : "not on the watch list";
                Console.WriteLine(call + ": " + note + "; LoTW user: " + LoTWUsers.CheckIfInList(call));
            }
        }
    }
}
