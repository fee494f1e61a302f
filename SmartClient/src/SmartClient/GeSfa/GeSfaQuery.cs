/*
 * Parses a custom-protocol link into tenant, client, auth0, user and business identifiers. The
 * protocol text is swapped for an http base so that Uri can parse the link. The path form is tried
 * first, and the wake-up form, which reads everything from the query string, only when no tenant
 * was found.
 */
using System;
using System.Linq;
using System.Web;

namespace SmartClient.GeSfa
{
	public class GeSfaQuery
	{
		private const string auth0Parameter   = "auth0";
		private const string userIdParameter  = "userID";
		private const string tenantSegment    = "tenant/";
		private const string clientsSegment   = "clients/";
		private const string TenantIdParameter = "tenantId";
		private const string BusinessIdParameter = "businessId";
		private const string wakeUpAction = "wakeup";
		
		public GeSfaQuery(string protocol, string query)
		{
			IsWakeUpAction = false;
			// Every occurrence of the protocol text is replaced, not just the prefix.
			string pathQuery = query.Replace(protocol,"http://vendor.example/");
			ParseQuery(pathQuery);
			if (string.IsNullOrEmpty(TenantId))
			{
				ParseWakeUpQuery(pathQuery);
			}
		}

		public string TenantId { get; set; }
		public string ClientId { get; set; }
		public string Auth0    { get; set; }
		public string OrgUserId { get; set; }
		public string BusinessId { get; set; }
		public bool IsWakeUpAction { get; set; }

		public void ParseQuery(string query)
		{
			Uri uri = new Uri(query);
			var segments = uri.Segments.ToList();


			string ParseSegment(string segment) {
				try
				{
					// For the path "/tenant/abc/clients/42", the segments are "/", "tenant/",
					// "abc/", "clients/", "42", so TenantId is "abc" and ClientId is "42". An
					// absent marker gives index 0, so the result is "" from "/"; a marker as the
					// last segment throws, and the result is null.
					return segments.ElementAt(segments.FindIndex(x => x.Equals(segment)) + 1)?.TrimEnd('/');
				}
				catch
				{
					return null;
				}
			}

			TenantId = ParseSegment(tenantSegment);
			ClientId = ParseSegment(clientsSegment);

			var queryString = HttpUtility.ParseQueryString(uri.Query);
			Auth0   = queryString[auth0Parameter];
			OrgUserId  = queryString[userIdParameter];

		}

		public void ParseWakeUpQuery(string query)
		{
			Uri uri = new Uri(query);
			
			// Only an exact "wakeup" segment matches, which means the last path segment, since
			// every earlier segment keeps its trailing slash.
			if (uri.Segments.ToList().Contains(wakeUpAction))
			{
				IsWakeUpAction = true;
				var queryString = HttpUtility.ParseQueryString(uri.Query);
				Auth0   = queryString[auth0Parameter];
				OrgUserId  = queryString[userIdParameter];
				TenantId = queryString[TenantIdParameter];
				BusinessId = queryString[BusinessIdParameter];
			}
		}
	}
}
