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
                imageData = TiffEncoder.EncodeG4(bitmap);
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
            writer.Text("1 0 obj\n<< /Type /Catalog /Pages 2 0 R" + (pdfA ? " /Metadata 7 0 R /OutputIntents [9 0 R]" : "") + " >>\nendobj\n");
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
                // PDF/A-1b: XMP metadata saying so and repeating the document information, and an sRGB output intent.
                string xmpDate = DateTime.ParseExact(date.Substring(2), "yyyyMMddHHmmss", CultureInfo.InvariantCulture).ToString("yyyy-MM-dd'T'HH:mm:ss", CultureInfo.InvariantCulture);
                StringBuilder xmp = new StringBuilder("<?xpacket begin=\"\uFEFF\" id=\"W5M0MpCehiHzreSzNTczkc9d\"?>\n");
                xmp.Append("<x:xmpmeta xmlns:x=\"adobe:ns:meta/\"><rdf:RDF xmlns:rdf=\"http://www.w3.org/1999/02/22-rdf-syntax-ns#\">\n");
                xmp.Append("<rdf:Description rdf:about=\"\" xmlns:pdfaid=\"http://www.aiim.org/pdfa/ns/id/\"><pdfaid:part>1</pdfaid:part><pdfaid:conformance>B</pdfaid:conformance></rdf:Description>\n");
                xmp.Append("<rdf:Description rdf:about=\"\" xmlns:xmp=\"http://ns.adobe.com/xap/1.0/\"><xmp:CreateDate>" + xmpDate + "</xmp:CreateDate><xmp:ModifyDate>" + xmpDate + "</xmp:ModifyDate>");
                if (!string.IsNullOrEmpty(creator))
                    xmp.Append("<xmp:CreatorTool>" + Xml(creator) + "</xmp:CreatorTool>");
                xmp.Append("</rdf:Description>\n<rdf:Description rdf:about=\"\" xmlns:dc=\"http://purl.org/dc/elements/1.1/\">");
                if (!string.IsNullOrEmpty(title))
                    xmp.Append("<dc:title><rdf:Alt><rdf:li xml:lang=\"x-default\">" + Xml(title) + "</rdf:li></rdf:Alt></dc:title>");
                if (!string.IsNullOrEmpty(author))
                    xmp.Append("<dc:creator><rdf:Seq><rdf:li>" + Xml(author) + "</rdf:li></rdf:Seq></dc:creator>");
                if (!string.IsNullOrEmpty(subject))
                    xmp.Append("<dc:description><rdf:Alt><rdf:li xml:lang=\"x-default\">" + Xml(subject) + "</rdf:li></rdf:Alt></dc:description>");
                xmp.Append("</rdf:Description>\n");
                if (!string.IsNullOrEmpty(keywords))
                    xmp.Append("<rdf:Description rdf:about=\"\" xmlns:pdf=\"http://ns.adobe.com/pdf/1.3/\"><pdf:Keywords>" + Xml(keywords) + "</pdf:Keywords></rdf:Description>\n");
                xmp.Append("</rdf:RDF></x:xmpmeta>\n<?xpacket end=\"w\"?>");
                byte[] xmpBytes = Encoding.UTF8.GetBytes(xmp.ToString());
                offsets.Add(writer.Position);
                writer.Text(string.Format("7 0 obj\n<< /Type /Metadata /Subtype /XML /Length {0} >>\nstream\n", xmpBytes.Length));
                writer.Bytes(xmpBytes);
                writer.Text("\nendstream\nendobj\n");
                byte[] profile = SrgbProfile();
                offsets.Add(writer.Position);
                writer.Text(string.Format("8 0 obj\n<< /N 3 /Length {0} >>\nstream\n", profile.Length));
                writer.Bytes(profile);
                writer.Text("\nendstream\nendobj\n");
                offsets.Add(writer.Position);
                writer.Text("9 0 obj\n<< /Type /OutputIntent /S /GTS_PDFA1 /OutputConditionIdentifier (sRGB) /Info (sRGB IEC61966-2.1) /DestOutputProfile 8 0 R >>\nendobj\n");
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

        /// <summary>A small ICC (v2) display profile: sRGB primaries adapted to D50 with a 2.2 gamma curve.</summary>
        private static byte[] SrgbProfile()
        {
            List<KeyValuePair<string, byte[]>> tags = new List<KeyValuePair<string, byte[]>>();
            Func<double, byte[]> s15 = v => BigEndian((int)Math.Round(v * 65536));
            Func<double, double, double, byte[]> xyz = (x, y, z) => Encoding.ASCII.GetBytes("XYZ ").Concat(new byte[4]).Concat(s15(x)).Concat(s15(y)).Concat(s15(z)).ToArray();
            string name = "sRGB IEC61966-2.1";
            byte[] desc = Encoding.ASCII.GetBytes("desc").Concat(new byte[4]).Concat(BigEndian(name.Length + 1)).Concat(Encoding.ASCII.GetBytes(name)).Concat(new byte[1])
                .Concat(new byte[8]).Concat(new byte[3 + 67]).ToArray();
            byte[] curve = Encoding.ASCII.GetBytes("curv").Concat(new byte[4]).Concat(BigEndian(1)).Concat(new byte[] { 0x02, 0x33, 0, 0 }).ToArray();
            tags.Add(new KeyValuePair<string, byte[]>("desc", desc));
            tags.Add(new KeyValuePair<string, byte[]>("cprt", Encoding.ASCII.GetBytes("text").Concat(new byte[4]).Concat(Encoding.ASCII.GetBytes("No copyright")).Concat(new byte[1]).ToArray()));
            tags.Add(new KeyValuePair<string, byte[]>("wtpt", xyz(0.9642, 1.0, 0.8249)));
            tags.Add(new KeyValuePair<string, byte[]>("rXYZ", xyz(0.4361, 0.2225, 0.0139)));
            tags.Add(new KeyValuePair<string, byte[]>("gXYZ", xyz(0.3851, 0.7169, 0.0971)));
            tags.Add(new KeyValuePair<string, byte[]>("bXYZ", xyz(0.1431, 0.0606, 0.7141)));
            tags.Add(new KeyValuePair<string, byte[]>("rTRC", curve));
            tags.Add(new KeyValuePair<string, byte[]>("gTRC", curve));
            tags.Add(new KeyValuePair<string, byte[]>("bTRC", curve));

            List<byte> table = new List<byte>(BigEndian(tags.Count));
            List<byte> data = new List<byte>();
            int offset = 128 + 4 + tags.Count * 12;
            foreach (KeyValuePair<string, byte[]> tag in tags)
            {
                table.AddRange(Encoding.ASCII.GetBytes(tag.Key));
                table.AddRange(BigEndian(offset + data.Count));
                table.AddRange(BigEndian(tag.Value.Length));
                data.AddRange(tag.Value);
                while (data.Count % 4 != 0)
                    data.Add(0);
            }
            byte[] header = new byte[128];
            int size = 128 + table.Count + data.Count;
            Array.Copy(BigEndian(size), 0, header, 0, 4);
            header[8] = 2;
            header[9] = 0x10;
            Array.Copy(Encoding.ASCII.GetBytes("mntrRGB XYZ "), 0, header, 12, 12);
            DateTime now = DateTime.UtcNow;
            int[] stamp = { now.Year, now.Month, now.Day, now.Hour, now.Minute, now.Second };
            for (int i = 0; i < 6; i++)
            {
                header[24 + i * 2] = (byte)(stamp[i] >> 8);
                header[25 + i * 2] = (byte)stamp[i];
            }
            Array.Copy(Encoding.ASCII.GetBytes("acsp"), 0, header, 36, 4);
            Array.Copy(s15(0.9642), 0, header, 68, 4);
            Array.Copy(s15(1.0), 0, header, 72, 4);
            Array.Copy(s15(0.8249), 0, header, 76, 4);
            return header.Concat(table).Concat(data).ToArray();
        }

        private static byte[] BigEndian(int value)
        {
            return new byte[] { (byte)(value >> 24), (byte)(value >> 16), (byte)(value >> 8), (byte)value };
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
