/*
 * Advances the progress display for one file. When the file has a URL and is not yet downloaded,
 * it is downloaded first on the calling worker thread; the log box, bar and counter are then
 * updated on the UI thread.
 */
using ElveLor.Utils;
using System;

namespace ElveLor
{
	public partial class MainForm
	{
		/// <summary>
		/// 显示更新进度；logInfo 有下载地址且尚未下载时先下载它，空的 logInfo 开始新的一次更新
		/// </summary>
		private void FilesUpdate(UpdateLogInfo logInfo, UpdateBar updateBar)
		{
			bool flag = logInfo.Url_1 != null && !logInfo.Is_Updates;
			if (flag)
			{
				logInfo.DownloadHelper(logInfo.Url_1, logInfo.Local_URL);
			}
			// 下载在工作线程中进行，界面只在界面线程中更改
			this.Invoke(new Action(() =>
			{
				bool flag2 = logInfo.Files == null;
				if (flag2)
				{
					this.rtb_LogInfo.Text = "";
					updateBar.Count = this.ManageVerInfo.FilesUpdateInfoList.Count;
					updateBar.Index = 0;
					this.bar_update.Visible = true;
					this.lab_Bar.Visible = true;
				}
				// Clamped so extra calls never push Value past Maximum; a fresh start goes from 0
				// to 1.
				updateBar.Index = Math.Min(updateBar.Index + 1, updateBar.Count);
				this.bar_update.Maximum = updateBar.Count;
				this.bar_update.Value = updateBar.Index;
				this.lab_Bar.Text = updateBar.Index.ToString() + "/" + updateBar.Count.ToString();
			}));
		}
	}
}
