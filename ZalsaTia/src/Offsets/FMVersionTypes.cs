/*
 * Game versions the tool recognises, with NONE as the default, and the outcomes of checking
 * whether a game is loaded.
 */
namespace ZalsaTia.Offsets
{
    public enum FullGameVersions
    {
        NONE,
        FM_11_0_0_152451,
        FM_11_1_0_157094_STEAM,
        FM_11_1_0_157094_DVD
    }

    public enum GameLoadedStatus
    {
        /// <summary>
        /// Loaded is implicitly 0, so an unset status reads as Loaded.
        /// </summary>
        Loaded,
        NotLoaded,
        AmbiguousVersion,
        WrongGameVersion,
        Loaded_But_Without_Players
    }
}
