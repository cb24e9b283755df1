/*
 * Runs Bll.User_Info against the same database file; the serial-run setting declared in the news
 * tests covers the whole assembly. Each test instance gets a fresh GUID user name, so Add can find
 * its new row by name in show.
 */
using System;
using System.Data;
using Xunit;

namespace Tests
{
    public class User_Info_Tests
    {
        private readonly Bll.User_Info bll = new Bll.User_Info();
        private readonly string name = Guid.NewGuid().ToString("N");//每个测试自己的用户名

        // 注册一个用户，返回他的编号
        private int Add(string user)
        {
            Assert.True(bll.User_Info_Add(new Model.User_Info { User_Name = user, User_Pwd = "密码" }));
            // Lookup by exact name inside a quoted filter; a name holding an apostrophe would
            // break this filter, which is why the apostrophe test below does not go through Add.
            return Convert.ToInt32(Assert.Single(bll.show().Tables[0].Select("User_Name = '" + user + "'"))["User_ID"]);
        }

        private DataRow[] Detail(int id)
        {
            return bll.detailshow(new Model.User_Info { User_ID = id }).Tables[0].Select();
        }

        [Fact]
        public void Show_lists_newest_first()
        {
            Add(name + "1");
            int second = Add(name + "2");
            // Newest first: the later registration must be row 0 of the full list.
            Assert.Equal(second, Convert.ToInt32(bll.show().Tables[0].Rows[0]["User_ID"]));
        }

        [Fact]
        public void Detailshow_returns_the_user_by_id()
        {
            Assert.Equal(name, Assert.Single(Detail(Add(name)))["User_Name"]);
        }

        [Fact]
        public void User_Login_accepts_name_and_password_and_refuses_others()
        {
            Add(name);
            Assert.True(bll.User_Login(new Model.User_Info { User_Name = name, User_Pwd = "密码" }));
            // A wrong password and an unknown name must both be refused, so name and password must
            // match together.
            Assert.False(bll.User_Login(new Model.User_Info { User_Name = name, User_Pwd = "错" }));
            Assert.False(bll.User_Login(new Model.User_Info { User_Name = name + "x", User_Pwd = "密码" }));
        }

        [Fact]
        public void Add_saves_name_and_password()
        {
            // The password must come back exactly as given, so it is stored unchanged.
            Assert.Equal("密码", Assert.Single(Detail(Add(name)))["User_Pwd"]);
        }

        [Fact]
        public void A_value_with_an_apostrophe_is_saved_and_found()
        {
            // O' and it's check that a single quote in either field survives the insert and is
            // matched again at login.
            Model.User_Info user = new Model.User_Info { User_Name = "O'" + name, User_Pwd = "it's" };
            Assert.True(bll.User_Info_Add(user));
            Assert.True(bll.User_Login(user));
        }

        [Fact]
        public void EditSave_changes_the_user()
        {
            int id = Add(name);
            Assert.True(bll.User_Info_EditSave(new Model.User_Info { User_ID = id, User_Name = name + "新", User_Pwd = "新" }));
            DataRow row = Assert.Single(Detail(id));
            Assert.Equal(name + "新", row["User_Name"]);
            Assert.Equal("新", row["User_Pwd"]);
        }

        [Fact]
        public void Delete_removes_the_user()
        {
            int id = Add(name);
            Assert.True(bll.User_Info_Delete(new Model.User_Info { User_ID = id }));
            Assert.Empty(Detail(id));
        }

        [Fact]
        public void PLDelete_removes_every_listed_user()
        {
            int first = Add(name + "1");
            int second = Add(name + "2");
            Assert.True(bll.User_Info_PLDelete(new Model.User_Info { PLUser_ID = first + "," + second }));
            Assert.Empty(Detail(first));
            Assert.Empty(Detail(second));
        }
    }
}
