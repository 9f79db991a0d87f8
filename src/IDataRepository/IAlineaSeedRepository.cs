/*
 * Declares one asynchronous operation that seeds alinea data.
 */
namespace MyApi.IDataRepository;

public interface IAlineaSeedRepository
{

    Task SeedAlineas();
}
