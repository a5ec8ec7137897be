using Models.Order;
using System;
using System.Windows.Markup;

namespace DorneVan.Extensions
{
    public class DonePickedUpTextExtension : MarkupExtension
    {
        public DonePickedUpTextExtension()
        {

        }

        /// <summary>
        /// "Done All" is shown when no manager exists yet, for example in the designer, and for a
        /// kitchen screen; every other type shows "Picked Up".
        /// </summary>
        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            if (App.KDSManager == null)
                return "Done All";
            if (App.KDSManager.Type != Enum.KDSType.Kitchen)
                return "Picked Up";
            else
                return "Done All";
        }
    }
}
