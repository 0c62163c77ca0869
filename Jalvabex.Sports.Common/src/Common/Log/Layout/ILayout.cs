/*
 * Contract for turning a log message or an exception into text.
 */
using System;

namespace Jalvabex.Sports.Common.Log.Layout
{
    interface ILayout
    {
        string Exception(Exception e);

        string Format(string log);
    }
}
