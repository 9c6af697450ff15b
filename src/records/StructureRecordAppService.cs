/*
 * Read-only access to measurements: four services inherit paged GetAsync and GetListAsync from
 * ReadOnlyAppService, and StructureRecordAppService adds unpaged queries for one info. Those
 * queries share RecordsOf, which filters by info and sorts by time, then project into narrower
 * DTOs so only the DTO's columns are selected. The strain query goes through DbContext.Set because
 * Query is bound to StructureRecord.
 */
using Zalvotia.Ics.Structure.Records.Dtos;

namespace Zalvotia.Ics.Structure.Records;

public interface IStructureRecordAppService : IReadOnlyAppService<StructureRecordDto, StructureRecordGetListInput>
{
    Task<ListResultDto<StructureRecordDto>> GetAllListAsync(StructureRecordGetAllListInput input);
    Task<ListResultDto<StructureRecordDataDto>> GetDataListAsync(StructureRecordGetAllListInput input);
    Task<ListResultDto<StructureRecordNodeDataDto>> GetNodeDataListAsync(StructureRecordNodeDataGetListInput input);
    Task<ListResultDto<StructureRecordStrainDataDto>> GetStrainDataAsync(StructureRecordNodeDataGetListInput input);
}

public interface IStructureAlarmRecordAppService
    : IReadOnlyAppService<StructureAlarmRecordDto, StructureAlarmRecordGetListInput>;

public interface IStructureStrainDataAppService
    : IReadOnlyAppService<StructureStrainDataDto, StructureStrainDataGetListInput>;

public interface IStructureStrainAlarmRecordAppService
    : IReadOnlyAppService<StructureStrainAlarmRecordDto, StructureStrainAlarmRecordGetListInput>;

public class StructureRecordAppService(StructureDbContext dbContext)
    : ReadOnlyAppService<StructureRecord, StructureRecordDto, StructureRecordGetListInput>(dbContext),
        IStructureRecordAppService
{
    /// <summary>
    /// Returns all of one info's records, sorted by Time and not paged; an unknown InfoId gives an
    /// empty list rather than a 404.
    /// </summary>
    public Task<ListResultDto<StructureRecordDto>> GetAllListAsync(StructureRecordGetAllListInput input) =>
        ListAsync<StructureRecordDto>(RecordsOf(input.InfoId));

    public Task<ListResultDto<StructureRecordDataDto>> GetDataListAsync(StructureRecordGetAllListInput input) =>
        ListAsync<StructureRecordDataDto>(RecordsOf(input.InfoId));

    /// <summary>
    /// The node filter is added after RecordsOf, so results stay time-ordered; nodes match by
    /// string equality.
    /// </summary>
    public Task<ListResultDto<StructureRecordNodeDataDto>> GetNodeDataListAsync(
        StructureRecordNodeDataGetListInput input) =>
        ListAsync<StructureRecordNodeDataDto>(RecordsOf(input.InfoId).Where(record => record.Node == input.Node));

    /// <summary>
    /// Filters by both InfoId and Node itself, since RecordsOf only covers StructureRecord.
    /// </summary>
    public Task<ListResultDto<StructureRecordStrainDataDto>> GetStrainDataAsync(
        StructureRecordNodeDataGetListInput input) =>
        ListAsync<StructureRecordStrainDataDto>(DbContext.Set<StructureStrainData>()
            .Where(data => data.InfoId == input.InfoId && data.Node == input.Node).OrderBy(data => data.Time));

    /// <summary>
    /// Ascending by Time; rows with equal times come back in no guaranteed order.
    /// </summary>
    private IQueryable<StructureRecord> RecordsOf(Guid infoId) =>
        Query.Where(record => record.InfoId == infoId).OrderBy(record => record.Time);
}

/// <summary>
/// Offers only the paged GetAsync and GetListAsync, ordered by Id rather than by time.
/// </summary>
public class StructureAlarmRecordAppService(StructureDbContext dbContext)
    : ReadOnlyAppService<StructureAlarmRecord, StructureAlarmRecordDto, StructureAlarmRecordGetListInput>(dbContext),
        IStructureAlarmRecordAppService;

public class StructureStrainDataAppService(StructureDbContext dbContext)
    : ReadOnlyAppService<StructureStrainData, StructureStrainDataDto, StructureStrainDataGetListInput>(dbContext),
        IStructureStrainDataAppService;

public class StructureStrainAlarmRecordAppService(StructureDbContext dbContext)
    : ReadOnlyAppService<StructureStrainAlarmRecord, StructureStrainAlarmRecordDto,
        StructureStrainAlarmRecordGetListInput>(dbContext), IStructureStrainAlarmRecordAppService;
