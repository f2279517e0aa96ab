using System.Collections.Generic;

namespace ZalleDor
{
    public static class StringFunctions
    {
        // Splits at commas; a field in double quotes may hold commas, and its quotes are dropped.
        public static List<string> ParseCommaDelimitedData(string line)
        {
            List<string> fields = new List<string>();
            string field = "";
            bool quoted = false;
            foreach (char c in line)
            {
                if (c == '"') quoted = !quoted;
                else if (c == ',' && !quoted)
                {
                    fields.Add(field);
                    field = "";
                }
                else field += c;
            }
            fields.Add(field);
            return fields;
        }
    }
}
