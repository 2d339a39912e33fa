/*
 * Licence status reported by the licence web service. The default (0) is Invalid, so an unset
 * status never grants permission.
 */
namespace NORVATEC_Core.LicenseManager
{
    public enum LicenseStatusOnNORVATECWebService_Status
    {
        Invalid = 0,
        Valid = 1
    }
}
