using System;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;

/// <summary>The update check and the updater form. The update source is none in the first commit:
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
        File.WriteAllText(path, string.Format(CultureInfo.InvariantCulture, "<update S171310=\"{0}\" S171328=\"{1}\">{2}</update>", version, minimum, body));
        ProcessMonitor.Utilities.AppMonitor.UpdateSource = path;
        return path;
    }

    private static bool WaitFor(Func<bool> done)
    {
        for (int i = 0; i < 300 && !done(); i++) Thread.Sleep(100);
        return done();
    }

    /// <summary>The check's worker thread hands the version it found to the updater form, which it runs with its own
    /// message loop there. Mono's forms driver does not run that second loop beside the test thread's windows, so the test
    /// shows the form, with what the check found, on the test thread and pumps its messages.</summary>
    [Fact]
    public void CheckFindsNewerVersionAndFormDownloadsIt()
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
        AppStorage.UserDataStore.bAfterUpdate = false;
        try
        {
            string found = FileDownloader2.UpdateForm.CheckForUpdate();
            Assert.Contains(name, found);
            using (System.Windows.Forms.Form form = new FileDownloader2.UpdateForm(found))
            {
                form.Show();
                for (int i = 0; i < 300 && !AppStorage.UserDataStore.bAfterUpdate; i++)
                {
                    System.Windows.Forms.Application.DoEvents();
                    Thread.Sleep(100);
                }
            }
            Assert.True(AppStorage.UserDataStore.bAfterUpdate, ComHelpers.ComHelper.ReportedMessages);
            Assert.Equal(zip, File.ReadAllBytes(local));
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

    /// <summary>742/743: a PDF batch asks the check once a sheet, so several check workers store their time at once
    /// (each as the program runs it, on its own thread): no save may fail or leave user.config unreadable.</summary>
    [Fact]
    public void CheckThreadsSavingAtOnceAllEndWell()
    {
        System.Reflection.MethodInfo check = typeof(AppUpdate.UpdateChecker).GetMethod("CheckThread", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
        Settings.Save();
        System.Collections.Concurrent.ConcurrentBag<Exception> failed = new System.Collections.Concurrent.ConcurrentBag<Exception>();
        Thread[] workers = Array.ConvertAll(new int[8], i => new Thread(() =>
        {
            try { check.Invoke(null, new object[] { null }); }
            catch (Exception ex) { failed.Add(ex); }
        }));
        Array.ForEach(workers, t => t.Start());
        Array.ForEach(workers, t => t.Join());
        Settings.Save();
        Assert.Empty(failed);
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

    /// <summary>The update file writes its version with a point; a comma-decimal user reads the same version.</summary>
    [Fact]
    public void VersionComparisonReadsThePointVersionUnderACommaCulture()
    {
        CultureInfo culture = Thread.CurrentThread.CurrentCulture;
        Source(SwToolbarApp.ToolbarForm.ScaleFactor + 0.001f, 0, "x");
        try
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            Assert.Equal("S171372", FileDownloader2.UpdateForm.CheckForUpdate());
        }
        finally { Thread.CurrentThread.CurrentCulture = culture; }
    }
}

