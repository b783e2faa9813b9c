/*
 * Keeps the selectable UI cultures and switches the generated Resources class to a chosen culture.
 * It then refreshes the ObjectDataProvider registered under the application resource key
 * "Resources", so bindings through it re-read their strings. The provider is looked up once and
 * cached.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace ASC970LicenseManager
{
    public class CultureResources
    {
        private static readonly List<CultureInfo> cultures = new List<CultureInfo>();
        private static ObjectDataProvider provider;
        
        static CultureResources()
        {
            // List order is fixed: index 0 is zh-CN and index 1 is en-US.
            cultures.Add(CultureInfo.GetCultureInfo("zh-CN"));
            cultures.Add(CultureInfo.GetCultureInfo("en-US"));
        }
        public static IList<CultureInfo> Cultures
        {
            get { return cultures; }
        }

        public Properties.Resources GetResourceInstance()
        {
            return new Properties.Resources();
        }

        public static ObjectDataProvider ResourceProvider
        {
            get
            {
                // While no Application exists, the lookup is skipped and null is returned; later
                // calls retry because nothing was cached.
                if (provider == null && Application.Current != null)
                {
                    provider = (ObjectDataProvider)Application.Current.FindResource("Resources");
                }
                return provider;
            }
        }

        public static void ChangeCulture(CultureInfo culture)
        {
            // Culture is set before Refresh so that the provider re-reads strings in the new
            // culture.
            Properties.Resources.Culture = culture;
            ResourceProvider.Refresh();
        }
  }
}
