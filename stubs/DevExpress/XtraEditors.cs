// Stand-in for DevExpress.XtraEditors: the editors and buttons, each built on the nearest WinForms
// control.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class TextEdit : TextBox
    {
        public TextEdit()
        {
            Properties = new RepositoryItemTextEdit(this);
        }

        public RepositoryItemTextEdit Properties { get; private set; }

        public object EditValue
        {
            get { return Text; }
            set { Text = value == null ? string.Empty : value.ToString(); }
        }

        public string ToolTip { get; set; }

        public string ToolTipTitle { get; set; }
    }

    public class ComboBoxEdit : ComboBox
    {
        public ComboBoxEdit()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            Properties = new RepositoryItemComboBox(this);
        }

        public RepositoryItemComboBox Properties { get; private set; }

        public string ToolTip { get; set; }

        public string ToolTipTitle { get; set; }
    }

    /// <summary>
    /// Shows its colour and opens the colour dialog when clicked.
    /// </summary>
    public class ColorPickEdit : Button
    {
        public ColorPickEdit()
        {
            Properties = new RepositoryItemButtonEdit();
        }

        public RepositoryItemButtonEdit Properties { get; private set; }

        public Color Color
        {
            get { return BackColor; }
            set
            {
                BackColor = value;
                Text = ColorTranslator.ToHtml(value);
            }
        }

        public object EditValue
        {
            get { return Color; }
            set { Color = (Color)value; }
        }

        protected override void OnClick(System.EventArgs e)
        {
            using (var dialog = new ColorDialog { Color = Color })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    Color = dialog.Color;
            }
            base.OnClick(e);
        }
    }

    public class CheckEdit : CheckBox
    {
        public CheckEdit()
        {
            Properties = new RepositoryItemCheckEdit(this);
        }

        public RepositoryItemCheckEdit Properties { get; private set; }
    }

    public class SimpleButton : Button
    {
        public SimpleButton()
        {
            Appearance = new AppearanceObject(this);
        }

        public AppearanceObject Appearance { get; private set; }
    }

    public class LabelControl : Label
    {
        public LabelControl()
        {
            AutoSize = true;
        }
    }

    public class GroupControl : GroupBox, ISupportInitialize
    {
        public GroupControl()
        {
            AppearanceCaption = new AppearanceObject(null);
        }

        public AppearanceObject AppearanceCaption { get; private set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public static class XtraMessageBox
    {
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(text, caption, buttons, icon);
        }
    }
}
