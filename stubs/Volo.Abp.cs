// Stands in for the parts of the ABP Framework this module calls, as no registry here serves ABP.
using System.Reflection;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.ApplicationModels;
using Microsoft.AspNetCore.Mvc.ModelBinding;

namespace Volo.Abp
{
    public class RemoteServiceAttribute : Attribute
    {
        public string Name { get; set; }
    }
}

namespace Volo.Abp.Modularity
{
    public class DependsOnAttribute(params Type[] dependedTypes) : Attribute
    {
        public Type[] DependedTypes { get; } = dependedTypes;
    }

    public record ServiceConfigurationContext(IServiceCollection Services);

    public abstract class AbpModule
    {
        private IServiceCollection _services;

        public virtual void PreConfigureServices(ServiceConfigurationContext context) { }
        public virtual void ConfigureServices(ServiceConfigurationContext context) { }
        /// <summary>
        /// Adds the action as a singleton service, which this stub reads back only for
        /// Action&lt;IMvcBuilder&gt;; ABP instead queues pre-configure actions per options type.
        /// </summary>
        protected void PreConfigure<T>(Action<T> action) => _services.AddSingleton(action);
        protected void Configure<T>(Action<T> action) where T : class => _services.Configure(action);

        public static void AddApplication<TModule>(IServiceCollection services) where TModule : AbpModule
        {
            var context = new ServiceConfigurationContext(services);
            var modules = new List<AbpModule>();
            void Add(Type type)
            {
                if (modules.All(module => module.GetType() != type))
                {
                    type.GetCustomAttributes<DependsOnAttribute>().SelectMany(a => a.DependedTypes).ToList().ForEach(Add);
                    modules.Add((AbpModule)Activator.CreateInstance(type));
                    modules[^1]._services = services;
                }
            }

            Add(typeof(TModule));
            modules.ForEach(module => module.PreConfigureServices(context));
            modules.ForEach(module => module.ConfigureServices(context));
            foreach (var type in typeof(TModule).Assembly.GetTypes().Where(typeof(IApplicationService).IsAssignableFrom))
                if (type.GetInterface("I" + type.Name) is { } serviceType)
                    services.AddTransient(serviceType, type);
        }
    }
}

namespace Volo.Abp.AspNetCore.Mvc
{
    public class AbpAspNetCoreMvcModule : AbpModule, IActionModelConvention
    {
        public override void ConfigureServices(ServiceConfigurationContext context)
        {
            var mvcBuilder = context.Services.AddControllers(options => options.Conventions.Add(this));
            context.Services.Where(descriptor => descriptor.ServiceType == typeof(Action<IMvcBuilder>)).ToList()
                .ForEach(descriptor => ((Action<IMvcBuilder>)descriptor.ImplementationInstance)(mvcBuilder));
        }

        // Binds a POST or PUT action's last parameter from the JSON body.
        public void Apply(ActionModel action)
        {
            if (action.Attributes.Any(a => a is HttpPostAttribute or HttpPutAttribute))
                action.Parameters[^1].BindingInfo = new BindingInfo { BindingSource = BindingSource.Body };
        }
    }

    public abstract class AbpControllerBase : ControllerBase
    {
        protected Type LocalizationResource { get; set; }
    }

    public static class AbpMvcBuilderExtensions
    {
        public static void AddApplicationPartIfNotExists(this IMvcBuilder mvcBuilder, Assembly assembly)
        {
            if (mvcBuilder.PartManager.ApplicationParts.All(part => part.Name != assembly.GetName().Name))
                mvcBuilder.AddApplicationPart(assembly);
        }
    }
}

namespace Volo.Abp.Localization
{
    public class AbpLocalizationOptions
    {
        public LocalizationResourceDictionary Resources { get; } = new();
    }

    public class LocalizationResourceDictionary : Dictionary<Type, LocalizationResource>
    {
        public LocalizationResource Get<T>() => TryGetValue(typeof(T), out var resource) ? resource : this[typeof(T)] = [];
    }

    public class LocalizationResource : List<Type>
    {
        public void AddBaseTypes(params Type[] types) => AddRange(types);
    }
}

