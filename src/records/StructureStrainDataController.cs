/*
 * Gives read-only HTTP access to strain data under /api/ics/structure/records/strain-data. GET by
 * id returns one StructureStrainDataDto, and GET on the root returns a page selected by
 * StructureStrainDataGetListInput. Both forward directly to the injected
 * IStructureStrainDataAppService.
 */
using System;
using System.Threading.Tasks;
using Zalvotia.Ics.Structure.Records.Dtos;
using Volo.Abp;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;
using Microsoft.AspNetCore.Mvc;

namespace Zalvotia.Ics.Structure.Records;

[RemoteService(Name = "Structure")]
[Route("/api/ics/structure/records/strain-data")]
public class StructureStrainDataController : StructureController, IStructureStrainDataAppService
{
    private readonly IStructureStrainDataAppService _service;

    public StructureStrainDataController(IStructureStrainDataAppService service)
    {
        _service = service;
    }

    /// <summary>
    /// Whatever happens for an unknown id is decided by the service, not here.
    /// </summary>
    [HttpGet]
    [Route("{id}")]
    public virtual Task<StructureStrainDataDto> GetAsync(Guid id)
    {
        return _service.GetAsync(id);
    }

    [HttpGet]
    [Route("")]
    public virtual Task<PagedResultDto<StructureStrainDataDto>> GetListAsync(StructureStrainDataGetListInput input)
    {
        return _service.GetListAsync(input);
    }
}
