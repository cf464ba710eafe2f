using System;

namespace SDOv32
{
    /// <summary>
    /// Reaches a record's Fields late-bound, as a COM client would: the engine's record types share
    /// no interface.
    /// </summary>
    public static class SDOHelper
    {
        public static object Read(object record, string field)
        {
            return ((dynamic)record).Fields.Item(field).Value;
        }

        public static void Write(object record, string field, object value)
        {
            ((dynamic)record).Fields.Item(field).Value = value;
        }
    }
}
