// Stand-in for the framework's navigation: menus, contributors, and a menu manager that runs the
// contributors and drops the items whose permission is not granted.
using Microsoft.AspNetCore.Authorization;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Localization;

namespace Ixtetor.Galralin.UI.Navigation;

public interface IMenuContributor
{
    Task ConfigureMenuAsync(MenuConfigurationContext context);
}

public static class StandardMenus
{
    public const string Main = "Main";
}

public class ApplicationMenu(string name)
{
    public string Name => name;
    public List<ApplicationMenuItem> Items { get; } = [];
}

public class ApplicationMenuItem(string name, string displayName, string? url = null, string? icon = null, int order = 0,
    string? requiredPermissionName = null) : ApplicationMenu(name)
{
    public string DisplayName => displayName;
    public string? Url => url;
    public string? Icon => icon;
    public int Order => order;
    public string? RequiredPermissionName => requiredPermissionName;

    public void AddItem(ApplicationMenuItem item) => Items.Add(item);
}

public record MenuConfigurationContext(ApplicationMenu Menu, IServiceProvider ServiceProvider)
{
    public IStringLocalizer GetLocalizer<T>() => ServiceProvider.GetRequiredService<IStringLocalizer<T>>();
}

public static class CollectionExtensions
{
    public static void AddIfNotContains<T>(this ICollection<T> source, T item)
    {
        if (!source.Contains(item)) source.Add(item);
    }
}

public class MenuManager(IEnumerable<IMenuContributor> contributors, IServiceProvider serviceProvider, IAuthorizationService authorization)
{
    public async Task<ApplicationMenu> GetAsync(string name)
    {
        var menu = new ApplicationMenu(name);
        foreach (var contributor in contributors) await contributor.ConfigureMenuAsync(new(menu, serviceProvider));
        await RemoveNotGrantedAsync(menu);
        return menu;
    }

    private async Task RemoveNotGrantedAsync(ApplicationMenu menu)
    {
        foreach (var item in menu.Items.ToList())
        {
            if (item.RequiredPermissionName == null || await authorization.IsGrantedAsync(item.RequiredPermissionName)) await RemoveNotGrantedAsync(item);
            else menu.Items.Remove(item);
        }
    }
}
