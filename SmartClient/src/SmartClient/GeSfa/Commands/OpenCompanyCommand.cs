/*
 * Builds the company-opening command body from a parsed query, copying its identifiers and mapping
 * OrgUserId to UserId, with a fixed Type naming the command.
 */
using System;

namespace SmartClient.GeSfa.Commands
{
	class OpenCompanyCommand
	{
		public string TenantId { get; set; }
		public string ClientId { get; set; }
		public string Auth0 { get; set; }
		public string UserId { get; set; }

		public string Type { get => "CalneLia.Kernel.Service.Http.Commands.OpenCompanyCommand"; }

		public OpenCompanyCommand(GeSfaQuery geSfaQuery)
		{
			TenantId = geSfaQuery.TenantId;
			ClientId = geSfaQuery.ClientId;
			Auth0 = geSfaQuery.Auth0;
			UserId = geSfaQuery.OrgUserId;
		}
	}
}
