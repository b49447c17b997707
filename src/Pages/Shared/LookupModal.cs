/*
 * Page model for a shared lookup modal. It adds nothing to LookupModalBase except an empty public
 * parameterless constructor.
 */
using Ixtetor.Galralin.AspNetCore.Mvc.UI.Bootstrap.Helpers;
using Microsoft.Extensions.Localization;
using Ixtetor.Galralin.UserFavorites.Localization;

namespace Ixtetor.Galralin.UserFavorites.Web.Pages.Shared;

public class LookupModal : LookupModalBase
{
    public LookupModal()
    {
    }
}
