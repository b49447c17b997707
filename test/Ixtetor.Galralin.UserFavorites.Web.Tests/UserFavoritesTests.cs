using Microsoft.AspNetCore.Mvc.Testing;
using Xunit;

namespace Ixtetor.Galralin.UserFavorites.Web.Tests;

public class UserFavoritesTests
{
    const string Favorites = "/UserFavorites/Favorites";

    // The real Program, less the permission whose GrantedPermissions index is given.
    static HttpClient Start(int revoked = 9) =>
        new WebApplicationFactory<Program>().WithWebHostBuilder(builder => builder.UseSetting($"GrantedPermissions:{revoked}", "")).CreateClient();

    [Fact]
    public async Task MainMenu_ShowsTheGrantedItems()
    {
        Assert.Matches("User favorites</a>\\s*<ul>\\s*<li>\\s*<a href=\"/UserFavorites/FavoriteLists\">.*\\s*</li>\\s*<li class=\"active\">\\s*<a href=\"/UserFavorites/Favorites\">",
            await Start().GetStringAsync(Favorites));
        Assert.DoesNotContain("/UserFavorites/FavoriteLists", await Start(0).GetStringAsync(Favorites));
    }

    [Fact]
    public async Task NewFavoriteButton_NeedsTheCreatePermission()
    {
        Assert.Contains("<button id=\"NewFavoriteButton\" icon=\"plus\" size=\"Small\" button-type=\"Primary\">New favorite</button>", await Start().GetStringAsync(Favorites));
        Assert.DoesNotContain("NewFavoriteButton", await Start(2).GetStringAsync(Favorites));
    }
}
