/*
 * Pushes its four arguments through the Model and Bll layers in order, so the login check runs
 * after the insert it checks, and the listing comes after the news insert it should include.
 */
using System;
using System.Data;

namespace Example
{
    /// <summary>
    /// 示例：dotnet run --project example -- 用户名 密码 标题 内容
    /// 注册用户，检查登录，添加新闻，再列出全部新闻
    /// </summary>
    class Program
    {
        static void Main(string[] args)
        {
            Model.User_Info user = new Model.User_Info();
            // args needs at least four entries; with fewer, the first missing index throws
            // IndexOutOfRangeException.
            user.User_Name = args[0];
            user.User_Pwd = args[1];
            Bll.User_Info users = new Bll.User_Info();
            users.User_Info_Add(user);
            Console.WriteLine("User_Login: " + users.User_Login(user));

            Model.News_Info item = new Model.News_Info();
            item.News_Name = args[2];
            item.News_Content = args[3];
            Bll.News_Info news = new Bll.News_Info();
            news.News_Info_Add(item);
            // Rows print in the order show returns them, which the tests expect to be newest
            // first.
            foreach (DataRow row in news.show().Tables[0].Rows)
            {
                Console.WriteLine(row["News_ID"] + "\t" + row["News_Name"] + "\t" + row["News_Content"]);
            }
        }
    }
}
