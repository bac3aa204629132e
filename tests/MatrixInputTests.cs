using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using GlacialComponents.Controls;
using MatrixInputCtrls;
using OblaNex;
using Xunit;

namespace Tests
{
    public class MatrixInputTests
    {
        private static T Find<T>(Control parent) where T : Control
        {
            foreach (Control c in parent.Controls)
            {
                if (c is T)
                    return (T)c;
                T inner = Find<T>(c);
                if (inner != null)
                    return inner;
            }
            return null;
        }

        private static Form ShowMatrix(MatrixInput input)
        {
            Form form = new Form();
            input.Dock = DockStyle.Fill;
            form.Controls.Add(input);
            form.Show();
            input.UpperShapeID = 100;
            input.InitGridItems(new[]
            {
                new MatrixItem("Cost", 1, "price"),
                new MatrixItem("Quality", 2, "build"),
                new MatrixItem("Service", 3, "support")
            });
            return form;
        }

        [Fact]
        public void InitGridItems_ShowsTheMatrixOfThreeItems()
        {
            MatrixInput input = new MatrixInput();
            using (Form form = ShowMatrix(input))
            {
                GlacialList list = Find<GlacialList>(input);
                Assert.Equal(new[] { "", "Cost", "Quality", "Service" }, list.Columns.Cast<GLColumn>().Select(c => c.Text));
                Assert.Equal(3, list.Items.Count);
                Assert.Equal("Quality", list.Items[1].SubItems[0].Text);
                ShapeInfoPair pair = (ShapeInfoPair)list.Items[0].SubItems[3].Tag;
                Assert.Equal(1, pair.FormerID);
                Assert.Equal(3, pair.LatterID);
                Assert.Equal(input.ValueBkgnd, list.Items[0].SubItems[3].BackColor);
                Assert.Equal(input.ValueNoInputBkgnd, list.Items[2].SubItems[1].BackColor);
            }
        }

        [Fact]
        public void ScaleControl_SetsThePairAndRaisesValueChanged()
        {
            MatrixInput input = new MatrixInput();
            using (Form form = ShowMatrix(input))
            {
                MatrixInput.MatrixInputValueChangedEventArgs raised = null;
                input.OnValueChanged += (s, e) => { raised = e; return false; };
                GlacialList list = Find<GlacialList>(input);

                list.ClickCell(0, 2);
                Find<CompareScaleCtrl>(input).Value = 5;

                Assert.Equal("5", list.Items[0].SubItems[2].Text);
                Assert.Equal(100, raised.upperShapeID);
                Assert.Equal(1, raised.shape1ID);
                Assert.Equal(2, raised.shape2ID);
                Assert.Equal(5, raised.relative);
            }
        }

        [Fact]
        public void ClickedCell_LoadsItsValueIntoTheScaleControl()
        {
            MatrixInput input = new MatrixInput();
            using (Form form = ShowMatrix(input))
            {
                bool raised = false;
                input.OnValueChanged += (s, e) => { raised = true; return false; };
                input.SetGridItemValue(1, 2, 3, false, "");

                Find<GlacialList>(input).ClickCell(0, 2);

                Assert.Equal(3, Find<CompareScaleCtrl>(input).Value);
                Assert.False(raised);
            }
        }

        [Fact]
        public void FuzzyScaleControl_SetsThePairWithItsBoundsAndRaisesValueChanged()
        {
            MatrixInput input = new MatrixInput(true);
            using (Form form = ShowMatrix(input))
            {
                MatrixInput.MatrixInputValueChangedEventArgs raised = null;
                input.OnValueChanged += (s, e) => { raised = e; return false; };
                GlacialList list = Find<GlacialList>(input);

                list.ClickCell(0, 2);
                Find<CompareScaleFuzzyCtrl>(input).Value = 3;

                Assert.Equal("-2;3;2", list.Items[0].SubItems[2].Text);
                Assert.Equal(1, raised.shape1ID);
                Assert.Equal(2, raised.shape2ID);
                Assert.Equal(3, raised.relative);
                Assert.Equal(-2, raised.lowerValue);
                Assert.Equal(2, raised.upperValue);
            }
        }

