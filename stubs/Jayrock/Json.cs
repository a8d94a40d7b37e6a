/*
 * Stand-in für die JSON-Bibliothek Jayrock (Jayrock.Json), die hier nicht zu haben ist: die
 * Mitglieder, die Prozess/Selectline.cs ruft. Die Arbeit macht Newtonsoft.Json.
 */
using System;
using System.Collections;
using System.IO;
using Newtonsoft.Json;

namespace Jayrock.Json
{
    public abstract class JsonWriter : IDisposable
    {
        internal readonly StringWriter Text = new StringWriter();

        public void Dispose()
        {
            Text.Dispose();
        }
    }

    public class JsonTextWriter : JsonWriter
    {
        public override string ToString()
        {
            return Text.ToString();
        }
    }

    public class JsonObject
    {
        private readonly IDictionary inhalt;

        public JsonObject(IDictionary inhalt)
        {
            this.inhalt = inhalt;
        }

        public void Export(JsonWriter writer)
        {
            writer.Text.Write(JsonConvert.SerializeObject(inhalt));
        }
    }
}
