/*
 * Signals a game build with no matching supported version, carrying the reported version string
 * and a generic version the caller may fall back to.
 */
using System;

namespace ZalsaTia.Exceptions
{
    public class NORVATEC_UnsupportedVersionException : Exception
    {
        public String FMVersion { get; set; }
        public DataManagment.FMGenericVersion BaseGenericVersion { get; set; }

        public NORVATEC_UnsupportedVersionException(String ver, DataManagment.FMGenericVersion generic) : base()
        {
            FMVersion = ver;
            BaseGenericVersion = generic;
        }
    }
}
