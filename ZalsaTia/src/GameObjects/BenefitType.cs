/*
 * Benefit kinds numbered from 0, with Unknown last at 6 as the fallback.
 */
namespace ZalsaTia.GameObjects
{
    public enum BenefitType
    {
        Local = 0,
        National = 1,
        International = 2,
        FirstOption = 3,
        AvoidWorkPermit = 4,
        FinancialBenefit = 5,
        Unknown = 6
    }
}
