/*
 * Contract for writing log text that is already formatted.
 */
namespace Jalvabex.Sports.Common.Log.Writer
{
    interface IWriter
    {
        void Write(string message);
    }
}
