/*
 * Exercises the updater end to end. Each test serves two small files from a temporary folder over
 * HTTP, saves a configuration pointing at that server, starts MainForm in the program folder, and
 * checks the log text, the visible buttons, the progress display and the installed bytes. The
 * form's handlers are private, so they are invoked through reflection. Dispose removes everything
 * a test may have downloaded into the working folder.
 */
using ElveLor;
using ElveLor.Model;
using ElveLor.Utils;
using System;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

/// <summary>
/// Starts MainForm as the program does, from its own folder, against the stand-in update server (on a
/// port of its own, so that a stand-in started by hand does not disturb it). The download workers' code
/// is called on the test thread: their completion handlers open a MessageBox or end the process.
/// </summary>
public class UpdaterTests : IDisposable
{
    private const string Url = "http://127.0.0.1:18081/";
    /// <summary>
    /// A random folder under the temp path, so each test instance serves its own copies of a.txt
    /// and b.txt.
    /// </summary>
    private readonly string served = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
    private readonly HttpListener server;
    private MainForm form;

    public UpdaterTests()
    {
        // Relative paths such as Config/BaseConfig.xml and a.txt below resolve against the program
        // folder.
        Directory.SetCurrentDirectory(Application.StartupPath);
        File.WriteAllText(Path.Combine(served, "a.txt"), "first file");
        File.WriteAllText(Path.Combine(served, "b.txt"), "second file");
        // The server builds its list once at start, so deleting a served file afterwards leaves it
        // listed but answered with 404.
        this.server = UpdateServer.UpdateServer.Start(served, 18081);
        // Points the list download and the file URLs at the local server; other settings keep
        // their model defaults.
        MainForm.Serialize_To_Xml("Config/BaseConfig.xml", new AppConfigInfoModel { ElveLor_SearchXmlUrl = Url, ElveLor_FilesList_XmlUrl = Url + "FilesList.xml", ElveLor_FilesList_LocalPath = "Config/FilesList.xml" });
    }

    public void Dispose()
    {
        this.form.Dispose();
        this.server.Close();
        if (Directory.Exists("subfolder"))
        {
            Directory.Delete("subfolder", true);
        }
        // File.Delete does not throw for a missing file, so names a test never created do no harm.
        foreach (string name in new[] { "a.txt", "b.txt", "99999999999999.file", "Config/FilesList.xml" })
        {
            File.Delete(name);
        }
        Directory.Delete(served, true);
    }

    /// <summary>
    /// Copies the named served files beside the updater and starts it afresh.
    /// </summary>
    private void Start(params string[] installed)
    {
        foreach (string name in installed)
        {
            File.Copy(Path.Combine(served, name), name, true);
        }
        // Cleared before constructing, so no value from a previous form carries over through the
        // static Config.
        MainForm.Config = new AppConfigInfoModel();
        this.form?.Dispose();
        this.form = new MainForm();
        this.form.Show();
    }

    private Control Find(string name) => this.form.Controls[name];

