/*
 * Takes the text configuration from the ShowData service for the main window and checks for a
 * plugin update. It reads a version string from a fixed URL and compares it with the configured
 * current version.
 */
using System;
using norvelio.Data;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.DependencyInjection;

namespace norvelio.ViewModel
{
    public partial class MainWindow_ViewModel : ObservableObject
    {

        [ObservableProperty]
        private TextConfig myTextConfig;
        public MainWindow_ViewModel()
        {
            myTextConfig = Ioc.Default.GetService<ShowData>().myTextConfig;
        }
        public Version lastestVersion { get; set; }
        /// <summary>
        /// Returns false only when the fetched version is greater than currentVersion, and writes a
        /// console notice in that case; otherwise it returns true.
        /// </summary>
        public bool CheckUpdate()
        {
            lastestVersion = GetLatestVersion();
            if (lastestVersion > myTextConfig.currentVersion)
            {
                Console.WriteLine("插件已发布最新版本" + lastestVersion.ToString() + "，可在Rhino PackageManager中下载最新版本");
                return false;
            }
            else
            {
                return true;
            }
        }

        private Version GetLatestVersion()
        {
            string url = "https://updates.example/PlugVersion/PlugVersion.txt";
            try
            {
                System.Net.WebClient client = new System.Net.WebClient();
                // The download is blocking and trimmed before parsing. Any network or parse
                // failure is written to the console and gives a null version.
                string text = client.DownloadString(url).Trim();

                // 将字符串转换为 Version 类型
                return Version.Parse(text);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                return null;
            }
        }
    }
}
