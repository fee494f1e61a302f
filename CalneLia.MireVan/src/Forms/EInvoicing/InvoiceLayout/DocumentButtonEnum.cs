namespace CalneLia.MireVan.Forms.EInvoicing.InvoiceLayout
{
    /// <summary>The invoice viewer's toolbar images, in the order of its image list.</summary>
    public enum DocumentButtonEnum
    {
        ZOOM_OUT,
        ZOOM_IN,
        PREVIOUS,
        NEXT,
        PREVIOUS_ALL,
        NEXT_ALL,
        DISPLAY_PDF,
        ATTACHMENT,
        SAVE_AS,
    }
}
