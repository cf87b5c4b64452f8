// Stand-in for Keyoti RapidSpell's RapidSpellDialog (the spell checker of the mobile mail editor), with only the
// members its callers use. Words are checked against a word list: the lines of DictFilePath (default
// "RapidSpell.words" beside this assembly, when present) and of UserDictionaryFile. Each unknown word is shown
// in a dialog: Change puts the typed word in its place, Add appends it to the user dictionary, Ignore skips it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Keyoti.RapidSpell
{
    public class RapidSpellDialog
    {
        private TextBoxBase[] _textBoxBasesToCheck = new TextBoxBase[0];
        private string _userDictionaryFile;
        private string _dictFilePath = Path.Combine(Path.GetDirectoryName(typeof(RapidSpellDialog).Assembly.Location), "RapidSpell.words");

        public TextBoxBase[] TextBoxBasesToCheck
        {
            get { return _textBoxBasesToCheck; }
            set { _textBoxBasesToCheck = value; }
        }

        public string UserDictionaryFile
        {
            get { return _userDictionaryFile; }
            set { _userDictionaryFile = value; }
        }

        public string DictFilePath
        {
            get { return _dictFilePath; }
            set { _dictFilePath = value; }
        }

        private static void readWords(string path, HashSet<string> words)
        {
            if (!string.IsNullOrEmpty(path) && File.Exists(path))
            {
                foreach (string line in File.ReadAllLines(path))
                {
                    if (line.Trim().Length > 0)
                    {
                        words.Add(line.Trim());
                    }
                }
            }
        }

        /// <summary>
        /// The words of the text that the word list lacks, in order (compared ignoring case).
        /// </summary>
        public List<Match> FindUnknownWords(string text)
        {
            HashSet<string> words = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            readWords(_dictFilePath, words);
            readWords(_userDictionaryFile, words);
            List<Match> unknown = new List<Match>();
            foreach (Match m in Regex.Matches(text, @"[A-Za-z][A-Za-z']*"))
            {
                if (!words.Contains(m.Value))
                {
                    unknown.Add(m);
                }
            }
            return unknown;
        }

        public void Check()
        {
            foreach (TextBoxBase box in _textBoxBasesToCheck)
            {
                // Checked from the end, so a change leaves the places of the earlier words as they are.
                List<Match> unknown = FindUnknownWords(box.Text);
                for (int i = unknown.Count - 1; i >= 0; i--)
                {
                    string changeTo;
                    DialogResult result = ask(unknown[i].Value, out changeTo);
                    if (result == DialogResult.Cancel)
                    {
                        return;
                    }
                    if (result == DialogResult.Yes)
                    {
                        box.Text = box.Text.Substring(0, unknown[i].Index) + changeTo + box.Text.Substring(unknown[i].Index + unknown[i].Length);
                    }
                    else if (result == DialogResult.Retry && !string.IsNullOrEmpty(_userDictionaryFile))
                    {
                        File.AppendAllText(_userDictionaryFile, unknown[i].Value + Environment.NewLine);
                    }
                }
            }
            MessageBox.Show("The spelling check is complete.", "Spell Check");
        }

        private DialogResult ask(string word, out string changeTo)
        {
            using (Form form = new Form())
            {
                form.Text = "Spell Check";
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.ClientSize = new System.Drawing.Size(330, 90);
                Label label = new Label() { Text = "Not in dictionary: " + word, Left = 8, Top = 8, Width = 310 };
                TextBox text = new TextBox() { Text = word, Left = 8, Top = 30, Width = 310 };
                Button change = new Button() { Text = "Change", Left = 8, Top = 60, DialogResult = DialogResult.Yes };
                Button ignore = new Button() { Text = "Ignore", Left = 88, Top = 60, DialogResult = DialogResult.Ignore };
                Button add = new Button() { Text = "Add", Left = 168, Top = 60, DialogResult = DialogResult.Retry };
                Button cancel = new Button() { Text = "Close", Left = 248, Top = 60, DialogResult = DialogResult.Cancel };
                form.Controls.AddRange(new Control[] { label, text, change, ignore, add, cancel });
                form.CancelButton = cancel;
                DialogResult result = form.ShowDialog();
                changeTo = text.Text;
                return result;
            }
        }
    }
}
