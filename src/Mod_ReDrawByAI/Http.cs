/*
 * Fetches JSON from a list of base URLs, trying each in turn until one gives a non-null
 * deserialized result. GET and POST each build their own gzip-enabled HttpClient, block on the
 * response, and turn any exception into default(T), so a failed server shows up as null rather
 * than as a thrown error.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;

internal class JsonHttpClient
{
	public static async Task<T> GetFirstAvailableAsync<T>(string[] urls, string api, string method, object data = null)
	{
		for (int i = 0; i < urls.Length; i++)
		{
			string url = urls[i];
			// Any method string other than exactly "GET" is sent as a POST, with data serialized
			// as the JSON body.
			if (method == "GET")
			{
				T got = Get<T>(url, api, data);
				// A null result means this server failed, so the loop moves on to the next URL.
				if (got != null)
				{
					return got;
				}
				continue;
			}
			T posted = await PostAsync<T>(url, api, data);
			if (posted != null)
			{
				return posted;
			}
		}
		return default(T);
	}

	public static T Get<T>(string url, string api, object data = null)
	{
		using HttpClient httpClient = CreateHttpClient();
		try
		{
			httpClient.BaseAddress = new Uri(url);
			// The six-second timeout is set only for GET; POST keeps the client's default timeout.
			httpClient.Timeout = new TimeSpan(0, 0, 6);
			return JsonConvert.DeserializeObject<T>(httpClient.GetAsync(api).Result.Content.ReadAsStringAsync().Result);
		}
		catch (Exception)
		{
			httpClient.Dispose();
			return default(T);
		}
	}

	public static async Task<T> PostAsync<T>(string url, string api, object data = null)
	{
		using HttpClient httpClient = CreateHttpClient();
		try
		{
			httpClient.BaseAddress = new Uri(url);
			HttpContent content = new StringContent(JsonConvert.SerializeObject(data), Encoding.UTF8, "application/json");
			HttpResponseMessage httpResponseMessage = httpClient.PostAsync(api, content).Result;
			// A response other than 200 gives default(T) without its body being read.
			if (httpResponseMessage.StatusCode == HttpStatusCode.OK)
			{
				return JsonConvert.DeserializeObject<T>(httpResponseMessage.Content.ReadAsStringAsync().Result);
			}
			return default(T);
		}
		catch (Exception)
		{
			httpClient.Dispose();
			return default(T);
		}
	}

	protected static HttpClient CreateHttpClient()
	{
		HttpClientHandler httpClientHandler = new HttpClientHandler();
		// Lets servers send gzip-compressed bodies, which are decompressed before deserialization.
		httpClientHandler.AutomaticDecompression = DecompressionMethods.GZip;
		return new HttpClient(httpClientHandler);
	}
}
