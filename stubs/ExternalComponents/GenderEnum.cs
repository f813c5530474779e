// Stand-in for the host's gender of a patient.
namespace Privevex.Noah.ExternalComponents
{
    public enum GenderEnum
    {
        Unknown,
        Male,
        Female
    }
}
