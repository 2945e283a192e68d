/*
 * Copies an unmanaged struct to and from its raw bytes in memory order; the buffer size comes from
 * Unsafe.SizeOf.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SyviDor.Remote.Client.Common;

public static class StructHelper {
    public static byte[] StructToBytes<T>(T structure) where T : struct {
        var bytes = new byte[Unsafe.SizeOf<T>()];
        var structureAsSpan = new Span<byte>(bytes);
        MemoryMarshal.Write(structureAsSpan, in structure);
        return bytes;
    }

    /// <summary>
    /// MemoryMarshal.Read throws if the array is shorter than T; a longer array is read from its
    /// start.
    /// </summary>
    public static T BytesToStruct<T>(byte[] bytes) where T : struct {
        ReadOnlySpan<byte> bytesAsSpan = bytes;
        return MemoryMarshal.Read<T>(bytesAsSpan);
    }
}
