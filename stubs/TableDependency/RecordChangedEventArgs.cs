// Stand-in for SqlTableDependency's change notification types (TableDependency.SqlClient.Base):
// the kind of change and the event data that SqlTableDependency<T>.OnChanged carries.
namespace TableDependency.SqlClient.Base.Enums
{
    public enum ChangeType
    {
        None,
        Delete,
        Insert,
        Update
    }
}

namespace TableDependency.SqlClient.Base.EventArgs
{
    using TableDependency.SqlClient.Base.Enums;

    public class RecordChangedEventArgs<T> : System.EventArgs where T : class, new()
    {
        public RecordChangedEventArgs(ChangeType changeType, T entity)
        {
            ChangeType = changeType;
            Entity = entity;
        }

        public ChangeType ChangeType { get; }

        /// <summary>The row as it is after the change.</summary>
        public T Entity { get; }
    }
}
