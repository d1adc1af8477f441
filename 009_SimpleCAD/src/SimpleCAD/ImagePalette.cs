/*
 * Converts an image into an in-memory 8-bit palette BMP. CreateBitmapArray assembles the 14-byte
 * file header, the 40-byte info header, the palette and the pixel rows. The pixel rows come from
 * GetBitmapBytes, which replaces every pixel with the index of the closest palette colour. test
 * inserts an image into a new drawing and swaps its bytes for a gray-palette version. Besides the
 * result of GetBitmapBytes, the build passes only the palette array between methods, so callers
 * supply both the image and the colours.
 */
using System;
using System.Text;
using System.Drawing;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Geometry;

namespace SimpleCAD
{
    public partial class Form1
    {
    /// <summary>
    /// Nested inside Form1 and stateless apart from one static field. Each method works only on its
    /// arguments.
    /// </summary>
    public static class ImagePalette
    {
        internal static int ncolors = 16;

        /// <summary>
        /// Test the convert.
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="ncolors"></param>
        public static void test(vdDocument doc,int ncolors)
        {
            // The count is clamped to 2 to 255, so every palette index fits in the single byte
            // that GetBitmapBytes writes per pixel. The parameter hides the static field with the
            // same name.
            ncolors = Math.Max(ncolors, 2);
            ncolors = Math.Min(ncolors, 255);
            doc.New();
            // CmdImage inserts an image at the origin, and the test stops if it returns false. The
            // new image is then expected at Images[0] in the freshly created document.
            if (!doc.CommandAction.CmdImage("", new gPoint()))
                return;
            // Replaces the inserted image's bytes with the palette BMP built from its own pixels,
            // using a gray palette of the clamped size.
            doc.Images[0].InternalSetBytes(
                new ByteArray(
                ImagePalette.CreateBitmapArray(doc.Images[0].Image.Image, ImagePalette.DefaultGrayPallete(ncolors)))
                );
            // After the swap, rendering quality is set to Best, the view zooms to the extents, and
            // everything is regenerated so the new bytes are drawn.
            doc.RenderingQuality = VectorDraw.Render.vdRender.RenderingQualityMode.Best;
            doc.ZoomExtents();
            doc.CommandAction.RegenAll();
        }

