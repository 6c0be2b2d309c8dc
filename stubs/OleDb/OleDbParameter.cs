// Stand-in for System.Data.OleDb's parameters (Jet 4.0 over SQLite): values are bound by name.
using System.Collections.Generic;

namespace System.Data.OleDb
{
    public enum OleDbType
    {
        Binary,
        Boolean,
        Date,
        Integer,
        Single,
        VarBinary,
        VarChar
    }

    public sealed class OleDbParameter
    {
        public OleDbParameter(string name, OleDbType dataType)
        {
            ParameterName = name;
            OleDbType = dataType;
        }

        public OleDbParameter(string name, OleDbType dataType, int size) : this(name, dataType)
        {
            Size = size;
        }

        public string ParameterName { get; set; }

        public OleDbType OleDbType { get; set; }

        /// <summary>
        /// Size is never passed on to SQLite; OleDb uses it to limit a value's length.
        /// </summary>
        public int Size { get; set; }

        public object Value { get; set; }
    }

    public sealed class OleDbParameterCollection : List<OleDbParameter>
    {
    }
}
