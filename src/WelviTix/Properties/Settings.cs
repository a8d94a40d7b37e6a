/*
 * Extends the generated settings class with an empty constructor and two empty event handlers,
 * which the constructor does not attach to any event.
 */
using System.ComponentModel;

namespace WelviTix.Properties
{
    internal sealed partial class Settings {

        public Settings()
        {
        }
        
        private void SettingChangingEventHandler(object sender, System.Configuration.SettingChangingEventArgs e) {
        }
        
        private void SettingsSavingEventHandler(object sender, System.ComponentModel.CancelEventArgs e) {
        }
    }
}
