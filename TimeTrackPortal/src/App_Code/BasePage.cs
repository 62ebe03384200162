using System.Web;
using System.Web.UI;

/// <summary>
/// Base of the portal's pages.
/// </summary>
public class BasePage : Page
{
    private int _alertCount;

    /// <summary>
    /// Shows the message to the user in a browser alert once the page has loaded. Every call of a
    /// request shows its own alert, in the order of the calls.
    /// </summary>
    public void ShowAlertBox(string message, string title)
    {
        ClientScript.RegisterStartupScript(GetType(), "alert" + _alertCount++,
            "alert(" + HttpUtility.JavaScriptStringEncode(title + ": " + message, true) + ");", true);
    }
}
