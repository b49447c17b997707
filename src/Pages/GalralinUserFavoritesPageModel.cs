/*
 * Shared abstract base for this module's Razor page models, adding no members of its own.
 */
using Ixtetor.Galralin.AspNetCore.Mvc.UI.RazorPages;

namespace Ixtetor.Galralin.UserFavorites.Web.Pages;

public abstract class GalralinUserFavoritesPageModel : GalralinPageModel;
