/*
 * Contract bonus kinds numbered 0 to 3, with Unknown at 4.
 */
namespace ZalsaTia.GameObjects
{
    public enum BonusType
    {
        AppearanceFee = 0,
        GoalBonus = 1,
        CleanSheetBonus = 2,
        TeamOfYear = 3,
        Unknown = 4
    }
}
