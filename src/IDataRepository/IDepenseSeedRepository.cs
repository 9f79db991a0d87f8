/*
 * Declares one asynchronous operation that seeds spending data.
 */
namespace MyApi.IDataRepository;
public interface IDepenseSeedRepository
{
    Task SeedDepenses();

}
