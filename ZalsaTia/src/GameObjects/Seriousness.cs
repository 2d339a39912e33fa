/*
 * Severity 1 to 5, most serious first; 0 is Invalid and is the default.
 */
namespace ZalsaTia.GameObjects
{
    public enum Seriousness
    {
        Invalid = 0,
        PotentiallyCareerThreatening = 1,
        SeriousInjury = 2,
        ModerateInjury = 3,
        MinorInjury = 4,
        WalkingWounded = 5
    }

}
