/*
 * Sends an email by making three HTTP calls in order to the host and scheme of the current ASP.NET
 * request. It first posts a transaction record, then posts an activity record holding the subject,
 * body, screen, filter and recipient list, and finally calls the send endpoint with the activity
 * id returned by the second call. Each call runs only if the one before it succeeded. Every call
 * shares one HttpClient that asks for JSON and carries a Basic authorization token from Security.
 * Because it reads HttpContext.Current, it must run while a web request is being handled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Formatting;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using System.Web;

namespace braneTra.Common
{
    public class Email
    {
        public static async Task<bool> Send(IEnumerable<int> toEntityIdList, IEnumerable<int> ccEntityIdList, IEnumerable<int> bccEntityIdList,
                                            string subject, string message, string screen, string filter = "", string messageType = "TEXT", int? entityId = null)
        {
            var scheme = HttpContext.Current.Request.Url.Scheme;
            var host = HttpContext.Current.Request.Url.Authority;
            var appPath = HttpContext.Current.Request.ApplicationPath;

            var retVal = false;
            // Cuts the path at its last slash, dropping the last segment so the URLs below point
            // at a sibling application: "/a/b" becomes "/a", and "/app" becomes "", giving
            // "/GlobalComponentEngine/api/...".
            appPath = appPath.Remove(appPath.LastIndexOf("/"));

            using (var client = new HttpClient())
            {
                try
                {
                    // Authority includes the port when it is not the default, so the calls go back
                    // to the same host and port as the incoming request.
                    client.BaseAddress = new Uri(string.Format("{0}://{1}", scheme, host));
                    client.DefaultRequestHeaders.Accept.Clear();
                    client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                    // Every request sent with this client carries this header, including the three
                    // posts below.
                    client.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Basic", Security.GetAuthorizationToken());
                    
                    // The transaction must be posted first; if it fails, no activity is created
                    // and the method returns false.
                    var transResult = await AddTransaction(client, appPath);

                    if (transResult)
                    {
                        var actResult = await AddActivity(client, appPath, toEntityIdList, ccEntityIdList, bccEntityIdList, subject, message, screen, filter, messageType, entityId);
                        if (actResult.IsSuccessStatusCode)
                        {
                            // The body is read with a blocking .Result, and the activity id is
                            // later taken from the first item of data.
                            var result = actResult.Content.ReadAsAsync<EmailResponse>().Result;
                            if (result != null)
                            {
                                // The send call needs only the activity id in the query string, so
                                // it posts an empty JSON object. An empty data list makes First()
                                // throw, and the catch below turns that into false.
                                var response = await client.PostAsJsonAsync(string.Format("{0}/GlobalComponentEngine/api/email/send?emailId={1}", appPath, result.data.First().intActivityId), new { })
                                                           .ConfigureAwait(false);
                                retVal = response.IsSuccessStatusCode;
                            }   
                        }
                    }
                }
                catch (Exception)
                {
                }

                // Any exception is swallowed; the result is true once the send call succeeds.
                return retVal;
            }
        }

        /// <summary>
        /// Posts a one-item list describing an email transaction, with record number "0" and the
        /// current UTC time. Only the status code is used; the response body is ignored.
        /// </summary>
        private static async Task<bool> AddTransaction(HttpClient client, string appPath)
        {
            var values = new List<dynamic>();

            dynamic transaction = new System.Dynamic.ExpandoObject();
            transaction.strNamespace = "GlobalComponentEngine.view.ActivityEmail";
            transaction.strRecordNo = "0";
            transaction.dtmDate = DateTime.UtcNow;
            values.Add(transaction);

            var response = await client.PostAsJsonAsync(string.Format("{0}/GlobalComponentEngine/api/transaction/post", appPath), values)
                                               .ConfigureAwait(false);

            return response.IsSuccessStatusCode;
        }

        /// <summary>
        /// Builds a single email activity and posts it as a one-item list. The raw response is
        /// returned so that Send can read the created activity's id from its body.
        /// </summary>
        private static async Task<HttpResponseMessage> AddActivity(HttpClient client, string appPath, IEnumerable<int> toEntityIdList, IEnumerable<int> ccEntityIdList, IEnumerable<int> bccEntityIdList,
                                     string subject, string message, string screen, string filter, string messageType = "TEXT", int? entityId = null)
        {
            var values = new List<dynamic>();
            dynamic activity = new System.Dynamic.ExpandoObject();
            activity.strNamespace = "GlobalComponentEngine.view.ActivityEmail";
            activity.strKeyValue = "0";
            activity.strType = "Email";
            activity.strPriority = "Normal";
            // All four start and end date and time fields are set to noon UTC of the current UTC
            // day. For example, 23:30 UTC on a given day gives 12:00 on that same day.
            activity.dtmStartDate = new DateTime(DateTime.UtcNow.Year, DateTime.UtcNow.Month, DateTime.UtcNow.Day, 12, 0, 0);
            activity.dtmStartTime = new DateTime(DateTime.UtcNow.Year, DateTime.UtcNow.Month, DateTime.UtcNow.Day, 12, 0, 0);
            activity.dtmEndDate = new DateTime(DateTime.UtcNow.Year, DateTime.UtcNow.Month, DateTime.UtcNow.Day, 12, 0, 0);
            activity.dtmEndTime = new DateTime(DateTime.UtcNow.Year, DateTime.UtcNow.Month, DateTime.UtcNow.Day, 12, 0, 0);
            activity.dtmCreated = DateTime.UtcNow;
            activity.strCreatedBy = Security.GetUserName();
            activity.intCreatedBy = Security.GetUserId();
            activity.strStatus = "New";
            activity.strSubject = subject;
            activity.strDetails = message;
            activity.strMessageType = messageType;
            activity.strFilter = filter;
            activity.strScreen = screen;
            // A null entityId is sent as null.
            activity.intEntityId = entityId;
            // Recipients are added as a child list on the same activity, so they are saved
            // together with it.
            activity.tblSMEmailRecipients = AppendRecipients(toEntityIdList, ccEntityIdList, bccEntityIdList);
            values.Add(activity);

            var response = await client.PostAsJsonAsync(string.Format("{0}/GlobalComponentEngine/api/activity/post", appPath), values)
                                               .ConfigureAwait(false);

            return response;
        }

        /// <summary>
        /// Builds one flat list with all TO entries first, then CC, then BCC. A null list adds
        /// nothing.
        /// </summary>
        private static List<dynamic> AppendRecipients(IEnumerable<int> toEntityIdList, IEnumerable<int> ccEntityIdList, IEnumerable<int> bccEntityIdList)
        {
            var recipients = new List<dynamic>();
            AddRecipient(recipients, toEntityIdList, "TO");
            AddRecipient(recipients, ccEntityIdList, "CC");
            AddRecipient(recipients, bccEntityIdList, "BCC");
            return recipients;
        }

        private static void AddRecipient(List<dynamic> recipients, IEnumerable<int> recipientIdList, string type)
        {
            if (recipientIdList != null)
            {
                foreach (var recipientId in recipientIdList)
                {
                    dynamic recipient = new System.Dynamic.ExpandoObject();
                    recipient.intEntityContactId = recipientId;
                    recipient.strRecipientType = type;
                    // Only the contact's entity id is sent; the address is left empty.
                    recipient.strEmailAddress = "";
                    recipients.Add(recipient);
                }
            }
        }

        /// <summary>
        /// The shape used to read the activity post response. Send reads only data[0].intActivityId
        /// from it.
        /// </summary>
        protected class EmailResponse
        {
            public List<tblSMActivity> data { get; set; }

            public class tblSMActivity : BaseEntity
            {
                public int intActivityId { get; set; }
                public int intCreatedById { get; set; }
                public string strScreen { get; set; }
                public string strSubject { get; set; }
                public string strDetails { get; set; }
                public string strImageId { get; set; }
                public string strMessageType { get; set; }
                public string strStatus { get; set; }
                public string strFilter { get; set; }
                public DateTime dtmDate { get; set; }
            }
        }
    }
}
