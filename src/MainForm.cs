/*
 * Runs the updater window. On load it reads and rewrites the XML config, fetches the remote file
 * list through ManageVerInfo and compares it with local files. Depending on the count of changed
 * files, it shows either a start button or an update button. The update buttons hand the
 * changed-file list to a BackgroundWorker, which downloads each entry in order through
 * UpdateLogInfo.DownloadHelper. The completion handlers judge the outcome by searching the log box
 * text, which UpdateLogInfo.WriteLog fills from any thread.
 */
using ElveLor.Model;
using ElveLor.Utils;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;

namespace ElveLor
{
	public partial class MainForm : Form
	{
		/// <summary>
		/// Replaced by a fresh instance in MainForm_Load, so the instance built in the constructor
		/// is only used if a handler runs before Load.
		/// </summary>
		private ManageVerInfo ManageVerInfo;

		/// <summary>
		/// Public static settings object, overwritten wholesale whenever BaseConfig.xml is
		/// deserialized.
		/// </summary>
		public static AppConfigInfoModel Config = new AppConfigInfoModel();

		/// <summary>
		/// Holds the log object of the last file processed by bg_UpdateSoftware_DoWork; the
		/// completion handler reads its Files.Path and Is_Updates to decide whether to relaunch.
		/// </summary>
		private UpdateLogInfo logInfo;

		private UpdateBar updateBar = new UpdateBar();

		private DateTime dt = DateTime.Now;

		/// <summary>
		/// Used two ways: MainForm_Load stores the window position as "X|Y" for SetPath, and
		/// btn_UpdateSoftwarePack_Click later overwrites it with the first changed file's path.
		/// </summary>
		private string path = "";

		private IContainer components = null;

		private Button btn_Update;

		private Button btn_UpdateSoftwarePack;

		private RichTextBox rtb_LogInfo;

		private System.ComponentModel.BackgroundWorker bg_UpdateSoftware;

		private ProgressBar bar_update;

		private Label lab_Bar;

		private System.ComponentModel.BackgroundWorker bg_DownAll;

		private Button btn_APPRun;

		private Button btn_UpdateALLSoftwarePack;

		private System.ComponentModel.BackgroundWorker bg_UpdateSoftware_ALL;

		private Button btn_ignore;

		private WebBrowser webBrowser1;

		private Button btn_Down_h;

		public MainForm()
		{
			InitializeComponent();
			// Turns off the cross-thread check, so the DoWork handlers can read and write controls
			// directly from the worker thread.
			Control.CheckForIllegalCrossThreadCalls = false;
			this.rtb_LogInfo.ReadOnly = true;
			this.ManageVerInfo = new ManageVerInfo();
			// Each log line is marshalled to the UI thread with Invoke and appended with CRLF. The
			// completion handlers rely on this text to detect success or failure.
			UpdateLogInfo.WriteLog = text => this.Invoke(new Action(() => this.rtb_LogInfo.Text += text + "\r\n"));
		}

		private void button1_Click(object sender, EventArgs e)
		{
			this.ManageVerInfo.DownloadForFilesList();
			this.ManageVerInfo.CompForCompFilesListFirst();
			// Each assignment replaces the whole box text, so after the loop only the last entry's
			// ToString() remains.
			this.rtb_LogInfo.Text = this.ManageVerInfo.ManageFilesUpdateInfoByType(0).ToString();
			this.rtb_LogInfo.Text = this.ManageVerInfo.FilesUpdateInfoList.ToString();
			foreach (FilesCompForDownInfo filesUpdateInfo in this.ManageVerInfo.FilesUpdateInfoList)
			{
				this.rtb_LogInfo.Text = filesUpdateInfo.ToString();
			}
		}

