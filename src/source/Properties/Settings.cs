/*
 * Read-only application-scoped settings for window size, title, port and default page. Each value
 * comes from configuration or else from its attribute default.
 */
using System.Configuration;

namespace EasyWeb.Properties
{
	public class Settings : ApplicationSettingsBase
	{
		/// <summary>
		/// Each property reads through the base class indexer, which converts the stored text to
		/// the property type, so "800" becomes the int 800.
		/// </summary>
		public static readonly Settings Default = new Settings();
		
		[ApplicationScopedSetting, DefaultSettingValue("800")]
		public int Width
		{
			get { return (int)this["Width"]; }
		}
		
		[ApplicationScopedSetting, DefaultSettingValue("600")]
		public int Height
		{
			get { return (int)this["Height"]; }
		}
		
		[ApplicationScopedSetting, DefaultSettingValue("EasyWeb")]
		public string MainTitle
		{
			get { return (string)this["MainTitle"]; }
		}
		
		[ApplicationScopedSetting, DefaultSettingValue("8090")]
		public int Port
		{
			get { return (int)this["Port"]; }
		}
		
		[ApplicationScopedSetting, DefaultSettingValue("index.html")]
		public string DefaultPage
		{
			get { return (string)this["DefaultPage"]; }
		}
	}
}
