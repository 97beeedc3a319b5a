/*
 * Computes 3D simplex-style gradient noise in 32-bit fixed point with 12 fraction bits, so 4096
 * stands for 1.0. PerlinNoise3D sums octaves of noise. For each octave, noise skews the point onto
 * a tetrahedral lattice, stores the cell origin and the offset into it in shared static fields,
 * then calls K for each of the four corners of the enclosing tetrahedron. K hashes each corner
 * through shuffle and the bit table T to pick a gradient and returns that corner's attenuated
 * contribution.
 */
namespace Noise
{
    public class Noise3Fast
	{
        /*
        * Fixed point implementation of Perlin/Simplex noise
        * with a 12 bit fraction part.
        */
        private const int PRECISION_SHIFT = 12;
        private const int PRECISION_VALUE = 1 << PRECISION_SHIFT;
        private const int PRECISION_SHIFT_TO_BYTE_RANGE = 4;

        private const float PRECISION_VALUE_FLOAT = PRECISION_VALUE;
        /// <summary>
        /// Mask that clears the 12 fraction bits; on two's complement values this rounds toward
        /// negative infinity, so -0.25 (-1024) floors to -1.0 (-4096).
        /// </summary>
        private const int FLOOR_VALUE = unchecked((int)0xfffff000);

        private const int FIXED_0_5 = (int)(0.5f * PRECISION_VALUE);
        private const int FIXED_0_6 = (int)(0.6f * PRECISION_VALUE);
        private const int FIXED_1 = (int)(1.0f * PRECISION_VALUE);
        private const int FIXED_6 = (int)(6.0f * PRECISION_VALUE);
        private const int FIXED_15 = (int)(15.0f * PRECISION_VALUE);
        private const int FIXED_10 = (int)(10.0f * PRECISION_VALUE);

        /// <summary>
        /// Offset of the current corner from the cell origin, in fixed-point units per axis; K
        /// reads it and then advances it.
        /// </summary>
        private static int[] A = new int[3];

        /// <summary>
        /// Cell origin (i, j, k) and the point's offset inside it (u, v, w), written by noise and
        /// read by each K call that follows.
        /// </summary>
        private static int i;
        private static int j;
        private static int k;
        private static int u;
        private static int v;
        private static int w;

        private static int[] T = new int[] {
            0x15, 0x38, 0x32, 0x2c, 0x0d, 0x13, 0x07, 0x2a
        };

        private static int I2F(int a)
        {
            return a << PRECISION_SHIFT;
        }

        private static int F2I(int a)
        {
            return a >> PRECISION_SHIFT;
        }

        /// <summary>
        /// The raw product must fit in 32 bits before the shift, so the real values' product must
        /// stay below 128 in magnitude.
        /// </summary>
        private static int IMul(int a, int b)
        {
            return (a * b) >> PRECISION_SHIFT;
        }

        /// <summary>
        /// Throws DivideByZeroException when b is 0.
        /// </summary>
        private static int IDiv(int a, int b)
        {
            return (a << PRECISION_SHIFT) / b;
        }

        private static int ILerp(int t, int a, int b)
        {
            return a + IMul(t, b - a);
        }

        private static int Fade(int t)
        {
            return IMul(
                IMul(IMul(t, t), t),
                IMul(IMul(FIXED_6, t) - FIXED_15, t) + FIXED_10
            );
        }

        private static int Floor(int value)
        {
            return (value & FLOOR_VALUE);
        }

        public static float Unfix(int value)
        {
            return value / PRECISION_VALUE_FLOAT;
        }

        public static int Fix(int value)
        {
            return value << PRECISION_SHIFT;
        }

        public static int Fix(float value)
        {
            return (int)(value * PRECISION_VALUE_FLOAT);
        }

