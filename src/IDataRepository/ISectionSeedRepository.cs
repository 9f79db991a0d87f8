/*
 * Declares one asynchronous operation that seeds section data.
 */
namespace MyApi.IDataRepository;

public interface ISectionSeedRepository
{
    Task SeedSections();
}
