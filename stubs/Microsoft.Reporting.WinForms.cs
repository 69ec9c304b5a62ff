// Stand-in for the Microsoft Report Viewer for Windows Forms, which no package registry here serves.
// cs_function.cs only names this namespace in a using line and calls none of its members,
// so the namespace alone is declared.
namespace Microsoft.Reporting.WinForms { }
