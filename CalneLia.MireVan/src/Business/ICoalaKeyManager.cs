/*
 * Exposes one yes-or-no query: whether the given key is present.
 */
namespace CalneLia.MireVan.Business
{
    public interface ICoalaKeyManager
    {
        bool HaveKey(string key);
    }
}
