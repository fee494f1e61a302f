/*
 * Selects which kind of value an input box asks for: a path or an entered value.
 */
namespace CalneLia.MireVan.Forms.Archiving
{
    public enum EnumInputBox
    {
        ChoicePathUncNotDosinact,
        ChoicePath,
        ChoicePathFileName,
        EnterValueNumericInteger,
        EnterValueString,
    }
}
