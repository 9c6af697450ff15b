/*
 * Exposes client records over HTTP under /api/ics/structure/infos/client, mapping POST, PUT,
 * DELETE and GET to create, update, delete, fetch-by-id and list actions. Each action hands its
 * arguments unchanged to the injected IStructureClientAppService and returns that task, so
 * validation and data access happen there.
 */
using System;
using System.Threading.Tasks;
using Zalvotia.Ics.Structure.Infos.Dtos;
using Volo.Abp;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;
using Microsoft.AspNetCore.Mvc;

namespace Zalvotia.Ics.Structure.Infos;

[RemoteService(Name = "Structure")]
[Route("/api/ics/structure/infos/client")]
public class StructureClientController : StructureController, IStructureClientAppService
{
    private readonly IStructureClientAppService _service;

    public StructureClientController(IStructureClientAppService service)
    {
        _service = service;
    }

    [HttpPost]
    [Route("")]
    public virtual Task<StructureClientDto> CreateAsync(CreateStructureClientDto input)
    {
        return _service.CreateAsync(input);
    }

    [HttpPut]
    [Route("{id}")]
    public virtual Task<StructureClientDto> UpdateAsync(Guid id, UpdateStructureClientDto input)
    {
        return _service.UpdateAsync(id, input);
    }

    [HttpDelete]
    [Route("{id}")]
    public virtual Task DeleteAsync(Guid id)
    {
        return _service.DeleteAsync(id);
    }

    [HttpGet]
    [Route("{id}")]
    public virtual Task<StructureClientDto> GetAsync(Guid id)
    {
        return _service.GetAsync(id);
    }

    [HttpGet]
    [Route("")]
    public virtual Task<PagedResultDto<StructureClientDto>> GetListAsync(StructureClientGetListInput input)
    {
        return _service.GetListAsync(input);
    }

    /// <summary>
    /// Routing ranks the literal all segment above the {id} parameter, so GET .../all reaches this
    /// action rather than GetAsync. A null infoId is passed on as it is.
    /// </summary>
    [HttpGet]
    [Route("all")]
    public Task<ListResultDto<StructureClientDto>> GetAllListAsync(Guid? infoId = null)
    {
        return _service.GetAllListAsync(infoId);
    }
}
