/*
 * Backs a modal that edits one favorite: GET loads the record by Id, maps it into the editable
 * form object and builds a dropdown of favorite lists, while POST maps the bound form into an
 * update input and sends it with the same Id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Rendering;
using Ixtetor.Galralin.UserFavorites.Application.Contracts.UserFavorites;
using Ixtetor.Galralin.UserFavorites.Application.Contracts.UserFavorites.Favorites;

namespace Ixtetor.Galralin.UserFavorites.Web.Pages.UserFavorites.Favorites
{
    public class EditModalModel : GalralinUserFavoritesPageModel
    {
        /// <summary>
        /// Bound from the query string on GET and from the hidden field on POST, so both requests
        /// target the same record.
        /// </summary>
        [HiddenInput]
        [BindProperty(SupportsGet = true)]
        public Guid Id { get; set; }

        [BindProperty]
        public FavoriteUpdateDto Favorite { get; set; }

        public List<SelectListItem> FavoriteListLookupList { get; set; }

        protected IFavoritesAppService _favoritesAppService;

        public EditModalModel(IFavoritesAppService favoritesAppService)
        {
            _favoritesAppService = favoritesAppService;
        }

        public async Task OnGetAsync()
        {
            var favorite = await _favoritesAppService.GetAsync(Id);
            Favorite = ObjectMapper.Map<FavoriteDto, FavoriteUpdateDto>(favorite);

            var lookups = await _favoritesAppService.GetFavoriteListLookupAsync();
            // Each lookup becomes an option whose text is its Name and whose value is its Id as a
            // string.
            FavoriteListLookupList = lookups.Items
                .Select(x => new SelectListItem(x.Name, x.Id.ToString()))
                .ToList();
        }

        public virtual async Task<IActionResult> OnPostAsync()
        {
            ValidateModel();

            var updateDto = ObjectMapper.Map<FavoriteUpdateDto, UpdateFavoriteInputDto>(Favorite);
            await _favoritesAppService.UpdateAsync(Id, updateDto);

            // A 204 response with an empty body.
            return NoContent();
        }
    }
}
