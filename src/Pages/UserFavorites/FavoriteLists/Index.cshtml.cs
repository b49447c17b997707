/*
 * Razor page that lists every favorite list on GET and adds one named list on POST. Name is bound
 * from the posted form and marked required. After saving, the handler redirects back to this page,
 * so the browser's follow-up GET reloads the lists with the new entry included.
 */
using System.ComponentModel.DataAnnotations;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Ixtetor.Galralin.UserFavorites.Favorites;

namespace Ixtetor.Galralin.UserFavorites.Web.Pages.UserFavorites.FavoriteLists;

public class IndexModel(UserFavoritesDbContext dbContext) : GalralinUserFavoritesPageModel
{
    [BindProperty]
    [Required]
    public string? Name { get; set; }

    public List<FavoriteList> FavoriteLists { get; set; } = [];

    public async Task OnGetAsync() => FavoriteLists = await dbContext.FavoriteLists.ToListAsync();

    public async Task<IActionResult> OnPostAsync()
    {
        ValidateModel();
        // Id is left unset here; by EF Core convention, a Guid key gets a generated value when the
        // entity is added.
        dbContext.FavoriteLists.Add(new FavoriteList { Name = Name! });
        await dbContext.SaveChangesAsync();
        return RedirectToPage();
    }
}
