/*
 * Test message that reports its own message Type at runtime.
 */
using System;

namespace TestUIFlow
{
    public interface ITestMessage
    {
        Type GetMessageType ();
    }
}
