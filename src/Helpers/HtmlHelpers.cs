/*
 * Two HtmlHelper extension methods for MVC views. One renders a select element whose options carry
 * a parent value, so that client code can link it to another list. The other renders a direction
 * arrow next to a preformatted number.
 */
using System;
using System.Linq.Expressions;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using System.Text;
using System.Collections.Generic;

namespace DortaDor.Helpers
{
    /// <summary>
    /// A select list item that also carries the value of the item it depends on in a parent list.
    /// </summary>
    public class LinkedSelectListItem : SelectListItem
    {
        public string ParentValue { get; set; }
    }

    public static class HtmlHelpers
    {
        /// <summary>
        /// Renders the options by hand instead of using the built-in DropDownListFor, so that each
        /// option can carry its parent value as a data attribute.
        /// </summary>
        public static MvcHtmlString LinkedDropDownListFor<TModel, TValue>(this HtmlHelper<TModel> helper, Expression<Func<TModel, TValue>> expression, IEnumerable<LinkedSelectListItem> selectList, string parent, object htmlAttributes = null)
        {
            var metadata = ModelMetadata.FromLambdaExpression(expression, helper.ViewData);
            // Only the last property name is used, so m => m.Address.City gives the name "City".
            var name = metadata.PropertyName;            
            var ddl = new TagBuilder("select");
            ddl.Attributes.Add("name", name);
            ddl.Attributes.Add("data-ldd-parent", parent);

            if (htmlAttributes != null)
            {
                var attributes = HtmlHelper.AnonymousObjectToHtmlAttributes(htmlAttributes);
                // MergeAttributes does not replace existing keys here, so name and data-ldd-parent
                // given in htmlAttributes are ignored.
                ddl.MergeAttributes(attributes);
            }

            var options = new StringBuilder();
               foreach (var item in selectList)
            {
                // An option is selected when its value equals the model's string form; a null
                // model converts to an empty string.
                options.Append(
                    string.Format("<option data-ldd-parent-value='{0}' value='{1}' {2}>{3}</option>",
                    HttpUtility.HtmlAttributeEncode(item.ParentValue),
                    HttpUtility.HtmlAttributeEncode(item.Value), 
                    item.Value == Convert.ToString(metadata.Model) ? "selected" : string.Empty, 
                    HttpUtility.HtmlEncode(item.Text)));
            }
            
            ddl.InnerHtml = options.ToString();

            return MvcHtmlString.Create(ddl.ToString());
        }

        /// <summary>
        /// Shows an up arrow when leftOperand is greater, a down arrow when it is smaller, and no
        /// icon class when they are equal.
        /// </summary>
        public static MvcHtmlString ArrowUpOrDown(this HtmlHelper helper, decimal leftOperand, decimal rightOperant, string formattedValue, string customTextColor = "color-light-green", string customArrowUpColor = "color-light-green", string customArrowDownColor = "color-light-green")
        {
            string icon = string.Empty;

            if (leftOperand > rightOperant)
            {
                icon = string.Format("fa fa-long-arrow-up {0}", customArrowUpColor);
            }
            if (leftOperand < rightOperant)
            {
                icon = string.Format("fa fa-long-arrow-down {0}", customArrowDownColor);
            }

            return MvcHtmlString.Create(string.Format("<span class=\"{0}\"></span><span class=\"text-number {1}\"> {2}</span>", icon,customTextColor, formattedValue));
        }
        
    }
}
