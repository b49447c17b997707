/*
 * Entity for a named favorite list, stored through UserFavoritesDbContext.
 */
namespace Ixtetor.Galralin.UserFavorites.Favorites;

public class FavoriteList
{
    public Guid Id { get; set; }
    public string Name { get; set; } = "";
}
