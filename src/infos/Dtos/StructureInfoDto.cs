/*
 * Request and response shapes for infos and clients; Mapster copies values by matching property
 * name, so DTO and entity names must stay aligned.
 */
namespace Zalvotia.Ics.Structure.Infos.Dtos;

public record StructureInfoDto(Guid Id, string Name);
public record CreateUpdateStructureInfoDto(string Name);
public class StructureInfoGetListInput : PagedResultRequestDto;
public record StructureClientDto(Guid Id, Guid InfoId, string Name);
public record CreateStructureClientDto(Guid InfoId, string Name);
public record UpdateStructureClientDto(string Name);
public class StructureClientGetListInput : PagedResultRequestDto;
