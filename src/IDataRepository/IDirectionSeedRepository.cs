/*
 * Declares one asynchronous operation that seeds direction data.
 */
namespace MyApi.IDataRepository;
public interface IDirectionSeedRepository
{
    Task SeedDirections();
}