        [Fact]
        public void InplaceEdit_SetsThePairAndRaisesInplaceEditValueChanged()
        {
            MatrixInput input = new MatrixInput();
            input.IsInplaceEdit = true;
            using (Form form = ShowMatrix(input))
            {
                MatrixInput.MatrixInputInplaceEditValueChangedEventArgs raised = null;
                input.OnInplaceEditValueChanged += (s, e) => { raised = e; return false; };
                GlacialList list = Find<GlacialList>(input);

                list.ClickCell(1, 3);
                list.ActiveEditor.Text = "2.5";
                list.EndEdit(true);

                Assert.Equal("2.5", list.Items[1].SubItems[3].Text);
                Assert.True(((ShapeInfoPair)list.Items[1].SubItems[3].Tag).IsDirectValue);
                Assert.Equal(2, raised.shape1ID);
                Assert.Equal(3, raised.shape2ID);
                Assert.Equal("2.5", raised.relative);
            }
        }

        [Fact]
        public void InplaceEdit_OfZeroIsRefusedAndTheFormerValueKept()
        {
            MatrixInput input = new MatrixInput();
            input.IsInplaceEdit = true;
            using (Form form = ShowMatrix(input))
            {
                GlacialList list = Find<GlacialList>(input);
                list.ClickCell(0, 2);
                list.ActiveEditor.Text = "3";
                list.EndEdit(true);

                list.ClickCell(0, 2);
                list.ActiveEditor.Text = "0";
                list.EndEdit(true);

                Assert.Equal("3", list.Items[0].SubItems[2].Text);
            }
        }

        [Fact]
        public void MaxInfluencedItems_AreHighlightedAndCleared()
        {
            MatrixInput input = new MatrixInput();
            using (Form form = ShowMatrix(input))
            {
                GlacialList list = Find<GlacialList>(input);

                input.SetMaxInfluencedItem(0, 1, 0, 2, 1, 2, 3);

                GLSubItem most = list.Items[0].SubItems[2];
                Assert.True(most.ShowUnderLine);
                Assert.Equal(Color.FromArgb(255, 255, 97, 0), most.BackColor);
                Assert.Equal(Color.FromArgb(150, 255, 97, 0), list.Items[0].SubItems[3].BackColor);
                Assert.Equal(Color.FromArgb(50, 255, 97, 0), list.Items[1].SubItems[3].BackColor);

                input.ClearMaxInfluencedItem(3);

                Assert.False(most.ShowUnderLine);
                Assert.Equal(input.ValueBkgnd, most.BackColor);
            }
        }

        [Fact]
        public void HighlightChoice_OfTheMostOnlyRepaintsTheOthersPlain()
        {
            MatrixInput input = new MatrixInput();
            using (Form form = ShowMatrix(input))
            {
                GlacialList list = Find<GlacialList>(input);
                input.SetMaxInfluencedItem(0, 1, 0, 2, 1, 2, 3);

                Find<ComboBoxEx>(input).SelectedIndex = 2;

                Assert.Equal(Color.FromArgb(255, 255, 97, 0), list.Items[0].SubItems[2].BackColor);
                Assert.Equal(input.ValueBkgnd, list.Items[0].SubItems[3].BackColor);
                Assert.Equal(input.ValueBkgnd, list.Items[1].SubItems[3].BackColor);
            }
        }

        [Fact]
        public void DetailInput_ScaleControlSetsTheSelectedDetailComparison()
        {
            using (Form form = new Form())
            {
                DetailInput input = new DetailInput(false);
                input.Dock = DockStyle.Fill;
                form.Controls.Add(input);
                form.Show();
                DetailInput.DetailInputValueChangedEventArgs raised = null;
                input.OnValueChanged += (s, e) => { raised = e; return false; };
                ListViewGroup group = input.InsertGroup("g1", "Cost");
                input.InsertListRow("price vs. upkeep", 100, 1, 2, "price", "upkeep", 3, group);
                ListView list = Find<ListView>(input);
                Assert.Equal(MatrixScalarDetail.Left3Right, list.Items[0].SubItems[1].Text);

                list.Items[0].Selected = true;
                CompareScaleCtrl scale = Find<CompareScaleCtrl>(input);
                scale.Value = -4;
                Assert.Null(raised);
                TrackBar bar = Find<TrackBar>(scale);
                typeof(Control).GetMethod("OnKeyUp", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(bar, new object[] { new KeyEventArgs(Keys.Return) });

                Assert.Equal(MatrixScalarDetail.Right4Left, list.Items[0].SubItems[1].Text);
                Assert.Equal(1, raised.shape1ID);
                Assert.Equal(2, raised.shape2ID);
                Assert.Equal(-4, raised.relative);
            }
        }
    }
}
