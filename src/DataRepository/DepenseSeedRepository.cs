using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using MyApi.Data;
using MyApi.IDataRepository;

namespace MyApi.DataRepository
{
    public partial class DepenseSeedRepository : IDepenseSeedRepository
    {
        /// <summary>
        /// Database context through which the initial expense records are written.
        /// </summary>
        private readonly AppDbContext _context;
        /// <summary>
        /// Seeding progress and problems are written to this log.
        /// </summary>
        private readonly ILogger<DepenseSeedRepository> _logger;

        public DepenseSeedRepository(AppDbContext context, ILogger<DepenseSeedRepository> logger)
        {
            _context = context;
            _logger = logger;
        }
    }
}
