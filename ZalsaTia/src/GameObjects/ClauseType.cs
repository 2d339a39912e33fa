/*
 * Clause kinds numbered from 0, with Unknown at 3 as fallback.
 */
namespace ZalsaTia.GameObjects
{
    public enum ClauseType
    {
        SellOnClause = 0,
        PlayerBuyBack = 1,
        AppearenceMoney = 2,
        Unknown = 3
    }
}
