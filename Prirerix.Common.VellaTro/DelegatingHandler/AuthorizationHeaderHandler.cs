/*
 * Copies the access token stored for the current ASP.NET Core request onto each outgoing
 * HttpClient request as a bearer Authorization header.
 */
using Microsoft.AspNetCore.Authentication;
using Microsoft.AspNetCore.Http;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Prirerix.Common.VellaTro.DelegatingHandler {
	public class AuthorizationHeaderHandler : System.Net.Http.DelegatingHandler {
		private readonly IHttpContextAccessor _httpContextAccessor;

		public AuthorizationHeaderHandler(IHttpContextAccessor httpContextAccessor) {
			this._httpContextAccessor = httpContextAccessor;
		}

		protected override async Task<System.Net.Http.HttpResponseMessage> SendAsync(System.Net.Http.HttpRequestMessage request, CancellationToken cancellationToken) {
			// Reads the "access_token" value the authentication handler saved with the signed-in
			// user's session.
			var accessToken = await this._httpContextAccessor.HttpContext.GetTokenAsync("access_token");
			// Assigning the header replaces any Authorization value the caller already set.
			request.Headers.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("bearer", accessToken);
			return await base.SendAsync(request, cancellationToken);
		}
	}
}
