using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;
using Pastime.SkinUnit;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Pastime.Tests
{
    /// <summary>
    /// SkinPainter keeps static state: each test starts on the shipped Default skin with the
    /// magenta key, and the folders a test makes are removed after it.
    /// </summary>
    public abstract class TestBase : IDisposable
    {
        protected static readonly string DefaultDir = Path.Combine(Globals.SkinRoot, "Default");
        protected static readonly int Magenta = Color.FromArgb(255, 0, 255).ToArgb();
        private readonly string tempDir = Path.Combine(Path.GetTempPath(), "pastime-" + Guid.NewGuid().ToString("N"));

        protected TestBase()
        {
            SkinPainter.SkinRootDir = DefaultDir;
            SkinPainter.TransparentKey = Color.FromArgb(Magenta);
        }

        public virtual void Dispose()
        {
            if (Directory.Exists(tempDir))
            {
                Directory.Delete(tempDir, true);
            }
        }

        protected string TempDir()
        {
            return Directory.CreateDirectory(tempDir).FullName;
        }

        /// <summary>ARGB of a pixel of an image of the Default skin.</summary>
        protected static int Pixel(string image, int x, int y)
        {
            using (Bitmap bmp = new Bitmap(Path.Combine(DefaultDir, image)))
            {
                return bmp.GetPixel(x, y).ToArgb();
            }
        }

        /// <summary>ARGB of a pixel inside frame 0..3 of a 4-frame strip of the Default skin.</summary>
        protected static int Frame(string image, int frame)
        {
            using (Bitmap strip = new Bitmap(Path.Combine(DefaultDir, image)))
            {
                return strip.GetPixel(frame * strip.Width / 4 + 1, 1).ToArgb();
            }
        }

        protected static Bitmap Canvas(int width, int height, Color back)
        {
            Bitmap bmp = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(back);
            }
            return bmp;
        }

        /// <summary>Runs the action, closing each modal box it shows; gives how many were shown.</summary>
        protected static int MessageBoxesShownBy(Action action)
        {
            int shown = 0;
            using (Timer timer = new Timer { Interval = 100 })
            {
                timer.Tick += delegate
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    {
                        shown++;
                        box.Close();
                    }
                };
                timer.Start();
                action();
            }
            return shown;
        }

        protected static object Call(object target, Type type, string method, params object[] args)
        {
            return type.GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, args);
        }

        protected static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
        }

        /// <summary>Mouse event at the centre of an element, as the form receives it.</summary>
        protected static MouseEventArgs At(ISkinElement element, MouseButtons button)
        {
            Position p = element.Position;
            return new MouseEventArgs(button, 1, (p.Left + p.Right) / 2, (p.Top + p.Bottom) / 2, 0);
        }
    }
}
