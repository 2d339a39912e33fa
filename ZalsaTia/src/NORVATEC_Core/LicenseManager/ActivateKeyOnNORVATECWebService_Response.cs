/*
 * Reply shape for key activation: raw licence bytes and an error message.
 */
using System;

namespace NORVATEC_Core.LicenseManager
{
    class ActivateKeyOnNORVATECWebService_Response
    {
        public Byte[] LicenseData { get; set; }
        public String ErrorMessage { get; set; }
    }
}
