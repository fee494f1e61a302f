namespace SmartClient.GeSfa.Commands
{
	// Les propriétés doivent avoir exactement les mêmes nom pour être désérialisées 
	class OpenEntityCommand
	{
		public string TenantId { get; set; }
		public string Auth0 { get; set; }
		public string UserId { get; set; }
		public string Type { get => "CalneLia.Kernel.Service.Http.Commands.OpenEntityCommand"; }

		public OpenEntityCommand(GeSfaQuery geSfaQuery)
		{
			TenantId = geSfaQuery.TenantId;
			Auth0 = geSfaQuery.Auth0;
			UserId = geSfaQuery.OrgUserId;
		}
	}
}
