/*
 * Builds and runs the web app with Razor Pages and view localization, the favorites menu
 * contributor and menu manager, the page layout, a singleton authorization handler, and a SQLite
 * UserFavoritesDbContext on the "Default" connection string. The database schema is ensured before
 * requests are served.
 */
using Ixtetor.Galralin.AspNetCore.Mvc.UI.Layout;
using Ixtetor.Galralin.UI.Navigation;
using Ixtetor.Galralin.UserFavorites.Favorites;
using Ixtetor.Galralin.UserFavorites.Web.Menus;
using Microsoft.AspNetCore.Authorization;

var builder = WebApplication.CreateBuilder(args);
builder.Services.AddRazorPages().AddViewLocalization();
builder.Services.AddScoped<IMenuContributor, UserFavoritesMenuContributor>()
    .AddScoped<MenuManager>()
    .AddScoped<IPageLayout, PageLayout>()
    .AddSingleton<IAuthorizationHandler, GrantedPermissionsHandler>()
    .AddSqlite<UserFavoritesDbContext>(builder.Configuration.GetConnectionString("Default"));

var app = builder.Build();
// The context is scoped, so it is resolved from a temporary scope. EnsureCreated builds the tables
// from the model when they are missing and applies no migrations.
using (var scope = app.Services.CreateScope()) scope.ServiceProvider.GetRequiredService<UserFavoritesDbContext>().Database.EnsureCreated();
app.MapRazorPages();
app.Run();
