using System;

namespace Evdebex.Xml
{
    /// <summary>
    /// Which side loads a table, and whether its file may be absent.
    /// </summary>
    [Flags]
    public enum UsingFlags
    {
        Client = 1,
        Server = 2,
        Optional = 4,
    }
}
