/*
 * Checks the pixel arrays from NebulaHelper.CreateNebula: the length is width times height, the
 * top byte is 0xff in every pixel, and two settings give exactly predictable pixels.
 */
using System.Linq;
using Nebula;
using Xunit;

namespace nebula.Tests
{
    public class NebulaHelperTests
    {
        [Fact]
        public void CreateNebula_gives_one_opaque_pixel_per_point()
        {
            int[] pixels = NebulaHelper.CreateNebula(64, 32, 200, 0.985f, 0, 3);
            Assert.Equal(64 * 32, pixels.Length);
            Assert.All(pixels, p => Assert.Equal(0xff, (p >> 24) & 0xff));
            // At least one pixel is something other than opaque black.
            Assert.Contains(pixels, p => p != unchecked((int)0xff000000));
        }

        [Fact]
        public void Cover_and_stars_decide_black_and_star_pixels()
        {
            // cover 0 且没有星星：全黑
            Assert.All(NebulaHelper.CreateNebula(16, 16, 0, 0.985f, 0, 1), p => Assert.Equal(unchecked((int)0xff000000), p));
            // stars 100：每个点都是 64 到 127 的灰色星星
            Assert.All(NebulaHelper.CreateNebula(16, 16, 0, 0.985f, 100, 1), p =>
            {
                // Gray means the same byte b in the red, green and blue positions under alpha
                // 0xff: b = 100 gives 0xff646464.
                int b = p & 0xff;
                Assert.InRange(b, 64, 127);
                Assert.Equal(unchecked((int)0xff000000) | b << 16 | b << 8 | b, p);
            });
        }
    }
}
