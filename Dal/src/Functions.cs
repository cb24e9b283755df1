using System;
using System.Data;
using System.Data.OleDb;
namespace Dal
{
public class Functions
{
    private OleDbConnection conn;//数据库连接变量
    private OleDbCommand cmd;//数据库命令变量
    private OleDbDataAdapter apter;//适配器
    private DataSet  ds;//数据集

    /// <summary>
    /// 这个方法是完成数据库连接字符串组合
    /// 这个方法是内部的
    /// </summary>
    /// <returns></returns>
    private OleDbConnection dbconn()
    {
        // The database file is looked up under App_Data below the application base directory, not
        // the working directory.
        string abspath = AppDomain.CurrentDomain.BaseDirectory + "\\App_Data\\mydata.accdb";
        conn = new OleDbConnection("Provider=Microsoft.ACE.OLEDB.12.0;Data Source='" + abspath + "'");
        return conn;
    }

    /// <summary>
    /// 这个方法主要是查询，返回结果
    /// </summary>
    /// <param name="sql"></param>
    public DataSet  show(string sql)
    {
        conn=dbconn();//拿到连接
        // Open sits outside try, so a failed open throws to the caller. Only Executeinfo turns
        // errors into -1.
        conn.Open();//数据库打开
        try
        {
            cmd=new OleDbCommand(sql,conn);//创建命令
            apter=new OleDbDataAdapter(cmd);//创建适配器
            ds=new DataSet();//创建数据集
            apter.Fill(ds);//填充数据集
            cmd.Dispose();//销毁cmd
        }
        finally
        {
            conn.Close();//关闭数据库
        }
        // The DataSet is disconnected, so its rows stay readable after Close.
        return ds;
    }

    /// <summary>
    /// 将登录和判断是否存在的放在一起,返回的内容都是int
    /// </summary>
    /// <param name="sql"></param>
    /// <returns></returns>
    public int CheckFunctions(string sql)
    {
        conn = dbconn();//拿到连接  
        conn.Open();//数据库打开
        try
        {
            cmd = new OleDbCommand(sql, conn);
            // ExecuteScalar gives the first column of the first row; no row gives null, which
            // becomes 0, and a non-numeric value throws.
            int ht = Convert.ToInt32(cmd.ExecuteScalar());//不用总担心类型的转换错误，一定要确定库里面的数据类型，要在代码中做出考虑
            cmd.Dispose();//销毁cmd
            return ht;
        }
        finally
        {
            conn.Close();//关闭数据库
        }
    }

    /// <summary>
    /// 完成更新，修改，删除,这里做对数据库操作的处理
    /// </summary>
    /// <param name="sql"></param>
    /// <returns></returns>
    public int Executeinfo(string sql)
    {
        try
        {
            conn = dbconn();            //调用函数得到了数据库连接
            conn.Open();//数据库打开
            cmd = new OleDbCommand(sql, conn);
            int ht= cmd.ExecuteNonQuery();//返回受影响的行数，出现异常则返回-1
          
            cmd.Dispose();//销毁cmd
            conn.Close();//关闭数据库
            return ht;
        }
        catch //捕获异常
        {
            // conn is still null if the very first dbconn call fails before a connection exists.
            conn?.Close();//关闭数据库
            return -1;
        }
    }
 
}
}
