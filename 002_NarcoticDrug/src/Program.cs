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
            cs_conn.constr1 = cs_conn.ConStr(db[0], db[1], db[2], db[3]);
            cs_conn.constr2 = cs_conn.ConStr(db[4], db[5], db[6], db[7]);

            Application.Run(new Form_Main());
        }
    }
}
