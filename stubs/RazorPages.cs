// Stand-in for the framework's page layout, page model base (ObjectMapper on Mapster, ValidateModel)
// and lookup dialog page model.
using System.ComponentModel.DataAnnotations;
using Mapster;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Filters;
using Microsoft.AspNetCore.Mvc.RazorPages;

namespace Ixtetor.Galralin.AspNetCore.Mvc.UI.Layout
{
    public interface IPageLayout
    {
        ContentLayout Content { get; }
    }

    public class PageLayout : IPageLayout
    {
        public ContentLayout Content { get; } = new();
    }

    public class ContentLayout
    {
        public string? Title { get; set; }
        public string? MenuItemName { get; set; }
    }
}

namespace Ixtetor.Galralin.AspNetCore.Mvc.UI.RazorPages
{
    public class ObjectMapper
    {
        public TDestination Map<TSource, TDestination>(TSource source) => source.Adapt<TSource, TDestination>();
    }

    // A ValidationException from a handler, such as ValidateModel's, ends the request with 400 and its message.
    public abstract class GalralinPageModel : PageModel
    {
        protected ObjectMapper ObjectMapper { get; } = new();

        protected NoContentResult NoContent() => new();

        protected void ValidateModel()
        {
            if (!ModelState.IsValid) throw new ValidationException(string.Join("\n", ModelState.Values.SelectMany(v => v.Errors).Select(e => e.ErrorMessage)));
        }

        public override void OnPageHandlerExecuted(PageHandlerExecutedContext context)
        {
            if (context.Exception is not ValidationException exception) return;
            context.Result = BadRequest(exception.Message);
            context.ExceptionHandled = true;
        }
    }
}

namespace Ixtetor.Galralin.AspNetCore.Mvc.UI.Bootstrap.Helpers
{
    public abstract class LookupModalBase : RazorPages.GalralinPageModel;
}
