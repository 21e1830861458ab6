/*
 * Stores an RGBA color as four doubles meant for the 0–1 range, and the R, G, B and A properties
 * give 0–255 integer views by scaling on every get and set. Colors come from constructors taking
 * 0–255 integers, a single gray shade, doubles in either range, or a string split on the letters
 * A, R, G and B; FromHTMLCode reads an eight-digit hex code with alpha first. Equals and both
 * operators compare all four channels through GeomUtils.DoubleEquals, while GetHashCode combines
 * the exact doubles. UniqueColors builds a palette by darkening a fixed run of twenty named colors
 * pass by pass and inverting alternate blocks of twenty.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml.Serialization;

namespace DravoVia.Geometry
{
    [Serializable]
    public struct XcColor
    {
        /// <summary>
        /// Every named color below except Transparent uses the three-integer constructor, so alpha
        /// is 1 (opaque) and each 0–255 channel is divided by 255 into the stored doubles; several
        /// names share identical channels (Aqua and Cyan, Fuchsia and Magenta, each Gray/Grey pair)
        /// and therefore compare equal.
        /// </summary>
        public static readonly XcColor AliceBlue = new XcColor(240, 248, 255);
        public static readonly XcColor AntiqueWhite = new XcColor(250, 235, 215);
        public static readonly XcColor Aqua = new XcColor(0x0, 255, 255);
        public static readonly XcColor Aquamarine = new XcColor(127, 255, 212);
        public static readonly XcColor Azure = new XcColor(240, 255, 255);
        public static readonly XcColor Beige = new XcColor(245, 245, 220);
        public static readonly XcColor Bisque = new XcColor(255, 228, 196);
        public static readonly XcColor Black = new XcColor(0x0, 0x0, 0x0);
        public static readonly XcColor BlanchedAlmond = new XcColor(255, 235, 205);
        public static readonly XcColor Blue = new XcColor(0x0, 0x0, 255);
        public static readonly XcColor BlueViolet = new XcColor(138, 43, 226);
        public static readonly XcColor Brown = new XcColor(165, 42, 42);
        public static readonly XcColor BurlyWood = new XcColor(222, 184, 135);
        public static readonly XcColor CadetBlue = new XcColor(95, 158, 160);
        public static readonly XcColor Chartreuse = new XcColor(127, 255, 0);
        public static readonly XcColor Chocolate = new XcColor(210, 105, 30);
        public static readonly XcColor Coral = new XcColor(255, 127, 80);
        public static readonly XcColor CornflowerBlue = new XcColor(100, 149, 237);
        public static readonly XcColor Cornsilk = new XcColor(255, 248, 220);
        public static readonly XcColor Crimson = new XcColor(220, 20, 60);
        public static readonly XcColor Cyan = new XcColor(0x0, 255, 255);
        public static readonly XcColor DarkBlue = new XcColor(0x0, 0x0, 139);
        public static readonly XcColor DarkCyan = new XcColor(0x0, 139, 139);
        public static readonly XcColor DarkGoldenRod = new XcColor(184, 134, 11);
        public static readonly XcColor DarkGray = new XcColor(169, 169, 169);
        public static readonly XcColor DarkGrey = new XcColor(169, 169, 169);
        public static readonly XcColor DarkGreen = new XcColor(0x0, 100, 0);
        public static readonly XcColor DarkKhaki = new XcColor(189, 183, 107);
        public static readonly XcColor DarkMagenta = new XcColor(139, 0x0, 139);
        public static readonly XcColor DarkOliveGreen = new XcColor(85, 107, 47);
        public static readonly XcColor DarkOrange = new XcColor(255, 140, 0x0);
        public static readonly XcColor DarkOrchid = new XcColor(153, 50, 204);
        public static readonly XcColor DarkRed = new XcColor(139, 0x0, 0x0);
        public static readonly XcColor DarkSalmon = new XcColor(233, 150, 122);
        public static readonly XcColor DarkSeaGreen = new XcColor(143, 188, 143);
        public static readonly XcColor DarkSlateBlue = new XcColor(72, 61, 139);
        public static readonly XcColor DarkSlateGray = new XcColor(47, 79, 79);
        public static readonly XcColor DarkSlateGrey = new XcColor(47, 79, 79);
        public static readonly XcColor DarkTurquoise = new XcColor(0x0, 206, 209);
        public static readonly XcColor DarkViolet = new XcColor(148, 0x0, 211);
        public static readonly XcColor DeepPink = new XcColor(255, 20, 147);
        public static readonly XcColor DeepSkyBlue = new XcColor(0x0, 191, 255);
        public static readonly XcColor DimGray = new XcColor(105, 105, 105);
        public static readonly XcColor DimGrey = new XcColor(105, 105, 105);
        public static readonly XcColor DodgerBlue = new XcColor(0x1E, 144, 255);
        public static readonly XcColor FireBrick = new XcColor(178, 34, 34);
        public static readonly XcColor FloralWhite = new XcColor(255, 250, 240);
        public static readonly XcColor ForestGreen = new XcColor(34, 139, 34);
        public static readonly XcColor Fuchsia = new XcColor(255, 0x0, 255);
        public static readonly XcColor Gainsboro = new XcColor(220, 220, 220);
        public static readonly XcColor GhostWhite = new XcColor(248, 248, 255);
        public static readonly XcColor Gold = new XcColor(255, 215, 0x0);
        public static readonly XcColor GoldenRod = new XcColor(218, 165, 32);
        public static readonly XcColor Grey = new XcColor(128, 128, 128);
        public static readonly XcColor Gray = new XcColor(128, 128, 128);
        public static readonly XcColor Green = new XcColor(0x0, 128, 0x0);
        public static readonly XcColor GreenYellow = new XcColor(173, 255, 47);
        public static readonly XcColor HoneyDew = new XcColor(240, 255, 240);
        public static readonly XcColor HotPink = new XcColor(255, 105, 180);
        public static readonly XcColor IndianRed = new XcColor(205, 92, 92);
        public static readonly XcColor Indigo = new XcColor(75, 0x0, 130);
        public static readonly XcColor Ivory = new XcColor(255, 255, 240);
        public static readonly XcColor Khaki = new XcColor(240, 230, 140);
        public static readonly XcColor Lavendery = new XcColor(230, 230, 250);
        public static readonly XcColor LavenderBlush = new XcColor(255, 240, 245);
        public static readonly XcColor LawnGreen = new XcColor(124, 252, 0x0);
        public static readonly XcColor LemonChiffon = new XcColor(255, 250, 205);
        public static readonly XcColor LightBlue = new XcColor(173, 216, 230);
        public static readonly XcColor LightCoral = new XcColor(240, 128, 128);
        public static readonly XcColor LightCyan = new XcColor(224, 255, 255);
        public static readonly XcColor LightGoldenRodYellow = new XcColor(250, 250, 210);
        public static readonly XcColor LightGray = new XcColor(211, 211, 211);
        public static readonly XcColor LightGrey = new XcColor(211, 211, 211);
        public static readonly XcColor LightGreen = new XcColor(144, 238, 144);
        public static readonly XcColor LightPink = new XcColor(255, 182, 193);
        public static readonly XcColor LightSalmon = new XcColor(255, 160, 122);
        public static readonly XcColor LightSeaGreen = new XcColor(32, 178, 170);
        public static readonly XcColor LightSkyBlue = new XcColor(135, 206, 250);
        public static readonly XcColor LightSlateGray = new XcColor(119, 136, 153);
        public static readonly XcColor LightSlateGrey = new XcColor(119, 136, 153);
        public static readonly XcColor LightSteelBlue = new XcColor(176, 196, 222);
        public static readonly XcColor LightYellow = new XcColor(255, 255, 224);
        public static readonly XcColor Lime = new XcColor(0x0, 255, 0x0);
        public static readonly XcColor LimeGreen = new XcColor(50, 205, 50);
        public static readonly XcColor Linen = new XcColor(250, 240, 230);
        public static readonly XcColor Magenta = new XcColor(255, 0x0, 255);
        public static readonly XcColor Maroon = new XcColor(128, 0x0, 0x0);
        public static readonly XcColor MediumAquaMarine = new XcColor(102, 205, 170);
        public static readonly XcColor MediumBlue = new XcColor(0x0, 0x0, 205);
        public static readonly XcColor MediumOrchid = new XcColor(186, 85, 211);
        public static readonly XcColor MediumPurple = new XcColor(147, 112, 219);
        public static readonly XcColor MediumSeaGreen = new XcColor(60, 179, 113);
        public static readonly XcColor MediumSlateBlue = new XcColor(123, 104, 238);
        public static readonly XcColor MediumSpringGreen = new XcColor(0x0, 250, 154);
        public static readonly XcColor MediumTurquoise = new XcColor(72, 209, 204);
        public static readonly XcColor MediumVioletRed = new XcColor(199, 21, 133);
        public static readonly XcColor MidnightBlue = new XcColor(25, 25, 112);
        public static readonly XcColor MintCream = new XcColor(245, 255, 250);
        public static readonly XcColor MistyRose = new XcColor(255, 228, 225);
        public static readonly XcColor Moccasin = new XcColor(255, 228, 181);
        public static readonly XcColor NavajoWhite = new XcColor(255, 222, 173);
        public static readonly XcColor Navy = new XcColor(0x0, 0x0, 128);
        public static readonly XcColor OldLace = new XcColor(253, 245, 230);
        public static readonly XcColor Olive = new XcColor(128, 128, 0x0);
        public static readonly XcColor OliveDrab = new XcColor(107, 142, 35);
        public static readonly XcColor Orange = new XcColor(255, 165, 0x0);
        public static readonly XcColor OrangeRed = new XcColor(255, 69, 0x0);
        public static readonly XcColor Orchid = new XcColor(218, 112, 214);
        public static readonly XcColor PaleGoldenRod = new XcColor(238, 232, 170);
        public static readonly XcColor PaleGreen = new XcColor(152, 251, 152);
        public static readonly XcColor PaleTurquoise = new XcColor(175, 238, 238);
        public static readonly XcColor PaleVioletRed = new XcColor(219, 112, 147);
        public static readonly XcColor PapayaWhip = new XcColor(255, 239, 213);
        public static readonly XcColor PeachPuff = new XcColor(255, 218, 185);
        public static readonly XcColor Peru = new XcColor(205, 133, 63);
        public static readonly XcColor Pink = new XcColor(255, 192, 203);
        public static readonly XcColor Plum = new XcColor(221, 160, 221);
        public static readonly XcColor PowderBlue = new XcColor(176, 224, 230);
        public static readonly XcColor Purple = new XcColor(128, 0x0, 128);
        public static readonly XcColor RebeccaPurple = new XcColor(102, 51, 153);
        public static readonly XcColor Red = new XcColor(255, 0x0, 0x0);
        public static readonly XcColor RosyBrown = new XcColor(188, 143, 143);
        public static readonly XcColor RoyalBlue = new XcColor(65, 105, 225);
        public static readonly XcColor SaddleBrown = new XcColor(139, 69, 19);
        public static readonly XcColor Salmon = new XcColor(250, 128, 114);
        public static readonly XcColor SandyBrown = new XcColor(244, 164, 96);
        public static readonly XcColor SeaGreen = new XcColor(46, 139, 87);
        public static readonly XcColor SeaShell = new XcColor(255, 245, 238);
        public static readonly XcColor Sienna = new XcColor(160, 82, 45);
        public static readonly XcColor Silver = new XcColor(192, 192, 192);
        public static readonly XcColor SkyBlue = new XcColor(135, 206, 235);
        public static readonly XcColor SlateBlue = new XcColor(106, 90, 205);
        public static readonly XcColor SlateGray = new XcColor(112, 128, 144);
        public static readonly XcColor SlateGrey = new XcColor(112, 128, 144);
        public static readonly XcColor Snow = new XcColor(255, 250, 250);
        public static readonly XcColor SpringGreen = new XcColor(0x0, 255, 127);
        public static readonly XcColor SteelBlue = new XcColor(70, 130, 180);
        public static readonly XcColor Tan = new XcColor(210, 180, 140);
        public static readonly XcColor Teal = new XcColor(0x0, 128, 128);
        public static readonly XcColor Thistle = new XcColor(216, 191, 216);
        public static readonly XcColor Tomato = new XcColor(255, 99, 71);
        /// <summary>
        /// Uses the four-integer constructor, whose first argument is alpha, so all four doubles
        /// are 0; FromHTMLCode returns this value for a null or empty code.
        /// </summary>
        public static readonly XcColor Transparent = new XcColor(0x0, 0x0, 0x0, 0x0);
        public static readonly XcColor Turquoise = new XcColor(64, 224, 208);
        public static readonly XcColor Violet = new XcColor(238, 130, 238);
        public static readonly XcColor Wheat = new XcColor(245, 222, 179);
        public static readonly XcColor White = new XcColor(255, 255, 255);
        public static readonly XcColor WhiteSmoke = new XcColor(245, 245, 245);
        public static readonly XcColor Yellow = new XcColor(255, 255, 0x0);
        public static readonly XcColor YellowGreen = new XcColor(154, 205, 50);

        /// <summary>
        /// The four double fields carry XmlIgnore, so XML serialization writes the integer
        /// properties R, G, B and A instead, and reading goes back through their setters; a stored
        /// channel of 0.5 is written as 127 and read back as 127/255, about 0.498.
        /// </summary>
        [XmlIgnore]
        public double DR;
        [XmlIgnore]
        public double DG;
        [XmlIgnore]
        public double DB;
        [XmlIgnore]
        public double DA; // transparency -> 0 = invisible, 1 = visible

        /// <summary>
        /// Integer view of DR: the getter multiplies by 255 and truncates toward zero rather than
        /// rounding (0.5 gives 127), and the setter divides by 255 without clamping, so 300 stores
        /// about 1.18 and -51 stores -0.2; G, B and A below follow the same scheme.
        /// </summary>
        public int R
        {
            get
            {
                return (int)(DR * 255);
            }
            set
            {
                DR = value / 255.0;
            }
        }

        public int G
        {
            get
            {
                return (int)(DG * 255);
            }
            set
            {
                DG = value / 255.0;
            }
        }

        public int B
        {
            get
            {
                return (int)(DB * 255);
            }
            set
            {
                DB = value / 255.0;
            }
        }

        public int A
        {
            get
            {
                return (int)(DA * 255);
            }
            set
            {
                DA = value / 255.0;
            }
        }

        /// <summary>
        /// Opaque color from 0–255 channels; alpha is fixed at 1.0 whatever the inputs are.
        /// </summary>
        public XcColor(int r, int g, int b)
        {
            DA = 1.0;
            DR = r / 255.0;
            DG = g / 255.0;
            DB = b / 255.0;
        }

        /// <summary>
        /// Alpha comes first, the same order CommaJoinValues writes and FromHTMLCode reads, so new
        /// XcColor(128, 255, 0, 0) is half-transparent red.
        /// </summary>
        public XcColor(int a, int r, int g, int b)
        {
            DA = a / 255.0;
            DR = r / 255.0;
            DG = g / 255.0;
            DB = b / 255.0;
        }

        /// <summary>
        /// Splits on the capital letters A, R, G and B, discards piece 0 (the text before the first
        /// letter) and reads pieces 1 to 4 by position as red, green, blue and alpha, each stripped
        /// of commas and divided by 255. Fewer than five pieces throws IndexOutOfRangeException, a
        /// piece that is not a number throws FormatException, and parsing follows the current
        /// culture.
        /// </summary>
        public XcColor(string argb)
        {
            char[] split = new[] { 'A', 'R', 'G', 'B' };
            string[] strs = argb.Split(split);
            DR = double.Parse(strs[1].Replace(",", "")) / 255.0;
            DG = double.Parse(strs[2].Replace(",", "")) / 255.0;
            DB = double.Parse(strs[3].Replace(",", "")) / 255.0;
            DA = double.Parse(strs[4].Replace(",", "")) / 255.0;
        }

        /// <summary>
        /// Creates a new instance of XcColor to represent a shade, and not an rgb value compoent
        /// </summary>
        /// <param name="rgb">Shade </param>
        public XcColor(double rgb)
        {
            // The shade is stored unscaled in all three channels, so it is expected in 0–1: 0.5
            // gives mid gray, while 128 would store 128 in each channel and R would report 32640.
            DA = 1.0;
            DR = rgb;
            DG = rgb;
            DB = rgb;
        }

        /// <summary>
        /// Creates a new instance of XcColor using double values
        /// </summary>
        /// 
        /// <param name="r">Red</param>
        /// <param name="g">Green</param>
        /// <param name="b">Blue</param>
        /// <param name="a">Alpha</param>

        public XcColor(double a, double r, double g, double b)
        {
            // Only alpha decides the range: if it exceeds 1, all four values are divided by 255,
            // otherwise all are stored as given. So (255, 128, 0, 0) yields red of about 0.502,
            // but (1, 128, 0, 0) keeps red at 128; a 0–255 color whose alpha is 0 or 1 is
            // therefore not rescaled.
            if (a > 1)
            {
                // values were passed in the 0-255 range, so scale them
                DA = a / 255;
                DR = r / 255;
                DG = g / 255;
                DB = b / 255;
            }
            else
            {
                DA = a;
                DR = r;
                DG = g;
                DB = b;
            }
        }

        /// <summary>
        /// Boxed values are unboxed and passed to the typed Equals; any other type, or null,
        /// returns false.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is XcColor)
            {
                XcColor other = (XcColor)obj;
                return Equals(other);
            }
            return false;
        }

        public bool Equals(XcColor other)
        {
            // Each channel is compared through GeomUtils.DoubleEquals rather than exact equality,
            // the same test both operators below apply.
            if (GeomUtils.DoubleEquals(DA, other.DA) &&
                GeomUtils.DoubleEquals(DR, other.DR) &&
                GeomUtils.DoubleEquals(DG, other.DG) &&
                GeomUtils.DoubleEquals(DB, other.DB))
                return true;
            else
                return false;
        }

        public override int GetHashCode()
        {
            // unchecked lets the multiply-by-397 and XOR chain wrap around instead of throwing
            // when the project compiles with overflow checking; the exact double values are hashed
            // in R, G, B, A order.
            unchecked
            {
                var hashCode = DR.GetHashCode();
                hashCode = (hashCode * 397) ^ DG.GetHashCode();
                hashCode = (hashCode * 397) ^ DB.GetHashCode();
                hashCode = (hashCode * 397) ^ DA.GetHashCode();
                return hashCode;
            }
        }

        public override string ToString()
        {
            // Prints the truncated integer views, zero-padded to three digits, in R, G, B, A
            // order: Red prints as R:255 G:000 B:000 A:255.
            return $"R:{R.ToString("000")} G:{G.ToString("000")} B:{B.ToString("000")} A:{A.ToString("000")}";
        }

        public XcVector3 ToVector()
        {
            // Alpha is dropped, and the channels stay on the 0–1 scale, narrowed from double to
            // float.
            return new XcVector3((float)DR, (float)DG, (float)DB);
        }

        public static string CommaJoinValues(XcColor color)
        {
            // Integers in alpha-first order separated by a comma and a space, matching the
            // four-integer constructor's argument order; Red gives 255, 255, 0, 0.
            return $"{color.A}, {color.R}, {color.G}, {color.B}";
        }

        public XcColor Clone()
        {
            // Copies through the double constructor, so the copy is exact while DA is at most 1;
            // if DA has been set above 1 (A over 255), every channel of the copy is divided by
            // 255.
            return new XcColor(DA, DR, DG, DB);
        }

        /// <summary>
        /// Both operators repeat the DoubleEquals test used by Equals, so ==, != and Equals always
        /// agree on the same pair.
        /// </summary>
        public static bool operator !=(XcColor a, XcColor b)
        {
            if (GeomUtils.DoubleEquals(a.DA, b.DA) &&
                GeomUtils.DoubleEquals(a.DR, b.DR) &&
                GeomUtils.DoubleEquals(a.DG, b.DG) &&
                GeomUtils.DoubleEquals(a.DB, b.DB))
                return false;
            else
                return true;
        }

        public static bool operator ==(XcColor a, XcColor b)
        {
            if (GeomUtils.DoubleEquals(a.DA, b.DA) &&
                GeomUtils.DoubleEquals(a.DR, b.DR) &&
                GeomUtils.DoubleEquals(a.DG, b.DG) &&
                GeomUtils.DoubleEquals(a.DB, b.DB))
                return true;
            else
                return false;
        }

        /// <summary>Gets unique XcColors</summary>
        /// <returns>List of consecutive unique, but hard-coded, XcColors</returns>
        public static List<XcColor> UniqueColors(int iterations)
        {
            // Zero or negative counts return the empty list before the step division below is
            // reached.
            var myColorList = new List<XcColor>();

            if (iterations <= 0)
                return myColorList;

            // Amount subtracted from every channel after each full pass of twenty colors, sized so
            // that about iterations/20 passes add up to roughly 255: 100 iterations gives
            // floor(5100/100) = 51, 40 gives floor(127.5) = 127, and more than 5100 gives 0, so
            // later passes repeat the first twenty colors.
            var amountToDecreaseEach = (int)Math.Floor((255.0f * 20) / iterations);

            int currentValue = 0;

            // Each pass appends up to twenty base colors with the current step taken off each
            // channel; the check after every Add stops the list at exactly iterations entries,
            // even partway through a pass.
            while (myColorList.Count < iterations)
            {
                XcColor c;

                c = Yellow;
                // Rebuilt through the three-integer constructor, so alpha is reset to 1 and
                // nothing is clamped: once currentValue exceeds a channel that channel goes
                // negative, for example Yellow's blue is passed as 0 - 51 = -51 on the second pass
                // of a 100-color run.
                c = new XcColor(c.R - currentValue, c.G - currentValue, c.B - currentValue);
                myColorList.Add(c);
                if (myColorList.Count >= iterations)
                    break;

                c = Purple;
                c = new XcColor(c.R - currentValue, c.G - currentValue, c.B - currentValue);
                myColorList.Add(c);
                if (myColorList.Count >= iterations)
                    break;

                c = Orange;
                c = new XcColor(c.R - currentValue, c.G - currentValue, c.B - currentValue);
                myColorList.Add(c);
                if (myColorList.Count >= iterations)
                    break;

                c = LightBlue;
                c = new XcColor(c.R - currentValue, c.G - currentValue, c.B - currentValue);
                myColorList.Add(c);
                if (myColorList.Count >= iterations)
                    break;

                c = Red;
                c = new XcColor(c.R - currentValue, c.G - currentValue, c.B - currentValue);
                myColorList.Add(c);
                if (myColorList.Count >= iterations)
                    break;

                c = DarkKhaki;
                c = new XcColor(c.R - currentValue, c.G - currentValue, c.B - currentValue);
                myColorList.Add(c);
                if (myColorList.Count >= iterations)
                    break;

                c = Gray;
                c = new XcColor(c.R - currentValue, c.G - currentValue, c.B - currentValue);
                myColorList.Add(c);
                if (myColorList.Count >= iterations)
                    break;

                c = Green;
                c = new XcColor(c.R - currentValue, c.G - currentValue, c.B - currentValue);
                myColorList.Add(c);
                if (myColorList.Count >= iterations)
                    break;

                c = Plum;
                c = new XcColor(c.R - currentValue, c.G - currentValue, c.B - currentValue);
                myColorList.Add(c);
                if (myColorList.Count >= iterations)
                    break;

                c = Blue;
                c = new XcColor(c.R - currentValue, c.G - currentValue, c.B - currentValue);
                myColorList.Add(c);
                if (myColorList.Count >= iterations)
                    break;

                c = Salmon;
                c = new XcColor(c.R - currentValue, c.G - currentValue, c.B - currentValue);
                myColorList.Add(c);
                if (myColorList.Count >= iterations)
                    break;

                c = Violet;
                c = new XcColor(c.R - currentValue, c.G - currentValue, c.B - currentValue);
                myColorList.Add(c);
                if (myColorList.Count >= iterations)
                    break;

                c = GoldenRod;
                c = new XcColor(c.R - currentValue, c.G - currentValue, c.B - currentValue);
                myColorList.Add(c);
                if (myColorList.Count >= iterations)
                    break;

                c = MediumVioletRed;
                c = new XcColor(c.R - currentValue, c.G - currentValue, c.B - currentValue);
                myColorList.Add(c);
                if (myColorList.Count >= iterations)
                    break;

                c = MediumSpringGreen;
                c = new XcColor(c.R - currentValue, c.G - currentValue, c.B - currentValue);
                myColorList.Add(c);
                if (myColorList.Count >= iterations)
                    break;
                c = Maroon;
                c = new XcColor(c.R - currentValue, c.G - currentValue, c.B - currentValue);
                myColorList.Add(c);
                if (myColorList.Count >= iterations)
                    break;

                c = OliveDrab;
                c = new XcColor(c.R - currentValue, c.G - currentValue, c.B - currentValue);
                myColorList.Add(c);
                if (myColorList.Count >= iterations)
                    break;

                c = Sienna;
                c = new XcColor(c.R - currentValue, c.G - currentValue, c.B - currentValue);
                myColorList.Add(c);
                if (myColorList.Count >= iterations)
                    break;

                c = OrangeRed;
                c = new XcColor(c.R - currentValue, c.G - currentValue, c.B - currentValue);
                myColorList.Add(c);
                if (myColorList.Count >= iterations)
                    break;

                c = GreenYellow;
                c = new XcColor(c.R - currentValue, c.G - currentValue, c.B - currentValue);
                myColorList.Add(c);
                if (myColorList.Count >= iterations)
                    break;

                // Reached only after all twenty colors of a pass were added, so each block of
                // twenty shares one dimming level.
                currentValue += amountToDecreaseEach;
            }

            // every other set of 20, invert the colors, so we almost double the amt of colors
            var swap = true;
            // swap starts true and flips at index 0, so entries 0–19 are kept, 20–39 inverted,
            // 40–59 kept and so on; because each pass adds exactly twenty colors, these blocks
            // line up with the passes and every second pass is inverted.
            for (var i = 0; i < myColorList.Count; i++)
            {
                if (i % 20 == 0)
                    swap = !swap;

                if (swap)
                {
                    var cc = myColorList[i];
                    // Inversion subtracts each truncated channel from 255 and rebuilds an opaque
                    // color: channels (255, 255, 0) become (0, 0, 255), and a negative channel
                    // such as -51 becomes 306, outside 0–255.
                    myColorList[i] = new XcColor(255 - cc.R, 255 - cc.G, 255 - cc.B);
                }
            }

            return myColorList;
        }

        public static XcColor FromHTMLCode(string html)
        {
            // A null or empty code yields Transparent rather than throwing.
            if (string.IsNullOrEmpty(html))
            {
                return Transparent;
            }
            // Trim removes every leading and trailing '#', then eight hex digits are read in
            // alpha, red, green, blue order, so #80FF0000 gives alpha 128 and red 255. A six-digit
            // code throws ArgumentOutOfRangeException at the last Substring, characters after the
            // eighth are ignored, and a pair that is not hex throws FormatException.
            string str = html.Trim('#');
            string a = str.Substring(0, 2);
            string r = str.Substring(2, 2);
            string g = str.Substring(4, 2);
            string b = str.Substring(6, 2);
            return new XcColor(int.Parse(a, NumberStyles.HexNumber), int.Parse(r, NumberStyles.HexNumber), int.Parse(g, NumberStyles.HexNumber), int.Parse(b, NumberStyles.HexNumber));
        }
    }
}
