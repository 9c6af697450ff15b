/*
 * Response and input DTOs for measurements. Several are narrower projections of the same entities,
 * filled by Mapster name matching: StructureRecordDataDto drops Id and InfoId,
 * StructureRecordNodeDataDto keeps only Value and Time, and StructureRecordStrainDataDto takes
 * Strain and Time from StructureStrainData. Paged inputs add only SkipCount and MaxResultCount.
 */
namespace Zalvotia.Ics.Structure.Records.Dtos;

public record StructureRecordDto(Guid Id, Guid InfoId, string Node, double Value, DateTime Time);
public record StructureRecordDataDto(string Node, double Value, DateTime Time);
public record StructureRecordNodeDataDto(double Value, DateTime Time);
public record StructureRecordStrainDataDto(double Strain, DateTime Time);
public record StructureRecordGetAllListInput(Guid InfoId);
public record StructureRecordNodeDataGetListInput(Guid InfoId, string Node);
public class StructureRecordGetListInput : PagedResultRequestDto;
public record StructureAlarmRecordDto(Guid Id, Guid InfoId, string Node, double Value, DateTime Time);
public class StructureAlarmRecordGetListInput : PagedResultRequestDto;
public record StructureStrainDataDto(Guid Id, Guid InfoId, string Node, double Strain, DateTime Time);
public class StructureStrainDataGetListInput : PagedResultRequestDto;
public record StructureStrainAlarmRecordDto(Guid Id, Guid InfoId, string Node, double Strain, DateTime Time);
public class StructureStrainAlarmRecordGetListInput : PagedResultRequestDto;
