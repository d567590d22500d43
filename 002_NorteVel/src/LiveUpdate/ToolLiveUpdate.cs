/*
 * Looks for a newer build of the application on an update server, downloads it and, if the user
 * agrees, starts it and exits the running one. The server folder is chosen from the running
 * version's major and minor numbers. A text file in that folder gives the latest version on its
 * first line and the installer's file name on its second. Callers must set PromptUpdate before
 * calling CheckLatestVersionThread, which holds a shared static lock for its whole run, the prompt
 * included.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;


using NorteVel;

namespace LiveUpdate
{
    class LiveUpdateLock
    {
        /// <summary>
        /// This lock is shared by every instance, so only one update check runs at a time in the
        /// process.
        /// </summary>
        static public object theLock = new object();
    }

    class ToolLiveUpdate
    {
        /// <summary>
        /// Receives the newer version string; only DialogResult.Yes leads to starting the
        /// downloaded file.
        /// </summary>
        public delegate DialogResult PromptUpdateCallback(string version);
        public PromptUpdateCallback PromptUpdate = null;

        static public string BaseDirectoryUrl
        {
            get
            {
                return Multichannel_ECG.Properties.Settings.Default.LiveUpdateBaseDirectoryUrl;
            }
        }

        static public string ToolVersion
        {
            get
            {
                return Program.AssemblyFileVersion;
            }
        }

        /// <summary>
        /// 最新のソフトウェアを格納しているフォルダ名(例：1.0.x)を返す。
        /// </summary>
        static public string FolderName
        {
            get
            {
                string major = ToolVersion.Split('.')[0];
                string minor = ToolVersion.Split('.')[1];
                return string.Format("{0}.{1}.x", major, minor);
            }
        }

        /// <summary>
        /// 最新のソフトウェアを格納しているフォルダのURLを返す。
        /// </summary>
        static public string FolderUrl
        {
            get
            {
                // The base URL from settings is joined with no separator, so it must end with one.
                return BaseDirectoryUrl + FolderName + "/";
            }
        }

        /// <summary>
        /// バージョン情報を格納しているファイルのURLを返す。
        /// </summary>
        static public string VersionUrl
        {
            get
            {
                return BaseDirectoryUrl + FolderName + "/update.txt";
            }
        }

        public void CheckLatestVersionThread(string ignoreVersion)
        {
            lock (LiveUpdateLock.theLock)
            {
                // update.txt
                // テンポラリディレクトリ下にファイルを作成する。
                string tempUpdateTxtFilePath = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

                // バージョン情報を記録しているファイルをダウンロードする。
                var httpClient = new System.Net.WebClient();
                try
                {
                    // Any failure to download the version file ends the check silently.
                    httpClient.DownloadFile(LiveUpdate.ToolLiveUpdate.VersionUrl, tempUpdateTxtFilePath);
                }
                catch (Exception)
                {
                    return;
                }

                // バージョン情報を取得する。
                string[] lines = System.IO.File.ReadAllLines(tempUpdateTxtFilePath);
                // The temporary copy is deleted as soon as its lines are read.
                System.IO.File.Delete(tempUpdateTxtFilePath);
                // A file with fewer than two lines is treated as offering no update.
                if (lines.Length < 2)
                    return;

                // 最新バージョン
                string latestVersion = lines[0].Trim();
                // The check goes on only when Utils.CheckVersion gives a positive result for the
                // latest version against the running one.
                if (Utils.CheckVersion(latestVersion, ToolVersion) <= 0)
                    return;

                // A version the caller passes as ignored is not offered again.
                if (string.Compare(latestVersion, ignoreVersion) == 0)
                    return;

                // The callback is checked before the installer download, so nothing is fetched
                // without a way to ask.
                if (PromptUpdate == null)
                    throw new Exception();

                // ファイル名
                string fileName = lines[1].Trim();

                // 最新exeのURL
                string latestOSFileURL = LiveUpdate.ToolLiveUpdate.FolderUrl + fileName;
                // The .exe suffix lets Process.Start run the downloaded file directly.
                string latestOSFilePath = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()) + ".exe";
                try
                {
                    httpClient.DownloadFile(latestOSFileURL, latestOSFilePath);
                }
                catch (Exception)
                {
                    return;
                }

                // 最新版が存在したら
                // ソフトを終了し、最新のソフトをダウンロードして起動する。
                if (PromptUpdate(latestVersion) != DialogResult.Yes)
                {
                    // A declined update leaves no installer behind in the temp folder.
                    File.Delete(latestOSFilePath);
                    return;
                }

                // 新しいexeを起動する。
                var info = new System.Diagnostics.ProcessStartInfo(latestOSFilePath);
                // Exit is requested only after the new process has been started.
                System.Diagnostics.Process.Start(info);

                // 自分自身を終了する。
                System.Windows.Forms.Application.Exit();
            }
        }
    }
}
