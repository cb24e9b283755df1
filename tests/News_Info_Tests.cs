/*
 * Runs Bll.News_Info against the one database file, adding rows and then reading them back through
 * show, detailshow or News_Login. xUnit makes a new class instance per test, so each test gets a
 * fresh GUID title and finds its own rows by it, apart from rows left by earlier runs.
 */
using System;
using System.Data;
using System.Threading.Tasks;
using Xunit;

// 测试共用一个数据库文件，逐个运行
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    public class News_Info_Tests
    {
        private readonly Bll.News_Info bll = new Bll.News_Info();
        /// <summary>
        /// Format N gives 32 hex digits with no quote characters, so the title can sit inside the
        /// quoted filter in Add.
        /// </summary>
        private readonly string name = Guid.NewGuid().ToString("N");//每个测试自己的标题

        // 添加一条新闻，返回它的编号
        private int Add(string title)
        {
            Assert.True(bll.News_Info_Add(new Model.News_Info { News_Name = title, News_Content = "内容" }));
            // Select filters the full list by exact title; Assert.Single fails on zero or several
            // matches, and the match's ID is returned.
            return Convert.ToInt32(Assert.Single(bll.show().Tables[0].Select("News_Name = '" + title + "'"))["News_ID"]);
        }

        private DataRow[] Detail(int id)
        {
            // Select() with no filter returns every row of the result, so an empty array means no
            // item has that ID.
            return bll.detailshow(new Model.News_Info { News_ID = id }).Tables[0].Select();
        }

        [Fact]
        public void Show_lists_newest_first()
        {
            Add(name + "1");
            int second = Add(name + "2");
            // Passes only if the later insert heads the whole list, which holds because tests run
            // one at a time.
            Assert.Equal(second, Convert.ToInt32(bll.show().Tables[0].Rows[0]["News_ID"]));
        }

        [Fact]
        public void Detailshow_returns_the_item_by_id()
        {
            int id = Add(name);
            // 400 concurrent lookups on one shared Bll instance; each must see exactly one row
            // with the expected title.
            Parallel.For(0, 400, n => Assert.Equal(name, Assert.Single(Detail(id))["News_Name"]));//同时查询互不干扰
        }

        [Fact]
        public void News_Login_finds_title_and_content()
        {
            Add(name);
            Assert.True(bll.News_Login(new Model.News_Info { News_Name = name, News_Content = "内容" }));
        }

        [Fact]
        public void Add_saves_title_and_content()
        {
            Assert.Equal("内容", Assert.Single(Detail(Add(name)))["News_Content"]);
        }

        [Fact]
        public void EditSave_changes_the_item()
        {
            int id = Add(name);
            Assert.True(bll.News_Info_EditSave(new Model.News_Info { News_ID = id, News_Name = name + "新", News_Content = "新" }));
            DataRow row = Assert.Single(Detail(id));
            Assert.Equal(name + "新", row["News_Name"]);
            Assert.Equal("新", row["News_Content"]);
        }

        [Fact]
        public void Delete_removes_the_item()
        {
            int id = Add(name);
            Assert.True(bll.News_Info_Delete(new Model.News_Info { News_ID = id }));
            Assert.Empty(Detail(id));
        }

        [Fact]
        public void PLDelete_removes_every_listed_item()
        {
            int first = Add(name + "1");
            int second = Add(name + "2");
            Assert.True(bll.News_Info_PLDelete(new Model.News_Info { PLNews_ID = first + "," + second }));
            Assert.Empty(Detail(first));
            Assert.Empty(Detail(second));
        }

        [Fact]
        public void IdList_keeps_only_the_ids_and_an_empty_list_fails()
        {
            int first = Add(name + "1");
            int second = Add(name + "2");
            int kept = Add(name + "3");
            // With first 7 and second 8 the list reads '7', x8; both rows must go and the third
            // stay, so quotes, spaces and letters around the digits are dropped.
            Assert.True(bll.News_Info_PLDelete(new Model.News_Info { PLNews_ID = "'" + first + "', x" + second }));
            Assert.Empty(Detail(first));
            Assert.Empty(Detail(second));
            Assert.Single(Detail(kept));
            Assert.False(bll.News_Info_PLDelete(new Model.News_Info { PLNews_ID = "" }));
            Assert.False(bll.News_Info_PLDelete(new Model.News_Info { PLNews_ID = "," }));//SQL 出错时 Executeinfo 返回 -1
        }

        [Fact]
        public void Edit_or_delete_of_a_missing_id_fails()
        {
            // No row is expected to have ID -1, so these require false when nothing matches, not
            // only when the SQL fails.
            Assert.False(bll.News_Info_EditSave(new Model.News_Info { News_ID = -1, News_Name = name, News_Content = name }));
            Assert.False(bll.News_Info_Delete(new Model.News_Info { News_ID = -1 }));
        }
    }
}
