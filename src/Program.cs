using Ixtetor.Galralin.AspNetCore.Mvc.UI.Layout;
using Ixtetor.Galralin.UI.Navigation;
using Ixtetor.Galralin.UserFavorites.Web.Menus;
using Microsoft.AspNetCore.Authorization;

var builder = WebApplication.CreateBuilder(args);
builder.Services.AddRazorPages().AddViewLocalization();
builder.Services.AddScoped<IMenuContributor, UserFavoritesMenuContributor>()
    .AddScoped<MenuManager>()
    .AddScoped<IPageLayout, PageLayout>()
    .AddSingleton<IAuthorizationHandler, GrantedPermissionsHandler>();

var app = builder.Build();
app.MapRazorPages();
app.Run();
