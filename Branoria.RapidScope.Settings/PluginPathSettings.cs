/*
 * Where the plug-ins are loaded from: by default the application's base folder.
 */
using System;
using System.IO;

namespace Branoria.RapidScope.Settings {
    public class PluginPathSettings {
        public static PluginPathSettings Instance { get; } = new PluginPathSettings();

        public string SettingsPlugin { get; } = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Branoria.RapidScope.Settings.dll");
    }
}
