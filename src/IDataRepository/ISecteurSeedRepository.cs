/*
 * Declares one asynchronous operation that seeds sector data.
 */
using System.Threading.Tasks;

namespace MyApi.IDataRepository;
public interface ISecteurSeedRepository
{
    Task SeedSecteur();
}
