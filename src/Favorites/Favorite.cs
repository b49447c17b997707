using Ixtetor.Galralin.UserFavorites.Application.Contracts.UserFavorites.Favorites;

namespace Ixtetor.Galralin.UserFavorites.Favorites;

public class Favorite : FavoriteUpdateDto
{
    public Guid Id { get; set; }
}
