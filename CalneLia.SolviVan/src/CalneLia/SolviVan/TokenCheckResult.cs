using System;

namespace CalneLia.SolviVan
{
    /// <summary>What a token says: whether it could be read, whose it is and when it expires.</summary>
    public class TokenCheckResult
    {
        public bool Success { get; set; }

        public string CloudId { get; set; }

        public Guid SolviVan { get; set; }

        public string Email { get; set; }

        public string Name { get; set; }

        public DateTime ExpiryUtc { get; set; }
    }
}
