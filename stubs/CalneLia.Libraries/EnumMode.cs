// Stand-in for the maker's CalneLia.Libraries library: the invoice-list print modes this project names (0 is none of them).
namespace CalneLia.Libraries
{
    public enum EnumMode
    {
        cListeFact = 1,
        cListeFactAvecEntity = 2,
        cListeFactEntityDossier = 3,
        cListeFactMP100 = 4,
        cListeFactAvecEntityMP100 = 5,
        cListeFactMP100EnMSWord = 6,
        cListeFactAvecEntityMP100EnMSWord = 7,
        cListeFactEntityDossierMP100EnMSWord = 8,
    }
}
