/*
 * Declares one asynchronous operation that seeds paragraph data.
 */
namespace MyApi.IDataRepository;

public interface IParagrapheSeedRepository
{
     Task SeedParagraphes();
}
