// 替身服务器的数据存储：SQLite 文件（Mono.Data.Sqlite）。
using System;
using System.Data;
using System.Globalization;
using System.IO;
using Mono.Data.Sqlite;

namespace ZALREDOR.Server
{
    /// <summary>一个连接和一个事务；Commit 之前 Dispose 则回滚</summary>
    public class Store : IDisposable
    {
        readonly SqliteConnection conn;
        readonly SqliteTransaction tx;
        bool done;

        public Store()
        {
            conn = new SqliteConnection("Data Source=" + Environment.GetEnvironmentVariable("ZALREDOR_DB"));
            conn.Open();
            tx = conn.BeginTransaction();
        }

        /// <summary>由 schema.sql 和 sample.sql 建立数据库文件</summary>
        public static void Create(string db, params string[] scripts)
        {
            using (SqliteConnection c = new SqliteConnection("Data Source=" + db))
            {
                c.Open();
                foreach (string script in scripts)
                {
                    using (SqliteCommand cmd = new SqliteCommand(File.ReadAllText(script), c))
                    {
                        cmd.ExecuteNonQuery();
                    }
                }
            }
        }

        SqliteCommand Command(string sql, object[] args)
        {
            SqliteCommand cmd = new SqliteCommand(sql, conn, tx);
            for (int i = 0; i < args.Length; i++)
            {
                cmd.Parameters.AddWithValue("@p" + i, args[i] ?? DBNull.Value);
            }
            return cmd;
        }

        /// <summary>查询；参数依次为 @p0, @p1 …</summary>
        public DataSet Query(string sql, params object[] args)
        {
            DataSet ds = new DataSet();
            using (SqliteDataAdapter da = new SqliteDataAdapter(Command(sql, args)))
            {
                da.Fill(ds);
            }
            return ds;
        }

        public object Scalar(string sql, params object[] args)
        {
            return Command(sql, args).ExecuteScalar();
        }

        public int Exec(string sql, params object[] args)
        {
            return Command(sql, args).ExecuteNonQuery();
        }

        public void Commit()
        {
            tx.Commit();
            done = true;
        }

        public void Dispose()
        {
            if (!done) tx.Rollback();
            conn.Close();
        }

        /// <summary>一次查询（只读）</summary>
        public static DataSet Select(string sql, params object[] args)
        {
            using (Store db = new Store())
            {
                return db.Query(sql, args);
            }
        }

        /// <summary>客户端送来的数量文字，例如 "1,234.00"</summary>
        public static decimal Num(string text)
        {
            return decimal.Parse(text, NumberStyles.Number, CultureInfo.InvariantCulture);
        }

        /// <summary>当前时刻，存储用的文字形式</summary>
        public static string Now()
        {
            return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        }
    }
}
