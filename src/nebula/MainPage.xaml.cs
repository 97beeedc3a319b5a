/*
 * Reads the requested size, asks NebulaHelper for a nebula built from the cover, star and age
 * sliders, and shows it as a bitmap.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;

namespace Nebula
{
    public partial class MainPage : UserControl
    {
        public MainPage()
        {
            InitializeComponent();
        }

        private void button1_Click(object sender, RoutedEventArgs e)
        {
            int width, height;
            // Zero or negative sizes are rejected before any pixel buffer is allocated.
            if (!int.TryParse(boxWidth.Text, out width) || width <= 0)
            {
                MessageBox.Show("Please enter valid width in pixels");
                return ;
            }

            if (!int.TryParse(boxHeight.Text, out height) || height <= 0)
            {
                MessageBox.Show("Please enter valid height in pixels");
                return;
            }

            //here we should call our method to create pixels
            int[] pixels = NebulaHelper.CreateNebula(width, height, (float)sliderCover.Value, 0.985f, (float)sliderStars.Value, (float)sliderAge.Value);
            // and then use them to create an image
            WriteableBitmap writeableBitmap = new WriteableBitmap(width, height);
            // CreateNebula returns width*height opaque ARGB pixels in row order, matching the
            // bitmap's Pixels layout; Invalidate makes the new contents get redrawn.
            Array.Copy(pixels, 0, writeableBitmap.Pixels, 0, pixels.Length);
            writeableBitmap.Invalidate();
            imgResult.Source = writeableBitmap;
        }


    }
}
