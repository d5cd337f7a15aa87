// Stand-in for the maker's licence issuing, which is not part of this program: the maker issues licence
// codes for a user's entries and for a machine's SystemCode. This stand-in knows no issued code and
// refuses every one, so the program runs as the DEMO.
namespace FlowPlayer
{
    static class LicenceIssuer
    {
        public static bool IsIssued(string LicenceCode, string IssuedFor)
        {
            return false;
        }
    }
}
