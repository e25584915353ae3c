// Stand-in for ADODB (the Windows ActiveX Data Objects COM library): a connection and its
// recordsets' field metadata, handing on to System.Data.Odbc (unixODBC and its drivers off Windows).
namespace ADODB
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Odbc;
    using System.Runtime.InteropServices;

    [ComImport, Guid("00000550-0000-0010-8000-00AA006D2EA4"), CoClass(typeof(ConnectionClass))]
    public interface Connection
    {
        void Open(string ConnectionString = "", string UserID = "", string Password = "", int Options = -1);
        Recordset Execute(string CommandText);
        void Close();
    }

    public interface Fields
    {
        Field this[object index] { get; }
    }

    public interface Field
    {
        string Name { get; }
        int Type { get; }
        byte Precision { get; }
        byte NumericScale { get; }
    }

    /// <summary>
    /// Opens an ODBC connection. A login the driver refuses (SQLSTATE 28000) throws COMException with
    /// ADO's code 0x80040E4D; other driver errors keep their message with the generic code.
    /// </summary>
    public class ConnectionClass : Connection
    {
        OdbcConnection connection;

        /// <summary>
        /// Options is ignored here, whereas ADO reads it as a ConnectOptionEnum, for example to
        /// open asynchronously.
        /// </summary>
        public void Open(string ConnectionString = "", string UserID = "", string Password = "", int Options = -1)
        {
            var builder = new OdbcConnectionStringBuilder(ConnectionString);
            if (!string.IsNullOrEmpty(UserID))
                builder["UID"] = UserID;
            if (!string.IsNullOrEmpty(Password))
                builder["PWD"] = Password;
            connection = new OdbcConnection(builder.ConnectionString);
            try
            {
                connection.Open();
            }
            catch (OdbcException e)
            {
                bool login = e.Errors.Count > 0 && e.Errors[0].SQLState == "28000";
                throw new COMException(e.Message, login ? unchecked((int)0x80040E4D) : unchecked((int)0x80004005));
            }
        }

        /// <summary>Runs the command and keeps the columns' metadata (its rows are not read).</summary>
        public Recordset Execute(string CommandText)
        {
            try
            {
                using (var command = new OdbcCommand(CommandText, connection))
                using (var reader = command.ExecuteReader(CommandBehavior.SchemaOnly | CommandBehavior.KeyInfo))
                    return new RecordsetClass(reader.GetSchemaTable());
            }
            catch (OdbcException e)
            {
                throw new COMException(e.Message, unchecked((int)0x80004005));
            }
        }

        /// <summary>
        /// Closing a connection that was never opened or is already closed does nothing here,
        /// whereas ADO raises an error for it.
        /// </summary>
        public void Close() => connection?.Close();
    }

    public class RecordsetClass : Recordset, Fields
    {
        readonly Dictionary<string, Field> fields = new Dictionary<string, Field>(StringComparer.OrdinalIgnoreCase);
        readonly List<Field> order = new List<Field>();

        internal RecordsetClass(DataTable schema)
        {
            foreach (DataRow row in schema.Rows)
            {
                var field = new FieldClass
                {
                    Name = (string)row["ColumnName"],
                    Type = AdoType((Type)row["DataType"]),
                    Precision = (byte)Math.Min(255, Convert.ToInt32(row["NumericPrecision"] is DBNull ? 0 : row["NumericPrecision"])),
                    NumericScale = (byte)Math.Min(255, Convert.ToInt32(row["NumericScale"] is DBNull ? 0 : row["NumericScale"])),
                };
                fields[field.Name] = field;
                order.Add(field);
            }
        }

        public Fields Fields => this;

        /// <summary>
        /// An unknown field name throws KeyNotFoundException here, whereas ADO raises a COM error
        /// saying the item cannot be found.
        /// </summary>
        public Field this[object index] => index is string name ? fields[name] : order[Convert.ToInt32(index)];

        /// <summary>ADO's DataTypeEnum code of a column's .NET type.</summary>
        static int AdoType(Type t)
        {
            switch (System.Type.GetTypeCode(t))
            {
                case TypeCode.Boolean: return 11;
                case TypeCode.SByte: return 16;
                case TypeCode.Byte: return 17;
                case TypeCode.Int16: return 2;
                case TypeCode.UInt16: return 18;
                case TypeCode.Int32: return 3;
                case TypeCode.UInt32: return 19;
                case TypeCode.Int64: return 20;
                case TypeCode.UInt64: return 21;
                case TypeCode.Single: return 4;
                case TypeCode.Double: return 5;
                case TypeCode.Decimal: return 131;
                case TypeCode.DateTime: return 135;
                case TypeCode.String: return 200;
                default: return t == typeof(byte[]) ? 128 : 12;
            }
        }
    }

    class FieldClass : Field
    {
        public string Name { get; set; }
        public int Type { get; set; }
        public byte Precision { get; set; }
        public byte NumericScale { get; set; }
    }
}
