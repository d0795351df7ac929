/*
 * Switches for where external resources are analyzed. Every switch defaults to on except
 * InStyleLinks and StyleAttrs, which default to off.
 */
using System.Web;

namespace Quaretix.InShop.Modules
{
	public class AnalyzeExternalResourcesOptions
	{
		public bool Enabled { get; set; } = true;
		public bool InTemplates { get; set; } = true;
		public bool InProductTexts { get; set; } = true;
		public bool InProductPictures { get; set; } = true;
		public bool InLevelTexts { get; set; } = true;
		public bool InUserTexts { get; set; } = true;
		public bool InConfigTags { get; set; } = true;
		public bool InCustomPages { get; set; } = true;
		public bool InStyleLinks { get; set; } = false;
		public bool StyleAttrs { get; set; } = false;
	}
}
