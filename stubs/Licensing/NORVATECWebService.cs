/*
 * Stand-in for the outside licence web service. It always refuses: every status request is
 * answered with a licence that is not valid, as JSON text {"Status":"...","Message":"..."}.
 */
namespace NORVATEC_Core.LicenseManager.WebService
{
    public class NORVATECWebService
    {
        /// <summary>Status of the licence as JSON; Status is a status name such as "Invalid".</summary>
        public string GetLicenseStatus()
        {
            return "{\"Status\":\"Invalid\",\"Message\":\"No valid licence: the licence service is not available in this build.\"}";
        }
    }
}
