using System.IO;
using System;
namespace SilentOrbit.ProtocolBuffers
{
    /// <summary>
    /// Fast memory streams built on top of List of byte-array
    /// </summary>
    public interface MemoryStreamStack : IDisposable
    {

        /// <summary>
        /// Reuse a MemoryStream, all old content will be removed.
        /// </summary>
        MemoryStream Pop();

        /// <summary>
        /// Puts the last stream on top of the stack.
        /// </summary>
        void Push(MemoryStream stream);
    }

}
