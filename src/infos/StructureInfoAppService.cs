using Zalvotia.Ics.Structure.Infos.Dtos;

namespace Zalvotia.Ics.Structure.Infos;

public interface IStructureInfoAppService : ICrudAppService<StructureInfoDto, StructureInfoGetListInput,
    CreateUpdateStructureInfoDto, CreateUpdateStructureInfoDto>
{
    Task<ListResultDto<StructureInfoDto>> GetAllListAsync();
}

/// <summary>
/// Updates accept only Name, so SetValues in UpdateAsync leaves a client's InfoId unchanged.
/// </summary>
public interface IStructureClientAppService : ICrudAppService<StructureClientDto, StructureClientGetListInput,
    CreateStructureClientDto, UpdateStructureClientDto>
{
    Task<ListResultDto<StructureClientDto>> GetAllListAsync(Guid? infoId = null);
}

public class StructureInfoAppService(StructureDbContext dbContext)
    : CrudAppService<StructureInfo, StructureInfoDto, StructureInfoGetListInput, CreateUpdateStructureInfoDto,
        CreateUpdateStructureInfoDto>(dbContext), IStructureInfoAppService
{
    /// <summary>
    /// Every info, unpaged and in no set order, unlike GetListAsync, which pages by Id.
    /// </summary>
    public Task<ListResultDto<StructureInfoDto>> GetAllListAsync() => ListAsync<StructureInfoDto>(Query);
}

public class StructureClientAppService(StructureDbContext dbContext)
    : CrudAppService<StructureClient, StructureClientDto, StructureClientGetListInput, CreateStructureClientDto,
        UpdateStructureClientDto>(dbContext), IStructureClientAppService
{
    /// <summary>
    /// A null infoId skips the filter and returns all clients.
    /// </summary>
    public Task<ListResultDto<StructureClientDto>> GetAllListAsync(Guid? infoId = null) =>
        ListAsync<StructureClientDto>(Query.Where(client => infoId == null || client.InfoId == infoId));
}
