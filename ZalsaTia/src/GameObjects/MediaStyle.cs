namespace ZalsaTia.GameObjects
{
    /// <summary>
    /// Read from one byte of game memory; the values carry no names.
    /// </summary>
    public enum MediaStyle : byte
    {
    }
}
