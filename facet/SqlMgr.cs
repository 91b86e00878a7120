/*
 * Opens a SQLite connection, keeps it in the public field m_SqlConn, and creates the application's
 * tables on it. SqlConnection has to set the field before createTable does any work; createTable
 * returns 0 without touching the database when the field is still null. Both methods show SQLite
 * errors in a message box and report the failure through their return value instead of throwing.
 * createTable creates all its tables inside one transaction, so a failure leaves none of them
 * half-applied.
 */
using System;
using System.Windows.Forms;
using System.Data.SQLite;

namespace facet
{
    public class SqlMgr
    {
        public SQLiteConnection m_SqlConn;

        public bool SqlConnection(string ConnStr)
        {
            bool bRst = false;
            try
            {
                m_SqlConn = new SQLiteConnection(ConnStr, true);
                m_SqlConn.Open();

                // Running a trivial query proves the opened connection can execute statements, and
                // the SQLite version is written to the console. Only SQLiteException is caught
                // here, so any other exception type propagates to the caller.
                using (SQLiteCommand cmd = new SQLiteCommand(m_SqlConn))
                {
                    cmd.CommandText = "select sqlite_version()";
                    Console.WriteLine(cmd.ExecuteScalar());
                }
                // Set only after both the open and the version query succeed; any caught failure
                // leaves it false.
                bRst = true;
            }
            catch (SQLiteException e)
            {
                MessageBox.Show(e.Message + "\r\n" + e.StackTrace);
            }
            return bRst;
        }

        public bool Close()
        {
            m_SqlConn.Close();
            return true;
        }

        public int createTable()
        {
            if (m_SqlConn == null)
                return 0;

            int nReturn = 0;
            using (SQLiteCommand cmd = m_SqlConn.CreateCommand())
            {
                // The transaction spans every CREATE below: the last step commits it, and either
                // catch block rolls it back.
                cmd.Transaction = m_SqlConn.BeginTransaction();

                try
                {
                    cmd.CommandText = "create table if not exists USER(SERIALNO varchar(15)," +
                                      "ID varchar(128),NAME varchar(128),SEX varchar(8)," +
                                      "BIRTHDAY varchar(10),GROUPNAME varchar(128)," +
                                      "TYPE INTEGER," +
                                      "PRIMARY KEY(ID,NAME))";

                    // nReturn is overwritten by each statement, so the method returns the result
                    // of the last statement that completed.
                    nReturn = cmd.ExecuteNonQuery();

                    //创建通行记录表数据
                    cmd.CommandText = "create table if not exists DETECTION(ENTRY varchar(23),SERIALNO varchar(15),ID varchar(128)," +
                                      "NAME varchar(128),ACCESSTYPE INTEGER,PASS INTEGER," +
                                      "BODYTEMP REAL,MASKDETECT INTEGER,RECORDID INTEGER," +
                                      "FACEFILE varchar(48),DETAIL varchar(512),CARDTYPE INTEGER," +
                                      "SEARCHSCORE REAL,SEARCHTHRESHOLD REAL,PASSVALUE INTEGER," +
                                      "CARDID varchar(128),CUSTOMID varchar(128),SCORE varchar(16)," +
                                      "PRIMARY KEY(SERIALNO,ENTRY,NAME,RECORDID))";

                    nReturn = cmd.ExecuteNonQuery();

                    cmd.CommandText = "create table if not exists USER_DEP(SERIALNO varchar(128), " +
                                      "USER_ID varchar(128), " +
                                      "DEP_NAME1 varchar(128), " +
                                      "DEP_NAME2 varchar(128), " +
                                      "DEP_NAME3 varchar(128), " +
                                      "PRIMARY KEY(USER_ID))";

                    nReturn = cmd.ExecuteNonQuery();

                    //创建临时表，保存系统设置等信息
                    cmd.CommandText = "create TEMPORARY table if not exists CONFIG(ENTRY varchar(17)," +
                                      "ACCOUNT varchar(32)," +
                                      "OPR TEXT," +
                                      "PARAMS TEXT," +
                                      "LOG TEXT)";
                    nReturn = cmd.ExecuteNonQuery();
                    cmd.Transaction.Commit();
                }
                catch (SQLiteException e)
                {
                    MessageBox.Show(e.Message + "\r\n" + e.StackTrace);
                    // Rolling back here discards any tables already created earlier in this call.
                    cmd.Transaction.Rollback();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "\r\n" + ex.StackTrace);
                    cmd.Transaction.Rollback();
                }
            }

            // If a later statement fails, this still holds the value from the last statement that
            // ran before the failure.
            return nReturn;
        }
    }
}
