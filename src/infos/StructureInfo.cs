/*
 * Entities: a named structure info, and clients that point to one through InfoId.
 */
namespace Zalvotia.Ics.Structure.Infos;

public record StructureInfo(Guid Id, string Name);
public record StructureClient(Guid Id, Guid InfoId, string Name);
