/*
 * Reports every callsign as absent from the list, whatever is passed.
 */
namespace ZalleDor
{
    public static class LoTWUsers
    {
        public static bool CheckIfInList(string call)
        {
            return false;
        }

    }
}
