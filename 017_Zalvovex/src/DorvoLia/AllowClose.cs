using System;

namespace DorvoLia
{
	/// <summary>
	/// Headline: Possible values in AllowClose property
	/// </summary>
	public enum AllowClose
	{
		/// <summary>
		/// Headline: Puts the wizard in "ask" mode when AllowCancel==true and allows it to close
		/// </summary>
		Ask=0,
		/// <summary>
		/// <b>Obsolete</b> Replaced by AllowClose.Ask
		/// </summary>
		[ObsoleteAttribute("Use AllowClose.Ask instead")] 
		AskIfNotFinish=1,
		/// <summary>
		/// Headline: Puts the wizard NOT in "ask" mode when AllowCancel==true and allows it to close
		/// </summary>
		AlwaysAllow=2
	}
}
