/*
 * Load returns the one shared settings instance rather than a new one.
 */
using Branoria.RapidScope.Plugin;

namespace Branoria.RapidScope.Settings {
    public class BldcFocSettingsProvider : ILsiSettingsProvider, IPluginProvider<ILsiSettings> {
        public ILsiSettings Load() => MatisseBasicSettings.Instance;
    }
}
