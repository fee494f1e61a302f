/*
 * Holds the attributes of one Tiroir element in a class descriptor. Initialize sets every flag to
 * false and both texts to empty, but leaves Nom untouched, so callers set the name afterwards.
 */
namespace CalneLia.Tools.Invoice.Model.Descriptors
{
	public class DescrTiroirXml
	{
		public string Nom { get; set; }
		public bool EstTransparent { get; set; }
		public bool EstCacheParDefaut { get; set; }
		public bool EstRelationClient { get; set; }
		public bool ACocher { get; set; }
		public bool Historique { get; set; }
		public string Commentaire { get; set; }
		public string Bulle { get; set; }


		public void Initialize()
		{
			this.EstTransparent = false;
			this.EstCacheParDefaut = false;
			this.EstRelationClient = false;
			this.ACocher = false;
			this.Historique = false;
			this.Commentaire = string.Empty;
			this.Bulle = string.Empty;
		}
	}
}
