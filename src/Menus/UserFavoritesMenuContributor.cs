/*
 * Registers the favorites section of the main navigation menu. ConfigureMenuAsync builds a
 * localized top-level module item, then hangs two child links off it: favorite lists and
 * favorites. Each child carries its own URL, icon and required permission name. Item names come
 * from UserFavoritesMenus, and display texts come from the GalralinUserFavoritesResource
 * localizer.
 */
using Microsoft.AspNetCore.Authorization;
using System.Threading.Tasks;
using Ixtetor.Galralin.UI.Navigation;
using Ixtetor.Galralin.UserFavorites.Localization;
using Ixtetor.Galralin.UserFavorites;

namespace Ixtetor.Galralin.UserFavorites.Web.Menus
{
    public class UserFavoritesMenuContributor : IMenuContributor
    {
        public async Task ConfigureMenuAsync(MenuConfigurationContext context)
        {
            // Any menu other than the main one is left unchanged.
            if (context.Menu.Name != StandardMenus.Main)
            {
                return;
            }

            ApplicationMenuItem userFavoritesMenuItem = AddModuleMenuItem(context);

            // The children are attached to the item that AddModuleMenuItem returned, so the parent
            // must be created first.
            AddMenuItemFavoriteLists(context, userFavoritesMenuItem);
            AddMenuItemFavorites(context, userFavoritesMenuItem);
        }

        private static ApplicationMenuItem AddModuleMenuItem(MenuConfigurationContext context)
        {
            var l = context.GetLocalizer<GalralinUserFavoritesResource>();
            var userFavoritesMenuItem = new ApplicationMenuItem(UserFavoritesMenus.Prefix,
                l["Menu:UserFavorites"], icon: "fa fa-bookmark", order: 1000);

            // AddIfNotContains adds the item only when the collection does not already contain it.
            context.Menu.Items.AddIfNotContains(userFavoritesMenuItem);
            return userFavoritesMenuItem;
        }

        private static void AddMenuItemFavoriteLists(MenuConfigurationContext context, ApplicationMenuItem parentMenu)
        {
            // requiredPermissionName names the permission a user needs for this link to apply.
            parentMenu.AddItem(new ApplicationMenuItem(UserFavoritesMenus.FavoriteLists,
                context.GetLocalizer<GalralinUserFavoritesResource>()["Menu:FavoriteLists"],
                url: "/UserFavorites/FavoriteLists", icon: "fa fa-gratipay", order: 1000, requiredPermissionName: "UserFavorites.FavoriteLists"));
        }

        private static void AddMenuItemFavorites(MenuConfigurationContext context, ApplicationMenuItem parentMenu)
        {
            parentMenu.AddItem(new ApplicationMenuItem(UserFavoritesMenus.Favorites,
                context.GetLocalizer<GalralinUserFavoritesResource>()["Menu:Favorites"],
                url: "/UserFavorites/Favorites", icon: "fa fa-star", order: 1000, requiredPermissionName: "UserFavorites.Favorites"));
        }
    }
}
