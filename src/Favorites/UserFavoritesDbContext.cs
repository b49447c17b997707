/*
 * Entity Framework Core context whose only set is FavoriteLists, which the favorite lists page
 * reads and writes.
 */
using Microsoft.EntityFrameworkCore;

namespace Ixtetor.Galralin.UserFavorites.Favorites;

public class UserFavoritesDbContext(DbContextOptions<UserFavoritesDbContext> options) : DbContext(options)
{
    public DbSet<FavoriteList> FavoriteLists => Set<FavoriteList>();
}