		private void btn_UpdateSoftwarePack_Click(object sender, EventArgs e)
		{
			// Downloads the list once if it is missing locally. If it is still missing afterwards,
			// the user is told to restart and nothing is compared.
			if (!File.Exists(MainForm.Config.ElveLor_FilesList_LocalPath))
			{
				this.ManageVerInfo.DownloadForFilesList();
				bool flag = File.Exists(MainForm.Config.ElveLor_FilesList_LocalPath);
				if (!flag)
				{
					MessageBox.Show("更新程序失败请，请退出后重新启动更新程序。");
					return;
				}
			}
			this.ManageVerInfo.CompForCompFilesListFirst();
			int num = this.ManageVerInfo.ManageFilesUpdateInfoByType(0);
			StringBuilder stringBuilder = new StringBuilder();
			foreach (FilesCompForDownInfo filesUpdateInfo in this.ManageVerInfo.FilesUpdateInfoList)
			{
				stringBuilder.Append(filesUpdateInfo.ToString() + "\r\n");
			}
			// A positive count with an empty list shows the no-overwrite message. A count of zero
			// or less reveals the start button instead.
			bool flag2 = num > 0;
			if (flag2)
			{
				bool flag3 = this.ManageVerInfo.FilesUpdateInfoList.Count > 0;
				if (flag3)
				{
					bool flag4 = MessageBox.Show("有新的 " + num.ToString() + " 个文件共 " + this.ManageVerInfo.ManagefilesFromSearchUrl.GetSumSize().ToString() + " 字节需要更新：\r\n" + stringBuilder.ToString() + "\r\n确定更新？", "有新软件！", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK;
					if (flag4)
					{
						this.path = this.ManageVerInfo.FilesUpdateInfoList[0].Files.Path;
						this.bg_UpdateSoftware.RunWorkerAsync();
					}
				}
				else
				{
					MessageBox.Show("没有要更新覆盖的新内容！");
				}
			}
			else
			{
				this.btn_APPRun.Visible = true;
				MessageBox.Show("没有更新的内容！");
			}
		}

		private void bg_UpdateSoftware_DoWork(object sender, DoWorkEventArgs e)
		{
			// Must be set before the first ReportProgress call, which otherwise throws
			// InvalidOperationException.
			this.bg_UpdateSoftware.WorkerReportsProgress = true;
			this.logInfo = new UpdateLogInfo();
			this.FilesUpdate(this.logInfo, this.updateBar);
			int num = 0;
			// Reported values per file: 1 first, then 110 if the path contains ElveLor.exe,
			// otherwise 100, and -1 on a failed download.
			while (num < this.ManageVerInfo.FilesUpdateInfoList.Count)
			{
				this.logInfo = new UpdateLogInfo();
				this.ManageVerInfo.FilesUpdateInfoList[num].IsUpdate = true;
				this.logInfo.Files = this.ManageVerInfo.FilesUpdateInfoList[num].Files;
				this.logInfo.Local_URL = this.ManageVerInfo.FilesUpdateInfoList[num].Local_URL;
				this.logInfo.Url_1 = this.ManageVerInfo.FilesUpdateInfoList[num].Url_1;
				this.bg_UpdateSoftware.ReportProgress(1);
				bool flag = this.logInfo.Files.Path.IndexOf("ElveLor.exe") != -1;
				if (flag)
				{
					this.bg_UpdateSoftware.ReportProgress(110);
				}
				else
				{
					this.bg_UpdateSoftware.ReportProgress(100);
				}
				// IsUpdate was set true just above and is overwritten here with the download
				// result.
				bool flag2 = this.ManageVerInfo.FilesUpdateInfoList[num].IsUpdate = this.logInfo.DownloadHelper(this.logInfo.Url_1, this.logInfo.Local_URL);
				if (flag2)
				{
					// FilesUpdate runs once before the loop and again after each successful
					// download that has another entry after it. With three files all succeeding,
					// it runs three times. If the first file fails, the call before the second
					// file is skipped.
					bool flag3 = this.ManageVerInfo.FilesUpdateInfoList.Count > num + 1;
					if (flag3)
					{
						this.FilesUpdate(this.logInfo, this.updateBar);
					}
				}
				else
				{
					// Prefixes the stored error with the file path so the log names the failed
					// file.
					this.logInfo.Log_Error = this.ManageVerInfo.FilesUpdateInfoList[num].Files.Path + this.logInfo.Log_Error;
					this.bg_UpdateSoftware.ReportProgress(-1);
				}
				num++;
			}
			this.bg_UpdateSoftware.ReportProgress(100);
		}

		private void bg_UpdateSoftware_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// Success needs the download-success text and no download-failure text anywhere in the
			// accumulated log.
			bool flag = this.rtb_LogInfo.Text.Contains("下载成功") && !this.rtb_LogInfo.Text.Contains("文件下载失败");
			if (flag)
			{
				bool flag2 = this.logInfo.Files.Path.Contains("ElveLor.exe");
				if (flag2)
				{
					// Relaunches ElveLor.exe with the Update folder as argument and exits the
					// updater, but only when the last file was ElveLor.exe. If its conditions
					// fail, nothing is shown.
					bool flag3 = this.logInfo.Is_Updates && !this.btn_Update.Visible;
					if (flag3)
					{
						Process.Start(Application.StartupPath + "\\ElveLor.exe", Application.StartupPath + "\\Update/");
						Environment.Exit(0);
					}
				}
				else
				{
					MessageBox.Show("所有文件更新完成！");
				}
			}
			else
			{
				this.btn_Update.Visible = true;
				this.rtb_LogInfo.Text += "\r\n####点击更新按钮继续下载文件。";
			}
		}

