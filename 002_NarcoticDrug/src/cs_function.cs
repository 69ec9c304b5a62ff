/*
 * Gives the program its MySQL access through two static connection strings, plus a class of
 * string-only properties and a month-number-to-name lookup. The caller must assign constr1 or
 * constr2 before calling any GetData or Execute method. Each of those calls opens its own
 * connection, runs one SQL text, and disposes the connection before returning. Test builds its own
 * connection string through ConStr and does not read or change constr1 or constr2. Errors from the
 * data methods reach the caller, while Test turns them into false.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;

using System.Data;
using System.Data.Common;

using MySql.Data.MySqlClient;

using MySql.Data;


using System.Data.Odbc;
using System.Security.Policy;
using Microsoft.Reporting.WinForms;

namespace NarcoticDrug
{
    /// <summary>
    /// Static helpers only; constr1 and constr2 are the only shared state, and any code in the
    /// process can change which server later calls reach.
    /// </summary>
    class cs_conn
    {
        /// <summary>
        /// Read by both GetData1 overloads and both Execute1 overloads at each call, so a new value
        /// takes effect on the next call.
        /// </summary>
        public static string constr1 = "";
        /// <summary>
        /// Read by both GetData2 overloads and Execute2, the same way constr1 is read by the 1
        /// methods.
        /// </summary>
        public static string constr2 = "";

        /// <summary>
        /// Returns true only when a connection with these values both opens and closes. Any
        /// exception inside the try gives false instead of reaching the caller.
        /// </summary>
        public static bool Test(string host, string database, string user, string pass)
	    {
		     bool rc = false;
		     // The string is built before the try, so only creating, opening and closing the
		     // connection are guarded.
		     string sConn = ConStr(host, database, user, pass);
		     try 
		     {
			    MySqlConnection conn = new MySqlConnection(sConn);
			    conn.Open();
			    conn.Close();
		        rc = true;
		     } catch
		     {
                 rc = false;
		     }
		
		     return rc;
	    }

        /// <summary>
        /// The connection string of a MySQL server on port 3306 with utf8 charset, as Test and
        /// setting_db.ini use it. The builder quotes a value that holds a semicolon, so it stays
        /// one value.
        /// </summary>
        public static string ConStr(string host, string database, string user, string pass)
        {
            return new MySqlConnectionStringBuilder { Server = host, Database = database, UserID = user, Password = pass, Port = 3306, CharacterSet = "utf8" }.ConnectionString;
        }

        /// <summary>
        /// Runs a query on the constr1 server and returns the result set. A query that matches
        /// nothing gives a table with zero rows.
        /// </summary>
        public static System.Data.DataTable GetData1(string sql)
        {
            System.Data.DataTable dset = new System.Data.DataTable();
            using (MySqlConnection conn = new MySqlConnection(constr1))
            {
                // The connection is opened here, so Fill uses it as it is and leaves it open until
                // the using block ends.
                conn.Open();
                MySqlDataAdapter dapt = new MySqlDataAdapter(sql, conn);
                // If Fill throws, the exception reaches the caller; leaving the using block still
                // closes the connection.
                dapt.Fill(dset);
                conn.Close();
            }
            return dset;
        }

        /// <summary>
        /// Same steps as GetData1, against constr2; exceptions also reach the caller.
        /// </summary>
        public static System.Data.DataTable GetData2(string sql)
        {
            System.Data.DataTable dset = new System.Data.DataTable();
            using (MySqlConnection conn = new MySqlConnection(constr2))
            {
                conn.Open();
                MySqlDataAdapter dapt = new MySqlDataAdapter(sql, conn);
                dapt.Fill(dset);
                conn.Close();
            }
            return dset;
        }

        /// <summary>
        /// Runs a statement with no result set on the constr1 server. ExecuteNonQuery returns the
        /// affected row count, and this method discards it.
        /// </summary>
        public static void Execute1(string sql)
        {
            using (MySqlConnection conn = new MySqlConnection(constr1))
            {
                conn.Open();
                MySqlCommand dapt = new MySqlCommand(sql, conn);
                dapt.ExecuteNonQuery();
                conn.Close();
            }
        }

        /// <summary>
        /// Same as Execute1, against constr2.
        /// </summary>
        public static void Execute2(string sql)
        {
            using (MySqlConnection conn = new MySqlConnection(constr2))
            {
                conn.Open();
                MySqlCommand dapt = new MySqlCommand(sql, conn);
                dapt.ExecuteNonQuery();
                conn.Close();
            }
        }

        /// <summary>
        /// GetData1, GetData2 and Execute1 with the values passed as parameters, named in the SQL
        /// text as @name, instead of being written into it.
        /// </summary>
        public static System.Data.DataTable GetData1(string sql, params MySqlParameter[] prm)
        {
            return GetData(constr1, sql, prm);
        }

        public static System.Data.DataTable GetData2(string sql, params MySqlParameter[] prm)
        {
            return GetData(constr2, sql, prm);
        }

        /// <summary>
        /// Shared by both parameterised GetData overloads; the parameters go on the adapter's
        /// SelectCommand before Fill. When the caller passes none, prm is an empty array and
        /// nothing is added.
        /// </summary>
        private static System.Data.DataTable GetData(string constr, string sql, MySqlParameter[] prm)
        {
            System.Data.DataTable dset = new System.Data.DataTable();
            using (MySqlConnection conn = new MySqlConnection(constr))
            {
                conn.Open();
                MySqlDataAdapter dapt = new MySqlDataAdapter(sql, conn);
                dapt.SelectCommand.Parameters.AddRange(prm);
                dapt.Fill(dset);
                conn.Close();
            }
            return dset;
        }

        /// <summary>
        /// Same steps as the plain Execute1, with the parameters attached to the command before it
        /// runs.
        /// </summary>
        public static void Execute1(string sql, params MySqlParameter[] prm)
        {
            using (MySqlConnection conn = new MySqlConnection(constr1))
            {
                conn.Open();
                MySqlCommand dapt = new MySqlCommand(sql, conn);
                dapt.Parameters.AddRange(prm);
                dapt.ExecuteNonQuery();
                conn.Close();
            }
        }

        /// <summary>
        /// Turns the text into UTF-8 bytes, then into Base64; for example "abc" becomes the bytes
        /// 61 62 63 and then "YWJj".
        /// </summary>
        public static string Base64Encode(string plainText)
        {
            var plainTextBytes = System.Text.Encoding.UTF8.GetBytes(plainText);
            return System.Convert.ToBase64String(plainTextBytes);
        }

        /// <summary>
        /// Undoes Base64Encode: "YWJj" gives "abc". Input that is not valid Base64 makes
        /// Convert.FromBase64String throw FormatException, and this method does not catch it.
        /// </summary>
        public static string Base64Decode(string base64EncodedData)
        {
            var base64EncodedBytes = System.Convert.FromBase64String(base64EncodedData);
            return System.Text.Encoding.UTF8.GetString(base64EncodedBytes);

        }
    }


    /// <summary>
    /// A class of string properties, each backed by its own private field, with title_ and data_
    /// groups. It does no checks or conversion, and every value stays null until it is set.
    /// </summary>
    class cs_dataset
    {
        private string _title_date;
        public string title_date { get { return _title_date; } set { _title_date = value; } }

        private string _title_doc;
        public string title_doc { get { return _title_doc; } set { _title_doc = value; } }

        private string _title_hosp;
        public string title_hosp { get { return _title_hosp; } set { _title_hosp = value; } }

        private string _title_add;
        public string title_add { get { return _title_add; } set { _title_add = value; } }

        private string _title_moo;
        public string title_moo { get { return _title_moo; } set { _title_moo = value; } }

        private string _title_road;
        public string title_road { get { return _title_road; } set { _title_road = value; } }

        private string _title_soi;
        public string title_soi { get { return _title_soi; } set { _title_soi = value; } }

        private string _title_tmp;
        public string title_tmp { get { return _title_tmp; } set { _title_tmp = value; } }

        private string _title_amp;
        public string title_amp { get { return _title_amp; } set { _title_amp = value; } }

        private string _title_chw;
        public string title_chw { get { return _title_chw; } set { _title_chw = value; } }

        private string _title_tel;
        public string title_tel { get { return _title_tel; } set { _title_tel = value; } }

        private string _data_date;
        public string data_date { get { return _data_date; } set { _data_date = value; } }

        private string _data_drug;
        public string data_drug { get { return _data_drug; } set { _data_drug = value; } }

        private string _data_no01;
        public string data_no01 { get { return _data_no01; } set { _data_no01 = value; } }

        private string _data_no02;
        public string data_no02 { get { return _data_no02; } set { _data_no02 = value; } }

        private string _data_no03;
        public string data_no03 { get { return _data_no03; } set { _data_no03 = value; } }

        private string _data_name;
        public string data_name { get { return _data_name; } set { _data_name = value; } }

        private string _data_rec;
        public string data_rec { get { return _data_rec; } set { _data_rec = value; } }

        private string _data_pay;
        public string data_pay { get { return _data_pay; } set { _data_pay = value; } }

        private string _data_bal;
        public string data_bal { get { return _data_bal; } set { _data_bal = value; } }

        private string _data_unit;
        public string data_unit { get { return _data_unit; } set { _data_unit = value; } }

    }

    /// <summary>
    /// Maps a month number to the name written in the branches below.
    /// </summary>
    class cs_month
    {
        public static string th(int m)
        {
            // Stays "" when m matches no branch, so 0, 13 or a negative number gives an empty
            // string rather than an exception.
            String s = "";

            // Each number from 1 to 12 matches exactly one branch; for example, th(3) returns the
            // third name in the chain.
            if (m == 1) { s = "มกราคม"; }
            else if (m == 2) { s = "กุมภาพันธ์"; }
            else if (m == 3) { s = "มีนาคม"; }
            else if (m == 4) { s = "เมษายน"; }
            else if (m == 5) { s = "พฤษภาคม"; }
            else if (m == 6) { s = "มิถุนายน"; }
            else if (m == 7) { s = "กรกฎาคม"; }
            else if (m == 8) { s = "สิงหาคม"; }
            else if (m == 9) { s = "กันยายน"; }
            else if (m == 10) { s = "ตุลาคม"; }
            else if (m == 11) { s = "พฤศจิกายน"; }
            else if (m == 12) { s = "ธันวาคม"; }

            return s;
        }

    }
}
