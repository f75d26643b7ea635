// Stand-in for iTextSharp.tool.xml.XMLWorkerHelper (not in the LGPL port): hands the XHTML on to the port's HtmlWorker.
using System.IO;
using iTextSharp.text;
using iTextSharp.text.html.simpleparser;
using iTextSharp.text.pdf;

namespace iTextSharp.tool.xml
{
    public class XMLWorkerHelper
    {
        public static XMLWorkerHelper GetInstance()
        {
            return new XMLWorkerHelper();
        }

        /// <summary>
        /// Adds the elements of the markup to the open document, which the writer writes out.
        /// </summary>
        public void ParseXHtml(PdfWriter writer, Document doc, TextReader reader)
        {
            new HtmlWorker(doc).Parse(reader);
        }
    }
}
