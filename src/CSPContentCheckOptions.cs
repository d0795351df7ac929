namespace Quaretix.InShop.Modules
{

  /// <summary>
  /// Options for applying CSP nonce attribute to scripts and styles 
  /// </summary>
  public class CSPContentCheckOptions
	{
		/// <summary>
		/// Nonce and style-attribute handling is all on by default. Switch single options off to
		/// narrow it.
		/// </summary>
		public bool AddNonceAttributeToInlineScripts { get; set; } = true;
		public bool AddNonceAttributeToExternalScripts { get; set; } = true;
		public bool NonceOnlyToTrustworthyExternalScripts { get; set; } = true;
		public bool AddNonceAttributeToLocalScripts { get; set; } = true;
		public bool AddNonceAttributeToInlineStyles { get; set; } = true;
		public bool ReplaceStyleAttribute { get; set; } = true;
	}

}
