/*
 * Keeps the two pane fonts, the source pane's text and the chosen plug-in name as user-scoped
 * settings, shared through the Default instance. Values are kept between runs once saved, and
 * Reload rereads the stored values in place of any unsaved changes.
 */
using System.Configuration;
using System.Drawing;

namespace Transcriber.Api.Properties
{
    /// <summary>
    /// User-scoped settings of the program, saved between runs.
    /// </summary>
    public sealed class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the one instance so that every caller shares a thread-safe copy.
        /// </summary>
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// With no saved value, the default string is turned into a Font by the Font type
        /// converter.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("Microsoft Sans Serif, 12pt")]
        public Font SourceFont
        {
            get { return (Font)this["SourceFont"]; }
            set { this["SourceFont"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("Microsoft Sans Serif, 12pt")]
        public Font DestinationFont
        {
            get { return (Font)this["DestinationFont"]; }
            set { this["DestinationFont"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string SourceText
        {
            get { return (string)this["SourceText"]; }
            set { this["SourceText"] = value; }
        }

        /// <summary>
        /// An empty name is the default, and is what is read until a plug-in name is stored.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string PluginName
        {
            get { return (string)this["PluginName"]; }
            set { this["PluginName"] = value; }
        }
    }
}
