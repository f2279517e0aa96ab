/*
 * Loads callsign and description pairs from a comma-delimited WatchList.txt into one shared static
 * list and answers callsign lookups against it. OpenWatchListFile must run first to fill the list.
 * Both searches use an exact, case-sensitive match and take the first entry found.
 */
using System;
using System.Collections.Generic;

namespace ZalleDor
{
    public static class WatchList
    {
        public static void OpenWatchListFile()
        {
            string file = MainWorker.userPathSettings;
            // Swaps the folder name in the settings path to reach the sibling log folder; every
            // occurrence of the substring is replaced.
            file = file.Replace("ON-QSO-Party", "ACLog");
            if (!ApplicationPath.DirectoryExists(file)) return; // exit if ACLog not found

            file += "\\WatchList.txt";
            try
            {
                // Clearing happens only after the directory check passes, so a missing directory
                // keeps earlier entries, while a missing file leaves the list empty.
                WatchListRecords.WatchlistRecords.Clear();
                if (ApplicationPath.FileExists(file))
                {
                    foreach (string line in FileFunctions.ReadAsciiFile(file, true))
                    {
                        // parse line
                        VariablesWatchListRecords wle = new VariablesWatchListRecords();
                        // A line with fewer than two fields throws at entry[1]; the catch reports
                        // it and loading stops, keeping the records already added.
                        List<string> entry = StringFunctions.ParseCommaDelimitedData(line);
                        wle.Call = entry[0];
                        wle.Description = entry[1];
                        WatchListRecords.WatchlistRecords.Add(wle);
                    }
                }
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message, "Error Opening Watch List", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
        }


        public static string SearchWatchList(string Callsign)
        {
            VariablesWatchListRecords tmpitem = WatchListRecords.WatchlistRecords.Find(c => c.Call == Callsign);

            if (tmpitem != null)
            {
                return tmpitem.Description;
            }

            // An empty result also comes back when the matching entry has an empty description.
            return "";
        }

        public static bool SearchWatchListBool(string Callsign)
        {
            try
            {
                VariablesWatchListRecords tmpitem = WatchListRecords.WatchlistRecords.Find(c => c.Call == Callsign);

                if (tmpitem != null)
                {
                    return true;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }
    }

    public class VariablesWatchListRecords
    {
        public string Call;
        public string Description;
    };

    public class WatchListRecords
    {
        public static List<VariablesWatchListRecords> WatchlistRecords = new List<VariablesWatchListRecords>();
    };

    public class DXSpotsListACLog
    {
        public static List<VariablesWatchListRecords> DXSpotslist = new List<VariablesWatchListRecords>();
    };

}
