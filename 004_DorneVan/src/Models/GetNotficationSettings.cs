/*
 * A XAML markup extension that returns the loaded settings for its Type, or a new default settings
 * object when none match, so the markup never receives null.
 */
using System;
using System.Windows.Markup;

namespace DorneVan.Models
{
    public class GetNotficationSettings : MarkupExtension
    {
        public Enum.NoteficationType Type
        {
            get;
            set;
        }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            TypeNoteficationSettings tns = GeneralNoteficationSettings.GetSettingsOfType(Type);
            return tns ?? new TypeNoteficationSettings();
        }
    }
}
