// Stand-in for the DevExpress.Web editors of the configuration page: DevExpress is not served by
// any registry here. Each editor is the System.Web control it is built on, with only the members
// the page calls added. The number, time and date editors are plain text inputs: Mono renders a
// TextBox in the Number, Time or Date mode with no value, so a browser would post it back empty.
using System;
using System.Globalization;
using System.Web.UI.WebControls;

namespace DevExpress.Web
{
    public class ASPxTextBox : TextBox
    {
    }

    public class ASPxCheckBox : CheckBox
    {
    }

    public class ASPxMemo : TextBox
    {
        public ASPxMemo()
        {
            TextMode = TextBoxMode.MultiLine;
        }
    }

    /// <summary>
    /// A number box. Value is the number typed, or null when the box holds none.
    /// </summary>
    public class ASPxSpinEdit : TextBox
    {
        public object Value
        {
            get { return decimal.TryParse(Text, NumberStyles.Number, CultureInfo.InvariantCulture, out var value) ? (object)value : null; }
        }
    }

    /// <summary>
    /// A time box (HH:mm). DateTime is that time on 0001-01-01, or DateTime.MinValue when empty.
    /// </summary>
    public class ASPxTimeEdit : TextBox
    {
        public DateTime DateTime
        {
            get { return Parse(Text); }
        }

        internal static DateTime Parse(string text)
        {
            return DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.NoCurrentDateDefault, out var value) ? value : DateTime.MinValue;
        }
    }

    /// <summary>
    /// A date box (yyyy-MM-dd). Date is DateTime.MinValue when it is empty.
    /// </summary>
    public class ASPxDateEdit : TextBox
    {
        public DateTime Date
        {
            get { return ASPxTimeEdit.Parse(Text); }
        }
    }

    /// <summary>
    /// A list to choose one item from, with no item selected until the user picks one.
    /// </summary>
    public class ASPxComboBox : ListBox
    {
    }
}

// Namespaces the page names in its usings; it uses nothing from them.
namespace DevExpress.Web.Data
{
    internal class Placeholder
    {
    }
}

namespace DevExpress.Web.ASPxTreeList
{
    internal class Placeholder
    {
    }
}

namespace DevExpress.Web.ASPxHtmlEditor
{
    internal class Placeholder
    {
    }
}