        /// <summary>
        /// Returns a Default256ColorPallete
        /// </summary>
        /// <returns>Array of Color Structure</returns>
        public static Color[] Default256ColorPallete()
        {
            // Entry 0 is never assigned and keeps default(Color), whose ARGB components are all
            // zero. Entries 1 to 255 are fixed RGB values with full alpha.
            Color[] col = new Color[256];
            col[1] = Color.FromArgb(255, 0, 0);
            col[2] = Color.FromArgb(255, 255, 0);
            col[3] = Color.FromArgb(0, 255, 0);
            col[4] = Color.FromArgb(0, 255, 255);
            col[5] = Color.FromArgb(0, 0, 255);
            col[6] = Color.FromArgb(255, 0, 255);
            col[7] = Color.FromArgb(0, 0, 0);
            col[8] = Color.FromArgb(128, 128, 128);
            col[9] = Color.FromArgb(192, 192, 192);
            col[10] = Color.FromArgb(255, 0, 0);
            col[11] = Color.FromArgb(255, 127, 127);
            col[12] = Color.FromArgb(204, 0, 0);
            col[13] = Color.FromArgb(204, 102, 102);
            col[14] = Color.FromArgb(153, 0, 0);
            col[15] = Color.FromArgb(153, 76, 76);
            col[16] = Color.FromArgb(127, 0, 0);
            col[17] = Color.FromArgb(127, 63, 63);
            col[18] = Color.FromArgb(76, 0, 0);
            col[19] = Color.FromArgb(76, 38, 38);
            col[20] = Color.FromArgb(255, 63, 0);
            col[21] = Color.FromArgb(255, 159, 127);
            col[22] = Color.FromArgb(204, 51, 0);
            col[23] = Color.FromArgb(204, 127, 102);
            col[24] = Color.FromArgb(153, 38, 0);
            col[25] = Color.FromArgb(153, 95, 76);
            col[26] = Color.FromArgb(127, 31, 0);
            col[27] = Color.FromArgb(127, 79, 63);
            col[28] = Color.FromArgb(76, 19, 0);
            col[29] = Color.FromArgb(76, 47, 38);
            col[30] = Color.FromArgb(255, 127, 0);
            col[31] = Color.FromArgb(255, 191, 127);
            col[32] = Color.FromArgb(204, 102, 0);
            col[33] = Color.FromArgb(204, 153, 102);
            col[34] = Color.FromArgb(153, 76, 0);
            col[35] = Color.FromArgb(153, 114, 76);
            col[36] = Color.FromArgb(127, 63, 0);
            col[37] = Color.FromArgb(127, 95, 63);
            col[38] = Color.FromArgb(76, 38, 0);
            col[39] = Color.FromArgb(76, 57, 38);
            col[40] = Color.FromArgb(255, 191, 0);
            col[41] = Color.FromArgb(255, 223, 127);
            col[42] = Color.FromArgb(204, 153, 0);
            col[43] = Color.FromArgb(204, 178, 102);
            col[44] = Color.FromArgb(153, 114, 0);
            col[45] = Color.FromArgb(153, 133, 76);
            col[46] = Color.FromArgb(127, 95, 0);
            col[47] = Color.FromArgb(127, 111, 63);
            col[48] = Color.FromArgb(76, 57, 0);
            col[49] = Color.FromArgb(76, 66, 38);
            col[50] = Color.FromArgb(255, 255, 0);
            col[51] = Color.FromArgb(255, 255, 127);
            col[52] = Color.FromArgb(204, 204, 0);
            col[53] = Color.FromArgb(204, 204, 102);
            col[54] = Color.FromArgb(153, 153, 0);
            col[55] = Color.FromArgb(153, 153, 76);
            col[56] = Color.FromArgb(127, 127, 0);
            col[57] = Color.FromArgb(127, 127, 63);
            col[58] = Color.FromArgb(76, 76, 0);
            col[59] = Color.FromArgb(76, 76, 38);
            col[60] = Color.FromArgb(191, 255, 0);
            col[61] = Color.FromArgb(223, 255, 127);
            col[62] = Color.FromArgb(153, 204, 0);
            col[63] = Color.FromArgb(178, 204, 102);
            col[64] = Color.FromArgb(114, 153, 0);
            col[65] = Color.FromArgb(133, 153, 76);
            col[66] = Color.FromArgb(95, 127, 0);
            col[67] = Color.FromArgb(111, 127, 63);
            col[68] = Color.FromArgb(57, 76, 0);
            col[69] = Color.FromArgb(66, 76, 38);
            col[70] = Color.FromArgb(127, 255, 0);
            col[71] = Color.FromArgb(191, 255, 127);
            col[72] = Color.FromArgb(102, 204, 0);
            col[73] = Color.FromArgb(153, 204, 102);
            col[74] = Color.FromArgb(76, 153, 0);
            col[75] = Color.FromArgb(114, 153, 76);
            col[76] = Color.FromArgb(63, 127, 0);
            col[77] = Color.FromArgb(95, 127, 63);
            col[78] = Color.FromArgb(38, 76, 0);
            col[79] = Color.FromArgb(57, 76, 38);
            col[80] = Color.FromArgb(63, 255, 0);
            col[81] = Color.FromArgb(159, 255, 127);
            col[82] = Color.FromArgb(51, 204, 0);
            col[83] = Color.FromArgb(127, 204, 102);
            col[84] = Color.FromArgb(38, 153, 0);
            col[85] = Color.FromArgb(95, 153, 76);
            col[86] = Color.FromArgb(31, 127, 0);
            col[87] = Color.FromArgb(79, 127, 63);
            col[88] = Color.FromArgb(19, 76, 0);
            col[89] = Color.FromArgb(47, 76, 38);
            col[90] = Color.FromArgb(0, 255, 0);
            col[91] = Color.FromArgb(127, 255, 127);
            col[92] = Color.FromArgb(0, 204, 0);
            col[93] = Color.FromArgb(102, 204, 102);
            col[94] = Color.FromArgb(0, 153, 0);
            col[95] = Color.FromArgb(76, 153, 76);
            col[96] = Color.FromArgb(0, 127, 0);
            col[97] = Color.FromArgb(63, 127, 63);
            col[98] = Color.FromArgb(0, 76, 0);
            col[99] = Color.FromArgb(38, 76, 38);
            col[100] = Color.FromArgb(0, 255, 63);
            col[101] = Color.FromArgb(127, 255, 159);
            col[102] = Color.FromArgb(0, 204, 51);
            col[103] = Color.FromArgb(102, 204, 127);
            col[104] = Color.FromArgb(0, 153, 38);
            col[105] = Color.FromArgb(76, 153, 95);
            col[106] = Color.FromArgb(0, 127, 31);
            col[107] = Color.FromArgb(63, 127, 79);
            col[108] = Color.FromArgb(0, 76, 19);
            col[109] = Color.FromArgb(38, 76, 47);
            col[110] = Color.FromArgb(0, 255, 127);
            col[111] = Color.FromArgb(127, 255, 191);
            col[112] = Color.FromArgb(0, 204, 102);
            col[113] = Color.FromArgb(102, 204, 153);
            col[114] = Color.FromArgb(0, 153, 76);
            col[115] = Color.FromArgb(76, 153, 114);
            col[116] = Color.FromArgb(0, 127, 63);
            col[117] = Color.FromArgb(63, 127, 95);
            col[118] = Color.FromArgb(0, 76, 38);
            col[119] = Color.FromArgb(38, 76, 57);
            col[120] = Color.FromArgb(0, 255, 191);
            col[121] = Color.FromArgb(127, 255, 223);
            col[122] = Color.FromArgb(0, 204, 153);
            col[123] = Color.FromArgb(102, 204, 178);
            col[124] = Color.FromArgb(0, 153, 114);
            col[125] = Color.FromArgb(76, 153, 133);
            col[126] = Color.FromArgb(0, 127, 95);
            col[127] = Color.FromArgb(63, 127, 111);
            col[128] = Color.FromArgb(0, 76, 57);
            col[129] = Color.FromArgb(38, 76, 66);
            col[130] = Color.FromArgb(0, 255, 255);
            col[131] = Color.FromArgb(127, 255, 255);
            col[132] = Color.FromArgb(0, 204, 204);
            col[133] = Color.FromArgb(102, 204, 204);
            col[134] = Color.FromArgb(0, 153, 153);
            col[135] = Color.FromArgb(76, 153, 153);
            col[136] = Color.FromArgb(0, 127, 127);
            col[137] = Color.FromArgb(63, 127, 127);
            col[138] = Color.FromArgb(0, 76, 76);
            col[139] = Color.FromArgb(38, 76, 76);
            col[140] = Color.FromArgb(0, 191, 255);
            col[141] = Color.FromArgb(127, 223, 255);
            col[142] = Color.FromArgb(0, 153, 204);
            col[143] = Color.FromArgb(102, 178, 204);
            col[144] = Color.FromArgb(0, 114, 153);
            col[145] = Color.FromArgb(76, 133, 153);
            col[146] = Color.FromArgb(0, 95, 127);
            col[147] = Color.FromArgb(63, 111, 127);
            col[148] = Color.FromArgb(0, 57, 76);
            col[149] = Color.FromArgb(38, 66, 76);
            col[150] = Color.FromArgb(0, 127, 255);
            col[151] = Color.FromArgb(127, 191, 255);
            col[152] = Color.FromArgb(0, 102, 204);
            col[153] = Color.FromArgb(102, 153, 204);
            col[154] = Color.FromArgb(0, 76, 153);
            col[155] = Color.FromArgb(76, 114, 153);
            col[156] = Color.FromArgb(0, 63, 127);
            col[157] = Color.FromArgb(63, 95, 127);
            col[158] = Color.FromArgb(0, 38, 76);
            col[159] = Color.FromArgb(38, 57, 76);
            col[160] = Color.FromArgb(0, 63, 255);
            col[161] = Color.FromArgb(127, 159, 255);
            col[162] = Color.FromArgb(0, 51, 204);
            col[163] = Color.FromArgb(102, 127, 204);
            col[164] = Color.FromArgb(0, 38, 153);
            col[165] = Color.FromArgb(76, 95, 153);
            col[166] = Color.FromArgb(0, 31, 127);
            col[167] = Color.FromArgb(63, 79, 127);
            col[168] = Color.FromArgb(0, 19, 76);
            col[169] = Color.FromArgb(38, 47, 76);
            col[170] = Color.FromArgb(0, 0, 255);
            col[171] = Color.FromArgb(127, 127, 255);
            col[172] = Color.FromArgb(0, 0, 204);
            col[173] = Color.FromArgb(102, 102, 204);
            col[174] = Color.FromArgb(0, 0, 153);
            col[175] = Color.FromArgb(76, 76, 153);
            col[176] = Color.FromArgb(0, 0, 127);
            col[177] = Color.FromArgb(63, 63, 127);
            col[178] = Color.FromArgb(0, 0, 76);
            col[179] = Color.FromArgb(38, 38, 76);
            col[180] = Color.FromArgb(63, 0, 255);
            col[181] = Color.FromArgb(159, 127, 255);
            col[182] = Color.FromArgb(51, 0, 204);
            col[183] = Color.FromArgb(127, 102, 204);
            col[184] = Color.FromArgb(38, 0, 153);
            col[185] = Color.FromArgb(95, 76, 153);
            col[186] = Color.FromArgb(31, 0, 127);
            col[187] = Color.FromArgb(79, 63, 127);
            col[188] = Color.FromArgb(19, 0, 76);
            col[189] = Color.FromArgb(47, 38, 76);
            col[190] = Color.FromArgb(127, 0, 255);
            col[191] = Color.FromArgb(191, 127, 255);
            col[192] = Color.FromArgb(102, 0, 204);
            col[193] = Color.FromArgb(153, 102, 204);
            col[194] = Color.FromArgb(76, 0, 153);
            col[195] = Color.FromArgb(114, 76, 153);
            col[196] = Color.FromArgb(63, 0, 127);
            col[197] = Color.FromArgb(95, 63, 127);
            col[198] = Color.FromArgb(38, 0, 76);
            col[199] = Color.FromArgb(57, 38, 76);
            col[200] = Color.FromArgb(191, 0, 255);
            col[201] = Color.FromArgb(223, 127, 255);
            col[202] = Color.FromArgb(153, 0, 204);
            col[203] = Color.FromArgb(178, 102, 204);
            col[204] = Color.FromArgb(114, 0, 153);
            col[205] = Color.FromArgb(133, 76, 153);
            col[206] = Color.FromArgb(95, 0, 127);
            col[207] = Color.FromArgb(111, 63, 127);
            col[208] = Color.FromArgb(57, 0, 76);
            col[209] = Color.FromArgb(66, 38, 76);
            col[210] = Color.FromArgb(255, 0, 255);
            col[211] = Color.FromArgb(255, 127, 255);
            col[212] = Color.FromArgb(204, 0, 204);
            col[213] = Color.FromArgb(204, 102, 204);
            col[214] = Color.FromArgb(153, 0, 153);
            col[215] = Color.FromArgb(153, 76, 153);
            col[216] = Color.FromArgb(127, 0, 127);
            col[217] = Color.FromArgb(127, 63, 127);
            col[218] = Color.FromArgb(76, 0, 76);
            col[219] = Color.FromArgb(76, 38, 76);
            col[220] = Color.FromArgb(255, 0, 191);
            col[221] = Color.FromArgb(255, 127, 223);
            col[222] = Color.FromArgb(204, 0, 153);
            col[223] = Color.FromArgb(204, 102, 178);
            col[224] = Color.FromArgb(153, 0, 114);
            col[225] = Color.FromArgb(153, 76, 133);
            col[226] = Color.FromArgb(127, 0, 95);
            col[227] = Color.FromArgb(127, 63, 111);
            col[228] = Color.FromArgb(76, 0, 57);
            col[229] = Color.FromArgb(76, 38, 66);
            col[230] = Color.FromArgb(255, 0, 127);
            col[231] = Color.FromArgb(255, 127, 191);
            col[232] = Color.FromArgb(204, 0, 102);
            col[233] = Color.FromArgb(204, 102, 153);
            col[234] = Color.FromArgb(153, 0, 76);
            col[235] = Color.FromArgb(153, 76, 114);
            col[236] = Color.FromArgb(127, 0, 63);
            col[237] = Color.FromArgb(127, 63, 95);
            col[238] = Color.FromArgb(76, 0, 38);
            col[239] = Color.FromArgb(76, 38, 57);
            col[240] = Color.FromArgb(255, 0, 63);
            col[241] = Color.FromArgb(255, 127, 159);
            col[242] = Color.FromArgb(204, 0, 51);
            col[243] = Color.FromArgb(204, 102, 127);
            col[244] = Color.FromArgb(153, 0, 38);
            col[245] = Color.FromArgb(153, 76, 95);
            col[246] = Color.FromArgb(127, 0, 31);
            col[247] = Color.FromArgb(127, 63, 79);
            col[248] = Color.FromArgb(76, 0, 19);
            col[249] = Color.FromArgb(76, 38, 47);
            // Entries 250 to 255 have equal red, green and blue, rising from 51 to 255.
            col[250] = Color.FromArgb(51, 51, 51);
            col[251] = Color.FromArgb(91, 91, 91);
            col[252] = Color.FromArgb(132, 132, 132);
            col[253] = Color.FromArgb(173, 173, 173);
            col[254] = Color.FromArgb(214, 214, 214);
            col[255] = Color.FromArgb(255, 255, 255);
            return col;
        }

