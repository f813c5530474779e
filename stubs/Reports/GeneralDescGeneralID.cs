// Stand-in for the host's general ids: the language id used when a binding gives none.
namespace Reports
{
    public static class GeneralDescGeneralID
    {
        public const int One = 1;
    }
}
