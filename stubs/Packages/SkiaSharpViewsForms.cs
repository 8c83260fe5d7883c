// Stands in for the NuGet package SkiaSharp.Views.Forms: SKCanvasView paints at once into a surface of its laid-out size in device pixels and keeps the last drawing.
using System;
using Xamarin.Forms;

namespace SkiaSharp.Views.Forms
{
    public class SKPaintSurfaceEventArgs : EventArgs
    {
        public SKPaintSurfaceEventArgs(SKSurface surface, SKImageInfo info)
        {
            Surface = surface;
            Info = info;
        }

        public SKSurface Surface { get; }
        public SKImageInfo Info { get; }
    }

    public class SKCanvasView : View
    {
        readonly object mLock = new object();
        SKImage mLastImage;

        public event EventHandler<SKPaintSurfaceEventArgs> PaintSurface;

        /// <summary>The last drawing; the host reads it (valid until the next paint, see LastImagePng).</summary>
        public SKImage LastImage
        {
            get { lock (mLock) { return mLastImage; } }
        }

        /// <summary>The last drawing as PNG bytes, null before the first paint.</summary>
        public byte[] LastImagePng()
        {
            lock (mLock)
            {
                if (mLastImage == null)
                {
                    return null;
                }
                using (SKData data = mLastImage.Encode(SKEncodedImageFormat.Png, 100))
                {
                    return data.ToArray();
                }
            }
        }

        /// <summary>Paints at once on the calling thread; nothing happens before the view has a size.</summary>
        public void InvalidateSurface()
        {
            // Device pixels, as the platform view has them.
            int w = (int)(Width * Device.Info.ScalingFactor);
            int h = (int)(Height * Device.Info.ScalingFactor);
            if (w <= 0 || h <= 0)
            {
                return;
            }
            lock (mLock)
            {
                SKImageInfo info = new SKImageInfo(w, h, SKImageInfo.PlatformColorType, SKAlphaType.Premul);
                using (SKSurface surface = SKSurface.Create(info))
                {
                    PaintSurface?.Invoke(this, new SKPaintSurfaceEventArgs(surface, info));
                    mLastImage?.Dispose();
                    mLastImage = surface.Snapshot();
                }
            }
        }

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
            InvalidateSurface();
        }
    }

    public static class Extensions
    {
        public static SKColor ToSKColor(this Color color)
        {
            return new SKColor((byte)(color.R * 255), (byte)(color.G * 255), (byte)(color.B * 255), (byte)(color.A * 255));
        }
    }
}