        /// <summary>
        /// Returns gray pallette.
        /// </summary>
        /// <param name="ncolors">num of colors</param>
        /// <returns></returns>
        public static Color[] DefaultGrayPallete(int ncolors)
        {
            // Gives evenly spaced grays starting at black. step is 256 / ncolors, so for 4 colours
            // the levels are 0, 64, 128 and 192. The top entry is always below 256, so the byte
            // casts never wrap.
            Color[] col = new Color[ncolors];

            double step = (double)256.0 / col.Length;
            for (int i = 0; i < col.Length; i++)
            {
                col[i] = Color.FromArgb((byte)(i * step), (byte)(i * step), (byte)(i * step));
            }
            return col;
        }

        //Convert pallete to byte array.
        private static byte[] PalleteToByteArray(Color[] pallete)
        {
            // Each colour takes 4 bytes in blue, green, red, alpha order. For n colours the result
            // is n × 4 bytes, the same size CreateBitmapArray reserves for the palette.
            byte[] palletebytes = new byte[pallete.Length * 4];
            for (int i = 0; i < pallete.Length; i++)
            {
                palletebytes[i * 4] = pallete[i].B;
                palletebytes[i * 4 + 1] = pallete[i].G;
                palletebytes[i * 4 + 2] = pallete[i].R;
                palletebytes[i * 4 + 3] = pallete[i].A;

            }
            return palletebytes;
        }
        
