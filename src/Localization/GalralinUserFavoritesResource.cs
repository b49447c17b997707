namespace Ixtetor.Galralin.UserFavorites.Localization;

// The module's texts, in the .resx beside this file.
public class GalralinUserFavoritesResource;
