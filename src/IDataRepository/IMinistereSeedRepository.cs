/*
 * Declares one asynchronous operation that seeds ministry data.
 */
namespace MyApi.IDataRepository;

public interface IMinistereSeedRepository
{

    Task SeedMinisteres();
}
