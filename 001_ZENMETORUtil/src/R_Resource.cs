/*
 * Typed access to bitmaps held by a resource manager that loads from this assembly under the base
 * name WindowsFormsApplication1.R_Resource.
 */
namespace WindowsFormsApplication1
{
    using System.Drawing;
    using System.Resources;

    /// <summary>
    /// The images of F_BAS_MESSAGE's buttons and title, kept in R_Resource.resx.
    /// </summary>
    internal class R_Resource
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            // The manager is built on the first access and cached in resourceMan for every later
            // call.
            get { return resourceMan ?? (resourceMan = new ResourceManager("WindowsFormsApplication1.R_Resource", typeof(R_Resource).Assembly)); }
        }

        /// <summary>
        /// Each getter looks its name up on every call and casts the result to Bitmap; a name
        /// missing from the resources gives null.
        /// </summary>
        internal static Bitmap _07_popup_massege_btn_01_bg_off { get { return (Bitmap)ResourceManager.GetObject("_07_popup_massege_btn_01_bg_off"); } }
        internal static Bitmap _07_popup_massege_btn_01_bg_die { get { return (Bitmap)ResourceManager.GetObject("_07_popup_massege_btn_01_bg_die"); } }
        internal static Bitmap _07_popup_massege_btn_01_bg_on { get { return (Bitmap)ResourceManager.GetObject("_07_popup_massege_btn_01_bg_on"); } }
        internal static Bitmap Dot { get { return (Bitmap)ResourceManager.GetObject("Dot"); } }
    }
}