        private static int noise(int x, int y, int z)
        {
            int s;

            // Skews by a third of the coordinate sum so the simplex grid becomes cubic, with the
            // cell origin at the floor of each skewed coordinate.
            s = (x + y + z) / 3;

            i = Floor(x + s);
            j = Floor(y + s);
            k = Floor(z + s);

            // Unskews by a sixth of the origin's sum, giving the point's offset from that origin
            // in unskewed space.
            s = (i + j + k) / 6;

            u = x - i + s;
            v = y - j + s;
            w = z - k + s;

            A[0] = A[1] = A[2] = 0;

            // hi is the axis with the largest offset and lo the one with the smallest; stepping
            // along them in that order walks the edges of the tetrahedron holding the point.
            int hi = u >= w ? u >= v ? 0 : 1 : v >= w ? 1 : 2;
            int lo = u < w ? u < v ? 0 : 1 : v < w ? 1 : 2;

            // C# evaluates these left to right and each K advances A along its argument after use,
            // so the corners come out as origin, +hi, +hi+middle, then (1,1,1); the last advance
            // is never read.
            return K(hi) + K(3 - hi - lo) + K(lo) + K(0);
        }

        private static int K(int a)
        {
            int s = (A[0] + A[1] + A[2]) / 6;

            int x = u - A[0] + s;
            int y = v - A[1] + s;
            int z = w - A[2] + s;

            // Radial falloff 0.6 - r²; corners farther than about 0.775 contribute nothing.
            int t = FIXED_0_6 - IMul(x, x) - IMul(y, y) - IMul(z, z);

            int h = shuffle(F2I(i + A[0]), F2I(j + A[1]), F2I(k + A[2]));

            // Advanced before the early return so the next corner is placed correctly even when
            // this one contributes nothing.
            A[a] += PRECISION_VALUE;

            if (t < 0)
                return 0;

            // Hash bits choose which offset component leads and the sign of each, forming a
            // gradient dotted with (x, y, z).
            int b5 = (h >> 5) & 1;
            int b4 = (h >> 4) & 1;
            int b3 = (h >> 3) & 1;
            int b2 = (h >> 2) & 1;
            int b = h & 3;

            int p = b == 1 ? x : b == 2 ? y : z;
            int q = b == 1 ? y : b == 2 ? z : x;
            int r = b == 1 ? z : b == 2 ? x : y;

            p = (b5 == b3) ? -p : p;
            q = (b5 == b4) ? -q : q;
            r = (b5 != (b4 ^ b3)) ? -r : r;

            t = IMul(t, t);

            // Falloff to the fourth power times the gradient dot, scaled by 8.
            return IMul(IMul(t, t), p + ((b == 0) ? q + r : b2 == 0 ? q : r)) << 3;

        }

        private static int shuffle(int i, int j, int k)
        {
            // Only bits 0 to 7 of each lattice coordinate are read, so the noise repeats every 256
            // units along each axis.
            return b(i, j, k, 0) + b(j, k, i, 1) + b(k, i, j, 2) + b(i, j, k, 3)
                + b(j, k, i, 4) + b(k, i, j, 5) + b(i, j, k, 6) + b(j, k, i, 7);
        }

        private static int b(int i, int j, int k, int B)
        {
            // Bit B of i, j and k forms an index 0 to 7 into T.
            return T[b(i, B) << 2 | b(j, B) << 1 | b(k, B)];
        }

        private static int b(int N, int B)
        {
            return N >> B & 1;
        }

        public static byte PerlinNoise3D(
            int x,
            int y,
            int z,
            int alpha,
            int beta,
            int n
        )
        {
            int sum = 0;
            // Each octave divides its noise by the running product of alpha while beta scales the
            // coordinates; an alpha of 0 makes the next octave divide by zero.
            int frequency = FIXED_1;

            for (int i = 0; i < n; ++i)
            {
                int noiseValue = noise(x, y, z);
                sum += IDiv(noiseValue, frequency);

                frequency = IMul(frequency, alpha);
                x = IMul(x, beta);
                y = IMul(y, beta);
                z = IMul(z, beta);
            }

            // Adds 0.5 and keeps 8 of the 12 fraction bits: a sum of 0 gives 2048 >> 4 = 128 and
            // -0.5 gives 0; sums of 0.5 or more wrap when cast to byte.
            return (byte)((sum + FIXED_0_5) >> PRECISION_SHIFT_TO_BYTE_RANGE);
        }
    }
}
