/*
 * Stand-in for the host's controller proxy (namespace Branoria.MtProxy.Common): the node flags,
 * the built-in API ids and the accessor that turns each call into a request sent through the
 * IDataCommunication it was given. Only the members that the project's code calls are here.
 */
using System;
using Branoria.RapidScope.Plugin;

namespace Branoria.MtProxy.Common {
    [Flags]
    public enum Node : uint {
        None = 0,
        Worker0 = 1,
    }

    public enum BuiltinSingleApiId : ushort {
        ReadMemory = 1,
        WriteMemory = 2,
        SetMemoryAccessMode = 3,
    }

    public static class MtProxyConstants {
        public const uint BuiltinApiToken = 0xB0;
    }

    /// <summary>One request to the controller: which API, where, how many bytes and which value.</summary>
    public struct ApiRequest {
        public Node Target;
        public Node Receiver;
        public BuiltinSingleApiId ApiId;
        public uint ApiToken;
        public uint Address;
        public int Size;
        public uint Value;
    }

    public class BuiltinApiAccessor {
        private IDataCommunication _dataCom;

        public void SetDataCom(IDataCommunication dataCom) {
            _dataCom = dataCom;
        }

        public void SetMemoryAccessMode(Node target, int mode)
            => Send(target, target, BuiltinSingleApiId.SetMemoryAccessMode, 0, 0, (uint)mode);

        public void ReadMemory1Byte(Node target, Node receiver, uint address) => Send(target, receiver, BuiltinSingleApiId.ReadMemory, address, 1, 0);
        public void ReadMemory2Byte(Node target, Node receiver, uint address) => Send(target, receiver, BuiltinSingleApiId.ReadMemory, address, 2, 0);
        public void ReadMemory3Byte(Node target, Node receiver, uint address) => Send(target, receiver, BuiltinSingleApiId.ReadMemory, address, 3, 0);
        public void ReadMemory4Byte(Node target, Node receiver, uint address) => Send(target, receiver, BuiltinSingleApiId.ReadMemory, address, 4, 0);

        public void WriteMemory1Byte(Node target, uint address, byte value) => Send(target, target, BuiltinSingleApiId.WriteMemory, address, 1, value);
        public void WriteMemory2Byte(Node target, uint address, ushort value) => Send(target, target, BuiltinSingleApiId.WriteMemory, address, 2, value);
        public void WriteMemory3Byte(Node target, uint address, uint value) => Send(target, target, BuiltinSingleApiId.WriteMemory, address, 3, value);
        public void WriteMemory4Byte(Node target, uint address, uint value) => Send(target, target, BuiltinSingleApiId.WriteMemory, address, 4, value);

        private void Send(Node target, Node receiver, BuiltinSingleApiId apiId, uint address, int size, uint value) {
            _dataCom.SendRequest(new ApiRequest {
                Target = target, Receiver = receiver, ApiId = apiId, ApiToken = MtProxyConstants.BuiltinApiToken,
                Address = address, Size = size, Value = value,
            });
        }
    }
}