		private void btn_Update_Click(object sender, EventArgs e)
		{
			this.btn_Update.Visible = false;
			bool flag = this.ManageVerInfo.FilesUpdateInfoList != null;
			if (flag)
			{
				// Only the first entry's DelDownFiles is called before the whole list is
				// downloaded again.
				this.ManageVerInfo.FilesUpdateInfoList[0].DelDownFiles();
				this.bg_UpdateSoftware.RunWorkerAsync();
			}
		}

		private void bg_DownAll_DoWork(object sender, DoWorkEventArgs e)
		{
			bool flag = !this.ManageVerInfo.DownloadForDownAllExe();
			if (flag)
			{
				this.rtb_LogInfo.Text = "点击更新按钮开始更新程序！";
			}
		}

		private void MainForm_Load(object sender, EventArgs e)
		{
			// configpath is the same BaseConfig.xml path that is read here.
			bool flag = File.Exists(this.configpath);
			if (flag)
			{
				MainForm.Config = (AppConfigInfoModel)MainForm.Deserialize_From_Xml(Application.StartupPath + "\\Config\\BaseConfig.xml", MainForm.Config.GetType());
			}
			bool flag2 = File.Exists(MainForm.Config.ElveLor_LocalPath + "\\Config\\BELMEZA_MP_UpdateFilesPath.xml");
			if (flag2)
			{
				BelmezaMpUpdateFilesPath belmezaMpUpdateFilesPath = (BelmezaMpUpdateFilesPath)MainForm.Deserialize_From_Xml(Application.StartupPath + "\\Config\\BELMEZA_MP_UpdateFilesPath.xml", typeof(BelmezaMpUpdateFilesPath));
				bool flag3 = belmezaMpUpdateFilesPath != null;
				if (flag3)
				{
					MainForm.Config.ElveLor_LocalPath = belmezaMpUpdateFilesPath.LocalPath;
				}
			}
			// Always replaces the value set above with the startup folder using forward slashes,
			// e.g. C:\App becomes C:/App.
			MainForm.Config.ElveLor_LocalPath = Application.StartupPath.Replace("\\", "/");
			ManageVerInfo.checkprocess = false;
			// Both files are rewritten on every start. FileStream throws if the Config folder does
			// not exist.
			MainForm.Serialize_To_Xml(Application.StartupPath + "\\Config\\BaseConfig.xml", MainForm.Config);
			MainForm.Serialize_To_Xml(Application.StartupPath + "\\Config\\BELMEZA_MP_UpdateFilesPath.xml", new BelmezaMpUpdateFilesPath
			{
				LocalPath = Config.ElveLor_LocalPath,
				URLPath = Config.ElveLor_SearchXmlUrl,
				XmlPath = Config.ElveLor_FilesList_XmlUrl
			});
			this.ManageVerInfo = new ManageVerInfo();
			this.ManageVerInfo.DownloadForFilesList();
			this.ManageVerInfo.CompForCompFilesListFirst();
			// ManageFilesUpdateInfoByType(0) is called up to three times in this method. Zero
			// shows the start button, a positive count lists the files and shows the update-all
			// button, and any other value shows the updating text.
			bool flag4 = this.ManageVerInfo.ManageFilesUpdateInfoByType(0) == 0;
			if (flag4)
			{
				this.rtb_LogInfo.Text = "点击启动按钮启动软件";
				this.btn_APPRun.Visible = true;
			}
			else
			{
				bool flag5 = this.ManageVerInfo.ManageFilesUpdateInfoByType(0) > 0;
				if (flag5)
				{
					string text = "有新的 " + this.ManageVerInfo.ManageFilesUpdateInfoByType(0).ToString() + " 个文件共 " + this.ManageVerInfo.ManagefilesFromSearchUrl.GetSumSize().ToString() + " 字节需要更新：\r\n";
					foreach (FilesCompForDownInfo filesUpdateInfo in this.ManageVerInfo.FilesUpdateInfoList)
					{
						text = text + filesUpdateInfo.ToString() + "\r\n";
					}
					text += "确定更新？";
					this.rtb_LogInfo.Text = text + "\r\n";
					this.btn_UpdateSoftwarePack.Visible = false;
					this.btn_UpdateALLSoftwarePack.Visible = true;
				}
				else
				{
					this.rtb_LogInfo.Text = "更新中...";
					this.btn_UpdateSoftwarePack.Visible = false;
				}
			}
			// Stores the position as "X|Y", e.g. "120|80", in the format SetPath splits on.
			this.path = base.Location.X.ToString() + "|";
			this.path += base.Location.Y.ToString();
		}

