namespace solmeren.Properties
{
    internal sealed partial class Settings
    {
        public Settings()
        {
            this.SettingsSaving += this.SettingsSavingEventHandler;
        }

        /// <summary>
        /// Under Mono a setting is written only when it was assigned: a setting that was never
        /// read is saved empty, and a collection changed in place (SearchUse) is not saved at all.
        /// Assigning every value to itself before saving writes all of them, as .NET does.
        /// </summary>
        private void SettingsSavingEventHandler(object sender, System.ComponentModel.CancelEventArgs e)
        {
            foreach (global::System.Configuration.SettingsPropertyValue value in this.PropertyValues)
                value.PropertyValue = value.PropertyValue;
        }
    }
}
