// Stand-in for the label printer's b-PAC SDK (bpac.Document); no printer can be had here.
// A template opens when its file exists; printing writes the label's field texts to the log
// (Console) instead of a printer.
using System;
using System.Collections.Generic;
using System.IO;

namespace bpac
{
    public class Document
    {
        public class Field
        {
            public string Text { get; set; }
        }

        private readonly Dictionary<string, Field> fields = new Dictionary<string, Field>();
        private string template;

        public bool Open(string path)
        {
            if (!File.Exists(path))
            {
                return false;
            }
            template = path;
            fields.Clear();
            return true;
        }

        public Field GetObject(string name)
        {
            if (template == null)
            {
                return null;
            }
            Field field;
            // In this stub any name gets a new field, unlike b-PAC, whose GetObject gives null for
            // a name that is not an object of the open template.
            if (!fields.TryGetValue(name, out field))
            {
                field = new Field();
                fields[name] = field;
            }
            return field;
        }

        public bool StartPrint(string docName, PrintOptionConstants option)
        {
            return template != null;
        }

        public bool PrintOut(int copyCount, PrintOptionConstants option)
        {
            if (template == null)
            {
                return false;
            }
            List<string> texts = new List<string>();
            foreach (KeyValuePair<string, Field> field in fields)
            {
                texts.Add(field.Key + "=" + field.Value.Text);
            }
            Console.WriteLine("label print x" + copyCount + " (" + Path.GetFileName(template) + "): " + string.Join(", ", texts));
            return true;
        }

        public bool EndPrint()
        {
            return true;
        }

        public void Close()
        {
            template = null;
            fields.Clear();
        }
    }
}
