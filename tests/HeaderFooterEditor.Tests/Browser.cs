/*
 * Records the page handed to a browser: Set points the BROWSER variable at a shell script that
 * writes its first argument to page.txt in a fresh temp folder, and Page waits for that file, so
 * Set must come first.
 */
using System;
using System.IO;
using System.Threading;

namespace HeaderFooterEditor.Tests
{
    /// <summary>
    /// xdg-open が BROWSER のコマンドに渡すページを、一時フォルダのファイルに書き留める
    /// </summary>
    internal static class Browser
    {
        private static readonly string dir = Path.Combine(Path.GetTempPath(), "hfe-browser");

        public static void Set()
        {
            if (Directory.Exists(dir)) Directory.Delete(dir, true);
            Directory.CreateDirectory(dir);
            string script = Path.Combine(dir, "browser.sh");
            // Writing to part and then renaming keeps Page from reading a half-written file.
            File.WriteAllText(script, "cd \"$(dirname \"$0\")\" && echo \"$1\" > part && mv part page.txt\n");
            Environment.SetEnvironmentVariable("BROWSER", "sh " + script);
        }

        // 渡されたページ（20 秒待って来なければ例外）
        public static string Page()
        {
            string page = Path.Combine(dir, "page.txt");
            for (int i = 0; i < 200 && !File.Exists(page); i++) Thread.Sleep(100);
            return File.ReadAllText(page).Trim();
        }
    }
}
