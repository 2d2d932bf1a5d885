// Stand-in for DataDynamics DDCssLib (not served, ships with ActiveReports): the report's style
// sheet, a list of named CSS-like rules, each optionally based on another.
using System.Collections.Generic;

namespace DDCssLib
{
	public class StyleSheetRule
	{
		public StyleSheetRule(string cssText, string name) : this(cssText, name, null) { }

		public StyleSheetRule(string cssText, string name, string parentName)
		{
			this.cssText = cssText;
			this.name = name;
			this.parentName = parentName;
		}

		private readonly string cssText;
		private readonly string name;
		private readonly string parentName;
	}

	public class StyleSheet : List<StyleSheetRule>
	{
	}
}
