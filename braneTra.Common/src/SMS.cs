/*
 * Sends one text message per call through Twilio's REST client, using the credentials and sender
 * number in the constants, and returns the message Sid.
 */
using Twilio;

namespace braneTra.Common
{
    public class SMS
    {
        const string ACCOUNTSID = "YOUR_TWILIO_ACCOUNT_SID";
        const string AUTHTOKEN = "YOUR_TWILIO_AUTH_TOKEN";
        const string FROM = "+15550100000";

        public static string Send(string to, string body, string statusCallback = "")
        {
            var client = new TwilioRestClient(ACCOUNTSID, AUTHTOKEN);

            var message = client.SendMessage(FROM, to, body, statusCallback);
            // A RestException on the result becomes a thrown exception carrying its message.
            if (message.RestException != null)
                throw new System.Exception(message.RestException.Message);

            return message.Sid;
        }
    }
}
