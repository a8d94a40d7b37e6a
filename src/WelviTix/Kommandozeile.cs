/*
 * Liest die Kommandozeile des Programms: -name ist ein Schalter (true), -name=wert gibt den Wert;
 * fehlt das Argument, gilt der Standardwert.
 */
using System;

namespace WelviTix
{
    public static class Kommandozeile
    {
        private static string[] arrArgumente = Environment.GetCommandLineArgs();

        public static object getArg(string strName, object varStandard)
        {
            foreach (string strArgument in arrArgumente)
            {
                if (strArgument == "-" + strName)
                {
                    return true;
                }
                if (strArgument.StartsWith("-" + strName + "="))
                {
                    return strArgument.Substring(strName.Length + 2);
                }
            }
            return varStandard;
        }
    }
}
