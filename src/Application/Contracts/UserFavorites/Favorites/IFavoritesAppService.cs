/*
 * Declares the contract for reading one favorite, listing favorite lists for lookups and updating
 * a favorite, plus the DTOs it exchanges. FavoriteUpdateDto holds the editable fields, with Name
 * required by data annotations and defaulting to an empty string. UpdateFavoriteInputDto reuses it
 * unchanged as update input, and FavoriteDto adds the Id.
 */
using System.ComponentModel.DataAnnotations;

namespace Ixtetor.Galralin.UserFavorites.Application.Contracts.UserFavorites.Favorites;

public interface IFavoritesAppService
{
    Task<FavoriteDto> GetAsync(Guid id);
    Task<ListResultDto<LookupDto>> GetFavoriteListLookupAsync();
    Task UpdateAsync(Guid id, UpdateFavoriteInputDto input);
}

public class FavoriteUpdateDto
{
    public string? ClientId { get; set; }
    [Required]
    public string Name { get; set; } = "";
    public string? ObjectType { get; set; }
    public string? UserId { get; set; }
    public string? Description { get; set; }
    public Guid? FavoriteListId { get; set; }
    public string? ConcurrencyStamp { get; set; }
}

public class UpdateFavoriteInputDto : FavoriteUpdateDto;

public class FavoriteDto : FavoriteUpdateDto
{
    public Guid Id { get; set; }
}
