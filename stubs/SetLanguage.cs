// Stand-in for the language library Garvoria.LanguageLibrary, which no package registry serves.
// SetLang applies a form type's resources for a culture (falling back to the neutral ones) to
// the form, its controls, its menu items and its grid columns, as the designer's
// ComponentResourceManager.ApplyResources does.
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

namespace Garvoria.LanguageLibrary
{
    public static class SetLanguage
    {
        public static void SetLang(string lang, Form form, Type formType)
        {
            ComponentResourceManager resources = new ComponentResourceManager(formType);
            CultureInfo culture = new CultureInfo(lang);
            resources.ApplyResources(form, "$this", culture);
            Apply(resources, form.Controls, culture);
        }

        private static void Apply(ComponentResourceManager resources, Control.ControlCollection controls, CultureInfo culture)
        {
            foreach (Control control in controls)
            {
                resources.ApplyResources(control, control.Name, culture);
                if (control is ToolStrip)
                {
                    Apply(resources, ((ToolStrip)control).Items, culture);
                }
                if (control is DataGridView)
                {
                    foreach (DataGridViewColumn column in ((DataGridView)control).Columns)
                    {
                        resources.ApplyResources(column, column.Name, culture);
                    }
                }
                Apply(resources, control.Controls, culture);
            }
        }

        private static void Apply(ComponentResourceManager resources, ToolStripItemCollection items, CultureInfo culture)
        {
            foreach (ToolStripItem item in items)
            {
                resources.ApplyResources(item, item.Name, culture);
                if (item is ToolStripDropDownItem)
                {
                    Apply(resources, ((ToolStripDropDownItem)item).DropDownItems, culture);
                }
            }
        }
    }
}
