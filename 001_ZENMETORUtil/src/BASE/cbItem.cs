/*
 * Holds a plain value type that pairs a string value with a separate string text, both public
 * fields assigned together by one constructor.
 */
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using C1.Win.C1Input;
using log4net;
using System.Data.SqlClient;
using System.ComponentModel.Design;
using System.Security.Principal;
using System.Security.AccessControl;

namespace ZENMETOR.Util.BASE
{
    /// <summary>
    /// As a struct, its default instance leaves both Value and Text null.
    /// </summary>
    public struct cbItem
    {
        public string Value;
        public string Text;
        public cbItem(string value, string text)
        {
            this.Value = value;
            this.Text = text;
        }
    }
}
