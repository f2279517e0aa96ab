/*
 * Reads a whole text file as ASCII into a list of lines, optionally dropping blank ones.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace ZalleDor
{
    public static class FileFunctions
    {
        public static List<string> ReadAsciiFile(string file, bool skipBlankLines)
        {
            List<string> lines = new List<string>();
            foreach (string line in File.ReadAllLines(file, Encoding.ASCII))
            {
                // Blank means empty after Trim, so a line of only spaces or tabs is also dropped
                // when skipBlankLines is true.
                if (!skipBlankLines || line.Trim() != "") lines.Add(line);
            }
            return lines;
        }
    }
}
