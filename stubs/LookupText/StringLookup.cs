// Stand-in for the string store LookupText.StringLookup that the program's texts and resource
// names are hidden in. The real store is not available; this one hides them too: each id gives
// back its own decimal text (Get(23466) is "23466"), unique and opaque.
namespace LookupText
{
    public static class StringLookup
    {
        public static string Get(int id)
        {
            return JuxGFhoTj(id);
        }

        public static string JuxGFhoTj(int id)
        {
            return id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
