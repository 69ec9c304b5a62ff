/*
 * Tests Update.Form_Update. It reads update.ini beside the program: the source file's path first,
 * then the name of the program to replace. It fetches the new file into the temp folder and copies
 * it over that program's .exe. Each test builds a real managed program that exits at once, so the
 * updater has something harmless to start. On success the window closes by itself after one
 * message; on failure it stays open and the program is not replaced.
 */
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
            // Save access with a folder writes the built assembly to disk there; this is the .NET
            // Framework API.
            AssemblyBuilder ab = AppDomain.CurrentDomain.DefineDynamicAssembly(new AssemblyName("Quit"), AssemblyBuilderAccess.Save, folder);
            TypeBuilder tb = ab.DefineDynamicModule("Quit", file).DefineType("Quit", TypeAttributes.Public);
            MethodBuilder main = tb.DefineMethod("Main", MethodAttributes.Public | MethodAttributes.Static, typeof(void), Type.EmptyTypes);
            // Main's body is only a return, so the program exits as soon as it starts.
            main.GetILGenerator().Emit(OpCodes.Ret);
            tb.CreateType();
            // An entry point makes the saved file a runnable .exe.
            ab.SetEntryPoint(main);
            ab.Save(file);
        }

        [Fact]
        public void NewVersionReplacesTheProgramWhichIsThenStarted()
        {
            // A fresh folder on each run keeps leftover files from counting.
            string source = Path.Combine(Path.GetTempPath(), "newer-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(source);
            WriteQuittingProgram(source, "Newer.exe");
            string here = Application.StartupPath;
            string program = Path.Combine(here, "UpdatedByTest.exe");
            // Known old content, so the replacement can be detected.
            File.WriteAllText(program, "old version");
            // The name is given without .exe; the updater replaces UpdatedByTest.exe beside
            // itself.
            File.WriteAllLines(Path.Combine(here, "update.ini"), new[] { Path.Combine(source, "Newer.exe"), "UpdatedByTest" });
            // Created beforehand and removed in finally with everything in it.
            Directory.CreateDirectory(Path.Combine(here, "temp"));
            try
            {
                using (Modals m = new Modals())
                {
                    // Program.Main: Application.Run(new Form_Update()), which ends by itself.
                    typeof(Update.Form_Update).Assembly.EntryPoint.Invoke(null, null);
                    // The only message is the success message, with an empty caption.
                    Assert.Equal(new[] { ": อัพเดรตโปรแกรมเสร็จสมบูรณ์" }, m.Texts);
                }
                // Byte equality shows the new file was copied over the program.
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

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void AFailedDownloadOrCopyIsShownAndTheProgramIsLeftAsItWas(bool copyFails)
        {
            // Without copyFails no Newer.exe is written, so the download itself fails.
            string source = Path.Combine(Path.GetTempPath(), "newer-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(source);
            if (copyFails) { WriteQuittingProgram(source, "Newer.exe"); }
            string here = Application.StartupPath;
            string program = Path.Combine(here, "UpdatedByTest.exe");
            // A folder in the program's place cannot be written over.
            if (copyFails) { Directory.CreateDirectory(program); } else { File.WriteAllText(program, "old version"); }
            File.WriteAllLines(Path.Combine(here, "update.ini"), new[] { Path.Combine(source, "Newer.exe"), "UpdatedByTest" });
            Directory.CreateDirectory(Path.Combine(here, "temp"));
            try
            {
                // Shown directly rather than through the entry point, since after a failure the
                // window stays open.
                Update.Form_Update frm = new Update.Form_Update();
                frm.Show();
                using (Modals m = new Modals())
                {
                    // On a failure the window stays open after its message, until ยกเลิก.
                    for (DateTime end = DateTime.Now.AddMinutes(1); m.Texts.Count == 0 && DateTime.Now < end; ) { Application.DoEvents(); }
                    frm.Close();
                    Assert.Single(m.Texts);
                    // One message, and not the success message.
                    Assert.NotEqual(": อัพเดรตโปรแกรมเสร็จสมบูรณ์", m.Texts[0]);
                }
                // Only a failed download leaves a file to check; after a failed copy the program's
                // place is still the folder.
                if (!copyFails) { Assert.Equal("old version", File.ReadAllText(program)); }
            }
            finally
            {
                // Removes whichever kind of entry was put in the program's place.
                if (copyFails) { Directory.Delete(program); } else { File.Delete(program); }
                File.Delete(Path.Combine(here, "update.ini"));
                Directory.Delete(Path.Combine(here, "temp"), true);
                Directory.Delete(source, true);
            }
        }
    }
}
