/*
 * Page model for a favorites list that binds five optional filters from the request on GET, while
 * its GET handler does no work of its own.
 */
using System;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc;
using Ixtetor.Galralin.AspNetCore.Mvc.UI.RazorPages;
using Ixtetor.Galralin.UserFavorites.Favorites;
using Ixtetor.Galralin.UserFavorites.Web.Pages.UserFavorites.Favorites;

namespace Ixtetor.Galralin.UserFavorites.Web.Pages.UserFavorites.Favorites
{
    public class IndexModel : GalralinUserFavoritesPageModel
    {
        /// <summary>
        /// SupportsGet lets these filters bind on GET requests, not only POST; a filter missing
        /// from the request stays null.
        /// </summary>
        [BindProperty(SupportsGet = true)]
        public string? ClientIdFilter { get; set; }

        [BindProperty(SupportsGet = true)]
        public string? NameFilter { get; set; }

        [BindProperty(SupportsGet = true)]
        public string? ObjectTypeFilter { get; set; }

        [BindProperty(SupportsGet = true)]
        public string? UserIdFilter { get; set; }

        /// <summary>
        /// A value that does not parse as a Guid leaves this null and records a model state error.
        /// </summary>
        [BindProperty(SupportsGet = true)]
        public Guid? FavoriteListIdFilter { get; set; }

        /// <summary>
        /// Virtual, so a derived page model can replace this empty handler.
        /// </summary>
        public virtual Task OnGetAsync()
        {
            return Task.CompletedTask;
        }
    }
}
