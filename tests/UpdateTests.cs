using System;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;

/// <summary>The update check and the updater form (issues 3 and 7). The update source is none in the first commit:
/// the tests point ProcessMonitor.Utilities.AppMonitor.UpdateSource at a file and serve the download from a loopback
/// HttpListener. Hidden texts run on their placeholders ("S" + id).</summary>
[Collection("Update")]
public class UpdateTests : IDisposable
{
    private static readonly swtoolbar.Properties.Settings Settings = swtoolbar.Properties.Settings.Default;
    private readonly string dir = Path.Combine(Path.GetTempPath(), "upd" + Guid.NewGuid().ToString("N"));

    public UpdateTests()
    {
        Directory.CreateDirectory(dir);
        Settings.Z_CanUp = true;
        Settings.KY_UpdateDistance = 1;
        AppUpdate.UpdateChecker.UpdateInProgress = false;
    }

    public void Dispose()
    {
        ProcessMonitor.Utilities.AppMonitor.UpdateSource = "";
        Directory.Delete(dir, true);
    }

    private string Source(float version, float minimum, string body)
    {
        string path = Path.Combine(dir, "update.xml");
        File.WriteAllText(path, string.Format(CultureInfo.CurrentCulture, "<update S171310=\"{0}\" S171328=\"{1}\">{2}</update>", version, minimum, body));
        ProcessMonitor.Utilities.AppMonitor.UpdateSource = path;
        return path;
    }

    private static bool WaitFor(Func<bool> done)
    {
        for (int i = 0; i < 300 && !done(); i++) Thread.Sleep(100);
        return done();
    }

    /// <summary>The check shows the updater form with Application.Run on its worker thread. Mono's forms driver runs
    /// that second message loop only beside no other windows, so the job runs in a fresh application domain.</summary>
    [Fact]
    public void CheckFindsNewerVersionAndFormDownloadsIt()
    {
        AppDomain domain = AppDomain.CreateDomain("update", null, AppDomain.CurrentDomain.SetupInformation);
        try
        {
            UpdateRun run = (UpdateRun)domain.CreateInstanceAndUnwrap(typeof(UpdateRun).Assembly.FullName, typeof(UpdateRun).FullName);
            Assert.Equal("", run.Run());
        }
        finally
        {
            AppDomain.Unload(domain);
        }
    }

    internal void CheckFindsNewerVersionAndFormDownloadsItHere()
    {
        TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        byte[] zip;
        using (MemoryStream ms = new MemoryStream())
        {
            using (ZipArchive archive = new ZipArchive(ms, ZipArchiveMode.Create, true))
            using (StreamWriter w = new StreamWriter(archive.CreateEntry("readme.txt").Open())) w.Write("new version");
            zip = ms.ToArray();
        }
        HttpListener listener = new HttpListener();
        listener.Prefixes.Add("http://localhost:" + port + "/");
        listener.Start();
        new Thread(() =>
        {
            HttpListenerContext ctx = listener.GetContext();
            ctx.Response.ContentLength64 = zip.Length;
            ctx.Response.OutputStream.Write(zip, 0, zip.Length);
            ctx.Response.Close();
        }) { IsBackground = true }.Start();
        string name = "upd" + Guid.NewGuid().ToString("N") + ".zip";
        string local = Path.Combine(AppStorage.UserDataStore.GetExecutableFolder(), name);
        Source(SwToolbarApp.ToolbarForm.ScaleFactor + 1, 0, "http://localhost:" + port + "/" + name);
        Settings.KY_UpdateLastCheckTime = DateTime.Now.AddDays(-5);
        AppStorage.UserDataStore.bAfterUpdate = false;
        try
        {
            Assert.True(UpdateCheck.UpdateChecker.CheckForUpdate());
            Assert.True(WaitFor(() => AppStorage.UserDataStore.bAfterUpdate), ComHelpers.ComHelper.ReportedMessages);
            Assert.Equal(zip, File.ReadAllBytes(local));
            Assert.True(WaitFor(() => (DateTime.Now - Settings.KY_UpdateLastCheckTime).TotalMinutes < 1));
        }
        finally
        {
            listener.Stop();
            File.Delete(local);
        }
    }

    [Fact]
    public void CheckKeepsItsIntervalCappedAtThreeDaysAndCountsSkips()
    {
        Settings.KY_UpdateDistance = 7;
        Settings.KY_UpdateLastCheckTime = DateTime.Now.AddDays(-2.9);
        int skipped = Settings.Z_TM2;
        Assert.False(UpdateCheck.UpdateChecker.CheckForUpdate());
        Assert.Equal(skipped + 1, Settings.Z_TM2);

        // Four days on, the capped interval has passed: the check runs (its source fails and is logged) and stores its time.
        Settings.KY_UpdateLastCheckTime = DateTime.Now.AddDays(-4);
        Assert.True(UpdateCheck.UpdateChecker.CheckForUpdate());
        Assert.True(WaitFor(() => (DateTime.Now - Settings.KY_UpdateLastCheckTime).TotalMinutes < 1));
        Assert.Equal(skipped + 1, Settings.Z_TM2);
    }

    [Fact]
    public void VersionComparisonAnswersUpdateNoneOrMinimum()
    {
        float current = SwToolbarApp.ToolbarForm.ScaleFactor;
        Source(current + 0.5f, 0, "x");
        Assert.Contains("x", FileDownloader2.UpdateForm.CheckForUpdate());
        Source(current + 0.001f, current + 1, "x");
        Assert.Equal("S171352", FileDownloader2.UpdateForm.CheckForUpdate());
        Source(current, 0, "x");
        Assert.Equal("S171372", FileDownloader2.UpdateForm.CheckForUpdate());
        ProcessMonitor.Utilities.AppMonitor.UpdateSource = Path.Combine(dir, "missing.xml");
        Assert.Equal("", FileDownloader2.UpdateForm.CheckForUpdate());
    }
}

/// <summary>Runs UpdateTests' download job inside the application domain it is created in.</summary>
public class UpdateRun : MarshalByRefObject
{
    public string Run()
    {
        UpdateTests tests = new UpdateTests();
        try
        {
            tests.CheckFindsNewerVersionAndFormDownloadsItHere();
            return "";
        }
        catch (Exception ex)
        {
            return ex.ToString();
        }
        finally
        {
            tests.Dispose();
        }
    }
}
