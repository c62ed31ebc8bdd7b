/*
 * Adds a public parameterless constructor and two empty private handlers for setting-changing and
 * settings-saving events; the constructor attaches neither.
 */
namespace DorbeRen.Properties {
    
    public sealed partial class Settings {
        
        public Settings() {
        }
        
        private void SettingChangingEventHandler(object sender, global::System.Configuration.SettingChangingEventArgs e) {
        }
        
        private void SettingsSavingEventHandler(object sender, global::System.ComponentModel.CancelEventArgs e) {
        }
    }
}
