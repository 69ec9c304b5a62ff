using System;
using System.Windows.Forms;

namespace NarcoticDrug
{
    static class Program
    {
        /// <summary>
        /// setting_db.ini beside the .exe holds one value a line: host, database, user and
        /// password of the program's own database (constr1), then the same four for the hospital
        /// system's database (constr2).
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            string[] db = System.IO.File.ReadAllLines(Application.StartupPath + "/setting_db.ini");
            cs_conn.constr1 = ConStr(db, 0);
            cs_conn.constr2 = ConStr(db, 4);

            Application.Run(new Form_Main());
        }

        // In the same form as cs_conn.Test builds its string.
        private static string ConStr(string[] db, int i)
        {
            return new MySql.Data.MySqlClient.MySqlConnectionStringBuilder { Server = db[i], Database = db[i + 1], UserID = db[i + 2], Password = db[i + 3], Port = 3306, CharacterSet = "utf8" }.ConnectionString;
        }
    }
}