    /// <summary>
    /// Passes null as the sender, matching the (object, EventArgs) signature of the form's
    /// handlers.
    /// </summary>
    private void Run(string handler, EventArgs e) => typeof(MainForm).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this.form, new object[] { null, e });

    /// <summary>
    /// Runs a worker's completion handler on another thread, so that a MessageBox it opens fails the test instead of blocking it.
    /// </summary>
    private void RunCompletedWithoutMessageBox(string worker) => Assert.True(Task.Run(() => Run(worker + "_RunWorkerCompleted", new RunWorkerCompletedEventArgs(null, null, false))).Wait(10000), worker + " showed a MessageBox");

    /// <summary>
    /// Compares whole contents, so a partly written file fails too.
    /// </summary>
    private void AssertInstalled(string name, string servedName) => Assert.Equal(File.ReadAllBytes(Path.Combine(served, servedName)), File.ReadAllBytes(name));

    [Fact]
    public void EditedSettingIsReadBackAndUsedByTheNextStart()
    {
        // The server matches on the path only, so the query string keeps the URL working while
        // making the saved value distinct.
        const string edited = Url + "FilesList.xml?edited";
        Start();
        MainForm.Config.ElveLor_FilesList_XmlUrl = edited;
        this.form.SaveConfig();
        MainForm.Config = new AppConfigInfoModel();
        // Config was just cleared, so the edited value can only come back from disk.
        this.form.ReadConfig();
        Assert.Equal(edited, MainForm.Config.ElveLor_FilesList_XmlUrl);

        Start();
        Assert.Equal(edited, MainForm.Config.ElveLor_FilesList_XmlUrl);
        Assert.Contains(edited, File.ReadAllText("Config/BaseConfig.xml"));
        Assert.Contains(edited, File.ReadAllText("Config/BELMEZA_MP_UpdateFilesPath.xml"));
    }

    [Fact]
    public void StartListsTheMissingFileAndOffersUpdateAll()
    {
        // Only b.txt is installed, so a.txt, 10 bytes of "first file", is the one missing file.
        Start("b.txt");
        string log = Find("rtb_LogInfo").Text;
        Assert.Contains("有新的 1 个文件共 10 字节需要更新：", log);
        Assert.Contains("a.txt", log);
        Assert.DoesNotContain("b.txt", log);
        Assert.Contains("确定更新？", log);
        Assert.True(Find("btn_UpdateALLSoftwarePack").Visible);
        Assert.False(Find("btn_UpdateSoftwarePack").Visible);
    }

    [Fact]
    public void InstalledFileIsOutOfDateOnceOneByteDiffers()
    {
        Start("a.txt", "b.txt");
        Assert.Equal("点击启动按钮启动软件", Find("rtb_LogInfo").Text);
        Assert.True(Find("btn_APPRun").Visible);

        // Same length as "first file", so only the CRC-32 comparison marks it out of date.
        File.WriteAllText("a.txt", "first filE");
        Start();
        Assert.Contains("有新的 1 个文件共 10 字节需要更新：", Find("rtb_LogInfo").Text);
    }

    [Fact]
    public void StartWithoutServerOrListOffersTheLaunch()
    {
        // With the server closed and no saved list, nothing is found to update, so the launch
        // button is offered.
        this.server.Close();
        File.Delete("Config/FilesList.xml");
        Start();
        Assert.True(Find("btn_APPRun").Visible);
    }

    [Fact]
    public void UpdateAllDownloadsEveryFileAndTheFullPackage()
    {
        Start();
        MainForm.Config.DownloadAllpath = Url + "b.txt";
        // the last listed file lies in a subfolder, the first one does not
        FilesCompForDownInfo last = ((ManageVerInfo)typeof(MainForm).GetField("ManageVerInfo", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(this.form)).FilesUpdateInfoList[1];
        // Moves the target into a subfolder that does not exist yet, so the download must create
        // it.
        last.Local_URL = last.Local_URL.Replace("b.txt", "subfolder\\b.txt");
        // Runs the whole-update worker synchronously on the test thread.
        Run("bg_UpdateSoftware_ALL_DoWork", new DoWorkEventArgs(null));
        AssertInstalled("a.txt", "a.txt");
        AssertInstalled("subfolder/b.txt", "b.txt");
        AssertInstalled("99999999999999.file", "b.txt");
        // Two listed files plus the full package give three success lines.
        Assert.Equal(3, Regex.Matches(Find("rtb_LogInfo").Text, "下载成功").Count);
        ProgressBar bar = (ProgressBar)Find("bar_update");
        Assert.Equal(bar.Maximum, bar.Value);
        // The counter covers the two listed files only, not the package.
        Assert.Equal("2/2", Find("lab_Bar").Text);
    }

    [Fact]
    public void ConfirmedUpdateDownloadsTheOutOfDateFile()
    {
        Start("b.txt");
        // b.txt is already installed, so only a.txt is out of date.
        Run("bg_UpdateSoftware_DoWork", new DoWorkEventArgs(null));
        AssertInstalled("a.txt", "a.txt");
        Assert.Contains("a.txt 下载成功", Find("rtb_LogInfo").Text);
    }

    [Fact]
    public void UndeliveredFileIsLoggedAndUpdateIsOfferedAgain()
    {
        Start();
        // Deleted after the list was built, so a.txt stays listed while the server answers 404.
        File.Delete(Path.Combine(served, "a.txt"));
        foreach (string worker in new[] { "bg_UpdateSoftware_ALL", "bg_UpdateSoftware" })
        {
            Run(worker + "_DoWork", new DoWorkEventArgs(null));
            RunCompletedWithoutMessageBox(worker);
            string log = Find("rtb_LogInfo").Text;
            Assert.Contains("a.txt 文件下载失败：", log);
            Assert.Contains("404", log);
            Assert.Contains("b.txt 下载成功", log);
            Assert.Contains("####点击更新按钮继续下载文件。", log);
        }
        // After both failed runs, the update buttons are shown again so the download can be
        // retried.
        Assert.True(Find("btn_UpdateALLSoftwarePack").Visible);
        Assert.True(Find("btn_Update").Visible);
    }
}
