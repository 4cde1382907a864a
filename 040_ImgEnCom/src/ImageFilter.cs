/*
 * Static image routines over ImagePage, whose Pixels are stored row by row with Channels bytes per
 * pixel, so pixel (x, y) starts at (y * Width + x) * Channels. Most routines start from
 * page.GetDarkMask(), a one-flag-per-pixel snapshot taken before any change, so edits made during
 * a pass never affect that pass's own measurements. Binarize, Rotate, Crop and Resize return a new
 * page with the source's resolution. RemoveSmallComponents, RemoveLines, FillOutside, Smooth and
 * Stamp paint into the given page through SetPixel. FindContent returns a rectangle clamped inside
 * the page, the shape Crop and FillOutside take.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace ImgEnCom
{
    /// <summary>
    /// 图像增强算法: 扭斜测量与矫正、二值化、去斑点、去线、去小团、切边、平滑、缩放、评估版水印。
    /// </summary>
    internal static class ImageFilter
    {
        #region 二值化

        /// <summary>
        /// Otsu's threshold of a grey histogram: pixels at or below it are dark.
        /// </summary>
        internal static int OtsuThreshold(byte[] gray)
        {
            // One bucket per grey level 0..255; the byte value is the index, so no range check is
            // needed.
            long[] hist = new long[256];
            foreach (byte g in gray)
            {
                hist[g]++;
            }
            long total = gray.Length;
            double sumAll = 0;
            for (int i = 0; i < 256; i++)
            {
                sumAll += i * (double)hist[i];
            }
            double sumB = 0;
            long wB = 0;
            // Starting below any possible score lets the first split with pixels on both sides
            // win.
            double best = -1;
            // Returned unchanged when no split has pixels on both sides. For an empty array or a
            // page of a single grey level, the loop only skips or breaks, so the result is 127.
            int threshold = 127;
            // t = 255 is left out because it would put every pixel in the dark class.
            for (int t = 0; t < 255; t++)
            {
                wB += hist[t];
                if (wB == 0)
                {
                    continue;
                }
                // wF counts the light class, the pixels above t.
                long wF = total - wB;
                if (wF == 0)
                {
                    break;
                }
                sumB += t * (double)hist[t];
                double mB = sumB / wB;
                double mF = (sumAll - sumB) / wF;
                // Between-class variance without the division by total squared, which is the same
                // for every t and so does not change which t wins. Example: half the pixels at 0
                // and half at 255 give the same score for every t from 0 to 254. The strict >
                // below keeps the first, so the threshold is 0.
                double between = (double)wB * wF * (mB - mF) * (mB - mF);
                if (between > best)
                {
                    best = between;
                    threshold = t;
                }
            }
            return threshold;
        }

        /// <summary>
        /// Turns the page into a 1 bit page at its Otsu threshold.
        /// </summary>
        internal static ImagePage Binarize(ImagePage page)
        {
            // The mask decides which pixels count as dark. The result is a plain 0/255 image.
            bool[] dark = page.GetDarkMask();
            // The new page has 1 bit per pixel but keeps the source size and resolution. Pixels is
            // still indexed one byte per pixel below.
            ImagePage result = new ImagePage(page.Width, page.Height, 1, page.DpiX, page.DpiY);
            for (int i = 0; i < dark.Length; i++)
            {
                // Dark becomes 0 (black) and everything else 255 (white).
                result.Pixels[i] = (byte)(dark[i] ? 0 : 255);
            }
            return result;
        }

        #endregion

        #region 扭斜矫正

        /// <summary>
        /// Measures the skew of the text lines in degrees (positive: lines fall to the right, as y
        /// grows downwards) by the projection profile: the angle whose row projection of the dark
        /// pixels is sharpest, searched within ±15 degrees.
        /// </summary>
        internal static double MeasureSkew(ImagePage page)
        {
            bool[] dark = page.GetDarkMask();
            List<int> xs = new List<int>();
            List<int> ys = new List<int>();
            int count = 0;
            for (int i = 0; i < dark.Length; i++)
            {
                if (dark[i])
                {
                    count++;
                }
            }
            // Dark pixels of a mostly dark page (a negative or a blank scan) carry no line
            // structure worth measuring.
            if (count == 0 || count > dark.Length / 2)
            {
                // A skew of 0 means no turn is needed, so callers that rotate by the result leave
                // such pages alone.
                return 0;
            }
            // Thins the sample for large pages. Example: 450,000 dark pixels give step 3, so every
            // third one is kept, 150,000 points. Below 300,000 the step is 1 and all are kept.
            int step = Math.Max(1, count / 150000);
            int n = 0;
            for (int i = 0; i < dark.Length; i++)
            {
                if (dark[i] && (n++ % step) == 0)
                {
                    // Mask index back to column and row.
                    xs.Add(i % page.Width);
                    ys.Add(i / page.Width);
                }
            }
            double bestAngle = 0;
            // Scoring 0 degrees first means a tilt is reported only when it is strictly sharper
            // than level. Ties keep the earlier angle.
            double bestScore = ProjectionScore(xs, ys, page.Width, page.Height, 0);
            // Coarse pass: 0.5 degree steps from -15 to 15.
            for (double a = -15; a <= 15; a += 0.5)
            {
                double score = ProjectionScore(xs, ys, page.Width, page.Height, a);
                if (score > bestScore)
                {
                    bestScore = score;
                    bestAngle = a;
                }
            }
            double coarse = bestAngle;
            // Fine pass: 0.05 degree steps within half a degree of the coarse best. At the ends of
            // the range it can reach about 15.5 degrees.
            for (double a = coarse - 0.5; a <= coarse + 0.5; a += 0.05)
            {
                double score = ProjectionScore(xs, ys, page.Width, page.Height, a);
                if (score > bestScore)
                {
                    bestScore = score;
                    bestAngle = a;
                }
            }
            return bestAngle;
        }

        /// <summary>
        /// Scores how sharply the sampled dark pixels stack into rows when lines tilted by angle
        /// are levelled. ys*cos - xs*sin is the same for every point of a line y = y0 +
        /// x*tan(angle), so aligned text lines fall into few bins.
        /// </summary>
        private static double ProjectionScore(List<int> xs, List<int> ys, int width, int height, double angle)
        {
            double rad = angle * Math.PI / 180.0;
            double sin = Math.Sin(rad);
            double cos = Math.Cos(rad);
            // y*cos - x*sin can go as low as about -width, so adding width + 1 keeps bin indices
            // non-negative. The array length also covers the highest value, about height + width.
            int offset = width + 1;
            long[] bins = new long[height + 2 * offset + 2];
            for (int i = 0; i < xs.Count; i++)
            {
                int bin = (int)Math.Round(ys[i] * cos - xs[i] * sin) + offset;
                if (bin >= 0 && bin < bins.Length)
                {
                    bins[bin]++;
                }
            }
            double score = 0;
            foreach (long b in bins)
            {
                // Sum of squared bin counts rewards concentration. Example: 100 points in one bin
                // score 10,000, while the same points spread one per bin score 100.
                score += (double)b * b;
            }
            return score;
        }

        /// <summary>
        /// Turns the page so that lines with the given skew become level. Uncovered corners get the
        /// background colour. maintainOriginalSize keeps the page size; otherwise the page grows to
        /// hold the whole turned image.
        /// </summary>
        internal static ImagePage Rotate(ImagePage page, double angle, Color background, bool maintainOriginalSize)
        {
            // Works backwards: each destination pixel is mapped into the source, so every output
            // pixel is filled exactly once.
            double rad = angle * Math.PI / 180.0;
            double sin = Math.Sin(rad);
            double cos = Math.Cos(rad);
            int width = page.Width;
            int height = page.Height;
            if (!maintainOriginalSize)
            {
                // Bounding box of the turned page. Example: 1000 x 500 turned by 10 degrees gives
                // ceil(984.8 + 86.8) = 1072 wide and ceil(173.6 + 492.4) = 667 high.
                width = (int)Math.Ceiling(Math.Abs(page.Width * cos) + Math.Abs(page.Height * sin));
                height = (int)Math.Ceiling(Math.Abs(page.Width * sin) + Math.Abs(page.Height * cos));
            }
            ImagePage result = new ImagePage(width, height, page.BitsPerPixel, page.DpiX, page.DpiY);
            int channels = page.Channels;
            byte[] bg = new byte[3];
            if (channels == 3)
            {
                bg[0] = background.R;
                bg[1] = background.G;
                bg[2] = background.B;
            }
            else
            {
                // Grey from the usual 0.299/0.587/0.114 luma weights in integer per-mille. White
                // gives 255.
                int gray = (background.R * 299 + background.G * 587 + background.B * 114) / 1000;
                // A 1 bit page gets pure black or white for the background, split at 128.
                bg[0] = (byte)(page.BitsPerPixel == 1 ? (gray < 128 ? 0 : 255) : gray);
            }
            // Centres at (size - 1) / 2 so the turn is about the middle of the pixel grid, and the
            // source and destination centres line up even when the sizes differ.
            double cxs = (page.Width - 1) / 2.0, cys = (page.Height - 1) / 2.0;
            double cxd = (width - 1) / 2.0, cyd = (height - 1) / 2.0;
            bool nearest = page.BitsPerPixel == 1;
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    double dx = x - cxd, dy = y - cyd;
                    // Turns the offset from the destination centre by the angle and moves it to
                    // the source centre, giving the source point that this output pixel shows.
                    double sx = dx * cos - dy * sin + cxs;
                    double sy = dx * sin + dy * cos + cys;
                    int di = (y * width + x) * channels;
                    // Points more than half a pixel outside the source cover no pixel, so they
                    // take the background.
                    if (sx < -0.5 || sy < -0.5 || sx > page.Width - 0.5 || sy > page.Height - 0.5)
                    {
                        for (int c = 0; c < channels; c++)
                        {
                            result.Pixels[di + c] = bg[c];
                        }
                        continue;
                    }
                    // 1 bit pages use the nearest pixel so the values stay 0 or 255. Mixing
                    // neighbours would produce greys. The index assumes one byte per pixel.
                    if (nearest)
                    {
                        int ix = Math.Min(page.Width - 1, Math.Max(0, (int)Math.Round(sx)));
                        int iy = Math.Min(page.Height - 1, Math.Max(0, (int)Math.Round(sy)));
                        result.Pixels[di] = page.Pixels[iy * page.Width + ix];
                        continue;
                    }
                    // Bilinear sampling. Indices are clamped so the half-pixel rim and the last
                    // row and column reuse edge pixels instead of reading out of range.
                    int x0 = Math.Min(page.Width - 1, Math.Max(0, (int)Math.Floor(sx)));
                    int y0 = Math.Min(page.Height - 1, Math.Max(0, (int)Math.Floor(sy)));
                    int x1 = Math.Min(page.Width - 1, x0 + 1);
                    int y1 = Math.Min(page.Height - 1, y0 + 1);
                    // For sx in [-0.5, 0), x0 is clamped to 0 and sx - x0 is negative, so the
                    // fraction is clamped to [0, 1].
                    double fx = Math.Min(1, Math.Max(0, sx - x0));
                    double fy = Math.Min(1, Math.Max(0, sy - y0));
                    for (int c = 0; c < channels; c++)
                    {
                        double p00 = page.Pixels[(y0 * page.Width + x0) * channels + c];
                        double p10 = page.Pixels[(y0 * page.Width + x1) * channels + c];
                        double p01 = page.Pixels[(y1 * page.Width + x0) * channels + c];
                        double p11 = page.Pixels[(y1 * page.Width + x1) * channels + c];
                        double v = (p00 * (1 - fx) + p10 * fx) * (1 - fy) + (p01 * (1 - fx) + p11 * fx) * fy;
                        result.Pixels[di + c] = (byte)Math.Round(v);
                    }
                }
            }
            return result;
        }

        #endregion

        #region 去斑点、去小团

        /// <summary>
        /// Whitens every 8-connected dark component whose box is at most maxWidth x maxHeight and
        /// that has at most maxPixels pixels.
        /// </summary>
        internal static void RemoveSmallComponents(ImagePage page, int maxWidth, int maxHeight, int maxPixels)
        {
            // Flood-fills each dark component with an explicit stack, so large components cannot
            // overflow the call stack.
            bool[] dark = page.GetDarkMask();
            bool[] seen = new bool[dark.Length];
            int w = page.Width, h = page.Height;
            List<int> component = new List<int>();
            Stack<int> stack = new Stack<int>();
            for (int start = 0; start < dark.Length; start++)
            {
                if (!dark[start] || seen[start])
                {
                    continue;
                }
                component.Clear();
                stack.Push(start);
                // Pixels are marked when pushed, not when popped, so each pixel enters the stack
                // at most once.
                seen[start] = true;
                int minX = w, minY = h, maxX = -1, maxY = -1;
                bool tooBig = false;
                while (stack.Count > 0)
                {
                    int i = stack.Pop();
                    int x = i % w, y = i / w;
                    // After a component proves too big, its pixels are no longer collected. The
                    // fill still runs to the end so the rest of it is marked seen and cannot later
                    // start a smaller-looking component of its own.
                    if (!tooBig)
                    {
                        component.Add(i);
                        minX = Math.Min(minX, x); maxX = Math.Max(maxX, x);
                        minY = Math.Min(minY, y); maxY = Math.Max(maxY, y);
                        // The box and the count only grow, so once tooBig is true it stays true.
                        // Example: with maxWidth 3, a bar reaching 4 columns is kept however few
                        // pixels it has.
                        tooBig = maxX - minX + 1 > maxWidth || maxY - minY + 1 > maxHeight || component.Count > maxPixels;
                    }
                    // Visits the 3 x 3 neighbourhood clipped to the page, which makes diagonal
                    // contact join components. The centre is already seen.
                    for (int ny = Math.Max(0, y - 1); ny <= Math.Min(h - 1, y + 1); ny++)
                    {
                        for (int nx = Math.Max(0, x - 1); nx <= Math.Min(w - 1, x + 1); nx++)
                        {
                            int j = ny * w + nx;
                            if (dark[j] && !seen[j])
                            {
                                seen[j] = true;
                                stack.Push(j);
                            }
                        }
                    }
                }
                if (!tooBig)
                {
                    foreach (int i in component)
                    {
                        // Only components that stayed within every limit are whitened.
                        page.SetPixel(i, Color.White);
                    }
                }
            }
        }

        #endregion

        #region 去线

        /// <summary>
        /// Whitens horizontal (or vertical) dark runs of at least minLength pixels whose thickness
        /// across the run is at most maxThickness, so that strokes crossing a line are kept.
        /// </summary>
        internal static void RemoveLines(ImagePage page, bool horizontal, int minLength, int maxThickness)
        {
            bool[] dark = page.GetDarkMask();
            int w = page.Width, h = page.Height;
            // outer walks rows for horizontal lines and columns for vertical ones. inner walks
            // along each of them.
            int outer = horizontal ? h : w;
            int inner = horizontal ? w : h;
            List<int> toClear = new List<int>();
            for (int o = 0; o < outer; o++)
            {
                int run = 0;
                // The extra step at k == inner counts as light, so a run that reaches the page
                // edge is still checked.
                for (int k = 0; k <= inner; k++)
                {
                    bool isDark = k < inner && dark[horizontal ? o * w + k : k * w + o];
                    if (isDark)
                    {
                        run++;
                        continue;
                    }
                    if (run >= minLength)
                    {
                        // Checks each pixel of a long run for thickness across the run, so only
                        // the thin stretches of it are cleared. Example: with minLength 50 and
                        // maxThickness 3, a 2 pixel rule is whitened, but where a 30 pixel letter
                        // stem crosses it, thickness 30 keeps those pixels.
                        for (int r = k - run; r < k; r++)
                        {
                            int x = horizontal ? r : o;
                            int y = horizontal ? o : r;
                            if (Thickness(dark, w, h, x, y, !horizontal) <= maxThickness)
                            {
                                toClear.Add(y * w + x);
                            }
                        }
                    }
                    run = 0;
                }
            }
            // Clearing waits until every row or column is scanned. The mask is a snapshot either
            // way, so all thickness checks see the original strokes.
            foreach (int i in toClear)
            {
                page.SetPixel(i, Color.White);
            }
        }

        /// <summary>
        /// Length of the unbroken dark run through (x, y) along the chosen axis, counting the pixel
        /// itself, so it is always at least 1.
        /// </summary>
        private static int Thickness(bool[] dark, int w, int h, int x, int y, bool alongX)
        {
            int t = 1;
            if (alongX)
            {
                for (int i = x - 1; i >= 0 && dark[y * w + i]; i--) t++;
                for (int i = x + 1; i < w && dark[y * w + i]; i++) t++;
            }
            else
            {
                for (int i = y - 1; i >= 0 && dark[i * w + x]; i--) t++;
                for (int i = y + 1; i < h && dark[i * w + x]; i++) t++;
            }
            return t;
        }

        #endregion

        #region 切边

        /// <summary>
        /// Finds the rows and columns at the page edges that are mostly of the border colour and
        /// returns the rectangle inside them, grown by padMargin pixels.
        /// </summary>
        internal static Rectangle FindContent(ImagePage page, Color borderColor, int padMargin)
        {
            // Marks pixels within BorderTolerance of the border colour on every channel. A grey
            // pixel is compared through its single value.
            int w = page.Width, h = page.Height;
            bool[] border = new bool[w * h];
            for (int i = 0; i < border.Length; i++)
            {
                int r, g, b;
                if (page.Channels == 3)
                {
                    r = page.Pixels[i * 3]; g = page.Pixels[i * 3 + 1]; b = page.Pixels[i * 3 + 2];
                }
                else
                {
                    r = g = b = page.Pixels[i];
                }
                border[i] = Math.Abs(r - borderColor.R) <= BorderTolerance && Math.Abs(g - borderColor.G) <= BorderTolerance
                    && Math.Abs(b - borderColor.B) <= BorderTolerance;
            }
            // Rows are peeled first from top and bottom. Columns are then measured only over the
            // rows that remain, so a dark margin does not spoil the column shares. The < and >
            // guards always leave at least one row and one column.
            int top = 0, bottom = h - 1, left = 0, right = w - 1;
            while (top < bottom && LineShare(border, w, top, 0, w, true) >= BorderShare) top++;
            while (bottom > top && LineShare(border, w, bottom, 0, w, true) >= BorderShare) bottom--;
            while (left < right && LineShare(border, w, left, top, bottom + 1, false) >= BorderShare) left++;
            while (right > left && LineShare(border, w, right, top, bottom + 1, false) >= BorderShare) right--;
            // Padding is added back and clamped to the page, so the rectangle always lies inside
            // it.
            left = Math.Max(0, left - padMargin);
            top = Math.Max(0, top - padMargin);
            right = Math.Min(w - 1, right + padMargin);
            bottom = Math.Min(h - 1, bottom + padMargin);
            // The edges found are inclusive, hence the + 1.
            return new Rectangle(left, top, right - left + 1, bottom - top + 1);
        }

        /// <summary>
        /// A pixel counts as border when each channel is within 60 of the border colour.
        /// </summary>
        private const int BorderTolerance = 60;
        /// <summary>
        /// A row or column is peeled when at least 60% of it is border. Example: 700 of 1000 pixels
        /// gives 0.7, so it is peeled.
        /// </summary>
        private const double BorderShare = 0.6;

        private static double LineShare(bool[] border, int w, int line, int from, int to, bool isRow)
        {
            int hits = 0;
            for (int k = from; k < to; k++)
            {
                if (border[isRow ? line * w + k : k * w + line])
                {
                    hits++;
                }
            }
            // An empty range scores 0, so it is never peeled.
            return to > from ? (double)hits / (to - from) : 0;
        }

        /// <summary>
        /// Expects rect to lie inside the page. The copy has no bounds clamping of its own.
        /// </summary>
        internal static ImagePage Crop(ImagePage page, Rectangle rect)
        {
            ImagePage result = new ImagePage(rect.Width, rect.Height, page.BitsPerPixel, page.DpiX, page.DpiY);
            int channels = page.Channels;
            for (int y = 0; y < rect.Height; y++)
            {
                // One block copy per row: rect.Width * channels bytes from the row's left edge.
                Buffer.BlockCopy(page.Pixels, ((rect.Top + y) * page.Width + rect.Left) * channels,
                    result.Pixels, y * rect.Width * channels, rect.Width * channels);
            }
            return result;
        }

        /// <summary>
        /// Paints everything outside the rectangle with the colour.
        /// </summary>
        internal static void FillOutside(ImagePage page, Rectangle rect, Color color)
        {
            for (int y = 0; y < page.Height; y++)
            {
                for (int x = 0; x < page.Width; x++)
                {
                    if (!rect.Contains(x, y))
                    {
                        // rect.Contains excludes Right and Bottom, so the rectangle is painted
                        // over exactly as wide and high as its Width and Height.
                        page.SetPixel(y * page.Width + x, color);
                    }
                }
            }
        }

        #endregion

        #region 平滑

        /// <summary>
        /// Closes gaps and holes in the strokes: the dark mask is grown by growSize pixels and
        /// shrunk back; pixels that the closing adds are painted black.
        /// </summary>
        internal static void Smooth(ImagePage page, int growSize)
        {
            // A zero or negative size leaves the page as it is.
            if (growSize <= 0)
            {
                return;
            }
            bool[] dark = page.GetDarkMask();
            // Morphological closing with a (2 * growSize + 1) square window. Dilation bridges gaps
            // and erosion shrinks the outline back, so gaps up to 2 * growSize pixels wide stay
            // filled. Example: at growSize 1, a thin horizontal stroke broken by two light columns
            // is joined.
            bool[] closed = Erode(Dilate(dark, page.Width, page.Height, growSize), page.Width, page.Height, growSize);
            for (int i = 0; i < dark.Length; i++)
            {
                // Only pixels the closing added are painted. Existing dark pixels are never
                // lightened.
                if (closed[i] && !dark[i])
                {
                    page.SetPixel(i, Color.Black);
                }
            }
        }

        /// <summary>
        /// A pixel becomes set when any pixel in the square around it, clipped to the page, is set.
        /// The break and the !hit test stop the search at the first set pixel found.
        /// </summary>
        private static bool[] Dilate(bool[] mask, int w, int h, int r)
        {
            bool[] result = new bool[mask.Length];
            for (int y = 0; y < h; y++)
            {
                for (int x = 0; x < w; x++)
                {
                    bool hit = false;
                    for (int ny = Math.Max(0, y - r); ny <= Math.Min(h - 1, y + r) && !hit; ny++)
                    {
                        for (int nx = Math.Max(0, x - r); nx <= Math.Min(w - 1, x + r); nx++)
                        {
                            if (mask[ny * w + nx])
                            {
                                hit = true;
                                break;
                            }
                        }
                    }
                    result[y * w + x] = hit;
                }
            }
            return result;
        }

        /// <summary>
        /// Erosion is the complement of dilating the complement. Because Dilate clips its window,
        /// pixels beyond the page edge never count as light, so dark areas touching the edge are
        /// not worn away from that side.
        /// </summary>
        private static bool[] Erode(bool[] mask, int w, int h, int r)
        {
            bool[] inverse = new bool[mask.Length];
            for (int i = 0; i < mask.Length; i++)
            {
                inverse[i] = !mask[i];
            }
            bool[] grown = Dilate(inverse, w, h, r);
            for (int i = 0; i < grown.Length; i++)
            {
                grown[i] = !grown[i];
            }
            return grown;
        }

        #endregion

        #region 缩放

        /// <summary>
        /// Nearest-neighbour scaling that samples at pixel centres, with the resolution left
        /// unchanged. Example: halving 1000 columns to 500 takes source columns 1, 3, 5 and so on.
        /// </summary>
        internal static ImagePage Resize(ImagePage page, int width, int height)
        {
            ImagePage result = new ImagePage(width, height, page.BitsPerPixel, page.DpiX, page.DpiY);
            int channels = page.Channels;
            for (int y = 0; y < height; y++)
            {
                int sy = Math.Min(page.Height - 1, (int)((y + 0.5) * page.Height / height));
                for (int x = 0; x < width; x++)
                {
                    int sx = Math.Min(page.Width - 1, (int)((x + 0.5) * page.Width / width));
                    for (int c = 0; c < channels; c++)
                    {
                        result.Pixels[(y * width + x) * channels + c] = page.Pixels[(sy * page.Width + sx) * channels + c];
                    }
                }
            }
            return result;
        }

        #endregion

        #region 评估版水印

        /// <summary>
        /// Writes the text across the middle of the page, turned by 25 degrees: red on colour
        /// pages, black on grey and 1 bit pages.
        /// </summary>
        internal static void Stamp(ImagePage page, string text)
        {
            // The text is drawn black on white on a scratch 24 bit bitmap, and only the pixels it
            // darkens are then painted onto the page.
            using (Bitmap mask = new Bitmap(page.Width, page.Height, System.Drawing.Imaging.PixelFormat.Format24bppRgb))
            {
                using (Graphics g = Graphics.FromImage(mask))
                {
                    g.Clear(Color.White);
                    // Font height in pixels scales with page width. Example: 2000 pixels and 10
                    // characters give 2000 / 12 ≈ 167. The size never drops below 8.
                    float size = Math.Max(8f, page.Width / (float)(text.Length + 2));
                    using (Font font = new Font(FontFamily.GenericSansSerif, size, FontStyle.Italic, GraphicsUnit.Pixel))
                    {
                        // The origin is moved to the page centre and turned by -25 degrees, which
                        // slants the text upwards to the right since y grows downwards. The text
                        // is centred on that origin.
                        g.TranslateTransform(page.Width / 2f, page.Height / 2f);
                        g.RotateTransform(-25);
                        SizeF textSize = g.MeasureString(text, font);
                        g.DrawString(text, font, Brushes.Black, -textSize.Width / 2, -textSize.Height / 2);
                    }
                }
                Color ink = page.Channels == 3 ? Color.Red : Color.Black;
                for (int y = 0; y < page.Height; y++)
                {
                    for (int x = 0; x < page.Width; x++)
                    {
                        // Red below 128 counts as ink, so anti-aliased edge pixels that are at
                        // least half dark are stamped too.
                        if (mask.GetPixel(x, y).R < 128)
                        {
                            page.SetPixel(y * page.Width + x, ink);
                        }
                    }
                }
            }
        }

        #endregion
    }
}
