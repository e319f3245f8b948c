/*
 * Stand-in for the program's hidden-string lookup: SERT gives back the string as it is written in
 * the code. It decodes nothing.
 */
namespace Obsalin
{
    public static class Module1
    {
        public static string SERT(string text, int key)
        {
            return text;
        }
    }
}
