/*
 * The constructor hooks SettingsSaving, so that just before each save the handler writes every
 * settings property back to itself through the indexer.
 */
namespace facet.Properties {
    
    
    // このクラスでは設定クラスでの特定のイベントを処理することができます:
    //  SettingsSaving イベントは、設定値が保存される前に発生します。
    internal sealed partial class Settings {
        
        public Settings() {
            this.SettingsSaving += this.SettingsSavingEventHandler;
        }
        
        private void SettingsSavingEventHandler(object sender, global::System.ComponentModel.CancelEventArgs e) {
            // Mono は読んだだけの設定を空で保存するため、保存前にすべての設定を自身へ代入する
            foreach (global::System.Configuration.SettingsProperty p in this.Properties) {
                this[p.Name] = this[p.Name];
            }
        }
    }
}
