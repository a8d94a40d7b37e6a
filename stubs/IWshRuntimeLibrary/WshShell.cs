/*
 * Stand-in für den Windows Script Host (IWshRuntimeLibrary): eine Verknüpfung. Auf diesem Rechner
 * schreibt Save() Ziel, Argumente und Arbeitsordner als Zeilen Name=Wert in die Datei.
 */
using System.IO;

namespace IWshRuntimeLibrary
{
    public interface IWshShortcut
    {
        string TargetPath { get; set; }
        string Arguments { get; set; }
        string WorkingDirectory { get; set; }
        void Save();
    }

    public class WshShell
    {
        public object CreateShortcut(string pfad)
        {
            return new WshShortcut(pfad);
        }

        private class WshShortcut : IWshShortcut
        {
            private readonly string pfad;

            internal WshShortcut(string pfad)
            {
                this.pfad = pfad;
            }

            public string TargetPath { get; set; }
            public string Arguments { get; set; }
            public string WorkingDirectory { get; set; }

            public void Save()
            {
                File.WriteAllLines(pfad, new string[] { "TargetPath=" + TargetPath, "Arguments=" + Arguments, "WorkingDirectory=" + WorkingDirectory });
            }
        }
    }
}
