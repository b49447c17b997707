namespace Ixtetor.Galralin.UserFavorites.Favorites;

public class Favorite
{
    public Guid Id { get; set; }
    public string? ClientId { get; set; }
    public string Name { get; set; } = "";
    public string? ObjectType { get; set; }
    public string? UserId { get; set; }
    public string? Description { get; set; }
    public Guid? FavoriteListId { get; set; }
    public string ConcurrencyStamp { get; set; } = "";
}
