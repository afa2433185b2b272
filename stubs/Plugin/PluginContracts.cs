/*
 * Stand-in for the plug-in contracts of the host program that loads the panel and the settings
 * (namespace Branoria.RapidScope.Plugin). The real host is not part of this code; only the members
 * that the project's code and the host stand-in call are here.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Branoria.MtProxy.Common;

namespace Branoria.RapidScope.Plugin {
    /// <summary>One answer from the controller.</summary>
    public struct ResponseData {
        public Node Receivers;
        /// <summary>The API id in the high 16 bits.</summary>
        public uint ParameterId;
        public uint ApiToken;
        public uint Data;
    }

    public class SamplingData { }

    /// <summary>The link to the controller: requests go out, responses come back.</summary>
    public interface IDataCommunication {
        void SendRequest(ApiRequest request);
        event Action<ResponseData> ResponseReceived;
    }

    public interface IRapidScopePlugin {
        void SetDataCom(IDataCommunication dataCom);
        void Initialize();
    }

    public interface ILsiSettings : IRapidScopePlugin {
        string[] GetVariableNames();
        uint GetVariableAddress(string variableName);
        uint GetVariableSize(string variableName);
        void SetMapFile(string mapfile);
        string SettingFilePathUser { get; }
        void SaveSettings(string settingFilePath);
    }

    public interface ILsiForm : IRapidScopePlugin {
        int GetDesirableWidth();
        Control ToControl();
        void ReflectSettingsToUi(bool fullReflect);
        void OnComInitComplete();
        void OnSingleApiResponseReceived(ref ResponseData responseData, ref double receivedTime);
    }

    public interface IPluginProvider<T> {
        T Load();
    }

    public interface ILsiSettingsProvider : IPluginProvider<ILsiSettings> { }

    public static class PluginLoader {
        /// <summary>
        /// Loads the assembly at the path, creates its ILsiSettingsProvider and returns what its
        /// Load gives.
        /// </summary>
        public static ILsiSettings LoadLsiSettings(string path) {
            var assembly = Assembly.LoadFrom(path);
            var providerType = assembly.GetTypes().First(t => typeof(ILsiSettingsProvider).IsAssignableFrom(t) && !t.IsAbstract);
            return ((ILsiSettingsProvider)Activator.CreateInstance(providerType)).Load();
        }
    }
}
