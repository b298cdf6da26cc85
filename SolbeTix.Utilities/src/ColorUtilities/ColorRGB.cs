/*
 * Holds an RGBA color as four public bytes. It converts to and from System.Drawing.Color and
 * builds colors from hue, saturation and lightness given as fractions. The H, S and L properties
 * read the same three values back through Color, with hue scaled to the same 0 to 1 range that
 * FromHSLA expects.
 */
using System;
using System.Drawing;

namespace SolbeTix.Utilities.ColorUtilities;

/// <summary> Provides a color class, where the A (alpha) is stored together with the RGB components. </summary>
public class ColorRGB
{
    #region Fields

    public byte R;
    public byte G;
    public byte B;
    public byte A;
    #endregion  // Fields

    #region Constructors and destructor

    /// <summary>
    /// The default is opaque white, with all four channels at 255.
    /// </summary>
    public ColorRGB()
    {
        R = 255;
        G = 255;
        B = 255;
        A = 255;
    }

    public ColorRGB(Color value)
    {
        R = value.R;
        G = value.G;
        B = value.B;
        A = value.A;
    }

    #endregion  // Constructors and destructor

    #region Methods

    public static implicit operator Color(ColorRGB rgb)
    {
        return Color.FromArgb(rgb.A, rgb.R, rgb.G, rgb.B);
    }

    public static explicit operator ColorRGB(Color c)
    {
        return new ColorRGB(c);
    }

    public static ColorRGB FromHSL(double H, double S, double L)
    {
        return (FromHSLA(H, S, L, 1.0));
    }

    /// <summary>
    /// H, S, L and A are fractions. Only A is clamped from above, and Convert.ToByte rounds and
    /// throws OverflowException for results outside 0 to 255.
    /// </summary>
    public static ColorRGB FromHSLA(double H, double S, double L, double A)
    {
        if (A > 1.0)
        {
            A = 1.0;
        }

        double
        r = L,
        g = L,
        b = L;
        // Traced example: H=0, S=1, L=0.5 gives v=1, m=0 and sextant 0 with fract 0. That yields
        // r=1, g=0, b=0, which comes out as opaque red 255,0,0.
        double v = (L <= 0.5) ? (L * (1.0 + S)) : (L + S - L * S);
        if (v > 0.0)
        {
            double m;
            double sv;
            int sextant;
            double fract;
            double vsf;
            double mid1, mid2;

            m = L + L - v;
            sv = (v - m) / v;

            // Scaling by 6 splits the hue circle into six sextants. The whole part picks the case
            // below, and the fraction places the color inside it.
            H *= 6.0;

            sextant = (int)H;
            fract = H - sextant;
            vsf = v * sv * fract;
            mid1 = m + vsf;
            mid2 = v - vsf;

            switch (sextant)
            {
                case 0:
                    r = v;
                    g = mid1;
                    b = m;
                    break;
                case 1:
                    r = mid2;
                    g = v;
                    b = m;
                    break;
                case 2:
                    r = m;
                    g = v;
                    b = mid1;
                    break;
                case 3:
                    r = m;
                    g = mid2;
                    b = v;
                    break;
                case 4:
                    r = mid1;
                    g = m;
                    b = v;
                    break;
                case 5:
                    r = v;
                    g = m;
                    b = mid2;
                    break;
            }
        }

        return new ColorRGB
        {
            R = Convert.ToByte(r * 255.0f),
            G = Convert.ToByte(g * 255.0f),
            B = Convert.ToByte(b * 255.0f),
            A = Convert.ToByte(A * 255.0f)
        };
    }
    /// <summary>
    /// GetHue returns degrees from 0 to 360, so dividing by 360 gives the fraction used by
    /// FromHSLA.
    /// </summary>
    public float H
    {
        get { return ((Color)this).GetHue() / 360f; }
    }

    public float S
    {
        get { return ((Color)this).GetSaturation(); }
    }

    public float L
    {
        get { return ((Color)this).GetBrightness(); }
    }
    #endregion  // Methods
}
