// Stand-in for the framework's galralin-* tag helpers: each renders a plain HTML element.
using Microsoft.AspNetCore.Html;
using Microsoft.AspNetCore.Mvc.Localization;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Mvc.ViewFeatures;
using Microsoft.AspNetCore.Razor.TagHelpers;
using Ixtetor.Galralin.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Modal;

namespace Ixtetor.Galralin.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Card
{
    // The element's text, title and dialog buttons become its content.
    [HtmlTargetElement("galralin-card"), HtmlTargetElement("galralin-card-body"), HtmlTargetElement("galralin-modal-body")]
    [HtmlTargetElement("galralin-modal-header"), HtmlTargetElement("galralin-modal-footer")]
    public class GalralinElementTagHelper(string tagName = "div") : TagHelper
    {
        public IHtmlContent? Text { get; set; }
        public string? Title { get; set; }
        public GalralinModalButtons Buttons { get; set; }

        public override void Process(TagHelperContext context, TagHelperOutput output)
        {
            output.TagName = tagName;
            output.TagMode = TagMode.StartTagAndEndTag;
            output.PreContent.AppendHtml(Text ?? HtmlString.Empty).Append(Title);
            if (Buttons.HasFlag(GalralinModalButtons.Cancel)) output.PostContent.AppendHtml("<button type=\"button\" onclick=\"this.closest('dialog').close()\">Cancel</button>");
            if (Buttons.HasFlag(GalralinModalButtons.Save)) output.PostContent.AppendHtml("<button>Save</button>");
        }
    }
}

namespace Ixtetor.Galralin.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Grid
{
    [HtmlTargetElement("galralin-row"), HtmlTargetElement("galralin-column")]
    public class GalralinGridTagHelper : Card.GalralinElementTagHelper;
}

namespace Ixtetor.Galralin.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Table
{
    [HtmlTargetElement("galralin-table")]
    public class GalralinTableTagHelper() : Card.GalralinElementTagHelper("table");
}

namespace Ixtetor.Galralin.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Button
{
    [HtmlTargetElement("galralin-button")]
    public class GalralinButtonTagHelper() : Card.GalralinElementTagHelper("button");
}

namespace Ixtetor.Galralin.AspNetCore.Mvc.UI.Bundling
{
    [HtmlTargetElement("galralin-script")]
    public class GalralinScriptTagHelper() : Bootstrap.TagHelpers.Card.GalralinElementTagHelper("script");
}

namespace Ixtetor.Galralin.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Modal
{
    [Flags]
    public enum GalralinModalButtons
    {
        Save = 1,
        Cancel = 2
    }

    [HtmlTargetElement("galralin-modal")]
    public class GalralinModalTagHelper() : Card.GalralinElementTagHelper("dialog");
}

namespace Ixtetor.Galralin.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form
{
    // A label and an input or select bound through asp-for; the input alone where hidden or [HiddenInput].
    [HtmlTargetElement("galralin-input"), HtmlTargetElement("galralin-select")]
    public class GalralinFormControlTagHelper(IHtmlGenerator generator) : TagHelper
    {
        public ModelExpression AspFor { get; set; } = null!;
        public IEnumerable<SelectListItem>? AspItems { get; set; }
        public object? Label { get; set; }
        public bool Hidden { get; set; }
        [ViewContext]
        public ViewContext ViewContext { get; set; } = null!;

        public override void Process(TagHelperContext context, TagHelperOutput output)
        {
            var (view, explorer, name) = (ViewContext, AspFor.ModelExplorer, AspFor.Name);
            output.TagName = null;
            if (Hidden || AspFor.Metadata.TemplateHint == "HiddenInput")
            {
                output.Content.SetHtmlContent(generator.GenerateHidden(view, explorer, name, AspFor.Model, false, null));
                return;
            }
            output.Content.AppendHtml(generator.GenerateLabel(view, explorer, name, (Label as LocalizedHtmlString)?.Value ?? Label as string, null));
            output.Content.AppendHtml(context.TagName == "galralin-select"
                ? generator.GenerateSelect(view, explorer, "", name, AspItems ?? [], false, null)
                : generator.GenerateTextBox(view, explorer, name, AspFor.Model, null, null));
        }
    }
}
