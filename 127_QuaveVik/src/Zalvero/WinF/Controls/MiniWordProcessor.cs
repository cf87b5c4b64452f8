using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Keyoti.RapidSpell;

namespace QuaveVik.Zalvero.WinF.Controls
{
    /// <summary>
    /// A rich text editor with a tool bar: bold, italic, underline and a spell check of its text and of the
    /// text boxes added to it, against the user's dictionary.
    /// </summary>
    public class MiniWordProcessor : UserControl
    {
        private ToolStrip _toolStrip = new ToolStrip();
        private RichTextBox _richText = new RichTextBox();
        private List<TextBoxBase> _spellCheckBoxes = new List<TextBoxBase>();
        private string _customDictionaryPath;

        public MiniWordProcessor()
        {
            _richText.Dock = DockStyle.Fill;
            _toolStrip.Dock = DockStyle.Top;
            _toolStrip.Items.Add(new ToolStripButton("B", null, delegate { toggle(FontStyle.Bold); }));
            _toolStrip.Items.Add(new ToolStripButton("I", null, delegate { toggle(FontStyle.Italic); }));
            _toolStrip.Items.Add(new ToolStripButton("U", null, delegate { toggle(FontStyle.Underline); }));
            _toolStrip.Items.Add(new ToolStripButton("Spelling", null, delegate { checkSpelling(); }));
            this.Controls.Add(_richText);
            this.Controls.Add(_toolStrip);
        }

        public string Rtf
        {
            get { return _richText.Rtf; }
            set { _richText.Rtf = value; }
        }

        public override string Text
        {
            get { return _richText.Text; }
            set { _richText.Text = value; }
        }

        public void AddTextBoxToSpellCheck(TextBoxBase textBox)
        {
            _spellCheckBoxes.Add(textBox);
        }

        public void SetCustomDictionaryPath(string path)
        {
            _customDictionaryPath = path;
        }

        private void toggle(FontStyle style)
        {
            Font font = _richText.SelectionFont ?? _richText.Font;
            _richText.SelectionFont = new Font(font, font.Style ^ style);
        }

        private void checkSpelling()
        {
            List<TextBoxBase> boxes = new List<TextBoxBase>(_spellCheckBoxes);
            boxes.Add(_richText);
            RapidSpellDialog dialog = new RapidSpellDialog();
            dialog.TextBoxBasesToCheck = boxes.ToArray();
            dialog.UserDictionaryFile = _customDictionaryPath;
            dialog.Check();
        }
    }
}
