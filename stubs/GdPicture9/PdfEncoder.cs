// Part of the stand-in for the vendor imaging SDK "GdPicture9": the PDF writer behind
// GdPictureImaging.SaveAsPDF. The page is the image at its own size and resolution: 1-bit pages in CCITT
// group 4, grey pages deflated, colour pages as JPEG.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;

namespace GdPicture9
{
    internal static class PdfEncoder
    {
        public static void Write(Stream stream, Bitmap bitmap, bool pdfA, string title, string author, string subject, string keywords, string creator)
        {
            int width = bitmap.Width, height = bitmap.Height;
            float xDpi = bitmap.HorizontalResolution > 0 ? bitmap.HorizontalResolution : 96;
            float yDpi = bitmap.VerticalResolution > 0 ? bitmap.VerticalResolution : 96;
            string pageWidth = Number(width * 72.0 / xDpi);
            string pageHeight = Number(height * 72.0 / yDpi);

            string imageDictionary;
            byte[] imageData;
            if (bitmap.PixelFormat == PixelFormat.Format1bppIndexed)
            {
                imageData = CcittG4Encoder.Encode(TiffEncoder.BlackPixels(bitmap), width, height);
                imageDictionary = string.Format("/ColorSpace /DeviceGray /BitsPerComponent 1 /Filter /CCITTFaxDecode /DecodeParms << /K -1 /Columns {0} /Rows {1} >>", width, height);
            }
            else if (bitmap.PixelFormat == PixelFormat.Format8bppIndexed && PixelOps.HasGrayPalette(bitmap))
            {
                Color[] palette = bitmap.Palette.Entries;
                imageData = Deflate(PixelOps.ReadIndexes(bitmap).Select(i => palette[i].R).ToArray());
                imageDictionary = "/ColorSpace /DeviceGray /BitsPerComponent 8 /Filter /FlateDecode";
            }
            else
            {
                imageData = PixelOps.EncodeJpeg(bitmap, 90);
                imageDictionary = "/ColorSpace /DeviceRGB /BitsPerComponent 8 /Filter /DCTDecode";
            }

            string content = string.Format("q {0} 0 0 {1} 0 0 cm /Im0 Do Q", pageWidth, pageHeight);
            string date = "D:" + DateTime.Now.ToString("yyyyMMddHHmmss", CultureInfo.InvariantCulture);

            List<long> offsets = new List<long>();
            PdfWriter writer = new PdfWriter(stream);
            writer.Text(pdfA ? "%PDF-1.4\n%\xE2\xE3\xCF\xD3\n" : "%PDF-1.5\n%\xE2\xE3\xCF\xD3\n");

            offsets.Add(writer.Position);
            writer.Text("1 0 obj\n<< /Type /Catalog /Pages 2 0 R" + (pdfA ? " /Metadata 7 0 R" : "") + " >>\nendobj\n");
            offsets.Add(writer.Position);
            writer.Text("2 0 obj\n<< /Type /Pages /Kids [3 0 R] /Count 1 >>\nendobj\n");
            offsets.Add(writer.Position);
            writer.Text(string.Format("3 0 obj\n<< /Type /Page /Parent 2 0 R /MediaBox [0 0 {0} {1}] /Resources << /XObject << /Im0 4 0 R >> >> /Contents 5 0 R >>\nendobj\n", pageWidth, pageHeight));
            offsets.Add(writer.Position);
            writer.Text(string.Format("4 0 obj\n<< /Type /XObject /Subtype /Image /Width {0} /Height {1} {2} /Length {3} >>\nstream\n", width, height, imageDictionary, imageData.Length));
            writer.Bytes(imageData);
            writer.Text("\nendstream\nendobj\n");
            offsets.Add(writer.Position);
            writer.Text(string.Format("5 0 obj\n<< /Length {0} >>\nstream\n{1}\nendstream\nendobj\n", content.Length, content));
            offsets.Add(writer.Position);
            StringBuilder info = new StringBuilder("6 0 obj\n<<");
            AddInfo(info, "Title", title);
            AddInfo(info, "Author", author);
            AddInfo(info, "Subject", subject);
            AddInfo(info, "Keywords", keywords);
            AddInfo(info, "Creator", creator);
            info.Append(" /CreationDate (" + date + ") /ModDate (" + date + ") >>\nendobj\n");
            writer.Text(info.ToString());
            if (pdfA)
            {
                // PDF/A-1b identification in XMP metadata, with the same texts as the document information.
                string xmp = "<?xpacket begin=\"\uFEFF\" id=\"W5M0MpCehiHzreSzNTczkc9d\"?>\n"
                    + "<x:xmpmeta xmlns:x=\"adobe:ns:meta/\"><rdf:RDF xmlns:rdf=\"http://www.w3.org/1999/02/22-rdf-syntax-ns#\">\n"
                    + "<rdf:Description rdf:about=\"\" xmlns:pdfaid=\"http://www.aiim.org/pdfa/ns/id/\"><pdfaid:part>1</pdfaid:part><pdfaid:conformance>B</pdfaid:conformance></rdf:Description>\n"
                    + "<rdf:Description rdf:about=\"\" xmlns:dc=\"http://purl.org/dc/elements/1.1/\"><dc:title><rdf:Alt><rdf:li xml:lang=\"x-default\">" + Xml(title) + "</rdf:li></rdf:Alt></dc:title>"
                    + "<dc:creator><rdf:Seq><rdf:li>" + Xml(author) + "</rdf:li></rdf:Seq></dc:creator></rdf:Description>\n"
                    + "<rdf:Description rdf:about=\"\" xmlns:xmp=\"http://ns.adobe.com/xap/1.0/\"><xmp:CreatorTool>" + Xml(creator) + "</xmp:CreatorTool></rdf:Description>\n"
                    + "</rdf:RDF></x:xmpmeta>\n<?xpacket end=\"w\"?>";
                byte[] xmpBytes = Encoding.UTF8.GetBytes(xmp);
                offsets.Add(writer.Position);
                writer.Text(string.Format("7 0 obj\n<< /Type /Metadata /Subtype /XML /Length {0} >>\nstream\n", xmpBytes.Length));
                writer.Bytes(xmpBytes);
                writer.Text("\nendstream\nendobj\n");
            }

            long xref = writer.Position;
            StringBuilder table = new StringBuilder();
            table.Append("xref\n0 " + (offsets.Count + 1) + "\n0000000000 65535 f \n");
            foreach (long offset in offsets)
                table.Append(offset.ToString("D10", CultureInfo.InvariantCulture) + " 00000 n \n");
            string id = Guid.NewGuid().ToString("N");
            table.Append("trailer\n<< /Size " + (offsets.Count + 1) + " /Root 1 0 R /Info 6 0 R /ID [<" + id + "> <" + id + ">] >>\nstartxref\n" + xref + "\n%%EOF\n");
            writer.Text(table.ToString());
            writer.Flush();
        }