        /// <summary>
        /// Create a palleted bmp from an image.
        /// </summary>
        /// <param name="Image"></param>
        /// <param name="pallete"></param>
        /// <returns>Byte array that holds the palleted bmp file.</returns>
        public static byte[] CreateBitmapArray(Image Image, Color[] pallete)
        {
            // Builds the complete BMP file in one array: 14-byte file header, 40-byte info header,
            // palette, then pixels. Any exception, including an image that is not a Bitmap at the
            // casts below, returns a one-byte array instead.
            byte[] header1;
            byte[] header2;
            byte[] data;
            byte[] palletebytes;
            byte[] result;

            try
            {
                header1 = new byte[14];
                header2 = new byte[40];
                data = null;

                // Pixel data is built first because its length, padding included, goes into both
                // headers.
                data = GetBitmapBytes(Image, pallete);

                //Our BMP File Format.
                Copy_to_Index(header1, new byte[] { 0x42,0x4D }, 0);    //BM   11 BitMapped   
                // Total file size is 14 + 40 + 4 × palette entries + data. For a 16-colour palette
                // and a 10 × 3 image whose rows pad to 12 bytes, that is 54 + 64 + 36 = 154.
                Copy_to_Index(header1, BitConverter.GetBytes(header1.Length + header2.Length + pallete.Length * 4 + data.Length), 2);// Size of file all together now :)
                // Fills the 4-byte reserved field at offsets 6 to 9 with fixed bytes.
                Copy_to_Index(header1, new byte[] { 0x4D, 0x43, 0x41, 0x54 }, 6);   // unused
                // The pixel data starts right after the palette. For 16 colours that offset is 54
                // + 64 = 118.
                Copy_to_Index(header1, BitConverter.GetBytes(header1.Length + header2.Length + pallete.Length * 4), 10);     // offset to bitmap bytes           
                //
                Copy_to_Index(header2, BitConverter.GetBytes(header2.Length), 0); // size 40 bytes
                // Width and height are stored as positive values, which means the rows are stored
                // bottom-up. GetBitmapBytes writes them in that order.
                Copy_to_Index(header2, BitConverter.GetBytes(((Bitmap)Image).Width), 4);  // width
                Copy_to_Index(header2, BitConverter.GetBytes(((Bitmap)Image).Height), 8);  // height
                // Planes and bit count are 2-byte fields, so only their low bytes are set, to 1
                // and 8. The high bytes stay zero from the new array.
                header2[12] = (byte)(0x01);     // 1 plane
                header2[14] = (byte)(0x08);// 8 bit palletted
                // A compression value of 0 means the rows are stored uncompressed, as
                // GetBitmapBytes writes them.
                Copy_to_Index(header2, BitConverter.GetBytes((int)0), 16);   // no Compression
                // The stored image size is the padded byte count. For the 10 × 3 example that is
                // 36, not 30.
                Copy_to_Index(header2, BitConverter.GetBytes(data.Length), 20);   // data size
                //
                Copy_to_Index(header2, BitConverter.GetBytes(1000), 24);  // 1000 PPMeter
                // Horizontal and vertical resolution are both set to 1000 pixels per metre.
                Copy_to_Index(header2, BitConverter.GetBytes(1000), 28);  // 1000 PPMeter
                // The colours-used field is the palette length, which the reader uses to find the
                // palette size. The important-colours field after it is 0.
                Copy_to_Index(header2, BitConverter.GetBytes((int)pallete.Length), 32);
                Copy_to_Index(header2, BitConverter.GetBytes((int)0), 36);
                // Now write it..
                result = new byte[header1.Length + header2.Length + pallete.Length * 4 + data.Length];
                // The parts are copied in file order at offsets 0, 14, 54 and 54 + 4n. These
                // offsets match the sizes written into the headers.
                Copy_to_Index(result, header1, 0);
                Copy_to_Index(result, header2, header1.Length);
                // The palette bytes are made here, but their space was already counted as
                // pallete.Length × 4 in both header fields above.
                palletebytes = PalleteToByteArray(pallete);
                Copy_to_Index(result, palletebytes, header1.Length + header2.Length);
                Copy_to_Index(result, data, header1.Length + header2.Length + pallete.Length * 4);

                return result;
            }
            catch
            {

                // A single byte cannot be a valid BMP, so callers can tell failure from success by
                // the array length.
                return new byte[1];
            }
        }

