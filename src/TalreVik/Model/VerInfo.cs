/*
 * Carries one version string per named component as plain settable properties, so callers can fill
 * in the set and pass it around together; any entry not assigned stays null.
 */
namespace TalreVik.Model
{
	internal class VerInfo
	{
		public string TalreVikVer { get; set; }

		public string BELMEZAFontToolVer { get; set; }

		public string HMIVer { get; set; }

		public string BELMEZABlockyVer { get; set; }

		public string BELMEZAControlVer { get; set; }

		public string hmi_dllVer { get; set; }

		public string XZEditVer { get; set; }

		public string BELMEZAQrcodeVer { get; set; }

		public string BELMEZAQrcodeCLRVer { get; set; }
	}
}
