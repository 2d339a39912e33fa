/*
 * Male is 0, so it is the value of an unset field.
 */
namespace ZalsaTia.GameObjects
{
    public enum PersonSex
    {
        Male = 0,
        Female = 1 
    }
}
