// Stand-in for DevExpress XtraEditors' column and button types that PageSettingsControl calls.
namespace DevExpress.XtraEditors.Controls
{
    /// <summary>
    /// A column of a LookUpEdit's list, showing the field of the given name.
    /// </summary>
    public class LookUpColumnInfo
    {
        public LookUpColumnInfo(string fieldName)
        {
            FieldName = fieldName;
        }

        public string FieldName { get; private set; }
    }

    /// <summary>
    /// A button of an editor, of the given kind.
    /// </summary>
    public class EditorButton
    {
        public EditorButton(ButtonPredefines kind)
        {
            Kind = kind;
        }

        public ButtonPredefines Kind { get; private set; }
    }

    public enum ButtonPredefines
    {
        Combo
    }
}
