/*
 * Whether data is accessed through a running process or a file; Process is the default.
 */
namespace ZalsaTia.ProcessFunctions
{
    public enum AccessMethod
    {
        Process,
        File
    }
}
