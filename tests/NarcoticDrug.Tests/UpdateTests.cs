using System;
using System.IO;
using System.Reflection;
using System.Reflection.Emit;
using System.Windows.Forms;
using Xunit;

namespace NarcoticDrug.Tests
{
    public class UpdateTests
    {
        /// <summary>A managed program that ends at once, written where asked.</summary>
        private static void WriteQuittingProgram(string folder, string file)
        {
            AssemblyBuilder ab = AppDomain.CurrentDomain.DefineDynamicAssembly(new AssemblyName("Quit"), AssemblyBuilderAccess.Save, folder);
            TypeBuilder tb = ab.DefineDynamicModule("Quit", file).DefineType("Quit", TypeAttributes.Public);
            MethodBuilder main = tb.DefineMethod("Main", MethodAttributes.Public | MethodAttributes.Static, typeof(void), Type.EmptyTypes);
            main.GetILGenerator().Emit(OpCodes.Ret);
            tb.CreateType();
            ab.SetEntryPoint(main);
            ab.Save(file);
        }

        [Fact]
        public void NewVersionReplacesTheProgramWhichIsThenStarted()
        {
            string source = Path.Combine(Path.GetTempPath(), "newer-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(source);
            WriteQuittingProgram(source, "Newer.exe");
            string here = Application.StartupPath;
            string program = Path.Combine(here, "UpdatedByTest.exe");
            File.WriteAllText(program, "old version");
            File.WriteAllLines(Path.Combine(here, "update.ini"), new[] { Path.Combine(source, "Newer.exe"), "UpdatedByTest" });
            Directory.CreateDirectory(Path.Combine(here, "temp"));
            try
            {
                using (Modals m = new Modals())
                {
                    // Program.Main: Application.Run(new Form_Update()), which ends by itself.
                    typeof(Update.Form_Update).Assembly.EntryPoint.Invoke(null, null);
                    Assert.Equal(new[] { ": อัพเดรตโปรแกรมเสร็จสมบูรณ์" }, m.Texts);
                }
                Assert.Equal(File.ReadAllBytes(Path.Combine(source, "Newer.exe")), File.ReadAllBytes(program));
            }
            finally
            {
                File.Delete(program);
                File.Delete(Path.Combine(here, "update.ini"));
                Directory.Delete(Path.Combine(here, "temp"), true);
                Directory.Delete(source, true);
            }
        }
    }
}
