/*
 * Stand-in for the real controller and the proxy link to it. Holds controller memory
 * (little-endian, all zero at start), stores written bytes, answers reads on a pool thread and
 * records the memory access mode. Prints one line a request.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Branoria.MtProxy.Common;
using Branoria.RapidScope.Plugin;

namespace Branoria.RapidScope.Host {
    public class SimulatedController : IDataCommunication {
        private readonly Dictionary<uint, byte> _memory = new Dictionary<uint, byte>();

        public event Action<ResponseData> ResponseReceived;

        /// <summary>The mode of the last SetMemoryAccessMode request; null until one comes.</summary>
        public int? MemoryAccessMode { get; private set; }

        public void SendRequest(ApiRequest request) {
            switch (request.ApiId) {
                case BuiltinSingleApiId.SetMemoryAccessMode:
                    Console.WriteLine("SetMemoryAccessMode mode={0}", request.Value);
                    MemoryAccessMode = (int)request.Value;
                    break;
                case BuiltinSingleApiId.WriteMemory:
                    Console.WriteLine("WriteMemory address=0x{0:x} size={1} value=0x{2:x}", request.Address, request.Size, request.Value);
                    lock (_memory) {
                        for (var i = 0; i < request.Size; i++) {
                            _memory[request.Address + (uint)i] = (byte)(request.Value >> (8 * i));
                        }
                    }
                    break;
                case BuiltinSingleApiId.ReadMemory:
                    uint value = 0;
                    lock (_memory) {
                        for (var i = 0; i < request.Size; i++) {
                            _memory.TryGetValue(request.Address + (uint)i, out var b);
                            value |= (uint)b << (8 * i);
                        }
                    }
                    Console.WriteLine("ReadMemory address=0x{0:x} size={1} value=0x{2:x}", request.Address, request.Size, value);
                    var response = new ResponseData {
                        Receivers = request.Receiver,
                        ParameterId = (uint)request.ApiId << 16,
                        ApiToken = request.ApiToken,
                        Data = value,
                    };
                    // Never on the caller's thread: the panel blocks its UI thread until the answer is stored.
                    Task.Run(() => ResponseReceived?.Invoke(response));
                    break;
            }
        }
    }
}
