/*
 * Tests the static watch list by writing WatchList.txt under a fresh temp folder, repointing
 * MainWorker.userPathSettings so the load reads it, and checking lookups afterward. A WinForms
 * timer watches open forms during the load and closes any error window, so a failing file lets the
 * test go on.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace ZalleDor
{
    // One class: the watch list is static, and xunit runs classes in parallel.
    public class WatchListTests
    {
        // Points the settings folder at a new temp folder and writes WatchList.txt into the ACLog folder beside it;
        // returns whether the error message box showed, which a timer closes.
        static bool Load(string text)
        {
            // A random folder name means each call starts with no file left over from an earlier
            // test.
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            MainWorker.userPathSettings = Path.Combine(dir, "ON-QSO-Party");
            // Null text creates no ACLog folder, which is the missing-folder case.
            if (text != null)
            {
                Directory.CreateDirectory(Path.Combine(dir, "ACLog"));
                File.WriteAllText(Path.Combine(dir, "ACLog", "WatchList.txt"), text);
            }
            bool shown = false;
            // This timer ticks on the calling thread only while messages are pumped, as a modal
            // window does during the load.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms)
                {
                    if (form.Text != "Error Opening Watch List") continue;
                    shown = true;
                    form.Close();
                    return;
                }
            };
            timer.Start();
            WatchList.OpenWatchListFile();
            // Disposing stops the timer, so it cannot tick again in a later load.
            timer.Dispose();
            return shown;
        }

        [Fact]
        public void LoadsAndLooksUp()
        {
            // The blank line loads without error, and the quoted note keeps its comma.
            Assert.False(Load("W1AW,Club\n\nK1ABC,\"Note, with comma\"\n"));
            Assert.Equal("Club", WatchList.SearchWatchList("W1AW"));
            Assert.Equal("Note, with comma", WatchList.SearchWatchList("K1ABC"));
            Assert.Equal("", WatchList.SearchWatchList("N0CALL"));
            // Lookups are case-sensitive, and a call that is not on the list gives an empty
            // string.
            Assert.Equal("", WatchList.SearchWatchList("w1aw"));
            Assert.True(WatchList.SearchWatchListBool("K1ABC"));
            Assert.False(WatchList.SearchWatchListBool("N0CALL"));
        }

        [Fact]
        public void NoACLogFolderKeepsList()
        {
            Load("W1AW,Club\n");
            // With no ACLog folder, the list loaded before stays in place.
            Load(null);
            Assert.Equal("Club", WatchList.SearchWatchList("W1AW"));
        }

        [Fact]
        public void LineWithNoCommaStopsLoad()
        {
            Load("OLD,Gone\n");
            // The second line has no comma, so the load stops there: W1AW stays, while N0CALL and
            // the old entry are gone.
            Assert.True(Load("W1AW,Club\nK1ABC\nN0CALL,Later\n"));
            Assert.True(WatchList.SearchWatchListBool("W1AW"));
            Assert.False(WatchList.SearchWatchListBool("N0CALL"));
            Assert.False(WatchList.SearchWatchListBool("OLD"));
        }
    }
}
