<%@ Application Language="C#" %>
<script runat="server">
    void Application_Start(object sender, EventArgs e)
    {
        time.track.portal.logic.TimeTrackLogic.Start();
    }
</script>
