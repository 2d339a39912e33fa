/*
 * Licence gate. Asks the licence web service for the licence's status and grants permission only
 * when the answer's Status is Valid; an exception, no answer or an unreadable answer refuses.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Text;
using NORVATEC_Core.LicenseManager.WebService;

namespace NORVATEC_Core.LicenseManager
{
    public class NORVATEC_LicenseManager
    {
        private static readonly object instanceLock = new object();
        private static NORVATEC_LicenseManager instance;

        private readonly NORVATECWebService service = new NORVATECWebService();
        // Told the service's message when permission is refused; may be null.
        private Action<string> activationDialog;

        private NORVATEC_LicenseManager()
        {
        }

        public static NORVATEC_LicenseManager GetInstance()
        {
            lock (instanceLock)
            {
                if (instance == null)
                    instance = new NORVATEC_LicenseManager();
                return instance;
            }
        }

        /// <summary>Sets (or with null clears) what is shown the reason when permission is refused.</summary>
        public void SetActivationDialog(Action<string> dialog)
        {
            activationDialog = dialog;
        }

        /// <summary>
        /// True only when the licence web service says the licence is Valid. There is no offline
        /// licence store, so checkOnline = false refuses. On refusal, showActivationDialog passes
        /// the reason to the activation dialog, if one is set.
        /// </summary>
        public bool CheckIfHasPermission(bool checkOnline, bool showActivationDialog)
        {
            LicenseStatusOnNORVATECWebService_Response response = null;
            if (checkOnline)
                response = RequestStatus();

            if (response != null && response.Status == LicenseStatusOnNORVATECWebService_Status.Valid)
                return true;

            if (showActivationDialog)
            {
                string reason = (response != null && !string.IsNullOrEmpty(response.Message))
                    ? response.Message
                    : "The licence could not be verified.";
                ShowActivationDialog(reason);
            }
            return false;
        }

        // The service's answer, or null when it fails or its answer cannot be read.
        private LicenseStatusOnNORVATECWebService_Response RequestStatus()
        {
            try
            {
                string json = service.GetLicenseStatus();
                if (string.IsNullOrEmpty(json))
                    return null;

                StatusReply reply;
                using (MemoryStream stream = new MemoryStream(Encoding.UTF8.GetBytes(json)))
                {
                    reply = (StatusReply)new DataContractJsonSerializer(typeof(StatusReply)).ReadObject(stream);
                }

                // Only an exact member name counts; numbers or unknown names are not accepted.
                if (reply == null || string.IsNullOrEmpty(reply.Status)
                    || !Enum.IsDefined(typeof(LicenseStatusOnNORVATECWebService_Status), reply.Status))
                    return null;

                return new LicenseStatusOnNORVATECWebService_Response
                {
                    Status = (LicenseStatusOnNORVATECWebService_Status)Enum.Parse(typeof(LicenseStatusOnNORVATECWebService_Status), reply.Status),
                    Message = reply.Message
                };
            }
            catch (Exception ex)
            {
                Trace.TraceWarning("Licence status check failed: " + ex.Message);
                return null;
            }
        }

        private void ShowActivationDialog(string reason)
        {
            Action<string> dialog = activationDialog;
            if (dialog == null)
                return;
            try
            {
                dialog(reason);
            }
            catch (Exception ex)
            {
                Trace.TraceWarning("Activation dialog failed: " + ex.Message);
            }
        }

        // Wire form of the service's answer: Status is a member name of the status enum.
        [DataContract]
        private sealed class StatusReply
        {
            [DataMember]
            public string Status { get; set; }

            [DataMember]
            public string Message { get; set; }
        }
    }
}
