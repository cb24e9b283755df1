/*
 * Follows the same pattern for the User_Info table: each method writes its statement into the sql
 * field, creates a Dal.Functions and either returns its DataSet or reports true when the returned
 * number exceeds zero. User_Login succeeds when a row matches both name and password. Name and
 * password pass through Quote, and the bulk delete id string passes through IdList.
 */
using System;
using System.Text;
using System.Data;

namespace Bll
{
    public class User_Info
    {
        /// <summary>
        /// Rewritten by every method before use, so it holds only the most recent statement.
        /// </summary>
        string sql;

	public DataSet show()
	{
		sql = "select * from User_Info order by User_ID desc";

		Dal.Functions cs = new Dal.Functions();

		return cs.show(sql);
	}

	public DataSet detailshow(Model.User_Info Model)
	{
		// User_ID is inserted unquoted as a number.
		sql = "select * from User_Info where User_ID=" + Model.User_ID + "";

		Dal.Functions cs = new Dal.Functions();

		return cs.show(sql);
	}

	public bool User_Login(Model.User_Info Model)
	{
		// Both values are apostrophe-doubled by Quote, so a password like a'b is sent as a''b.
		sql = "select * from User_Info where User_Name='" + Quote(Model.User_Name) + "' and User_Pwd='" + Quote(Model.User_Pwd) + "'";

		Dal.Functions cs = new Dal.Functions();

		if (cs.CheckFunctions(sql) > 0)
		{
			return true;
		}
		else
		{
			return false;
		}

	}

	public bool User_Info_Add(Model.User_Info Model)
	{
		sql = "insert into User_Info (User_Name,User_Pwd) values ('" + Quote(Model.User_Name) + "','" + Quote(Model.User_Pwd) + "')";

		Dal.Functions cs = new Dal.Functions();

		if (cs.Executeinfo(sql) > 0)
		{
			return true;
		}
		else
		{
			return false;
		}

	}

	public bool User_Info_Delete(Model.User_Info Model)
	{
		sql = "delete  from User_Info where User_ID=" + Model.User_ID;

		Dal.Functions cs = new Dal.Functions();

		if (cs.Executeinfo(sql) > 0)
		{
			return true;
		}
		else
		{
			return false;
		}
	}

    public bool User_Info_PLDelete(Model.User_Info Model)
    {
        // Characters other than digits, commas, minus signs and spaces are dropped, so "4,5a,6"
        // gives "4,5,6".
        sql = "delete  from User_Info where User_ID in ("+IdList(Model.PLUser_ID)+")";

        Dal.Functions cs = new Dal.Functions();

        if (cs.Executeinfo(sql) > 0)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    public bool User_Info_EditSave(Model.User_Info Model)
	{
		// Both fields are rewritten together; a null name or password becomes an empty literal ''.
		sql = "update User_Info set User_Name='" + Quote(Model.User_Name) + "' , User_Pwd='" + Quote(Model.User_Pwd) + "' where User_ID=" + Model.User_ID + "";

		Dal.Functions cs = new Dal.Functions();

		if (cs.Executeinfo(sql) > 0)
		{
			return true;
		}
		else
		{
			return false;
		}

	}

    private static string Quote(string value)
    {
        return value == null ? null : value.Replace("'", "''");
    }

    /// <summary>
    /// Convert.ToString of a null object yields an empty string.
    /// </summary>
    private static string IdList(object value)
    {
        string text = Convert.ToString(value);
        StringBuilder result = new StringBuilder();
        foreach (char c in text)
        {
            if (char.IsDigit(c) || c == ',' || c == '-' || c == ' ')
            {
                result.Append(c);
            }
        }
        return result.ToString();
    }
  }
}
