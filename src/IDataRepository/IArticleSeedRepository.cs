/*
 * Declares one asynchronous operation that seeds article data.
 */
namespace MyApi.IDataRepository;
public interface IArticleSeedRepository
{
    Task SeedArticles();

}
