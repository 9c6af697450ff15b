/*
 * Exposes structure info entries over HTTP under /api/ics/structure/infos/info as create, update,
 * delete, fetch-by-id, paged list and full list actions. Every action forwards its arguments to
 * the injected IStructureInfoAppService and returns that task without awaiting it.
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
[Route("/api/ics/structure/infos/info")]
public class StructureInfoController : StructureController, IStructureInfoAppService
{
    private readonly IStructureInfoAppService _service;

    public StructureInfoController(IStructureInfoAppService service)
    {
        _service = service;
    }

    [HttpPost]
    [Route("")]
    public virtual Task<StructureInfoDto> CreateAsync(CreateUpdateStructureInfoDto input)
    {
        return _service.CreateAsync(input);
    }

    /// <summary>
    /// Create and update take the same CreateUpdateStructureInfoDto; here the id comes from the
    /// route while the DTO carries the new values.
    /// </summary>
    [HttpPut]
    [Route("{id}")]
    public virtual Task<StructureInfoDto> UpdateAsync(Guid id, CreateUpdateStructureInfoDto input)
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
    public virtual Task<StructureInfoDto> GetAsync(Guid id)
    {
        return _service.GetAsync(id);
    }

    [HttpGet]
    [Route("")]
    public virtual Task<PagedResultDto<StructureInfoDto>> GetListAsync(StructureInfoGetListInput input)
    {
        return _service.GetListAsync(input);
    }

    /// <summary>
    /// Takes no filter; the literal all segment wins over {id} in routing.
    /// </summary>
    [HttpGet]
    [Route("all")]
    public Task<ListResultDto<StructureInfoDto>> GetAllListAsync()
    {
        return _service.GetAllListAsync();
    }
}
