using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Xunit;

/// <summary>The SOAP call of WebServiceInvoker.WebServiceProxy against a loopback server the test names,
/// and the site cache (SiteCache.PageStore) with the SQL access it hands its connection text to. Hidden texts run on
/// their placeholders ("S" + id).</summary>
public class WebAndDataHelpersTests
{
    private static int FreePort()
    {
        TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        return port;
    }

    /// <summary>The call asks the named server for its service description (url + the hidden suffix), imports it and
    /// compiles a client. The client's referenced assemblies are hidden names too, so on their placeholders the compile
    /// fails and the call throws with the compiler's errors: the SOAP envelope itself is never posted.</summary>
    [Fact]
    public void SoapCallFetchesTheDescriptionFromTheNamedLocalServer()
    {
        int port = FreePort();
        string url = "http://localhost:" + port + "/Calc.asmx";
        HttpListener listener = new HttpListener();
        listener.Prefixes.Add("http://localhost:" + port + "/");
        listener.Start();
        List<string> asked = new List<string>();
        Thread server = new Thread(() =>
        {
            try
            {
                while (true)
                {
                    HttpListenerContext context = listener.GetContext();
                    asked.Add(context.Request.HttpMethod + " " + context.Request.Url.PathAndQuery);
                    byte[] body = Encoding.UTF8.GetBytes(context.Request.HttpMethod == "POST" ? Envelope() : Wsdl(url));
                    context.Response.ContentType = "text/xml";
                    context.Response.OutputStream.Write(body, 0, body.Length);
                    context.Response.Close();
                }
            }
            catch (HttpListenerException) { }
            catch (ObjectDisposedException) { }
        }) { IsBackground = true };
        server.Start();
        try
        {
            Exception failure = Assert.ThrowsAny<Exception>(() => new WebServiceInvoker.WebServiceProxy().InvokeWebService(url, "", "Add", new object[] { 1, 2 }));
            Assert.Equal(new[] { "GET /Calc.asmxS179458" }, asked);
            Assert.Contains("S179472", failure.Message);
        }
        finally
        {
            listener.Close();
            server.Join(5000);
        }
    }

    [Fact]
    public void SoapCallWithNoServerListeningThrows()
    {
        string url = "http://localhost:" + FreePort() + "/Calc.asmx";
        Assert.Throws<WebException>(() => new WebServiceInvoker.WebServiceProxy().InvokeWebService(url, "Calc", "Add", new object[] { 1, 2 }));
    }

    /// <summary>The connection text is read from the file in the program folder once and kept for the process; the SQL
    /// access opens its connection with it. With no server there, the settings table reads as empty, so every setting
    /// reads unset (false / "").</summary>
    [Fact]
    public void SiteCacheKeepsTheConnectionTextAndReadsSettingsUnsetWithoutServer()
    {
        string file = AppStorage.UserDataStore.GetExecutableFolder() + "S431712";
        string text = "Server=localhost," + FreePort() + ";Database=site;User Id=u;Password=p;Connect Timeout=2";
        File.WriteAllText(file, text);
        // another tool may have read (and cached) the default text earlier in this process: start unread
        typeof(SiteCache.PageStore).GetField("pageContent", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, "");
        // A failed query is reported in a message box: close it.
        System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 200 };
        closer.Tick += (s, e) => { foreach (System.Windows.Forms.Form f in System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().Where(f => f.Modal).ToList()) f.Close(); };
        closer.Start();
        try
        {
            Assert.Equal(text, SiteCache.PageStore.ReadPageContent());
            File.WriteAllText(file, "Server=other");
            Assert.Equal(text, SiteCache.PageStore.ReadPageContent());
            DataAccess.SqlDataAccess access = new DataAccess.SqlDataAccess();
            Assert.Equal(text, ((System.Data.SqlClient.SqlConnection)access.Connection).ConnectionString);
            Assert.Null(access.GetDataTable("select 1"));
            Assert.Contains("S195408", ComHelpers.ComHelper.ReportedMessages);
            Assert.False(SiteCache.PageStore.IsFeatureEnabled());
            Assert.Equal("", SiteCache.PageStore.GetSiteName());
        }
        finally
        {
            closer.Stop();
            File.Delete(file);
        }
    }

    [Fact]
    public void SiteCachePadsNumbersOnTheLeftAndNeverCutsThem()
    {
        // The pad text is a placeholder five characters long, so one pad already reaches the width.
        Assert.Equal("P" + "S8932" + "7", SiteCache.PageStore.PadValue("P", 7, 3));
        Assert.Equal("P1234", SiteCache.PageStore.PadValue("P", 1234, 3));
        Assert.False(SiteCache.PageStore.IsFileReadOnly(""));
    }

    private static string Envelope()
    {
        return "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\">" +
            "<soap:Body><AddResponse xmlns=\"urn:calc\"><AddResult>3</AddResult></AddResponse></soap:Body></soap:Envelope>";
    }

    private static string Wsdl(string url)
    {
        return "<?xml version=\"1.0\" encoding=\"utf-8\"?>" +
            "<wsdl:definitions xmlns:wsdl=\"http://schemas.xmlsoap.org/wsdl/\" xmlns:soap=\"http://schemas.xmlsoap.org/wsdl/soap/\" xmlns:s=\"http://www.w3.org/2001/XMLSchema\" xmlns:tns=\"urn:calc\" targetNamespace=\"urn:calc\">" +
            "<wsdl:types><s:schema elementFormDefault=\"qualified\" targetNamespace=\"urn:calc\">" +
            "<s:element name=\"Add\"><s:complexType><s:sequence><s:element name=\"a\" type=\"s:int\"/><s:element name=\"b\" type=\"s:int\"/></s:sequence></s:complexType></s:element>" +
            "<s:element name=\"AddResponse\"><s:complexType><s:sequence><s:element name=\"AddResult\" type=\"s:int\"/></s:sequence></s:complexType></s:element>" +
            "</s:schema></wsdl:types>" +
            "<wsdl:message name=\"AddIn\"><wsdl:part name=\"parameters\" element=\"tns:Add\"/></wsdl:message>" +
            "<wsdl:message name=\"AddOut\"><wsdl:part name=\"parameters\" element=\"tns:AddResponse\"/></wsdl:message>" +
            "<wsdl:portType name=\"CalcSoap\"><wsdl:operation name=\"Add\"><wsdl:input message=\"tns:AddIn\"/><wsdl:output message=\"tns:AddOut\"/></wsdl:operation></wsdl:portType>" +
            "<wsdl:binding name=\"CalcSoap\" type=\"tns:CalcSoap\"><soap:binding transport=\"http://schemas.xmlsoap.org/soap/http\"/>" +
            "<wsdl:operation name=\"Add\"><soap:operation soapAction=\"urn:calc/Add\" style=\"document\"/><wsdl:input><soap:body use=\"literal\"/></wsdl:input><wsdl:output><soap:body use=\"literal\"/></wsdl:output></wsdl:operation></wsdl:binding>" +
            "<wsdl:service name=\"Calc\"><wsdl:port name=\"CalcSoap\" binding=\"tns:CalcSoap\"><soap:address location=\"" + url + "\"/></wsdl:port></wsdl:service>" +
            "</wsdl:definitions>";
    }
}
