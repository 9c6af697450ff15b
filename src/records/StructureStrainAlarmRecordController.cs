/*
 * Gives read-only HTTP access to strain alarm records under
 * /api/ics/structure/records/strain-alarm-record, offering a fetch by id and a paged list selected
 * by StructureStrainAlarmRecordGetListInput. Both actions hand their arguments to the injected
 * IStructureStrainAlarmRecordAppService and return its task unawaited.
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
[Route("/api/ics/structure/records/strain-alarm-record")]
public class StructureStrainAlarmRecordController : StructureController, IStructureStrainAlarmRecordAppService
{
    private readonly IStructureStrainAlarmRecordAppService _service;

    public StructureStrainAlarmRecordController(IStructureStrainAlarmRecordAppService service)
    {
        _service = service;
    }

    [HttpGet]
    [Route("{id}")]
    public virtual Task<StructureStrainAlarmRecordDto> GetAsync(Guid id)
    {
        return _service.GetAsync(id);
    }

    /// <summary>
    /// Any paging or filter rule lives in the service, since this action adds none.
    /// </summary>
    [HttpGet]
    [Route("")]
    public virtual Task<PagedResultDto<StructureStrainAlarmRecordDto>> GetListAsync(
        StructureStrainAlarmRecordGetListInput input)
    {
        return _service.GetListAsync(input);
    }
}
