/*
 * xUnit tests that drive the main editor window by calling its event handlers by name through
 * MainFormRunner and then check the shared static state in Project.Instance, Context,
 * CopyPasteBuffer and the undo and redo buttons. The helpers add icons to the selected sheet,
 * paint once so objects and handles get their screen points, and send mouse and key events in the
 * order a user would make them. Each test builds its form in a using block, and the tests that
 * change handlers, files or stored settings put them back in a finally block.
 */
using System;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Common;
using DataContract;
using DevExpress.XtraEditors;
using UndoRedo;
using Win.Presentation;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The card editor's main window: the canvas, arrange, edit, sheets, files and skins.
    /// </summary>
    public class CanvasTests
    {
        /// <summary>
        /// Adds the icon to the end of the selected sheet's list, so the icon added later is the
        /// one a click on shared ground selects in the first test.
        /// </summary>
        private static EcardIcon AddIcon(float width, float height)
        {
            EcardIcon icon = new EcardIcon { SizeF = new SizeF(width, height) };
            Project.Instance.Sheets[(int)Context.SelectedSheet].EcardObjects.Add(icon);
            return icon;
        }

        /// <summary>
        /// Paints the canvas once, as its Paint event does, so objects and handles get their points.
        /// </summary>
        private static void Paint(MainForm form)
        {
            // The bitmap is the size of the panel so the paint covers the whole view; the bitmap
            // and its Graphics are both disposed straight after.
            using (Bitmap bitmap = new Bitmap(Context.PnlMainSize.Width, Context.PnlMainSize.Height))
            using (Graphics g = Graphics.FromImage(bitmap))
                MainFormRunner.Call(form, "pnlMain_Paint", null, new PaintEventArgs(g, Rectangle.Empty));
        }

        /// <summary>
        /// Coordinates are rounded to whole pixels, with a click count of 1 and a wheel delta of 0.
        /// </summary>
        private static void Mouse(MainForm form, string handler, PointF at, MouseButtons button = MouseButtons.Left)
        {
            MainFormRunner.Call(form, handler, null, new MouseEventArgs(button, 1, (int)Math.Round(at.X), (int)Math.Round(at.Y), 0));
        }

        /// <summary>
        /// Paints first so the hit test sees current points, then presses and releases at one spot
        /// with no move in between.
        /// </summary>
        private static void Select(MainForm form, PointF at)
        {
            Paint(form);
            Mouse(form, "pnlMain_MouseDown", at);
            Mouse(form, "pnlMain_MouseUp", at);
        }

        /// <summary>
        /// A single MouseMove carries the whole drag from the press point to the release point.
        /// </summary>
        private static void Drag(MainForm form, PointF from, PointF to)
        {
            Paint(form);
            Mouse(form, "pnlMain_MouseDown", from);
            Mouse(form, "pnlMain_MouseMove", to);
            Mouse(form, "pnlMain_MouseUp", to);
        }

        private static PointF Screen(float x, float y)
        {
            return GraphUtils.ConvertVirtualToScreen(new PointF(x, y));
        }

        /// <summary>
        /// Keys go through the panel's PreviewKeyDown handler, which these tests use for the
        /// arrows, Delete and the Ctrl shortcuts.
        /// </summary>
        private static void Key(MainForm form, Keys keys)
        {
            MainFormRunner.Call(form, "pnlMain_PreviewKeyDown", null, new PreviewKeyDownEventArgs(keys));
        }

        /// <summary>
        /// Reads the current sheet list on each call, so checks made after undo or redo do not
        /// depend on an earlier object reference still being in the list.
        /// </summary>
        private static EcardBase Object(int index)
        {
            return Project.Instance.Sheets[(int)Context.SelectedSheet].EcardObjects[index];
        }

        [Fact]
        public void CanvasSelectsMovesResizesRotatesAndTakesKeys()
        {
            using (MainForm form = MainFormRunner.Create(BackgroundFormatEnum.HalfFoldTall))
            {
                EcardIcon under = AddIcon(200, 100);
                EcardIcon top = AddIcon(100, 50);
                // Both icons cover card point 0, 0, and the one added last must be the one
                // selected.
                Select(form, Screen(0, 0));
                Assert.Same(top, Context.SelectedEcardObject);

                // A drag of 30, 20 in card units must leave the icon's Left and Top at 30, 20.
                Drag(form, Screen(0, 0), Screen(30, 20));
                Assert.Equal(new PointF(30, 20), new PointF(top.Left, top.Top));

                // A corner keeps the ratio and the opposite corner; a side changes one dimension.
                Paint(form);
                // Handles 0 and 4 are opposite corners and handles 3 and 7 are opposite sides, as
                // the assertions below require.
                PointF[] h = top.DraggableBorderPoints;
                // The target lies 1.5 times as far from h[0] as h[4] does, so the 100 by 50 icon
                // grows to 150 by 75.
                Drag(form, h[4], new PointF(h[0].X + 1.5f * (h[4].X - h[0].X), h[0].Y + 1.5f * (h[4].Y - h[0].Y)));
                Paint(form);
                Assert.Equal(new Size(150, 75), Size.Round(top.SizeF));
                Assert.Equal(Point.Round(h[0]), Point.Round(top.DraggableBorderPoints[0]));
                h = top.DraggableBorderPoints;
                // The target doubles the distance from h[7] along x only, so the width goes from
                // 150 to 300 while the height stays 75.
                Drag(form, h[3], new PointF(h[7].X + 2 * (h[3].X - h[7].X), h[3].Y));
                Assert.Equal(new Size(300, 75), Size.Round(top.SizeF));

                // One wheel notch down (delta -120) turns the selected icon by -5 degrees.
                MainFormRunner.Call(form, "pnlMain_MouseWheel", null, new MouseEventArgs(MouseButtons.None, 0, 0, 0, -120));
                Assert.Equal(-5, top.RotateAngle);

                // Right moves Left by +1 and Up moves Top by -1.
                PointF at = new PointF(top.Left + 1, top.Top - 1);
                Key(form, Keys.Right);
                Key(form, Keys.Up);
                Assert.Equal(at, new PointF(top.Left, top.Top));
                // Delete removes the selected top icon, leaving only under on sheet 0.
                Key(form, Keys.Delete);
                Assert.Equal(new[] { under }, Project.Instance.Sheets[0].EcardObjects);
                // Two undos bring the icon back and then undo the Up key, and one redo reapplies
                // Up; this only holds if each arrow press is its own undo step.
                Key(form, Keys.Control | Keys.Z);
                Key(form, Keys.Control | Keys.Z);
                Key(form, Keys.Control | Keys.Y);
                Assert.Equal(at.Y, Object(1).Top);

                // The right button selects too, and the object's context menu acts on it.
                Paint(form);
                // A right press at card point -90, 0 selects just as a left press does and hooks
                // cmsMain onto the panel.
                Mouse(form, "pnlMain_MouseDown", Screen(-90, 0), MouseButtons.Right);
                Assert.Same(MainFormRunner.Field<ContextMenuStrip>(form, "cmsMain"), MainFormRunner.Field<PanelControl>(form, "pnlMain").ContextMenuStrip);
                // Copy through the context menu, then Ctrl+V adds a third object.
                MainFormRunner.Item(form, "cmsMain_ItemClicked", "copyToolStripMenuItem2");
                Key(form, Keys.Control | Keys.V);
                Assert.Equal(3, Project.Instance.Sheets[0].EcardObjects.Count);
                // Ctrl+X takes the selected object out and leaves its type in the buffer, so two
                // objects remain.
                Key(form, Keys.Control | Keys.X);
                Assert.Equal(typeof(EcardIcon), CopyPasteBuffer.EcardObjectType);
                Assert.Equal(2, Project.Instance.Sheets[0].EcardObjects.Count);
            }
        }

        [Fact]
        public void ArrangeMovesForwardBackwardAndAlignsFromBothMenus()
        {
            using (MainForm form = MainFormRunner.Create(BackgroundFormatEnum.HalfFoldTall))
            {
                EcardIcon icon = AddIcon(100, 50);
                // A second, smaller icon gives the first icon a place to move up to and back from
                // in the list.
                AddIcon(10, 10).Left = 50;
                Context.SelectedEcardObject = icon;
                // Moving forward through the Arrange menu shifts the icon from index 0 to index 1,
                // and moving backward through the context menu returns it to 0.
                MainFormRunner.Item(form, "arrangeToolStripMenuItem_DropDownItemClicked", "moveForwardToolStripMenuItem");
                Assert.Same(icon, Object(1));
                MainFormRunner.Item(form, "cmsMain_ItemClicked", "moveBackwardToolStripMenuItem2");
                Assert.Same(icon, Object(0));

                // The card is 550 x 850 about its centre; an edge alignment puts the object's edge on
                // the card's. Each alignment is its own undo step.
                string[] alignments =
                {
                    "leftAlignToolStripMenuItem1", "rightAlignToolStripMenuItem2", "topAlignToolStripMenuItem2",
                    "bottomAlignToolStripMenuItem1", "centerAlignToolStripMenuItem1", "middleAlignToolStripMenuItem2"
                };
                // places[0] stays at 0, 0, the position before any alignment, and places[i + 1]
                // holds the position after alignments[i].
                PointF[] places = new PointF[alignments.Length + 1];
                for (int i = 0; i < alignments.Length; i++)
                {
                    // Names ending in 1 go to the Arrange menu handler and names ending in 2 go to
                    // the context menu, so both menus are tested.
                    MainFormRunner.Item(form, alignments[i].EndsWith("1") ? "arrangeToolStripMenuItem_DropDownItemClicked" : "cmsMain_ItemClicked", alignments[i]);
                    places[i + 1] = new PointF(icon.Left, icon.Top);
                }
                // Left and Top are the icon's centre. With the card's left edge at -275 and the
                // icon 100 wide, left align gives -275 + 50 = -225, and bottom align gives 425 -
                // 25 = 400. Center and middle each zero one axis.
                Assert.Equal(new[] { new PointF(0, 0), new PointF(-225, 0), new PointF(225, 0), new PointF(225, -400),
                    new PointF(225, 400), new PointF(0, 400), new PointF(0, 0) }, places);
                // Undoing from the last alignment back walks places in reverse, one step per
                // click.
                for (int i = alignments.Length - 1; i >= 0; i--)
                {
                    MainFormRunner.Click(form, "btnUndo_Click");
                    Assert.Equal(places[i], new PointF(Object(0).Left, Object(0).Top));
                }
            }
        }

        [Fact]
        public void EditUndoesAndRedoesEachChangeAndCutsCopiesPastesDeletes()
        {
            using (MainForm form = MainFormRunner.Create(BackgroundFormatEnum.HalfFoldTall))
            {
                // Load is run as it would be when the window shows, with its two prompts answered
                // OK and then Cancel.
                using (MainFormRunner.Answer(DialogResult.OK, DialogResult.Cancel))
                    MainFormRunner.Call(form, "MainForm_Load", form, EventArgs.Empty);
                try
                {
                    SimpleButton undo = MainFormRunner.Field<SimpleButton>(form, "btnUndo");
                    SimpleButton redo = MainFormRunner.Field<SimpleButton>(form, "btnRedo");
                    // With nothing done yet, undo and redo both start disabled.
                    Assert.False(undo.Enabled || redo.Enabled);

                    EcardIcon icon = AddIcon(200, 100);
                    icon.Left = 100;
                    // states[i] is the serialized project after i changes, with states[0] as the
                    // start, so undo and redo can be checked by comparing whole projects as text.
                    string[] states = new string[8];
                    states[0] = Serializer.SaveToString(Project.Instance);
                    // Seven changes, each expected to be one undo step: move, nudge, rotate,
                    // opacity, copy with paste, cut and delete.
                    Action[] changes =
                    {
                        () => Drag(form, Screen(100, 0), Screen(110, 10)),
                        () => Key(form, Keys.Left),
                        () => MainFormRunner.Call(form, "pnlMain_MouseWheel", null, new MouseEventArgs(MouseButtons.None, 0, 0, 0, 120)),
                        () => MainFormRunner.Field<TrackBarControl>(form, "tbIconOpacity").Value = 100,
                        () => { MainFormRunner.Click(form, "btnCopy_Click"); MainFormRunner.Click(form, "btnPaste_Click"); },
                        () => MainFormRunner.Click(form, "btnCut_Click"),
                        () => { Select(form, Screen(109, 10)); MainFormRunner.Click(form, "btnDelete_Click"); },
                    };
                    for (int i = 0; i < changes.Length; i++)
                    {
                        changes[i]();
                        states[i + 1] = Serializer.SaveToString(Project.Instance);
                        // Step 4 is the copy and paste.
                        if (i == 4)
                        {
                            // The pasted copy comes in the middle of the view, selected.
                            Assert.Same(Object(1), Context.SelectedEcardObject);
                            // The copy sits at 0, 0 although the original is at 109, 10 after
                            // being dragged from 100, 0 to 110, 10 and nudged left once.
                            Assert.Equal(new PointF(0, 0), new PointF(Object(1).Left, Object(1).Top));
                            Assert.Equal("0", MainFormRunner.Field<TextEdit>(form, "txtIconLeft").Text);
                        }
                    }
                    // Cut took the selected copy, and delete took the original after it was
                    // re-selected at 109, 10, so the sheet is empty.
                    Assert.Empty(Project.Instance.Sheets[0].EcardObjects);
                    Assert.True(undo.Enabled && !redo.Enabled);

                    // Each undo must bring back exactly the serialized state from before that
                    // change.
                    for (int i = changes.Length - 1; i >= 0; i--)
                    {
                        MainFormRunner.Click(form, "btnUndo_Click");
                        Assert.Equal(states[i], Serializer.SaveToString(Project.Instance));
                    }
                    Assert.True(!undo.Enabled && redo.Enabled);
                    // Redo replays states 1 to 7 in order and ends with redo disabled.
                    for (int i = 1; i <= changes.Length; i++)
                    {
                        MainFormRunner.Click(form, "btnRedo_Click");
                        Assert.Equal(states[i], Serializer.SaveToString(Project.Instance));
                    }
                    Assert.True(undo.Enabled && !redo.Enabled);
                }
                finally
                {
                    // Delegate.CreateDelegate on the same form and method gives an equal delegate,
                    // so -= takes the form's handler off these static events and later tests do
                    // not call into a disposed form.
                    UndoRedoHistory<Project>.Changed -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), form, "UndoRedoHistory_Changed");
                    CopyPasteBuffer.Changed -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), form, "CopyPasteBuffer_Changed");
                }
            }
        }

        [Fact]
        public void SheetsInvitationGridAndZoomFollowTheirControls()
        {
            using (MainForm form = MainFormRunner.Create(BackgroundFormatEnum.HalfFoldTall))
            {
                // The front button's image is that sheet's thumbnail, and it must be a new image
                // once the front sheet gains text and another sheet is chosen.
                SimpleButton front = MainFormRunner.Field<SimpleButton>(form, "btnSheetFront");
                Image thumbnail = front.Image;
                // Adds a text object to the front sheet while it is still selected.
                MainFormRunner.Click(form, "btnText_Click");
                MainFormRunner.Click(form, "btnSheetInside1_Click");
                Assert.Equal(SheetEnum.Inside1, Context.SelectedSheet);
                Assert.NotSame(thumbnail, front.Image);
                // This text goes to Inside1, Sheets[1], which the invitation checks below watch.
                MainFormRunner.Click(form, "btnText_Click");
                MainFormRunner.Item(form, "viewToolStripMenuItem_DropDownItemClicked", "backViewToolStripMenuItem");
                Assert.Equal(SheetEnum.Back, Context.SelectedSheet);
                Assert.True(MainFormRunner.Field<ToolStripMenuItem>(form, "backViewToolStripMenuItem").Checked);

                // An invitation card asks first, then drops sheets 2 and 4.
                CheckEdit invitation = MainFormRunner.Field<CheckEdit>(form, "cbInvitationCard");
                // Answering No to the prompt clears the tick again and keeps sheet 1's text.
                using (MainFormRunner.Answer(DialogResult.No))
                    invitation.Checked = true;
                Assert.False(invitation.Checked);
                Assert.Single(Project.Instance.Sheets[1].EcardObjects);
                // Yes empties Sheets[1], returns to the front sheet and disables the back sheet
                // button.
                using (MainFormRunner.Answer(DialogResult.Yes))
                    invitation.Checked = true;
                Assert.Empty(Project.Instance.Sheets[1].EcardObjects);
                Assert.Equal(SheetEnum.Front, Context.SelectedSheet);
                Assert.False(MainFormRunner.Field<SimpleButton>(form, "btnSheetBack").Enabled);

                // The grid check box and the View menu item each set Context.ShowGrid and mirror
                // each other.
                CheckEdit grid = MainFormRunner.Field<CheckEdit>(form, "cbGrid");
                grid.Checked = true;
                Assert.True(Context.ShowGrid && MainFormRunner.Field<ToolStripMenuItem>(form, "gridToolStripMenuItem").Checked);
                MainFormRunner.Item(form, "viewToolStripMenuItem_DropDownItemClicked", "gridToolStripMenuItem");
                Assert.False(Context.ShowGrid || grid.Checked);

                // Zoom goes by 10 % within 30 to 300 %; the scroll bars reach as far either way, and a
                // view scrolled to the bottom stays there.
                ScrollBar bar = MainFormRunner.Field<ScrollBar>(form, "vScrollBar1");
                // After one zoom in, the horizontal range is symmetric: the largest value a
                // WinForms scroll bar can reach, Maximum - LargeChange + 1, equals -Minimum.
                ScrollBar across = MainFormRunner.Field<ScrollBar>(form, "hScrollBar1");
                MainFormRunner.Click(form, "btnZoomIn_Click");
                Assert.Equal(-across.Minimum, across.Maximum - across.LargeChange + 1);
                // Scrolling to the bottom is copied into Context.ScrollY.
                bar.Value = bar.Maximum - bar.LargeChange + 1;
                Assert.Equal(bar.Value, Context.ScrollY);
                // Two steps out from 110 % give 90 %, and ScrollY moves to the new bottom.
                MainFormRunner.Click(form, "btnZoomOut_Click");
                MainFormRunner.Click(form, "btnZoomOut_Click");
                Assert.Equal(0.9, Context.Zoom, 3);
                Assert.Equal(bar.Maximum - bar.LargeChange + 1, Context.ScrollY);
                SpinEdit zoom = MainFormRunner.Field<SpinEdit>(form, "seZoom");
                // With the spin set to the top of the range, one more zoom in stays at 3.
                zoom.Value = 300;
                MainFormRunner.Click(form, "btnZoomIn_Click");
                Assert.Equal(3, Context.Zoom, 3);
                // For sizes, zooming and converting from virtual to screen must give the same
                // result.
                Assert.Equal(GraphUtils.Zoom(new SizeF(10, 20)), GraphUtils.ConvertVirtualToScreen(new SizeF(10, 20)));
                // A spin value below 30 still leaves the zoom at 0.3 after a zoom out.
                zoom.Value = 10;
                MainFormRunner.Click(form, "btnZoomOut_Click");
                Assert.Equal(0.3, Context.Zoom, 3);
                // Original zoom resets to 1 from any level.
                MainFormRunner.Click(form, "btnZoomOriginal_Click");
                Assert.Equal(1, Context.Zoom, 3);
            }
        }

        [Fact]
        public void FilesSaveOpenNewAndTemplateAskBeforeDroppingChanges()
        {
            // A fresh temp folder holds the templates; it is deleted and Config.FilesFolder is
            // restored in finally.
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            string filesFolder = Config.FilesFolder;
            try
            {
                using (MainForm form = MainFormRunner.Create(BackgroundFormatEnum.HalfFoldWide))
                {
                    // The templates sit under Templates/Wide: card has a png thumbnail beside its
                    // .ewp file, and lone has a thumbnail only.
                    Directory.CreateDirectory(Path.Combine(folder, "Templates", "Wide"));
                    string template = Path.Combine(folder, "Templates", "Wide", "card.ewp");
                    new Bitmap(20, 10).Save(Path.ChangeExtension(template, ".png"));
                    new Bitmap(20, 10).Save(Path.Combine(folder, "Templates", "Wide", "lone.png"));
                    // The file dialogs hand their path to Save and OpenProject (Mono's dialogs are left out here).
                    MainFormRunner.Click(form, "btnText_Click");
                    // With a path set, Ctrl+S saves there once its prompt is answered OK, which
                    // creates the template file.
                    Project.Instance.FilePath = template;
                    using (MainFormRunner.Answer(DialogResult.OK))
                        Key(form, Keys.Control | Keys.S);
                    // Left 77 marks the saved version so later loads can be told apart.
                    Object(0).Left = 77;
                    using (MainFormRunner.Answer(DialogResult.OK))
                        MainFormRunner.Click(form, "btnSave_Click");
                    MainFormRunner.Click(form, "btnText_Click");
                    // Cancel on the open shortcut's prompt leaves the unsaved second object in
                    // place.
                    using (MainFormRunner.Answer(DialogResult.Cancel))
                        Key(form, Keys.Control | Keys.O);
                    Assert.Equal(2, Project.Instance.Sheets[0].EcardObjects.Count);
                    // Opening the file directly loads the last save: one object at Left 77.
                    form.OpenProject(template);
                    Assert.Equal(77, Object(0).Left);
                    Assert.Single(Project.Instance.Sheets[0].EcardObjects);

                    MainFormRunner.Click(form, "btnText_Click");
                    // Cancel on New's question about unsaved changes keeps the card and opens no
                    // welcome window.
                    using (MainFormRunner.Answer(DialogResult.Cancel))
                        MainFormRunner.Click(form, "btnNew_Click");
                    Assert.Empty(form.OwnedForms.OfType<WelcomeForm>());
                    // Yes with a save that fails (the card's folder is a file) says so and keeps the card.
                    Project.Instance.FilePath = Path.Combine(template, "card.ewp");
                    using (MainFormRunner.Answer(DialogResult.Yes, DialogResult.OK))
                        MainFormRunner.Click(form, "btnNew_Click");
                    Assert.Empty(form.OwnedForms.OfType<WelcomeForm>());
                    // No drops the changes, and the welcome window opens owned by the form.
                    using (MainFormRunner.Answer(DialogResult.No, DialogResult.Cancel))
                        MainFormRunner.Click(form, "btnNew_Click");
                    Assert.Single(form.OwnedForms.OfType<WelcomeForm>());

                    // A tall card is made here so that picking the wide template visibly switches
                    // the format.
                    form.CreateProject(BackgroundFormatEnum.HalfFoldTall);
                    // Points the template picker at the temp folder.
                    Config.FilesFolder = folder + "/";
                    using (SelectTemplateForm picker = new SelectTemplateForm { Owner = form, Tag = form })
                    {
                        picker.Show();
                        // Each thumbnail in the picker is a control whose Tag names a project
                        // path, which ends in .ewp even for the lone png.
                        Control[] pictures = MainFormRunner.Field<XtraScrollableControl>(picker, "spnlMain").Controls.Cast<Control>().ToArray();
                        Control picture = pictures.Single(p => p.Tag.ToString().EndsWith("card.ewp"));
                        // Entering a thumbnail shows the template's fold type, read from the card
                        // that was saved as Half Fold Wide.
                        MainFormRunner.Call(picker, "pe_Enter", picture, EventArgs.Empty);
                        Assert.Equal("Half Fold Wide", MainFormRunner.Field<LabelControl>(picker, "lblCardFoldTypeComment").Text);
                        // A thumbnail without its project then selects nothing: OK leaves the picker open.
                        MainFormRunner.Call(picker, "pe_Enter", pictures.Single(p => p.Tag.ToString().EndsWith("lone.ewp")), EventArgs.Empty);
                        MainFormRunner.Field<SimpleButton>(picker, "btnSelect").PerformClick();
                        Assert.True(picker.Visible);
                        // Back on card, the select button loads it into the form.
                        MainFormRunner.Call(picker, "pe_Enter", picture, EventArgs.Empty);
                        MainFormRunner.Field<SimpleButton>(picker, "btnSelect").PerformClick();
                    }
                    // The template brings its wide format and Left 77 but no file path.
                    Assert.Equal(BackgroundFormatEnum.HalfFoldWide, Project.Instance.BackgroundFormat);
                    Assert.Equal(77, Object(0).Left);
                    Assert.Null(Project.Instance.FilePath);
                }
            }
            finally
            {
                Config.FilesFolder = filesFolder;
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void SkinIsCheckedAloneAndComesBackAtTheNextStart()
        {
            // The Settings class is reached by reflection, and the four look-and-feel values are
            // kept here and written back with Save in finally, so the stored settings end as they
            // began.
            ApplicationSettingsBase settings = (ApplicationSettingsBase)typeof(MainForm).Assembly
                .GetType("Win.Properties.Settings").GetProperty("Default").GetValue(null);
            string[] names = { "LookAndFeelSkinName", "LookAndFeelStyle", "LookAndFeelUseWindowsXPTheme", "SkinMenuIndex" };
            object[] kept = names.Select(n => settings[n]).ToArray();
            try
            {
                using (MainForm form = MainFormRunner.Create(BackgroundFormatEnum.HalfFoldTall))
                {
                    // Choosing Black from the skin style menu must leave it the only checked skin
                    // item.
                    MainFormRunner.Item(form, "skinStyleToolStripMenuItem_DropDownItemClicked", "blackToolStripMenuItem");
                    ToolStripMenuItem skins = MainFormRunner.Field<ToolStripMenuItem>(form, "skinToolStripMenuItem");
                    Assert.Equal(new[] { MainFormRunner.Field<ToolStripMenuItem>(form, "blackToolStripMenuItem") },
                        skins.DropDownItems.OfType<ToolStripMenuItem>().Where(i => i.Checked));
                }
                // Reload replaces the in-memory values with the stored ones, so the second form
                // sees Black only if the first one saved it.
                settings.Reload();
                using (MainForm form = MainFormRunner.Create(BackgroundFormatEnum.HalfFoldTall))
                {
                    // A new form must restore both the menu check and the DevExpress skin name.
                    Assert.True(MainFormRunner.Field<ToolStripMenuItem>(form, "blackToolStripMenuItem").Checked);
                    Assert.Equal("Black", MainFormRunner.Field<DevExpress.LookAndFeel.DefaultLookAndFeel>(form, "defaultLookAndFeel1").LookAndFeel.SkinName);
                }
            }
            finally
            {
                for (int i = 0; i < names.Length; i++)
                    settings[names[i]] = kept[i];
                settings.Save();
            }
        }
    }
}
