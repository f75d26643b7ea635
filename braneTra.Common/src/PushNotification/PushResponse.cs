/*
 * Data shapes for a push notification service. PushParam is the request: target device tokens, a
 * profile and a notification whose iOS and Android parts carry their own title, message, badge,
 * priority and sound. PushResponse is the reply: data about the created message, meta with a
 * request id and a numeric status, and error describing a failure.
 */
using System.Collections.Generic;

namespace braneTra.Common.PushNotification
{
	public class PushResponse
	{
		public ResponseData data { get; set; }
		public ResponseMeta meta { get; set; }
		public ResponseError error { get; set; }
	}

	public class ResponseError
	{
		public string message { get; set; }
		public string type { get; set; }
		public string link { get; set; }
	}

	public class ResponseData
	{
		public string app_id { get; set; }
		public string created { get; set; }
		public string state { get; set; }
		public string status { get; set; }
		public object config { get; set; }
	}

	public class ResponseMeta
	{
		public string request_id { get; set; }
		public string version { get; set; }
		public int status { get; set; }
	}

	public class PushParam
	{
		public List<string> tokens { get; set; }
		public string profile { get; set; }
		public PushNotification notification { get; set; }
	}

	public class PushNotification
	{
		public string title { get; set; }
		public string message { get; set; }
		public IosNotification ios { get; set; }
		public AndroidNotification android { get; set; }
	}

	public class IosNotification
	{
		public string title { get; set; }
		public string message { get; set; }
		public int? badge { get; set; }
		public int? priority { get; set; }
		public string sound { get; set; }
	}

	public class AndroidNotification
	{
		public string title { get; set; }
		public string message { get; set; }
		public int? badge { get; set; }
		/// <summary>
		/// Priority is a string here but an int? on IosNotification, so the two platforms carry it
		/// in different forms.
		/// </summary>
		public string priority { get; set; }
		public string sound { get; set; }
	}
}
