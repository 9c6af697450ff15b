/*
 * Registers the module's HTTP layer with ABP. Before services are configured, it adds this
 * assembly as an MVC application part so the controllers in it are discovered. During
 * configuration, it makes StructureResource fall back to AbpUiResource for any texts it lacks.
 */
using Localization.Resources.AbpUi;
using Zalvotia.Ics.Structure.Localization;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.Localization;
using Volo.Abp.Modularity;
using Volo.Abp.AspNetCore.Mvc;

namespace Zalvotia.Ics.Structure;

[DependsOn(
    typeof(StructureApplicationContractsModule),
    typeof(AbpAspNetCoreMvcModule)
)]
public class StructureHttpApiModule : AbpModule
{
    public override void PreConfigureServices(ServiceConfigurationContext context)
    {
        PreConfigure<IMvcBuilder>(mvcBuilder =>
        {
            mvcBuilder.AddApplicationPartIfNotExists(typeof(StructureHttpApiModule).Assembly);
        });
    }

    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        Configure<AbpLocalizationOptions>(options =>
        {
            options.Resources
                .Get<StructureResource>()
                .AddBaseTypes(
                    typeof(AbpUiResource)
                );
        });
    }

}
