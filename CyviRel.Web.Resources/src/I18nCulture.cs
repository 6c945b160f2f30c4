using System;
using System.Collections.Concurrent;
using System.Globalization;
using System.Threading;

namespace CyviRel.Web.Resources
{
	/// <summary>
	/// The culture of the request and the translations of each culture.
	/// </summary>
	public partial class I18n
	{
		private static readonly ConcurrentDictionary<string, LocalizedResources> translations = new ConcurrentDictionary<string, LocalizedResources>();

		/// <summary>
		/// The product version, set when the application starts.
		/// </summary>
		public static string MFVersion { get; set; }

		/// <summary>
		/// Takes the first language of the request (Accept-Language order) that has translations,
		/// or English, as the UI culture of the thread.
		/// </summary>
		public static void SetCurrentUICulture(string[] userLanguages)
		{
			foreach (string language in userLanguages ?? new string[0])
			{
				try
				{
					CultureInfo culture = CultureInfo.CreateSpecificCulture(language.Split(';')[0].Trim());
					if (IsTranslatedUICulture(culture))
					{
						Thread.CurrentThread.CurrentUICulture = culture;
						return;
					}
				}
				catch (ArgumentException)
				{
					// Not a culture name; try the next one.
				}
			}
			Thread.CurrentThread.CurrentUICulture = CultureInfo.CreateSpecificCulture("en-US");
		}

		/// <summary>
		/// The translations of the current UI culture, made once per culture.
		/// </summary>
		public static LocalizedResources GetTranslations()
		{
			return translations.GetOrAdd(Thread.CurrentThread.CurrentUICulture.Name, name => CreateTranslations(name.Length == 0 ? "en-US" : name));
		}

		/// <summary>
		/// One translated text, by its dotted path, such as "Login.Title".
		/// </summary>
		public static string GetString(string path)
		{
			return GetTranslations().GetString(path);
		}
	}
}
