/*
 * Kinds of object a relation refers to, coded 0 to 5.
 */
namespace ZalsaTia.GameObjects
{
    public enum RelationObjectType
    {
        Other = 0,
        Club = 1,
        Country = 2,
        Person = 3,
        ClubV2 = 4,
        Team = 5
    }
}
