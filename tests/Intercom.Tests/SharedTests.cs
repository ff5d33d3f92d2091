/*
 * Exercises shared library types. It tests ThreadSafeDictionary through its interface and through
 * its own methods, including a BinaryFormatter round trip. It also checks SingleInstanceGuard's
 * locking as seen through log4net events, AppConstants lookups, and PreviewImageColumn's drawing
 * pixel by pixel.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;
using System.Windows.Forms;
using IntercomCommon;
using LanmeRia;
using Licensing;
using log4net.Appender;
using log4net.Config;
using log4net.Repository.Hierarchy;
using Xunit;

namespace Intercom.Tests
{
    public class SharedTests
    {
        [Fact]
        public void ThreadSafeDictionaryServesItsCallers()
        {
            // Used through IThreadSafeDictionary so that the interface's members are what gets
            // tested.
            IThreadSafeDictionary<string, int> dict = new ThreadSafeDictionary<string, int>();
            dict.Add("a", 1);
            dict.Add(new KeyValuePair<string, int>("b", 2));
            dict["c"] = 3;
            Assert.Equal(3, dict.Count);
            Assert.True(dict.ContainsKey("a"));
            Assert.True(dict.TryGetValue("b", out int b) && b == 2);
            // Keys are sorted before comparing, since the dictionary's own order is not asserted.
            Assert.Equal(new[] { "a", "b", "c" }, dict.Keys.OrderBy(k => k));
            // 1 + 2 + 3 = 6, taken before c is removed.
            Assert.Equal(6, dict.Values.Sum());
            Assert.True(dict.Remove("c"));
            Assert.Equal(new[] { "a=1", "b=2" }, dict.Select(p => p.Key + "=" + p.Value).OrderBy(s => s));
            dict.Clear();
            Assert.Empty(dict);
        }

        [Fact]
        public void ThreadSafeDictionaryReplacesRemovesIfPresentEnumeratesACopyAndSurvivesSerialization()
        {
            ThreadSafeDictionary<string, int> dict = new ThreadSafeDictionary<string, int> { { "a", 1 }, { "b", 2 } };
            // a is replaced by 10 and z is added, so the dictionary holds a=10, b=2 and z=26
            // before serializing.
            dict.AddOrReplace("a", 10);
            dict.AddOrReplace("z", 26);
            BinaryFormatter formatter = new BinaryFormatter();
            using (MemoryStream stream = new MemoryStream())
            {
                formatter.Serialize(stream, dict);
                stream.Position = 0;
                // Later checks run on the deserialized copy, so they also prove the contents
                // survived the round trip.
                dict = (ThreadSafeDictionary<string, int>)formatter.Deserialize(stream);
            }
            Assert.Equal(10, dict["a"]);
            dict.RemoveKeyIfPresent("b");
            // The second call finds no b and must not throw.
            dict.RemoveKeyIfPresent("b");
            // Removing inside the loop only works if enumeration runs over a copy; the loop
            // removes a and z, leaving it empty.
            foreach (KeyValuePair<string, int> pair in dict)
            {
                dict.Remove(pair.Key);
            }
            Assert.Empty(dict);
        }

        [Fact]
        public void SingleInstanceGuardHoldsItsNameUntilDisposedOnce()
        {
            ((Hierarchy)log4net.LogManager.GetRepository()).ResetConfiguration();
            // After the reset, every log4net event goes to this MemoryAppender so the guard's
            // messages can be counted.
            MemoryAppender memory = new MemoryAppender();
            BasicConfigurator.Configure(memory);
            Func<SingleInstanceGuard> onAnotherThread = () =>
            {
                SingleInstanceGuard other = null;
                // The competing guard is made on a new thread, not the one holding the first
                // guard, and waits up to 300 ms.
                Thread thread = new Thread(() => other = new SingleInstanceGuard("intercom-test", TimeSpan.FromMilliseconds(300)));
                thread.Start();
                thread.Join();
                return other;
            };
            SingleInstanceGuard first = new SingleInstanceGuard("intercom-test", TimeSpan.Zero);
            onAnotherThread();
            // Exactly one event starting with 32088 is logged while the first guard holds the
            // name.
            Assert.Single(memory.GetEvents(), e => e.RenderedMessage.StartsWith("32088"));
            first.Dispose();
            // A second Dispose must not throw.
            first.Dispose();
            onAnotherThread();
            // Still exactly one such event: after the release, the new guard gets the name without
            // logging 32088 again.
            Assert.Single(memory.GetEvents(), e => e.RenderedMessage.StartsWith("32088"));
        }

        [Fact]
        public void AppConstantsGivesTheConstantsItsStaticConstructorSets()
        {
            AppConstants constants = new AppConstants();
            Assert.Equal("962", constants.GetConstant("URL_GUIDE"));
            Assert.Equal("1011", constants.GetConstant("URL_APP"));
            Assert.Equal(1058, constants.GetConstantInt("URL_LIC_SERVICE"));
            // Missing names give an empty string and 0 rather than throwing.
            Assert.Equal(string.Empty, constants.GetConstant("NO_SUCH"));
            Assert.Equal(0, constants.GetConstantInt("NO_SUCH"));
        }

        [Fact]
        public void PreviewImageColumnShowsTheImageOfEachRow()
        {
            using (Form form = new Form { ClientSize = new Size(200, 120) })
            using (DataGridView grid = new DataGridView { Dock = DockStyle.Fill, RowTemplate = { Height = 40 } })
            {
                // One 80-pixel-wide image column; rows are 40 pixels high and each holds a 10 by
                // 10 bitmap.
                grid.Columns.Add(new PreviewImageColumn { Width = 80 });
                grid.Rows.Add(Filled(Color.Red));
                grid.Rows.Add(Filled(Color.Blue));
                form.Controls.Add(grid);
                form.Show();
                using (Bitmap shot = new Bitmap(grid.Width, grid.Height))
                {
                    // Draws the grid into a bitmap so cell pixels can be read back without relying
                    // on the screen.
                    grid.DrawToBitmap(shot, new Rectangle(Point.Empty, shot.Size));
                    for (int row = 0; row < 2; row++)
                    {
                        Rectangle cell = grid.GetCellDisplayRectangle(0, row, false);
                        // Samples the centre of each cell; for an 80 by 40 cell that is 40 pixels
                        // across and 20 down from its corner.
                        Color seen = shot.GetPixel(cell.X + cell.Width / 2, cell.Y + cell.Height / 2);
                        // Compared by ToArgb because Color equality also compares names, and a
                        // pixel read back never equals the named Color.Red.
                        Assert.Equal((row == 0 ? Color.Red : Color.Blue).ToArgb(), seen.ToArgb());
                    }
                }
            }
        }

        /// <summary>
        /// Returns a new bitmap cleared to one color; the grid row that receives it keeps it.
        /// </summary>
        private static Bitmap Filled(Color color)
        {
            Bitmap image = new Bitmap(10, 10);
            using (Graphics g = Graphics.FromImage(image))
            {
                g.Clear(color);
            }
            return image;
        }
    }
}
