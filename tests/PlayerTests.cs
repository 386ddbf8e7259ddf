/*
 * Plays a scanned film through the embedded player, driving the play, pause, volume, mute, seek
 * and stop handlers and reading the player state and labels. It then checks that full-screen
 * preview fills the window and is undone by a second click, by selecting another node, and by the
 * strip's Stop. Pick holds the helpers these tests share: selecting a tree node by text, pumping
 * messages until a condition holds or time runs out, and acting on a modal window once it appears.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Declarations.Players;
using Xunit;

namespace MyDuneVideo.Tests
{
    [Collection("Program")]
    public class PlayerTests
    {
        readonly ProgramFixture Program;
        public PlayerTests(ProgramFixture Program) { this.Program = Program; }

        [Fact]
        public void PlaysPausesSeeksMutesAndStopsTheSelectedFilm()
        {
            FrmMain Main = Program.Scanned;
            Pick.Node(Main, "Station 2077");
            IDiskPlayer Player = Ui.Field<IDiskPlayer>(Main, "m_player");
            Label Status = Ui.Field<Label>(Main, "Player_label_StatusLecture");
            Assert.True(Ui.Field<Panel>(Main, "panelControlLecteurPlayStop").Visible);

            Ui.Raise(Main, "Player_pictureBox_Play_Click");
            Assert.True(Player.IsPlaying);
            // The duration label shows the selected film's length of three seconds.
            Assert.Equal("00:00:03", Ui.Field<Label>(Main, "Player_lblDuration").Text);
            // Waits until playback moves the time-code bar, for at most Wait's default ten
            // seconds.
            Pick.Wait(() => Ui.Field<TrackBar>(Main, "Player_trackBarTimeCode").Value > 0);

            Ui.Raise(Main, "Player_pictureBox_Pause_Click");
            Assert.False(Player.IsPlaying);
            Assert.Equal("Pause", Status.Text);

            TrackBar Volume = Ui.Field<TrackBar>(Main, "Player_trackBarVolume");
            Volume.Value = 40;
            // Setting Value does not raise a TrackBar's Scroll event, so the handler is raised
            // explicitly.
            Ui.Raise(Main, "Player_trackBarVolume_Scroll");
            Ui.Raise(Main, "Player_pictureBox_Mute_Click");
            // Mute keeps the stored volume at 40.
            Assert.Equal(40, Player.Volume);
            Assert.True(Player.Mute);

            TrackBar Position = Ui.Field<TrackBar>(Main, "Player_trackBarTimeCode");
            // Half of the bar's Maximum must map to half the player's Length.
            Position.Value = Position.Maximum / 2;
            // Invoked with the bar itself as sender.
            Main.GetType().GetMethod("Player_trackBarTimeCode_Scroll", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(Main, new object[] { Position, EventArgs.Empty });
            Assert.Equal(Player.Length / 2, Player.Time);

            // A new play while one is paused: the stop of the old one must not hide the new one.
            Ui.Raise(Main, "Player_pictureBox_Play_Click");
            // Waits until the time label moves off zero or playback ends.
            Pick.Wait(() => Ui.Field<Label>(Main, "Player_lblTime").Text != "00:00:00" || !Player.IsPlaying);
            Assert.True(Ui.Field<Control>(Main, "ControlLecteur").Visible);
            Assert.Equal("Play", Status.Text);

            Ui.Raise(Main, "Player_pictureBox_Stop_Click");
            Pick.Wait(() => Status.Text == "Stop");
            Assert.False(Player.IsPlaying);
            // Stop rewinds to 0 and hides the player control.
            Assert.Equal(0, Player.Time);
            Assert.False(Ui.Field<Control>(Main, "ControlLecteur").Visible);
            // Pause and Mute after Stop must not start playback again.
            Ui.Raise(Main, "Player_pictureBox_Pause_Click");
            Assert.False(Player.IsPlaying);
            Ui.Raise(Main, "Player_pictureBox_Mute_Click");
        }

        [Fact]
        public void FullScreenFillsTheWindowAndComesBack()
        {
            FrmMain Main = Program.Scanned;
            Pick.Node(Main, "Station 2077");
            PictureBox Preview = Ui.Field<PictureBox>(Main, "pictureBoxPreview");
            var Before = Preview.Bounds;

            Ui.Raise(Main, "ControlLecteurFullScreen_Click");
            // Full screen makes the preview as large as the client area; the second click restores
            // the exact former bounds.
            Assert.Equal(Main.ClientSize, Preview.Size);
            Ui.Raise(Main, "ControlLecteurFullScreen_Click");
            Assert.Equal(Before, Preview.Bounds);

            // Leaving the film for another node leaves full screen too.
            Ui.Raise(Main, "ControlLecteurFullScreen_Click");
            Pick.Node(Main, "The Lantern Keepers");
            Assert.Equal(Before, Preview.Bounds);

            // A video stopped in full screen, by the strip's Stop, gives the window back with it.
            MethodInfo OnClick = typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic);
            Ui.Raise(Main, "Player_pictureBox_Play_Click");
            OnClick.Invoke(Ui.Field<PictureBox>(Main, "ControlLecteurFullScreen"), new object[] { EventArgs.Empty });
            Assert.Equal(Main.ClientSize, Preview.Size);
            OnClick.Invoke(Ui.Field<PictureBox>(Main, "ControlLecteurStop"), new object[] { EventArgs.Empty });
            Pick.Wait(() => Ui.Field<Label>(Main, "Player_label_StatusLecture").Text == "Stop");
            Assert.Equal(Before, Preview.Bounds);
            // The full-screen flag is cleared along with the bounds.
            Assert.False(Ui.Field<bool>(Main, "IsFullScreenPreview"));
        }
    }

    /// <summary>
    /// Selecting tree nodes and answering the program's modal windows.
    /// </summary>
    static class Pick
    {
        /// <summary>
        /// Searches the whole tree depth-first for the first node with exactly this text, selects
        /// it and pumps messages; First throws when no node matches.
        /// </summary>
        public static TreeNode Node(FrmMain Main, string Text)
        {
            TreeView Tree = Ui.Field<TreeView>(Main, "treeViewInfo");
            TreeNode Found = All(Tree.Nodes).First(N => N.Text == Text);
            Tree.SelectedNode = Found;
            Ui.Pump();
            return Found;
        }

        /// <summary>
        /// Yields each node before its children, recursing through every level.
        /// </summary>
        static System.Collections.Generic.IEnumerable<TreeNode> All(TreeNodeCollection Nodes)
        {
            foreach (TreeNode N in Nodes)
            {
                yield return N;
                foreach (TreeNode C in All(N.Nodes)) yield return C;
            }
        }

        /// <summary>
        /// Returns when Done holds or after Seconds, whichever comes first; it never fails on
        /// timeout, so callers assert afterwards.
        /// </summary>
        public static void Wait(Func<bool> Done, int Seconds = 10)
        {
            var Clock = Stopwatch.StartNew();
            while (!Done() && Clock.Elapsed.TotalSeconds < Seconds) Ui.Pump();
        }

        /// <summary>
        /// Acts on the first window Match finds once a modal loop shows it (a timer of the UI thread).
        /// </summary>
        public static void WhenShown(Func<Form, bool> Match, Action<Form> Act)
        {
            // A Forms timer ticks on the UI thread even while a modal dialog runs its own message
            // loop. The timer is disposed before Act, so it acts on one window only.
            var Timer = new Timer { Interval = 50 };
            Timer.Tick += delegate
            {
                // Only visible forms are matched, so a form not yet shown is left for a later
                // tick.
                Form F = Application.OpenForms.Cast<Form>().FirstOrDefault(O => O.Visible && Match(O));
                if (F == null) return;
                Timer.Dispose();
                Act(F);
            };
            Timer.Start();
        }
    }
}
