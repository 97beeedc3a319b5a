/*
 * Builds a nebula image as packed ARGB pixels: random grey stars over a cloud whose brightness and
 * colours come from fixed-point 3D noise. A 256-entry table, rebuilt on every call from cover and
 * sharpness, maps noise bytes through an exponential curve. Brightness and each colour channel
 * sample the same x and y at different time depths, so they vary independently.
 */
using System;
using Noise;

namespace Nebula
{
    public class NebulaHelper
    {
        /// <summary>
        /// Shared by every CreateNebula call and overwritten each time by PrecompExpFilter.
        /// </summary>
        static byte[] _expFilter = new byte [256];
        static byte ExpFilter(byte value, float cover, float sharpness)
        {
                // Values at or below 255 - cover map to 0; with cover 100 and sharpness 0.985, 200
                // gives 45 and 255 - 0.985^45 * 255 ≈ 125.
                float newValue = value - (255f - cover);
                if (newValue < 0) newValue = 0;

                value = (byte)(255.0 - Math.Pow(sharpness, newValue) * 255.0);
             
                return value;
        }

        static void PrecompExpFilter(float cover, float sharpness)
        {
            for (int i = 0; i < 256; i++)
            {
                _expFilter[i] = ExpFilter((byte)i, cover, sharpness);
            }
        }

        public static int[] CreateNebula (
            int width,
            int height,
            float cover,
            float sharpness,
            float starProbability,
            float time)
        {     
            
            int max = width > height ? width : height;

            int[] result = new int[width*height];
            //Here is stars
            Random rand = new Random();

            
            int two = Noise.Noise3Fast.Fix(2);
            
            // Maps the longer side onto fixed-point 0 to 2, shared by both axes to keep the aspect
            // ratio: Fix(2) is 8192, so for 512 pixels each step is 16 and pixel 511 sits at 8176.
            // Beyond 8192 pixels the factor truncates to 0.
            int xfactor = two / max;
            int yfactor = two / max;
       
            
            int time1 = Noise.Noise3Fast.Fix(time);
            // Separate time depths keep the brightness and the three channel noises from matching.
            int time2 = Noise.Noise3Fast.Fix(time + 3f);
            int time3 = Noise.Noise3Fast.Fix(time + 4f);
            int time4 = Noise.Noise3Fast.Fix(time + 5f);

            int alpha = Noise.Noise3Fast.Fix(2);
            int beta = Noise.Noise3Fast.Fix(2);

            PrecompExpFilter (cover, sharpness);

            int star_chance;
            if (starProbability <= 0)
            {
                star_chance = -1;
            }
            else
            {
                // starProbability acts as a percentage: 0.5 gives 200, so roughly one pixel in 200
                // is a star. Values above 100 give 0 and, like non-positive ones, disable stars.
                star_chance = (int)(100.0f / starProbability);
            }
             
            // position always equals y * width + x, so every branch must advance it before
            // continuing.
            for(int position = 0, y = 0; y < height; y++)
            {
                for(int x = 0; x < width; x++)
                {
                    if (star_chance > 0)
                    {
                        if (rand.Next(star_chance) == 0)
                        {
                            // Stars are grey with brightness 64 to 127 and replace the cloud at
                            // that pixel.
                            byte randomBrightness = (byte)(rand.Next(64) + 64);
                            result[position] =
                                unchecked((int)0xff000000) |
                                (randomBrightness << 16) |
                                (randomBrightness << 8) |
                                randomBrightness;
                            ++position;
                            continue;
                        }

                    } 

                    int X = x * xfactor;
                    int Y = y * yfactor;

                    byte overall = Noise.Noise3Fast.PerlinNoise3D(X, Y, time1, alpha, beta, 7);
                    
                    overall = _expFilter[overall];
                    
                    // Fully filtered-out pixels become opaque black, skipping the three colour
                    // samples.
                    if (overall == 0)
                    {
                        result[position] =
                            unchecked((int)0xff000000);
                        ++position;
                        continue ;
                    }



                    byte red = Noise.Noise3Fast.PerlinNoise3D(X, Y, time2, alpha, beta, 2);
                    byte green = Noise.Noise3Fast.PerlinNoise3D(X, Y, time3, alpha, beta, 2);
                    byte blue = Noise.Noise3Fast.PerlinNoise3D(X, Y, time4, alpha, beta, 2);

                    red = _expFilter[red];
                    green = _expFilter[green];
                    blue = _expFilter[blue];

                    // Each channel is scaled by overall/256: overall 128 and red 200 give 25600 >>
                    // 8 = 100. Green is masked with 0xff00 instead of shifted down and up, since
                    // its byte already sits there.
                    result[position] =
                        unchecked((int)0xff000000) |
                            //red    
                        ((overall * red) >> 8 << 16) |
                            //green
                        ((overall * green) & 0xff00) |
                            //blue
                        ((overall * blue) >> 8);
                    ++position;
                }
            }
            return result;
        }
    }
}
