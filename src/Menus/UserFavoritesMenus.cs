/*
 * Menu item names. Each child name appends a suffix to Prefix, giving "UserFavorites.Favorites",
 * for example.
 */
namespace Ixtetor.Galralin.UserFavorites.Web.Menus
{
    public class UserFavoritesMenus
    {
        public const string Prefix = "UserFavorites";

        public const string FavoriteLists = Prefix + ".FavoriteLists";

        public const string Favorites = Prefix + ".Favorites";
    }
}
