// Stand-in for the Twilio REST client: the SMS gateway can't be had, so each message goes to an outbox file.
using System;
using System.Configuration;
using System.IO;

namespace Twilio
{
    public class TwilioRestClient
    {
        readonly string _accountSid;

        public TwilioRestClient(string accountSid, string authToken)
        {
            _accountSid = accountSid;
        }

        /// <summary>
        /// Appends the message to outbox.txt in the folder of the app setting "TwilioOutbox" (the
        /// temporary folder when it is not set) and returns it with a new Sid.
        /// </summary>
        public Message SendMessage(string from, string to, string body, string statusCallback)
        {
            var message = new Message { Sid = "SM" + Guid.NewGuid().ToString("N"), From = from, To = to, Body = body };
            var folder = ConfigurationManager.AppSettings["TwilioOutbox"] ?? Path.GetTempPath();
            Directory.CreateDirectory(folder);
            File.AppendAllText(Path.Combine(folder, "outbox.txt"),
                string.Join("\t", message.Sid, _accountSid, from, to, statusCallback, body.Replace("\r", "\\r").Replace("\n", "\\n")) + Environment.NewLine);
            return message;
        }
    }

    public class Message
    {
        public string Sid { get; set; }
        public string From { get; set; }
        public string To { get; set; }
        public string Body { get; set; }
        public RestException RestException { get; set; }
    }

    public class RestException
    {
        public string Message { get; set; }
    }
}
