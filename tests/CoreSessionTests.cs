using SolidWorks.Interop.sldworks;
using Xunit;

/// <summary>The one SolidWorks session that the launcher's holders and the tools' façades share.</summary>
public class CoreSessionTests
{
    public CoreSessionTests()
    {
        BinderServices.SolidWorksSessionManager.SolidWorksApp = null;
        SolidWorksAutomation2.SolidWorksLauncher.SolidWorksApp = null;
    }

    [Fact]
    public void GetterAttachesSolidWorksOnceForEveryFacade()
    {
        ISldWorks app = SolidWorksAutomation2.SolidWorksLauncher.GetMetroFrameSWApplication();

        Assert.True(app.Visible);
        Assert.Same(app, BinderServices.SolidWorksSessionManager.GetSldWorksInstance());
        Assert.Same(app, ApplicationLocator.AppHost.SwApp);
        Assert.Same(app, DebugChecker.AppHolder.SwApp);
        Assert.True(BinderServices.SolidWorksSessionManager.Connect(false));
    }

    [Fact]
    public void ApplicationShownThroughTheLauncherIsTheHoldersSession()
    {
        ISldWorks shown = (ISldWorks)Microsoft.VisualBasic.Interaction.CreateObject("SldWorks.Application");
        SolidWorksAutomation2.SolidWorksLauncher.AttachAndShowApp(shown);

        Assert.Same(shown, BinderServices.SolidWorksSessionManager.GetSldWorksInstance());
        Assert.Same(shown, AppHost.DocumentService.SwApp);
    }
}
