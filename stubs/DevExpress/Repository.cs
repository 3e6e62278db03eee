// Stand-in for DevExpress.XtraEditors.Repository, .Controls and .Mask: the settings of the editors,
// applied to the WinForms control each editor is built on.
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : ISupportInitialize
    {
        public RepositoryItem()
        {
            AutoHeight = true;
        }

        public string Name { get; set; }

        public bool AutoHeight { get; set; }

        public string AccessibleName { get; set; }

        public string AccessibleDescription { get; set; }

        public string NullValuePrompt { get; set; }

        public bool NullValuePromptShowForEmptyValue { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        private readonly TextBox _owner;

        public RepositoryItemTextEdit(TextBox owner)
        {
            _owner = owner;
            Mask = new MaskProperties();
        }

        public MaskProperties Mask { get; private set; }

        public char PasswordChar
        {
            get { return _owner.PasswordChar; }
            set { _owner.PasswordChar = value; }
        }

        public int MaxLength
        {
            get { return _owner.MaxLength; }
            set { _owner.MaxLength = value; }
        }
    }

    public class RepositoryItemButtonEdit : RepositoryItem
    {
        private readonly List<EditorButton> _buttons = new List<EditorButton>();

        public List<EditorButton> Buttons
        {
            get { return _buttons; }
        }
    }

    public class RepositoryItemComboBox : RepositoryItemButtonEdit
    {
        public RepositoryItemComboBox(ComboBox owner)
        {
            Items = new ComboBoxItemCollection(owner);
        }

        public ComboBoxItemCollection Items { get; private set; }

        public string NullText { get; set; }
    }

    /// <summary>
    /// A check box whose checked and unchecked states stand for the values given here.
    /// </summary>
    public class RepositoryItemCheckEdit : RepositoryItem
    {
        private readonly CheckBox _owner;

        public RepositoryItemCheckEdit() : this(null)
        {
        }

        public RepositoryItemCheckEdit(CheckBox owner)
        {
            _owner = owner;
            ValueChecked = true;
            ValueUnchecked = false;
        }

        public object ValueChecked { get; set; }

        public object ValueUnchecked { get; set; }

        public string Caption
        {
            get { return _owner.Text; }
            set { _owner.Text = value; }
        }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines
    {
        Combo
    }

    public class EditorButton
    {
        public EditorButton(ButtonPredefines kind)
        {
            Kind = kind;
        }

        public ButtonPredefines Kind { get; private set; }
    }

    public class ComboBoxItemCollection
    {
        private readonly ComboBox _owner;

        internal ComboBoxItemCollection(ComboBox owner)
        {
            _owner = owner;
        }

        public void AddRange(ICollection items)
        {
            foreach (var item in items)
                _owner.Items.Add(item);
        }
    }
}

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType
    {
        None
    }

    public enum AutoCompleteType
    {
        Default
    }

    /// <summary>
    /// Kept for the editors that set them; with MaskType None the text is taken as typed.
    /// </summary>
    public class MaskProperties
    {
        public AutoCompleteType AutoComplete { get; set; }

        public bool BeepOnError { get; set; }

        public string EditMask { get; set; }

        public bool IgnoreMaskBlank { get; set; }

        public MaskType MaskType { get; set; }

        public char PlaceHolder { get; set; }

        public bool SaveLiteral { get; set; }

        public bool ShowPlaceHolders { get; set; }

        public bool UseMaskAsDisplayFormat { get; set; }
    }
}