        #region
        //Gets the color for the passed bitmap index.
        private static int GetNearestPaletteIndex(Color[] Pallete, Color col)
        {
            // Linear search that returns the index of the palette entry with the smallest
            // vdRender.ColorDistance to col.
            int i = 0;
            Double nearest = 0;
            Double diff = 0;
            int index = 0;

            for (i = 0; i < Pallete.Length; i++)
            {
                diff = VectorDraw.Render.vdRender.ColorDistance(Pallete[i], col);
                // The first entry always sets the starting best, and only a strictly smaller
                // distance replaces it. On a tie, the lower index wins.
                if (i == 0 || diff < nearest)
                {
                    index = i; nearest = diff;
                }
            }
            return index;
        }

        //Copy one array to the other at specified index.
        private static bool Copy_to_Index(byte[] destination, byte[] source, int index)
        {
            // Writes source into destination starting at index. If the source runs past the end of
            // the destination, the bytes that fit stay written and false is returned.
            try
            {
                for (int i = 0; i < source.Length; i++)
                {
                    destination[i + index] = source[i];
                }
                return true;
            }
            catch
            {
                return false;
            }

        }

        //Gets an array of bytes containing bitmap data.
        private static byte[] GetBitmapBytes(Image Source, Color[] pallete)
        {
            // Works on a new Bitmap made from the source, which is read pixel by pixel and
            // disposed at the end.
            Bitmap bp = new Bitmap(Source);
            // BMP rows must be a multiple of 4 bytes long. For example, a width of 10 gives 10 % 4
            // = 2 and 2 padding bytes, so each row is 12 bytes. A width of 8 gives none.
            int PaddleSize = (bp.Width % 4) != 0 ? 4 - (bp.Width % 4) : 0;
            // Total size is height × (width + padding). A 10 × 3 image needs 30 + 6 = 36 bytes.
            byte[] byts = new byte[(bp.Width * bp.Height) + PaddleSize * bp.Height];
            for (int y = 0; y < bp.Height; y++)
            {
                for (int x = 0; x < bp.Width; x++)
                {
                    Color cl = bp.GetPixel(x, y);
                    int palleteindex = GetNearestPaletteIndex(pallete, cl);
                    // Image row y is stored in BMP row Height − 1 − y, so the top image row ends
                    // up last. With height 3 and padded width 12, y = 0 starts at byte 24.
                    byts[((bp.Height - 1 - y) * bp.Width) + ((bp.Height - 1 - y) * PaddleSize) + x] = (byte)palleteindex;
                }
                for (int i = 0; i < PaddleSize; i++)
                {

                    // The padding starts right after the row's pixels: (Height − y) × Width +
                    // (Height − 1 − y) × PaddleSize equals the row start plus Width. With width
                    // 10, height 3 and y = 0, that is bytes 34 and 35, the end of the 24-to-35
                    // row. The array starts zeroed, so this write does not change any value.
                    byts[((bp.Height - 0 - y) * bp.Width) + ((bp.Height - 1 - y) * PaddleSize) + i] = (byte)0x00;
                }
            }
            bp.Dispose();
            return byts;
        }
        #endregion

    }
    }
}
