/*
 * Holds an empty constructor and two empty handlers for the setting-changing and settings-saving
 * events.
 */
namespace Zaltedor.Properties {


    // このクラスでは、設定クラスでの特定のイベントを処理するイベント ハンドラーを
    // 記述できます。
    internal sealed partial class Settings {
        public Settings() {
        }
        
        private void SettingChangingEventHandler(object sender, System.Configuration.SettingChangingEventArgs e) {
        }
        
        private void SettingsSavingEventHandler(object sender, System.ComponentModel.CancelEventArgs e) {
        }
    }
}
