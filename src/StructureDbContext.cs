using Zalvotia.Ics.Structure.Infos;

namespace Zalvotia.Ics.Structure;

public class StructureDbContext(DbContextOptions<StructureDbContext> options) : DbContext(options)
{
    public DbSet<StructureInfo> StructureInfos { get; set; }
    public DbSet<StructureClient> StructureClients { get; set; }
}
