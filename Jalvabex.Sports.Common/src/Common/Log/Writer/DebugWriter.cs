/*
 * Implements IWriter with a Write method whose body is empty.
 */
namespace Jalvabex.Sports.Common.Log.Writer
{
    class DebugWriter : IWriter
    {
        public void Write(string message)
        {
        }
    }
}
