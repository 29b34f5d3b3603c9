// Stand-in for modernhttpclient's NativeMessageHandler: the phone's network. Every request goes to
// the base address in RENTAZA_BACKEND, keeping its path and query, so no run reaches the hosts the
// app names; with the setting unset the network is unreachable. Cookies are the web views' store.
using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace ModernHttpClient
{
	public class NativeCookieHandler
	{
	}

	public class NativeMessageHandler : HttpClientHandler
	{
		public NativeMessageHandler(bool throwOnCaptiveNetwork, bool customSSLVerification, NativeCookieHandler cookieHandler = null)
		{
			CookieContainer = Android.Webkit.CookieManager.Instance.Cookies;
		}

		/// <summary>The backend's base address, or null when the network is unreachable.</summary>
		public static Uri Backend
		{
			get
			{
				var address = Environment.GetEnvironmentVariable("RENTAZA_BACKEND");
				return string.IsNullOrEmpty(address) ? null : new Uri(address);
			}
		}

		static int inFlight;

		/// <summary>How many requests are on the way.</summary>
		public static int InFlight => inFlight;

		protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
		{
			if (Backend == null)
				throw new HttpRequestException("Network unreachable");
			request.RequestUri = new Uri(Backend, request.RequestUri.PathAndQuery);
			Interlocked.Increment(ref inFlight);
			try
			{
				return await base.SendAsync(request, cancellationToken);
			}
			finally
			{
				Interlocked.Decrement(ref inFlight);
			}
		}
	}
}
