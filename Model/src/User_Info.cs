/*
 * Plain data holder for one user row: ID, name, password, plus the ID list batch deletion reads.
 */
namespace Model
{
    /// <summary>
    /// 用户实体，Bll.User_Info 使用
    /// </summary>
    public class User_Info
    {
        public int User_ID { get; set; }
        public string User_Name { get; set; }
        public string User_Pwd { get; set; }
        public string PLUser_ID { get; set; }//批量删除的编号，用逗号隔开
    }
}
