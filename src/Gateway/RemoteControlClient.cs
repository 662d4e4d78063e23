using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Net;
using System.Runtime.CompilerServices;
using System.Text;
using System.Web.Script.Serialization;

[assembly: InternalsVisibleTo("AlbeZa.Tests")]

namespace AiMap.Gateway {
	/// <summary>
	/// The HTTP calls to the Node.js remote-control program (device windows, wrapper upload, OCR, cloud link).
	/// </summary>
	internal static class RemoteControlClient
	{
		/// <summary>
		/// Base URL of the remote control: the RemoteControlUrl setting; tests point it elsewhere.
		/// </summary>
		public static string Url { get; set; } = ConfigurationManager.AppSettings["RemoteControlUrl"] ?? "http://127.0.0.1:39080/";

		/// <summary>
		/// Posts the fields as JSON to the remote control's path and returns its JSON answer.
		/// </summary>
		public static string Post(string path, Dictionary<string, string> fields)
		{
			JavaScriptSerializer serializer = new JavaScriptSerializer() { MaxJsonLength = int.MaxValue };
			byte[] body = Encoding.UTF8.GetBytes(serializer.Serialize(fields));
			HttpWebRequest request = CreateRequest(path, "POST", 30000);
			request.ContentType = "application/json";
			request.ContentLength = body.Length;
			using (Stream stream = request.GetRequestStream()) {
				stream.Write(body, 0, body.Length);
			}
			using (WebResponse response = request.GetResponse())
			using (StreamReader reader = new StreamReader(response.GetResponseStream())) {
				string answer = reader.ReadToEnd();
				Console.WriteLine($"Remote control /{path}: {answer}");
				return answer;
			}
		}

		/// <summary>
		/// True when the remote control answers at Url.
		/// </summary>
		public static bool Answers()
		{
			try {
				using (CreateRequest("", "GET", 1000).GetResponse()) {
					return true;
				}
			}
			catch (WebException) {
				return false;
			}
		}

		static HttpWebRequest CreateRequest(string path, string method, int timeout)
		{
			HttpWebRequest request = (HttpWebRequest)WebRequest.Create(new Uri(new Uri(Url), path));
			request.Method = method;
			request.Timeout = timeout;
			// The remote control is local: no proxy from the environment may stand in between.
			request.Proxy = null;
			return request;
		}
	}
}
