using iTextSharp.text;
using iTextSharp.text.pdf;

namespace braneTra.Common
{
    /// <summary>
    /// Draws the header and footer tables on every page as the page ends. Both tables must be set
    /// before the first page is written, or OnEndPage fails.
    /// </summary>
    public class HeaderFooterPdfPageListener : PdfPageEventHelper
    {
        public PdfPTable TableHeader { get; set; }
        public PdfPTable TableFooter { get; set; }
        
        public override void OnEndPage(PdfWriter writer, iTextSharp.text.Document document)
        {
            base.OnEndPage(writer, document);
            // The header starts 15 points from the left edge and 10 points below the top of the
            // page.
            TableHeader.WriteSelectedRows(0, -1, 15, document.PageSize.Height - 10, writer.DirectContent);
            // The footer's top edge is 18 points per row above the bottom, for example 2 rows
            // gives 36.
            TableFooter.WriteSelectedRows(0, -1, 15, TableFooter.Rows.Count * 18, writer.DirectContent);

        }
    }
}
