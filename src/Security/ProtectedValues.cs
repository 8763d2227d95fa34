/*
 * Wraps int, long, byte and bool each in a one-field struct with implicit conversions both ways. A
 * wrapper field therefore takes and returns the plain value without casts, as BaseSkillItem's
 * skill id and level do. ToString prints the held value rather than the struct's type name.
 */
namespace Evdebex.Security
{
    /// <summary>
    /// An int held in a struct of its own; converts to and from int.
    /// </summary>
    public struct ev_int
    {
        private int value;

        public ev_int(int value)
        {
            this.value = value;
        }

        public static implicit operator int(ev_int v) { return v.value; }
        /// <summary>
        /// Lets a literal initialize a wrapper field; for example, `ev_int x = 0;` runs this
        /// conversion and stores 0.
        /// </summary>
        public static implicit operator ev_int(int v) { return new ev_int(v); }

        public override string ToString() { return value.ToString(); }
    }

    public struct ev_long
    {
        private long value;

        public ev_long(long value)
        {
            this.value = value;
        }

        public static implicit operator long(ev_long v) { return v.value; }
        public static implicit operator ev_long(long v) { return new ev_long(v); }

        public override string ToString() { return value.ToString(); }
    }

    public struct ev_byte
    {
        private byte value;

        public ev_byte(byte value)
        {
            this.value = value;
        }

        public static implicit operator byte(ev_byte v) { return v.value; }
        public static implicit operator ev_byte(byte v) { return new ev_byte(v); }

        public override string ToString() { return value.ToString(); }
    }

    /// <summary>
    /// default(ev_bool), like any unset wrapper, converts back to its type's default: false here, 0
    /// for the others.
    /// </summary>
    public struct ev_bool
    {
        private bool value;

        public ev_bool(bool value)
        {
            this.value = value;
        }

        public static implicit operator bool(ev_bool v) { return v.value; }
        public static implicit operator ev_bool(bool v) { return new ev_bool(v); }

        public override string ToString() { return value.ToString(); }
    }
}
