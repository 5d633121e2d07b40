/*
 * Stores job records in SQLite and reads rows from a video table. Every query goes through
 * SqlHelper.Run, which opens a new connection for each call and first creates both tables, so
 * callers need no setup step. B_VJobInfo maps rows to M_VJobInfo, and its insert and update share
 * one REPLACE statement.
 */
using System;
using System.Data;
using Mono.Data.Sqlite;

namespace ZoomLa.Model
{
    public class M_VJobInfo
    {
        public int Jid, Jnum, JSclass;
        public string Jname, Jinfo, Jadd;
        public DateTime Jaddtime, Jendtime;
    }
}

namespace ZoomLa.BLL
{
    using ZoomLa.Model;

    static class SqlHelper
    {
        // Runs sql on the site's database, @p0, @p1... bound to args in turn; the tables are made when missing.
        public static DataTable Run(string sql, params object[] args)
        {
            using (SqliteConnection con = new SqliteConnection("Data Source=|DataDirectory|site.db"))
            {
                con.Open();
                SqliteCommand cmd = con.CreateCommand();
                // The table creation comes before every statement, so even the first query on a
                // new database finds its tables. Save's VALUES list depends on this column order.
                cmd.CommandText = "CREATE TABLE IF NOT EXISTS VJobInfo(Jid INTEGER PRIMARY KEY, Jname, Jnum, Jinfo, Jadd, Jaddtime, Jendtime, JSclass);"
                    + "CREATE TABLE IF NOT EXISTS VideoHouse(Rid INTEGER PRIMARY KEY);" + sql;
                for (int i = 0; i < args.Length; i++)
                    cmd.Parameters.AddWithValue("@p" + i, args[i]);
                DataTable dt = new DataTable();
                dt.Load(cmd.ExecuteReader());
                return dt;
            }
        }
    }

    public class B_VJobInfo
    {
        public M_VJobInfo GetSelect(int Jid)
        {
            M_VJobInfo m = new M_VJobInfo();
            DataTable dt = SqlHelper.Run("SELECT * FROM VJobInfo WHERE Jid=@p0", Jid);
            // If no row matches, a blank model comes back with Jid 0 and null strings, not an
            // error.
            if (dt.Rows.Count == 0)
                return m;
            DataRow r = dt.Rows[0];
            m.Jid = Jid;
            m.Jname = (string)r["Jname"];
            m.Jnum = Convert.ToInt32(r["Jnum"]);
            m.Jinfo = (string)r["Jinfo"];
            m.Jadd = (string)r["Jadd"];
            m.Jaddtime = Convert.ToDateTime(r["Jaddtime"]);
            m.Jendtime = Convert.ToDateTime(r["Jendtime"]);
            m.JSclass = Convert.ToInt32(r["JSclass"]);
            return m;
        }

        public void GetInsert(M_VJobInfo m)
        {
            Save(null, m);
        }

        public void GetUpdate(M_VJobInfo m)
        {
            Save(m.Jid, m);
        }

        // Stores m under Jid, or under a new one when Jid is null.
        void Save(object Jid, M_VJobInfo m)
        {
            // When @p0 is null, SQLite gives the INTEGER PRIMARY KEY a new rowid. When the Jid
            // already exists, REPLACE removes the old row and writes this one, so every column is
            // overwritten.
            SqlHelper.Run("REPLACE INTO VJobInfo VALUES(@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7)",
                Jid, m.Jname, m.Jnum, m.Jinfo, m.Jadd, m.Jaddtime, m.Jendtime, m.JSclass);
        }
    }

    public class B_VideoHouse
    {
        public DataTable Select_Where(string where, string fields, string order)
        {
            // An empty where or order leaves out its clause. For example, "Rid>5", "*" and "" give
            // SELECT * FROM VideoHouse WHERE Rid>5.
            return SqlHelper.Run("SELECT " + fields + " FROM VideoHouse" + (where == "" ? "" : " WHERE " + where) + (order == "" ? "" : " ORDER BY " + order));
        }
    }

    public class B_Vinvite
    {
    }
}
