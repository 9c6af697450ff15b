/*
 * Serves read-only queries over structure records under /api/ics/structure/records/record: by id,
 * paged, full list, data points, per-node data and strain data. Each action forwards its input
 * object to the injected IStructureRecordAppService and returns that task.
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
[Route("/api/ics/structure/records/record")]
public class StructureRecordController : StructureController, IStructureRecordAppService
{
    private readonly IStructureRecordAppService _service;

    public StructureRecordController(IStructureRecordAppService service)
    {
        _service = service;
    }
    [HttpGet]
    [Route("{id}")]
    public virtual Task<StructureRecordDto> GetAsync(Guid id)
    {
        return _service.GetAsync(id);
    }

    [HttpGet]
    [Route("")]
    public virtual Task<PagedResultDto<StructureRecordDto>> GetListAsync(StructureRecordGetListInput input)
    {
        return _service.GetListAsync(input);
    }

    /// <summary>
    /// Literal segments such as all, data, node-data-list and strain-data take precedence over
    /// {id}, so these paths never reach GetAsync.
    /// </summary>
    [HttpGet]
    [Route("all")]
    public virtual Task<ListResultDto<StructureRecordDto>> GetAllListAsync(StructureRecordGetAllListInput input)
    {
        return _service.GetAllListAsync(input);
    }

    /// <summary>
    /// Shares StructureRecordGetAllListInput with GetAllListAsync; the two differ only in the
    /// service method called and the DTO shape returned.
    /// </summary>
    [HttpGet]
    [Route("data")]
    public Task<ListResultDto<StructureRecordDataDto>> GetDataListAsync(StructureRecordGetAllListInput input)
    {
        return _service.GetDataListAsync(input);
    }

    [HttpGet]
    [Route("node-data-list")]
    public Task<ListResultDto<StructureRecordNodeDataDto>> GetNodeDataListAsync(
        StructureRecordNodeDataGetListInput input)
    {
        return _service.GetNodeDataListAsync(input);
    }

    /// <summary>
    /// Takes the same node input type as node-data-list but returns strain DTOs.
    /// </summary>
    [HttpGet]
    [Route("strain-data")]
    public Task<ListResultDto<StructureRecordStrainDataDto>> GetStrainDataAsync(
        StructureRecordNodeDataGetListInput input)
    {
        return _service.GetStrainDataAsync(input);
    }
}