		public static void Serialize_To_Xml(string path, object obj)
		{
			// FileMode.Create truncates an existing file before writing.
			XmlSerializer xmlSerializer = new XmlSerializer(obj.GetType());
			using (FileStream stream = new FileStream(path, FileMode.Create))
			{
				xmlSerializer.Serialize(stream, obj);
			}
		}

		public static object Deserialize_From_Xml(string path, Type object_type)
		{
			XmlSerializer xmlSerializer = new XmlSerializer(object_type);
			// DTDs are prohibited and no resolver is set, so the reader loads no external entities
			// or DTDs.
			using (FileStream stream = new FileStream(path, FileMode.Open))
			using (XmlReader reader = XmlReader.Create(stream, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }))
			{
				return xmlSerializer.Deserialize(reader);
			}
		}

		private void btn_APPRun_Click(object sender, EventArgs e)
		{
			Process.Start(Application.StartupPath + "\\ElveLor.exe");
			Environment.Exit(0);
		}

		private void btn_UpdateALLSoftwarePack_Click(object sender, EventArgs e)
		{
			// Hidden before the worker starts so a second click cannot start it while it is
			// running.
			this.btn_UpdateALLSoftwarePack.Visible = false;
			bool flag = this.ManageVerInfo.FilesUpdateInfoList != null;
			if (flag)
			{
				this.ManageVerInfo.FilesUpdateInfoList[0].DelDownFiles();
				this.bg_UpdateSoftware_ALL.RunWorkerAsync();
			}
		}

		/// <summary>
		/// Same per-file loop as bg_UpdateSoftware_DoWork, but with a local log object, so the
		/// logInfo field is left untouched.
		/// </summary>
		private void bg_UpdateSoftware_ALL_DoWork(object sender, DoWorkEventArgs e)
		{
			this.bg_UpdateSoftware_ALL.WorkerReportsProgress = true;
			UpdateLogInfo updateLogInfo = new UpdateLogInfo();
			this.FilesUpdate(updateLogInfo, this.updateBar);
			int num = 0;
			while (num < this.ManageVerInfo.FilesUpdateInfoList.Count)
			{
				updateLogInfo = new UpdateLogInfo();
				this.ManageVerInfo.FilesUpdateInfoList[num].IsUpdate = true;
				updateLogInfo.Files = this.ManageVerInfo.FilesUpdateInfoList[num].Files;
				updateLogInfo.Local_URL = this.ManageVerInfo.FilesUpdateInfoList[num].Local_URL;
				updateLogInfo.Url_1 = this.ManageVerInfo.FilesUpdateInfoList[num].Url_1;
				this.bg_UpdateSoftware_ALL.ReportProgress(1);
				bool flag2 = updateLogInfo.Files.Path.IndexOf("ElveLor.exe") != -1;
				if (flag2)
				{
					this.bg_UpdateSoftware_ALL.ReportProgress(110);
				}
				else
				{
					this.bg_UpdateSoftware_ALL.ReportProgress(100);
				}
				bool flag3 = this.ManageVerInfo.FilesUpdateInfoList[num].IsUpdate = updateLogInfo.DownloadHelper(updateLogInfo.Url_1, updateLogInfo.Local_URL);
				if (flag3)
				{
					bool flag4 = this.ManageVerInfo.FilesUpdateInfoList.Count > num + 1;
					if (flag4)
					{
						this.FilesUpdate(updateLogInfo, this.updateBar);
					}
				}
				else
				{
					updateLogInfo.Log_Error = this.ManageVerInfo.FilesUpdateInfoList[num].Files.Path + updateLogInfo.Log_Error;
					this.bg_UpdateSoftware_ALL.ReportProgress(-1);
				}
				num++;
			}
			string downloadAllpath = Config.DownloadAllpath;
			// With no DownloadAllpath configured, the worker reports 100 and ends after the
			// per-file downloads.
			if (string.IsNullOrWhiteSpace(downloadAllpath))
			{
				this.bg_UpdateSoftware_ALL.ReportProgress(100);
				return;
			}
			updateLogInfo.Url_1 = downloadAllpath;
			updateLogInfo.Files.Path = "99999999999999.file";
			// Keeps the first entry's folder up to and including its last backslash.
			// "D:\App\Update\a.dll" gives "D:\App\Update\99999999999999.file"; with no backslash,
			// LastIndexOf returns -1 and only the file name remains.
			updateLogInfo.Local_URL = this.ManageVerInfo.FilesUpdateInfoList[0].Local_URL.Substring(0, this.ManageVerInfo.FilesUpdateInfoList[0].Local_URL.LastIndexOf("\\") + 1) + "99999999999999.file";
			this.FilesUpdate(updateLogInfo, this.updateBar);
		}

