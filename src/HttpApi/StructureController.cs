/*
 * Base class for this module's API controllers; its constructor points their localizer at
 * StructureResource.
 */
using Zalvotia.Ics.Structure.Localization;
using Volo.Abp.Application.Services;
using Volo.Abp.AspNetCore.Mvc;

namespace Zalvotia.Ics.Structure;

public abstract class StructureController : AbpControllerBase
{
    protected StructureController()
    {
        LocalizationResource = typeof(StructureResource);
    }
}
