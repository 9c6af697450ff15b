/*
 * Declares a module without DependsOn or overrides, so its configuration hooks do nothing.
 */
namespace Zalvotia.Ics.Structure;

public class StructureApplicationContractsModule : AbpModule;
