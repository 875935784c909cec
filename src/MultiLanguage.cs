using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

namespace CylaTo
{
    public static class MultiLanguage
    {
        /// <summary>
        /// Applies the resources of every child control, by its Name, for the given culture, down
        /// through every container.
        /// </summary>
        public static void ApplyResourceToControl(ComponentResourceManager resources, Control control, CultureInfo culture)
        {
            foreach (Control child in control.Controls)
            {
                resources.ApplyResources(child, child.Name, culture);
                ApplyResourceToControl(resources, child, culture);
            }
        }
    }
}