		private void bg_UpdateSoftware_ALL_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			bool flag = this.rtb_LogInfo.Text.Contains("下载成功") && !this.rtb_LogInfo.Text.Contains("文件下载失败");
			if (flag)
			{
				MessageBox.Show("更新完成！");
				this.btn_APPRun.Visible = true;
			}
			else
			{
				// When neither text is present, nothing is shown and no button reappears.
				bool flag2 = this.rtb_LogInfo.Text.Contains("文件下载失败");
				if (flag2)
				{
					this.btn_UpdateALLSoftwarePack.Visible = true;
					this.rtb_LogInfo.Text += "\r\n####点击更新按钮继续下载文件。";
				}
			}
		}

		/// <summary>
		/// Returns false only for an empty path. A malformed value still returns true after the
		/// parse exception is caught.
		/// </summary>
		private bool SetPath()
		{
			bool result = false;
			bool flag = this.path != "";
			if (flag)
			{
				try
				{
					string[] array = this.path.Split(new char[]
					{
						'|'
					});
					base.Location = new Point(int.Parse(array[0]), int.Parse(array[1]));
					result = true;
				}
				catch (Exception)
				{
					result = true;
				}
			}
			return result;
		}

		private void btn_ignore_Click(object sender, EventArgs e)
		{
		}

		private void btn_Down_h_Click(object sender, EventArgs e)
		{
		}

		public void ReadConfig()
		{
			XmlSerializer xmlSerializer = new XmlSerializer(typeof(AppConfigInfoModel));
			// Same path and reader settings as the load-time read in MainForm_Load.
			using (FileStream stream = new FileStream(this.configpath, FileMode.Open))
			using (XmlReader reader = XmlReader.Create(stream, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }))
			{
				MainForm.Config = (AppConfigInfoModel)xmlSerializer.Deserialize(reader);
			}
		}

		public void SaveConfig()
		{
			XmlSerializer xmlSerializer = new XmlSerializer(typeof(AppConfigInfoModel));
			using (FileStream stream = new FileStream(this.configpath, FileMode.Create))
			{
				xmlSerializer.Serialize(stream, MainForm.Config);
			}
		}

		protected override void Dispose(bool disposing)
		{
			bool flag = disposing && this.components != null;
			if (flag)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Four large buttons share location (98,174) and size 309x62, so their Visible flags
		/// decide which one the user sees. Only btn_UpdateSoftwarePack starts visible. The log box
		/// starts hidden but still collects the text the completion handlers search.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			this.btn_Update = new Button();
			this.btn_UpdateSoftwarePack = new Button();
			this.rtb_LogInfo = new RichTextBox();
			this.bg_UpdateSoftware = new System.ComponentModel.BackgroundWorker();
			this.bar_update = new ProgressBar();
			this.lab_Bar = new Label();
			this.bg_DownAll = new System.ComponentModel.BackgroundWorker();
			this.btn_APPRun = new Button();
			this.btn_UpdateALLSoftwarePack = new Button();
			this.bg_UpdateSoftware_ALL = new System.ComponentModel.BackgroundWorker();
			this.btn_ignore = new Button();
			this.webBrowser1 = new WebBrowser();
			this.btn_Down_h = new Button();
			base.SuspendLayout();
			this.btn_Update.FlatAppearance.BorderSize = 0;
			this.btn_Update.FlatStyle = FlatStyle.Flat;
			this.btn_Update.Font = new System.Drawing.Font("宋体", 30f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			this.btn_Update.ForeColor = System.Drawing.Color.White;
			this.btn_Update.Location = new System.Drawing.Point(98, 174);
			this.btn_Update.Name = "btn_Update";
			this.btn_Update.Size = new System.Drawing.Size(309, 62);
			this.btn_Update.TabIndex = 1;
			this.btn_Update.Text = "更新";
			this.btn_Update.UseVisualStyleBackColor = true;
			this.btn_Update.Visible = false;
			this.btn_Update.Click += new EventHandler(this.btn_Update_Click);
			this.btn_UpdateSoftwarePack.BackColor = System.Drawing.Color.White;
			this.btn_UpdateSoftwarePack.FlatAppearance.BorderSize = 0;
			this.btn_UpdateSoftwarePack.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.GradientInactiveCaption;
			this.btn_UpdateSoftwarePack.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.GradientInactiveCaption;
			this.btn_UpdateSoftwarePack.FlatStyle = FlatStyle.Flat;
			this.btn_UpdateSoftwarePack.Font = new System.Drawing.Font("宋体", 30f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			this.btn_UpdateSoftwarePack.ForeColor = System.Drawing.Color.FromArgb(0, 193, 236);
			this.btn_UpdateSoftwarePack.Location = new System.Drawing.Point(98, 174);
			this.btn_UpdateSoftwarePack.Name = "btn_UpdateSoftwarePack";
			this.btn_UpdateSoftwarePack.Size = new System.Drawing.Size(309, 62);
			this.btn_UpdateSoftwarePack.TabIndex = 0;
			this.btn_UpdateSoftwarePack.Text = "更新";
			this.btn_UpdateSoftwarePack.UseVisualStyleBackColor = false;
			this.btn_UpdateSoftwarePack.Click += new EventHandler(this.btn_UpdateSoftwarePack_Click);
			this.rtb_LogInfo.BorderStyle = BorderStyle.None;
			this.rtb_LogInfo.Location = new System.Drawing.Point(98, 650);
			this.rtb_LogInfo.Margin = new Padding(3, 2, 3, 2);
			this.rtb_LogInfo.Name = "rtb_LogInfo";
			this.rtb_LogInfo.Size = new System.Drawing.Size(310, 84);
			this.rtb_LogInfo.TabIndex = 3;
			this.rtb_LogInfo.Text = "";
			this.rtb_LogInfo.Visible = false;
			this.bg_UpdateSoftware.DoWork += new DoWorkEventHandler(this.bg_UpdateSoftware_DoWork);
			this.bg_UpdateSoftware.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bg_UpdateSoftware_RunWorkerCompleted);
			this.bar_update.Location = new System.Drawing.Point(88, 2);
			this.bar_update.Margin = new Padding(3, 2, 3, 2);
			this.bar_update.Name = "bar_update";
			this.bar_update.Size = new System.Drawing.Size(580, 15);
			this.bar_update.TabIndex = 4;
			this.bar_update.Visible = false;
			this.lab_Bar.Location = new System.Drawing.Point(3, 2);
			this.lab_Bar.Name = "lab_Bar";
			this.lab_Bar.Size = new System.Drawing.Size(80, 15);
			this.lab_Bar.TabIndex = 5;
			this.lab_Bar.Text = "";
			this.lab_Bar.Visible = false;
			this.bg_DownAll.DoWork += new DoWorkEventHandler(this.bg_DownAll_DoWork);
			this.btn_APPRun.BackColor = System.Drawing.Color.White;
			this.btn_APPRun.FlatAppearance.BorderSize = 0;
			this.btn_APPRun.FlatStyle = FlatStyle.Flat;
			this.btn_APPRun.Font = new System.Drawing.Font("宋体", 30f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			this.btn_APPRun.ForeColor = System.Drawing.Color.FromArgb(0, 193, 236);
			this.btn_APPRun.Location = new System.Drawing.Point(98, 174);
			this.btn_APPRun.Name = "btn_APPRun";
			this.btn_APPRun.Size = new System.Drawing.Size(309, 62);
			this.btn_APPRun.TabIndex = 2;
			this.btn_APPRun.Text = "启动";
			this.btn_APPRun.UseVisualStyleBackColor = false;
			this.btn_APPRun.Visible = false;
			this.btn_APPRun.Click += new EventHandler(this.btn_APPRun_Click);
			this.btn_UpdateALLSoftwarePack.BackColor = System.Drawing.Color.White;
			this.btn_UpdateALLSoftwarePack.FlatAppearance.BorderSize = 0;
			this.btn_UpdateALLSoftwarePack.FlatStyle = FlatStyle.Flat;
			this.btn_UpdateALLSoftwarePack.Font = new System.Drawing.Font("宋体", 30f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			this.btn_UpdateALLSoftwarePack.ForeColor = System.Drawing.Color.FromArgb(0, 193, 236);
			this.btn_UpdateALLSoftwarePack.Location = new System.Drawing.Point(98, 174);
			this.btn_UpdateALLSoftwarePack.Name = "btn_UpdateALLSoftwarePack";
			this.btn_UpdateALLSoftwarePack.Size = new System.Drawing.Size(309, 62);
			this.btn_UpdateALLSoftwarePack.TabIndex = 6;
			this.btn_UpdateALLSoftwarePack.Text = "更新";
			this.btn_UpdateALLSoftwarePack.UseVisualStyleBackColor = false;
			this.btn_UpdateALLSoftwarePack.Visible = false;
			this.btn_UpdateALLSoftwarePack.Click += new EventHandler(this.btn_UpdateALLSoftwarePack_Click);
			this.bg_UpdateSoftware_ALL.DoWork += new DoWorkEventHandler(this.bg_UpdateSoftware_ALL_DoWork);
			this.bg_UpdateSoftware_ALL.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bg_UpdateSoftware_ALL_RunWorkerCompleted);
			this.btn_ignore.FlatStyle = FlatStyle.Flat;
			this.btn_ignore.Location = new System.Drawing.Point(98, 245);
			this.btn_ignore.Name = "btn_ignore";
			this.btn_ignore.Size = new System.Drawing.Size(150, 30);
			this.btn_ignore.TabIndex = 7;
			this.btn_ignore.Text = "忽略";
			this.btn_ignore.UseVisualStyleBackColor = true;
			this.btn_ignore.Visible = false;
			this.btn_ignore.Click += new EventHandler(this.btn_ignore_Click);
			this.webBrowser1.Location = new System.Drawing.Point(0, 285);
			this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
			this.webBrowser1.Name = "webBrowser1";
			this.webBrowser1.Size = new System.Drawing.Size(680, 355);
			this.webBrowser1.TabIndex = 8;
			this.btn_Down_h.FlatStyle = FlatStyle.Flat;
			this.btn_Down_h.Location = new System.Drawing.Point(257, 245);
			this.btn_Down_h.Name = "btn_Down_h";
			this.btn_Down_h.Size = new System.Drawing.Size(150, 30);
			this.btn_Down_h.TabIndex = 9;
			this.btn_Down_h.Text = "下载";
			this.btn_Down_h.UseVisualStyleBackColor = true;
			this.btn_Down_h.Visible = false;
			this.btn_Down_h.Click += new EventHandler(this.btn_Down_h_Click);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(680, 750);
			base.Controls.Add(this.lab_Bar);
			base.Controls.Add(this.webBrowser1);
			base.Controls.Add(this.btn_Down_h);
			base.Controls.Add(this.btn_ignore);
			base.Controls.Add(this.btn_Update);
			base.Controls.Add(this.btn_APPRun);
			base.Controls.Add(this.bar_update);
			base.Controls.Add(this.rtb_LogInfo);
			base.Controls.Add(this.btn_UpdateSoftwarePack);
			base.Controls.Add(this.btn_UpdateALLSoftwarePack);
			this.DoubleBuffered = true;
			this.FormBorderStyle = FormBorderStyle.None;
			this.ImeMode = ImeMode.NoControl;
			base.Margin = new Padding(3, 2, 3, 2);
			base.Name = "MainForm";
			this.Text = "更新";
			base.Load += new EventHandler(this.MainForm_Load);
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		/// <summary>
		/// Rebuilt from Application.StartupPath on each read.
		/// </summary>
		private string configpath
		{
			get
			{
				return Application.StartupPath + "\\Config\\BaseConfig.xml";
			}
		}
	}
}
