using System;

namespace Evdebex.Database
{
    /// <summary>
    /// Marks a class whose fields are filled from a database result row.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = true)]
    public class DatabaseResultAttribute : Attribute
    {
    }

    /// <summary>
    /// The index of the result column a field or property is read from.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    public class DatabaseColumnAttribute : Attribute
    {
        public int Index { get; private set; }

        public DatabaseColumnAttribute(int index)
        {
            Index = index;
        }
    }

    /// <summary>
    /// Marks a property that is passed to the database.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class DatabaseUsingAttribute : Attribute
    {
    }
}
