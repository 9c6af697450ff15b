/*
 * Boots the host: loads modules from StructureHttpApiModule, puts StructureDbContext on SQLite via
 * the Default connection string, creates the schema and serves controllers.
 */
using Zalvotia.Ics.Structure;

var builder = WebApplication.CreateBuilder(args);
AbpModule.AddApplication<StructureHttpApiModule>(builder.Services);
builder.Services.AddDbContext<StructureDbContext>(options =>
    options.UseSqlite(builder.Configuration.GetConnectionString("Default")));

var app = builder.Build();
using (var scope = app.Services.CreateScope())
{
    // EnsureCreated never alters an existing database to match later model changes.
    scope.ServiceProvider.GetRequiredService<StructureDbContext>().Database.EnsureCreated();
}

app.MapControllers();
app.Run();
