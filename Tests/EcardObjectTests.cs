using System.Drawing;
using Common;
using DataContract;
using UndoRedo;
using Xunit;

namespace Tests
{
    public class EcardObjectTests
    {
        [Fact]
        public void ResizeKeepsTheHeldHandleInPlace()
        {
            Context.Zoom = 1;
            Context.PnlMainSize = new Size(400, 400);
            EcardIcon icon = new EcardIcon { Left = 10, Top = 20, RotateAngle = 30, SizeF = new SizeF(100, 50) };
            using (Bitmap bitmap = new Bitmap(400, 400))
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                // 4 is the bottom-right corner, 3 the right side.
                foreach (int held in new[] { 4, 3 })
                {
                    icon.Draw(g);
                    icon.DrawFrame(g);
                    PointF before = icon.DraggableBorderPoints[held];

                    icon.Resize(icon.SizeF.Width * 1.5f, icon.SizeF.Height * 2, held);
                    icon.Draw(g);
                    icon.DrawFrame(g);

                    Assert.Equal(before.X, icon.DraggableBorderPoints[held].X, 2);
                    Assert.Equal(before.Y, icon.DraggableBorderPoints[held].Y, 2);
                }
            }
        }

        [Fact]
        public void RoundStackDropsItsOldestItemPastCapacity()
        {
            RoundStack<int> stack = new RoundStack<int>(3);
            for (int i = 1; i <= 4; i++)
                stack.Push(i);

            Assert.Equal(3, stack.Count);
            Assert.Equal(new[] { 4, 3, 2 }, new[] { stack.Pop(), stack.Pop(), stack.Pop() });
            Assert.Equal(0, stack.Count);
        }
    }
}
