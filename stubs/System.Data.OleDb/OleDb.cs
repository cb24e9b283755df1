// 替身（stand-in）：Access 数据库引擎和 Windows 的 OLE DB 在这里不能运行。
// 这里只有 Dal.Functions 调用的 System.Data.OleDb 成员，工作交给 SQLite（Microsoft.Data.Sqlite）：
// 连接字符串的 Data Source 当作 SQLite 数据库文件打开，反斜杠当路径分隔符，文件不存在时不创建而是失败。
using System.Data.Common;
using Microsoft.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbConnection
    {
        internal SqliteConnection conn;

        public OleDbConnection(string connectionString)
        {
            DbConnectionStringBuilder oledb = new DbConnectionStringBuilder();
            oledb.ConnectionString = connectionString;
            SqliteConnectionStringBuilder sqlite = new SqliteConnectionStringBuilder();
            sqlite.DataSource = Convert.ToString(oledb["Data Source"]).Replace('\\', '/');
            sqlite.Mode = SqliteOpenMode.ReadWrite;//不创建新文件
            conn = new SqliteConnection(sqlite.ToString());
        }

        public void Open()
        {
            conn.Open();
        }

        public void Close()
        {
            conn.Close();
        }
    }

    public class OleDbCommand : IDisposable
    {
        internal SqliteCommand cmd;

        public OleDbCommand(string sql, OleDbConnection connection)
        {
            cmd = new SqliteCommand(sql, connection.conn);
        }

        public object ExecuteScalar()
        {
            return cmd.ExecuteScalar();
        }

        public int ExecuteNonQuery()
        {
            return cmd.ExecuteNonQuery();
        }

        public void Dispose()
        {
            cmd.Dispose();
        }
    }

    public class OleDbDataAdapter
    {
        private OleDbCommand command;

        public OleDbDataAdapter(OleDbCommand selectCommand)
        {
            command = selectCommand;
        }

        /// <summary>
        /// Unlike the real adapter, which opens and recloses a closed connection and reuses an
        /// existing "Table", this stub needs an open connection and throws when the DataSet already
        /// has that table.
        /// </summary>
        public int Fill(DataSet dataSet)
        {
            DataTable table = dataSet.Tables.Add("Table");//与 OleDbDataAdapter 相同的表名
            using (SqliteDataReader reader = command.cmd.ExecuteReader())
            {
                table.Load(reader);
            }
            return table.Rows.Count;
        }
    }
}
