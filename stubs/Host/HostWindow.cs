/*
 * Stand-in for the host program: loads the settings plug-in, creates the panel, joins both to the
 * simulated controller and shows the panel in a window; saves the settings on closing.
 */
using System;
using System.Windows.Forms;
using Branoria.RapidScope.Lsi;
using Branoria.RapidScope.Plugin;
using Branoria.RapidScope.Settings;

namespace Branoria.RapidScope.Host {
    public class HostWindow : Form {
        public ILsiSettings Settings { get; }
        public ILsiForm Panel { get; }
        public SimulatedController Controller { get; } = new SimulatedController();

        public HostWindow(string mapFile) {
            Settings = PluginLoader.LoadLsiSettings(PluginPathSettings.Instance.SettingsPlugin);
            Settings.Initialize();
            if (mapFile != null) {
                Settings.SetMapFile(mapFile);
            }

            Panel = new MatisseBasicLsiForm();
            Panel.SetDataCom(Controller);
            Settings.SetDataCom(Controller);
            Controller.ResponseReceived += response => {
                var receivedTime = 0.0;
                Panel.OnSingleApiResponseReceived(ref response, ref receivedTime);
            };

            Panel.Initialize();
            Panel.ReflectSettingsToUi(true);
            Panel.OnComInitComplete();

            var control = Panel.ToControl();
            Text = "Memory";
            ClientSize = new System.Drawing.Size(Panel.GetDesirableWidth(), control.Height);
            Controls.Add(control);
        }

        protected override void OnFormClosing(FormClosingEventArgs e) {
            Settings.SaveSettings(Settings.SettingFilePathUser);
            base.OnFormClosing(e);
        }

        [STAThread]
        public static void Main(string[] args) {
            Application.Run(new HostWindow(args.Length > 0 ? System.IO.Path.GetFullPath(args[0]) : null));
        }
    }
}
