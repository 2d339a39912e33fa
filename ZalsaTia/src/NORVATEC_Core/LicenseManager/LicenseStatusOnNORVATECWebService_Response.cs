/*
 * Reply shape for a licence status check: a status value plus a message.
 */
using System;

namespace NORVATEC_Core.LicenseManager
{
    public class LicenseStatusOnNORVATECWebService_Response
    {
        public LicenseStatusOnNORVATECWebService_Status Status { get; set; }
        public String Message { get; set; }
    }
}
