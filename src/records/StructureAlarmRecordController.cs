/*
 * Gives read-only HTTP access to alarm records under /api/structure/structure-alarm-record. One
 * GET fetches a record by id and the other returns a paged list selected by
 * StructureAlarmRecordGetListInput. Both pass straight to the injected
 * IStructureAlarmRecordAppService.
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
[Route("/api/structure/structure-alarm-record")]
public class StructureAlarmRecordController : StructureController, IStructureAlarmRecordAppService
{
    private readonly IStructureAlarmRecordAppService _service;

    public StructureAlarmRecordController(IStructureAlarmRecordAppService service)
    {
        _service = service;
    }

    /// <summary>
    /// Only GET actions exist here, so records cannot be changed through this controller.
    /// </summary>
    [HttpGet]
    [Route("{id}")]
    public virtual Task<StructureAlarmRecordDto> GetAsync(Guid id)
    {
        return _service.GetAsync(id);
    }

    [HttpGet]
    [Route("")]
    public virtual Task<PagedResultDto<StructureAlarmRecordDto>> GetListAsync(StructureAlarmRecordGetListInput input)
    {
        return _service.GetListAsync(input);
    }
}
