/*
 * Squad status codes 1 to 7; Null is -1, and 0 has no name.
 */
namespace ZalsaTia.GameObjects
{
    public enum TeamStatus
    {
        Null = -1,
        Indispensable = 1,
        FirstTeam = 2,
        SquadRotation = 3,
        Backup = 4,
        HotProspect = 5,
        DecentYoung = 6,
        NotNeeded = 7
    }
}