namespace Localization.Resources.AbpUi
{
    public class AbpUiResource;
}

namespace Volo.Abp.Application.Dtos
{
    public class PagedResultRequestDto
    {
        public int SkipCount { get; set; }
        /// <summary>
        /// No range check here; ABP validates MaxResultCount and rejects values above its
        /// MaxMaxResultCount limit.
        /// </summary>
        public int MaxResultCount { get; set; } = 10;
    }

    public record ListResultDto<T>(IReadOnlyList<T> Items);

    public record PagedResultDto<T>(long TotalCount, IReadOnlyList<T> Items) : ListResultDto<T>(Items);
}

namespace Volo.Abp.Application.Services
{
    public interface IApplicationService;

    public interface IReadOnlyAppService<TEntityDto, TGetListInput> : IApplicationService
    {
        Task<TEntityDto> GetAsync(Guid id);
        Task<PagedResultDto<TEntityDto>> GetListAsync(TGetListInput input);
    }

    public interface ICrudAppService<TEntityDto, TGetListInput, TCreateInput, TUpdateInput>
        : IReadOnlyAppService<TEntityDto, TGetListInput>
    {
        Task<TEntityDto> CreateAsync(TCreateInput input);
        Task<TEntityDto> UpdateAsync(Guid id, TUpdateInput input);
        Task DeleteAsync(Guid id);
    }

    public abstract class ReadOnlyAppService<TEntity, TEntityDto, TGetListInput>(DbContext dbContext)
        : IReadOnlyAppService<TEntityDto, TGetListInput> where TEntity : class where TGetListInput : PagedResultRequestDto
    {
        protected DbContext DbContext { get; } = dbContext;
        protected DbSet<TEntity> Query => DbContext.Set<TEntity>();

        public async Task<TEntityDto> GetAsync(Guid id) => (await FindAsync(id)).Adapt<TEntityDto>();

        public async Task<PagedResultDto<TEntityDto>> GetListAsync(TGetListInput input)
        {
            var totalCount = await Query.LongCountAsync();
            var items = await Query.OrderBy(entity => EF.Property<Guid>(entity, "Id"))
                .Skip(input.SkipCount).Take(input.MaxResultCount).ProjectToType<TEntityDto>().ToListAsync();
            return new PagedResultDto<TEntityDto>(totalCount, items);
        }

        protected static async Task<ListResultDto<TDto>> ListAsync<TDto>(IQueryable query) =>
            new(await query.ProjectToType<TDto>().ToListAsync());

        /// <summary>
        /// Throws BadHttpRequestException with status 404; ABP throws EntityNotFoundException,
        /// which its HTTP layer also maps to 404.
        /// </summary>
        protected async Task<TEntity> FindAsync(Guid id) => await Query.FindAsync(id)
            ?? throw new BadHttpRequestException($"There is no {typeof(TEntity).Name} with id {id}.", 404);
    }

    public abstract class CrudAppService<TEntity, TEntityDto, TGetListInput, TCreateInput, TUpdateInput>(DbContext dbContext)
        : ReadOnlyAppService<TEntity, TEntityDto, TGetListInput>(dbContext),
            ICrudAppService<TEntityDto, TGetListInput, TCreateInput, TUpdateInput>
        where TEntity : class where TGetListInput : PagedResultRequestDto
    {
        public Task<TEntityDto> CreateAsync(TCreateInput input) => SaveAsync(Query.Add(input.Adapt<TEntity>()).Entity);

        public async Task<TEntityDto> UpdateAsync(Guid id, TUpdateInput input)
        {
            var entity = await FindAsync(id);
            DbContext.Entry(entity).CurrentValues.SetValues(input);
            return await SaveAsync(entity);
        }

        /// <summary>
        /// An unknown id throws 404 here, whereas ABP's repository delete by id returns quietly
        /// when nothing matches.
        /// </summary>
        public async Task DeleteAsync(Guid id)
        {
            Query.Remove(await FindAsync(id));
            await DbContext.SaveChangesAsync();
        }

        private async Task<TEntityDto> SaveAsync(TEntity entity)
        {
            await DbContext.SaveChangesAsync();
            return entity.Adapt<TEntityDto>();
        }
    }
}
