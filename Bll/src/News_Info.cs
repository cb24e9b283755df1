/*
 * Builds SQL text for the News_Info table and passes it to a new Dal.Functions on each call. The
 * two select methods return that object's DataSet. Login, add, delete, bulk delete and save return
 * true only when its numeric result is above zero. Text values go through Quote and the bulk id
 * string through IdList before being joined into the statement.
 */
using System;
using System.Text;
using System.Data;

namespace Bll
{
    public class News_Info
    {
        /// <summary>
        /// Shared by every method and overwritten at the start of each, so it only ever holds the
        /// statement of the latest call.
        /// </summary>
        string sql;

	public DataSet show()
	{
		sql = "select * from News_Info order by News_ID desc";

		Dal.Functions cs = new Dal.Functions();

		return cs.show(sql);
	}

	public DataSet detailshow(Model.News_Info Model)
	{
		// News_ID is joined in as a bare number, with no quotes around it.
		sql = "select * from News_Info where News_ID=" + Model.News_ID + "";

		Dal.Functions cs = new Dal.Functions();

		return cs.show(sql);
	}

	public bool News_Login(Model.News_Info Model)
	{
		// Succeeds when one call result is positive for a row matching both name and content;
		// Quote turns O'Neil into O''Neil so the apostrophe stays inside the literal.
		sql = "select * from News_Info where News_Name='" + Quote(Model.News_Name) + "' and News_Content='" + Quote(Model.News_Content) + "'";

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

	public bool News_Info_Add(Model.News_Info Model)
	{
		sql = "insert into News_Info (News_Name,News_Content) values ('" + Quote(Model.News_Name) + "','" + Quote(Model.News_Content) + "')";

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

	public bool News_Info_Delete(Model.News_Info Model)
	{
		// The result is false when the call reports zero, for instance when no row has that id.
		sql = "delete  from News_Info where News_ID=" + Model.News_ID;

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

    public bool News_Info_PLDelete(Model.News_Info Model)
    {
        // IdList keeps only digits, commas, minus signs and spaces, so "1, 2;3x" becomes "1, 23".
        sql = "delete  from News_Info where News_ID in ("+IdList(Model.PLNews_ID)+")";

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

    public bool News_Info_EditSave(Model.News_Info Model)
	{
		sql = "update News_Info set News_Name='" + Quote(Model.News_Name) + "' , News_Content='" + Quote(Model.News_Content) + "' where News_ID=" + Model.News_ID + "";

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

    /// <summary>
    /// A null value stays null, and string concatenation then places nothing between the quotes,
    /// giving ''.
    /// </summary>
    private static string Quote(string value)
    {
        return value == null ? null : value.Replace("'", "''");
    }

    private static string IdList(object value)
    {
        // Convert.ToString turns a null object into an empty string, so the result is then empty
        // too.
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
