using System;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Net.NetworkInformation;

using MediaInfoNET;
using TMDbLib.Client;
using TMDbLib.Objects.Search;
using TMDbLib.Objects.General;
using TMDbLib.Objects.Movies;
using TMDbLib.Objects.People;
using MyDuneVideo.MKVInfo;

namespace MyDuneVideo
{
	/// <summary>
	/// Description résumée de Form_MyDuneVideo.
	/// </summary>
	public partial class FrmMain : System.Windows.Forms.Form
	{
		/// <summary>
		/// Holds the style object for this form; only a private setter is exposed.
		/// </summary>
		public object ControlStyles { get; private set; }

        #region Status from MediaInfo
        /// <summary>
        /// permet de faire un refrech synchrone d'un control a partir d'une thread actif.
        /// exemple : Scanne.FenetreInfo.labelInfo1Text = LaVideo.FullPath;
        /// depuis la création de la fenetre dans un thread d'un control existant, on peut acceder 
        /// aux control par le SYNC
        /// </summary>
        class UISync
        {
            /// <summary>
            /// One target is shared by the whole process, so Init must run before Execute or Sync
            /// is still null.
            /// </summary>
            static ISynchronizeInvoke Sync;
            public static void Init(ISynchronizeInvoke sync) { Sync = sync; }

            /// <summary>
            /// Queues the action on the thread that owns Sync and returns at once; the caller does
            /// not wait for it to finish.
            /// </summary>
            public static void Execute(Action action)
            {
                Sync.BeginInvoke(action, null);
            }
        }
        #endregion
        #region Enumérations

		/// <summary>
		/// The values follow the depth of the selection, from nothing selected up to a single
		/// episode.
		/// </summary>
		enum Level_Selected
		{
			Nothing	 = 0,
			Films     = 1,
			Show  = 2,
			Season  = 3,
			Episode = 4
		}

		/// <summary>
		/// The same levels as Level_Selected without Nothing and Films, numbered from zero.
		/// </summary>
		enum LevelSeries_Selected
		{
			Show  = 0,
			Season  = 1,
			Episode = 2
		}

		enum TypeTabControlSeries
		{
			Series = 0,
			Season = 1,
			Episode = 2
		}
		#endregion
	}
}
