/*
 * Generic list wrapper and id-name pair, used for lookup results such as favorite lists.
 */
namespace Ixtetor.Galralin.UserFavorites.Application.Contracts.UserFavorites;

public record ListResultDto<T>(List<T> Items);

public record LookupDto(Guid Id, string Name);
