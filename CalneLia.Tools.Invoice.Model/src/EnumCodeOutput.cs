/*
 * Defines three output choices named PDF, Printer and Screen.
 */
namespace CalneLia.Tools.Invoice.Model
{
    public enum EnumCodeOutput
	{
		PDF, Printer, Screen
	}
}
