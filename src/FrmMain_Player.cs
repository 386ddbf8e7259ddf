/*
 * Runs the video player under FrmMain's preview. ShowPlayer records the selected video's path, 3D
 * format and size, and shows the play/stop panel. PlayVideo opens a file in m_player and shows the
 * ControlLecteur bar, and the click and scroll handlers act on that player. Player events are
 * passed through UISync.Execute before they touch controls. The stopped event clears m_media,
 * resets both time bars and hides the bar. The fields m_player, m_media, Player_Paused and
 * IsFullScreenPreview link these methods, and handlers check m_player or m_media before using
 * them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Declarations.Events;
using Declarations.Media;
using Implementation;

namespace MyDuneVideo
{
    public partial class FrmMain : Form
    {
        #region ----- Player -----

        /// <summary>
        /// VLC is present when its player factory can be built.
        /// </summary>
        private bool VerifyVlcPresent()
        {
            try
            {
                // The comparison with null is true whenever the constructor returns, so only an
                // exception gives false.
                return new MediaPlayerFactory(true) != null;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Shows or hides the player under the preview, for the video at Path. Any playing video
        /// is stopped first.
        /// </summary>
        private void ShowPlayer(bool Visible, string Path, int Format3D, InfoStreams.StreamVideo Video)
        {
            // Stopping first means a new selection never leaves the previous video playing behind
            // another path.
            if (m_player != null) { m_player.Stop(); }
            PathPlayer = Path;
            Player3D = Format3D;
            Player3D_Width = Video.Width;
            Player3D_Height = Video.Height;
            // Full screen is left before the bar is hidden, so the preview goes back to its saved
            // layout.
            if (IsFullScreenPreview) { ControlLecteurFullScreen_Click(this, EventArgs.Empty); }
            ControlLecteur.Visible = false;
            // Visible true with an empty Path still hides the panel; all three conditions must
            // hold.
            panelControlLecteurPlayStop.Visible = Visible && Init.VlcPresent && !string.IsNullOrEmpty(Path);
        }

        private void PlayVideo(string Path)
        {
            // A missing VLC, an empty path or a file not on disk returns with the player
            // untouched.
            if (!Init.VlcPresent || string.IsNullOrEmpty(Path) || !Fichiers.Exists(Path)) return;
            m_media = m_factory.CreateMedia<IMediaFromFile>(Path);
            m_player.Open(m_media);
            m_player.Play();
            Player_Paused = false;
            Player_pictureBox_Pause.Image = Icon_Player_PAUSE;
            ControlLecteurPause.Image = Icon_Player_PAUSE;
            // Length is in milliseconds, truncated to whole seconds: 5,400,000 gives 5400, shown
            // as 01:30:00.
            Player_lblDuration.Text = label8.Text = ToolsVideo.SecondesToTimecode_HHMMSS((int)(m_player.Length / 1000));
            Player_label_StatusLecture.Text = Dico.Trad("Play");
            ControlLecteur.Visible = true;
            ControlLecteur.BringToFront();
        }

        private void Player_pictureBox_Play_Click(object sender, EventArgs e)
        {
            PlayVideo(PathPlayer);
        }

        private void Player_pictureBox_Play_Trailer_Click(object sender, EventArgs e)
        {
            PlayVideo(PathPlayerTrailer);
        }

        private void Player_pictureBox_Pause_Click(object sender, EventArgs e)
        {
            if (m_player == null || m_media == null) return;
            m_player.Pause();
            // Pause toggles inside the player, so the flag flips with it; the icon then shows what
            // the next click will do.
            Player_Paused = !Player_Paused;
            Player_pictureBox_Pause.Image = Player_Paused ? Icon_Player_PLAY : Icon_Player_PAUSE;
            ControlLecteurPause.Image = Player_pictureBox_Pause.Image;
            Player_label_StatusLecture.Text = Dico.Trad(Player_Paused ? "Pause" : "Play");
        }

        private void Player_pictureBox_Stop_Click(object sender, EventArgs e)
        {
            if (m_player != null) { m_player.Stop(); }
        }

        private void Player_pictureBox_Mute_Click(object sender, EventArgs e)
        {
            if (m_player == null) return;
            m_player.ToggleMute();
            // The icon is read back from the player after the toggle, so it matches the player's
            // actual mute state.
            Player_pictureBox_Mute.Image = m_player.Mute ? Icon_Player_SNDMute : Icon_Player_SNDLevel;
        }

        private void Player_trackBarVolume_Scroll(object sender, EventArgs e)
        {
            if (m_player != null) { m_player.Volume = Player_trackBarVolume.Value; }
        }

        private void Player_trackBarTimeCode_Scroll(object sender, EventArgs e)
        {
            TrackBar Bar = (TrackBar)sender;
            // Position is a fraction of the length: a value of 250 on a Maximum of 1000 seeks to
            // 0.25.
            if (m_player != null && m_media != null) { m_player.Position = (float)Bar.Value / Bar.Maximum; }
        }

        /// <summary>
        /// The preview fills the window, with the player's controls along its bottom; a second
        /// click puts back the layout kept before.
        /// </summary>
        private void ControlLecteurFullScreen_Click(object sender, EventArgs e)
        {
            if (!IsFullScreenPreview)
            {
                // The layout is saved only on entering, which is what lets the second click
                // restore it.
                PreviewLocationBeforeFullScreen = pictureBoxPreview.Location;
                PreviewSizeBeforeFullScreen = pictureBoxPreview.Size;
                FormSizeBeforeFullScreen = this.Size;
                PreviewColorBeforeFullScreen = pictureBoxPreview.BackColor;
                this.WindowState = FormWindowState.Maximized;
                pictureBoxPreview.Location = new Point(0, 0);
                // This comes after Maximized, so ClientSize is the maximized client area.
                pictureBoxPreview.Size = this.ClientSize;
                pictureBoxPreview.BackColor = Color.Black;
                pictureBoxPreview.BringToFront();
            }
            else
            {
                this.WindowState = FormWindowState.Normal;
                this.Size = FormSizeBeforeFullScreen;
                pictureBoxPreview.Location = PreviewLocationBeforeFullScreen;
                pictureBoxPreview.Size = PreviewSizeBeforeFullScreen;
                pictureBoxPreview.BackColor = PreviewColorBeforeFullScreen;
            }
            IsFullScreenPreview = !IsFullScreenPreview;
            // Both branches run this, so the bar sits along the bottom edge of whichever preview
            // layout is now current.
            ControlLecteur.Location = new Point(pictureBoxPreview.Left, pictureBoxPreview.Bottom - ControlLecteur.Height);
            ControlLecteur.Width = pictureBoxPreview.Width;
            ControlLecteur.BringToFront();
        }

        private void Events_PlayerPositionChanged(object sender, MediaPlayerPositionChanged e)
        {
            UISync.Execute(() =>
            {
                // NewPosition is a fraction: 0.5 with a Maximum of 1000 gives 500, and both bars
                // move in step.
                Player_trackBarTimeCode.Value = (int)(e.NewPosition * Player_trackBarTimeCode.Maximum);
                trackBar1.Value = (int)(e.NewPosition * trackBar1.Maximum);
            });
        }

        private void Events_TimeChanged(object sender, MediaPlayerTimeChanged e)
        {
            // NewTime is in milliseconds and is truncated to whole seconds before formatting.
            UISync.Execute(() => Player_lblTime.Text = label4.Text = ToolsVideo.SecondesToTimecode_HHMMSS((int)(e.NewTime / 1000)));
        }

        private void Events_MediaEnded(object sender, EventArgs e)
        {
            // Ending calls Stop, and the stopped event's handler then clears the media and resets
            // the controls.
            UISync.Execute(() => m_player.Stop());
        }

        private void Events_PlayerStopped(object sender, EventArgs e)
        {
            UISync.Execute(() =>
            {
                // A stop raised by the Open of a new play does not hide it; a stopped player has
                // no media left to pause or seek.
                if (m_player.IsPlaying) return;
                m_media = null;
                Player_Paused = false;
                Player_trackBarTimeCode.Value = 0;
                trackBar1.Value = 0;
                Player_lblTime.Text = label4.Text = ToolsVideo.SecondesToTimecode_HHMMSS(0);
                Player_label_StatusLecture.Text = Dico.Trad("Stop");
                // The preview's saved layout is restored before the bar that sits over it is
                // hidden.
                if (IsFullScreenPreview) { ControlLecteurFullScreen_Click(this, EventArgs.Empty); }
                ControlLecteur.Visible = false;
            });
        }

        #endregion
    }
}