        private static void AddInfo(StringBuilder info, string key, string value)
        {
            if (string.IsNullOrEmpty(value))
                return;
            // UTF-16 with byte order mark, as a hex string, so any text is kept.
            info.Append(" /" + key + " <FEFF");
            foreach (byte b in Encoding.BigEndianUnicode.GetBytes(value))
                info.Append(b.ToString("X2"));
            info.Append(">");
        }

        private static string Xml(string value)
        {
            return System.Security.SecurityElement.Escape(value ?? "");
        }

        private static string Number(double value)
        {
            return value.ToString("0.###", CultureInfo.InvariantCulture);
        }

        /// <summary>zlib stream (header, deflate data, Adler-32) as FlateDecode expects.</summary>
        private static byte[] Deflate(byte[] data)
        {
            using (MemoryStream output = new MemoryStream())
            {
                output.WriteByte(0x78);
                output.WriteByte(0x9C);
                using (DeflateStream deflate = new DeflateStream(output, CompressionMode.Compress, true))
                    deflate.Write(data, 0, data.Length);
                uint a = 1, b = 0;
                foreach (byte value in data)
                {
                    a = (a + value) % 65521;
                    b = (b + a) % 65521;
                }
                uint adler = (b << 16) | a;
                output.WriteByte((byte)(adler >> 24));
                output.WriteByte((byte)(adler >> 16));
                output.WriteByte((byte)(adler >> 8));
                output.WriteByte((byte)adler);
                return output.ToArray();
            }
        }

        private class PdfWriter
        {
            private readonly Stream m_Stream;
            private long m_Position;

            public PdfWriter(Stream stream)
            {
                m_Stream = stream;
            }

            public long Position
            {
                get { return m_Position; }
            }

            public void Text(string text)
            {
                // Latin-1, so the binary comment of the header keeps its bytes.
                Bytes(Encoding.GetEncoding(28591).GetBytes(text));
            }

            public void Bytes(byte[] bytes)
            {
                m_Stream.Write(bytes, 0, bytes.Length);
                m_Position += bytes.Length;
            }

            public void Flush()
            {
                m_Stream.Flush();
            }
        }
    }
}
