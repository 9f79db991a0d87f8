using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using MyApi.Data;
using MyApi.IDataRepository;

namespace MyApi.DataRepository
{
    public partial class DirectionSeedRepository : IDirectionSeedRepository
    {
        public readonly AppDbContext _context;
        public readonly ILogger<DirectionSeedRepository> _logger;

        /// <summary>
        /// Stores both dependencies without null checks; readonly keeps them fixed once
        /// construction ends.
        /// </summary>
        public DirectionSeedRepository(AppDbContext context,
        ILogger<DirectionSeedRepository> logger)
        {
            _context = context;
            _logger = logger;
        }
    }
}
