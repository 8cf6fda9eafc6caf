// A plain stand-in for the game engine's web requests: a real HTTP GET through the framework's HttpClient.
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine.Networking
{
	public class UnityWebRequest : IDisposable
	{
		private static readonly HttpClient client = new HttpClient();
		private readonly string url;
		private Task sending;

		private UnityWebRequest(string url)
		{
			this.url = url;
		}

		public DownloadHandler downloadHandler { get; } = new DownloadHandler();

		public bool isDone => sending != null && sending.IsCompleted;

		/// <summary>No answer came: the address could not be reached.</summary>
		public bool isNetworkError { get; private set; }

		/// <summary>The answer had an error status.</summary>
		public bool isHttpError { get; private set; }

		public string error { get; private set; }

		public static UnityWebRequest Get(string uri) => new UnityWebRequest(uri);

		/// <summary>The engine frees the request's native buffers here; this stand-in holds none.</summary>
		public void Dispose()
		{
		}

		public UnityWebRequestAsyncOperation SendWebRequest()
		{
			sending = Send();
			return new UnityWebRequestAsyncOperation(this);
		}

		private async Task Send()
		{
			try
			{
				using (HttpResponseMessage response = await client.GetAsync(url))
				{
					downloadHandler.text = await response.Content.ReadAsStringAsync();
					if (!response.IsSuccessStatusCode)
					{
						isHttpError = true;
						error = "HTTP/1.1 " + (int)response.StatusCode + " " + response.ReasonPhrase;
					}
				}
			}
			catch (Exception e) when (e is HttpRequestException || e is TaskCanceledException)
			{
				isNetworkError = true;
				error = e.Message;
			}
		}
	}

	public class UnityWebRequestAsyncOperation : AsyncOperation
	{
		private readonly UnityWebRequest request;

		internal UnityWebRequestAsyncOperation(UnityWebRequest request)
		{
			this.request = request;
		}

		public override bool isDone => request.isDone;
	}

	public class DownloadHandler
	{
		public string text { get; internal set; }
	}
}
