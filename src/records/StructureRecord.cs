/*
 * Four measurement entities, each tied to an info by InfoId and to a node by name, with a reading
 * and its time.
 */
namespace Zalvotia.Ics.Structure.Records;

public record StructureRecord(Guid Id, Guid InfoId, string Node, double Value, DateTime Time);
public record StructureAlarmRecord(Guid Id, Guid InfoId, string Node, double Value, DateTime Time);
public record StructureStrainData(Guid Id, Guid InfoId, string Node, double Strain, DateTime Time);
public record StructureStrainAlarmRecord(Guid Id, Guid InfoId, string Node, double Strain, DateTime Time);
