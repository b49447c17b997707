/*
 * Integration tests that boot the real application in memory through WebApplicationFactory and
 * check the rendered HTML. Each call to Start gives a fresh host and database file, so tests never
 * see each other's lists. Start can also drop one granted permission, which lets a test check that
 * the UI hides what that permission guards.
 */
using System.Net;
using System.Text.RegularExpressions;
using Microsoft.AspNetCore.Mvc.Testing;
using Xunit;

namespace Ixtetor.Galralin.UserFavorites.Web.Tests;

public class UserFavoritesTests
{
    const string Favorites = "/UserFavorites/Favorites";
    const string FavoriteLists = "/UserFavorites/FavoriteLists";

    // The real Program on a database file of its own, less the permission whose GrantedPermissions index is given.
    static HttpClient Start(int revoked = 9) =>
        new WebApplicationFactory<Program>().WithWebHostBuilder(builder => builder.UseSetting($"GrantedPermissions:{revoked}", "")
            .UseSetting("ConnectionStrings:Default", $"Data Source={Path.GetTempFileName()}")).CreateClient();

    [Fact]
    public async Task MainMenu_ShowsTheGrantedItems()
    {
        // With every permission granted, the favorite lists link comes before the favorites link
        // in the submenu, and the favorites item, which is the requested page, carries the active
        // class.
        Assert.Matches("User favorites</a>\\s*<ul>\\s*<li>\\s*<a href=\"/UserFavorites/FavoriteLists\">.*\\s*</li>\\s*<li class=\"active\">\\s*<a href=\"/UserFavorites/Favorites\">",
            await Start().GetStringAsync(Favorites));
        // Revoking the permission at index 0 removes the favorite lists link from the menu
        // entirely.
        Assert.DoesNotContain("/UserFavorites/FavoriteLists", await Start(0).GetStringAsync(Favorites));
    }

    [Fact]
    public async Task NewFavoriteButton_NeedsTheCreatePermission()
    {
        Assert.Contains("<button id=\"NewFavoriteButton\" icon=\"plus\" size=\"Small\" button-type=\"Primary\">New favorite</button>", await Start().GetStringAsync(Favorites));
        // Revoking the permission at index 2 leaves the button out of the markup rather than
        // rendering it disabled.
        Assert.DoesNotContain("NewFavoriteButton", await Start(2).GetStringAsync(Favorites));
    }

    [Fact]
    public async Task FavoriteLists_AddsANamedList()
    {
        var client = Start();
        // The POST needs the antiforgery token from the page's hidden field. The factory's client
        // keeps cookies by default, so the matching antiforgery cookie is sent back as well.
        var token = Regex.Match(await client.GetStringAsync(FavoriteLists), "__RequestVerificationToken\" type=\"hidden\" value=\"([^\"]+)").Groups[1].Value;
        Task<HttpResponseMessage> Post(string name) =>
            client.PostAsync(FavoriteLists, new FormUrlEncodedContent(new Dictionary<string, string> { ["Name"] = name, ["__RequestVerificationToken"] = token }));

        // An empty name fails the Required check and is answered with status 400 and the plain
        // message instead of the page.
        var refused = await Post("");
        Assert.Equal(HttpStatusCode.BadRequest, refused.StatusCode);
        Assert.Equal("The Name field is required.", await refused.Content.ReadAsStringAsync());
        // The client follows the redirect by default, so this reads the listing page. The
        // ampersand comes back HTML-encoded, and the fresh database holds only this one row.
        var page = await (await Post("Home & garden")).Content.ReadAsStringAsync();
        Assert.Matches("<tbody>\\s*<tr>\\s*<td>Home &amp; garden</td>\\s*</tr>\\s*</tbody>", page);
    }
}
