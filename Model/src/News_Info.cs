/*
 * Plain data holder for one news row: ID, title, content, plus the ID list that batch deletion
 * reads.
 */
namespace Model
{
    /// <summary>
    /// 新闻实体，Bll.News_Info 使用
    /// </summary>
    public class News_Info
    {
        public int News_ID { get; set; }
        public string News_Name { get; set; }
        public string News_Content { get; set; }
        public string PLNews_ID { get; set; }//批量删除的编号，用逗号隔开
    }
}
