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
