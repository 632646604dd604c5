// Stand-in for the Unity engine: WWW makes a real HTTP POST of a WWWForm's fields.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class WWWForm
	{
		internal readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();

		public void AddField(string fieldName, string value) { fields.Add(new KeyValuePair<string, string>(fieldName, value)); }
	}

	public class WWW : IDisposable
	{
		readonly HttpClient client = new HttpClient();
		readonly Task request;
		// null on success, else what failed.
		public string error;
		public string text;

		public WWW(string url, WWWForm form)
		{
			// A URL with no scheme is taken as http://.
			if (!url.Contains("://")) url = "http://" + url;
			request = Post(url, form);
		}

		public bool isDone { get { return request.IsCompleted; } }

		async Task Post(string url, WWWForm form)
		{
			try
			{
				HttpResponseMessage reply = await client.PostAsync(url, new FormUrlEncodedContent(form.fields));
				text = await reply.Content.ReadAsStringAsync();
				if (!reply.IsSuccessStatusCode) error = (int)reply.StatusCode + " " + reply.ReasonPhrase;
			}
			catch (Exception e)
			{
				error = e.Message;
			}
		}

		public void Dispose() { client.Dispose(); }
	}
}
