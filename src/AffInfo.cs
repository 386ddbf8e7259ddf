/*
 * Shows an information window with two progress bars, three labels, a cancel button and a picture,
 * running it on its own thread so the caller can keep working. Callers write the public fields,
 * and the window thread polls them about every millisecond, copying only values that differ into
 * the FrmInfo controls. Images pass between the two threads through a private bitmap and the flags
 * NewImage, AffectImageEnCours and AfficheImageEnCours. Show starts the thread if it is not
 * running; Close asks the loop to stop and waits for it to end.
 */
namespace MyDuneVideo
{
	public class AffInfo
	{
		/// <summary>
		/// Thread that runs LoopThread; a new one is made on each Show, because a finished Thread
		/// cannot be started again.
		/// </summary>
		private System.Threading.Thread t;
		/// <summary>
		/// Created, updated, closed and disposed only on the loop thread.
		/// </summary>
		private MyDuneVideo.FrmInfo FrmThread;
		/// <summary>
		/// Set by the image setter and cleared by the loop once it has copied the image into the
		/// form.
		/// </summary>
		private bool NewImage;
		
		/// <summary>
		/// Starts as a 1x1 bitmap, so the setter's first DisposeAndNull has an object to work on.
		/// </summary>
		private System.Drawing.Image TheBackgroundImage	= new System.Drawing.Bitmap(1,1);
		/// <summary>
		/// Becomes true when the form reports a cancel; reset to false by Show and at the start of
		/// the loop.
		/// </summary>
		public bool CancelRequette;
		
		/// <summary>
		/// The public fields below are polled by the loop, so writing the same value repeatedly
		/// causes no redraw.
		/// </summary>
		public int progressBarInfo1Maximum = 100;
		public int progressBarInfo1Value;
		public bool progressBarInfo1Visible = true;
		public int progressBarInfo2Maximum = 100;
		public int progressBarInfo2Value;
		public bool progressBarInfo2Visible = true;
		
		public bool labelInfo1Visible;
		public string labelInfo1Text ="";
		public bool labelInfo2Visible;
		public string labelInfo2Text ="";
		
		public bool labelInfoGeneralVisible;
		public string labelInfoGeneralText ="";

		public string Text = "" ;

		public string buttonCancelText = "";
		public bool buttonCancelEnabled = true;
		
		/// <summary>
		/// Set by Close and reset at the end of the loop, so the instance can be shown again.
		/// </summary>
		private bool askExitLoop = false;
		private bool AffectImageEnCours = false;
		private bool AfficheImageEnCours = false;
		/// <summary>
		/// Counts the setter's waiting passes while the loop is drawing an image.
		/// </summary>
		int TimeWait;
		
		public AffInfo()
		{
			// Created but not started, so a Close before any Show sees IsAlive false and returns
			// at once.
			t = new System.Threading.Thread(new System.Threading.ThreadStart(LoopThread));
			t.Name = "Info";
		}
		
		public void Show()
		{
			if (t.IsAlive == false) {
				// Cleared here, before the caller reads it, as well as by the new thread.
				CancelRequette = false;
				t = new System.Threading.Thread(new System.Threading.ThreadStart(LoopThread));
				t.Name = "Info";
				t.Start();	
			}
			// Pumps the caller's own messages so its window keeps repainting.
			System.Windows.Forms.Application.DoEvents();
		}
		
		/// <summary>
		/// Raises the exit flag and waits for the form to be closed and disposed on its own thread at
		/// the end of the loop, so the caller's next window does not race with it.
		/// </summary>
		public void Close()
		{
			if (t.IsAlive == true)
			{
				askExitLoop = true;
				t.Join();
			}
		}
		
		public System.Drawing.Image pictureBoxInfoBackgroundImage
		{
			set{
				// Ignored when the window is not running or is closing; the caller then keeps
				// ownership of value.
				if ((askExitLoop == false) && (t.IsAlive == true) )
				{
					// on attend que l'affichage soit fait s'il y a une image qui se charge (c'est pour eviter de figer ...)
					TimeWait = 0;
					while (AfficheImageEnCours == true) {
						try { System.Windows.Forms.Application.DoEvents(); System.Threading.Thread.Sleep(1); } catch { break;}
						TimeWait ++;
						// Gives up after six passes of about 1 ms each, when TimeWait reaches 6.
						if (TimeWait > 5) break;
					}
					// If the loop is still drawing after the wait, this image is dropped and value
					// is left undisposed.
					if (AfficheImageEnCours == false) {
						// Tells the loop not to read TheBackgroundImage while it is being
						// replaced.
						AffectImageEnCours = true;
						System.Threading.Thread.Sleep(1);

						if (value != null)  {
							try {
								TheBackgroundImage.DisposeAndNull();
								TheBackgroundImage = null;
								// Takes a private copy and then disposes value, so the caller must
								// not use the image after setting it.
								if (value!= null) TheBackgroundImage = new System.Drawing.Bitmap(value);

								value.Dispose();
								value = null;
								
								// Signals the loop that a new image is waiting to be shown.
								NewImage = true;
							}catch {}
						}
						System.Threading.Thread.Sleep(1);
						
						AffectImageEnCours = false;
					}
				}
			}
		}
		
		/// <summary>
		/// The form is created on this thread, so every control access below happens on the thread
		/// that owns the form.
		/// </summary>
		void LoopThread()
		{	
			bool FlagAppDoEvent = false;
			
			CancelRequette = false;
			
			FrmThread = new FrmInfo();
			FrmThread.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			
			FrmThread.buttonCancel.Text = buttonCancelText;
			
			FrmThread.Show();
			FrmThread.Focus();
			
			System.Windows.Forms.Application.DoEvents();
			
			FlagAppDoEvent = true;
			
			while (askExitLoop == false)
			{
				try { 
					System.Threading.Thread.Sleep(1); 
					if ((FlagAppDoEvent == true) && (askExitLoop == false) )
						System.Windows.Forms.Application.DoEvents();
				}catch {}
				
				FrmThread.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
				
				// Each property is compared before it is set, so a control is redrawn only when
				// its value changes, not every millisecond.
				if (FrmThread.Text != Text)
				{
					FrmThread.Text = Text;
					FrmThread.Refresh();
				}
				
				
				
				// progress-bar 1 : 
				if (FrmThread.progressBarInfo1.Value != progressBarInfo1Value)
				{
					FrmThread.progressBarInfo1.ValueVerified(progressBarInfo1Value);
					FrmThread.progressBarInfo1.Refresh();
				}
				if (FrmThread.progressBarInfo1.Maximum != progressBarInfo1Maximum)
				{
					FrmThread.progressBarInfo1.Maximum = progressBarInfo1Maximum;
					FrmThread.progressBarInfo1.Refresh();
				}
				// Value is checked again after Maximum, so a value that depends on the new maximum
				// is pushed on the same pass.
				if (FrmThread.progressBarInfo1.Value != progressBarInfo1Value)
				{
					FrmThread.progressBarInfo1.ValueVerified(progressBarInfo1Value);
					FrmThread.progressBarInfo1.Refresh();
				}
				if (FrmThread.progressBarInfo1.Visible != progressBarInfo1Visible)
				{
					FrmThread.progressBarInfo1.Visible = progressBarInfo1Visible;
					FrmThread.progressBarInfo1.Refresh();
				}
				
				//progress-bar 2 : 
				if (FrmThread.progressBarInfo2.Value != progressBarInfo2Value)
				{
					FrmThread.progressBarInfo2.ValueVerified(progressBarInfo2Value);
					FrmThread.progressBarInfo2.Refresh();
				}
				if (FrmThread.progressBarInfo2.Maximum != progressBarInfo2Maximum)
				{
					FrmThread.progressBarInfo2.Maximum = progressBarInfo2Maximum;
					FrmThread.progressBarInfo2.Refresh();
				}
				if (FrmThread.progressBarInfo2.Value != progressBarInfo2Value)
				{
					FrmThread.progressBarInfo2.ValueVerified(progressBarInfo2Value);
					FrmThread.progressBarInfo2.Refresh();
				}
				if (FrmThread.progressBarInfo2.Visible != progressBarInfo2Visible)
				{
					FrmThread.progressBarInfo2.Visible = progressBarInfo2Visible;
					FrmThread.progressBarInfo2.Refresh();
				}
				
				// label 1
				if (FrmThread.labelInfo1.Visible != labelInfo1Visible)
				{
					FrmThread.labelInfo1.Visible = labelInfo1Visible;
					FrmThread.labelInfo1.Refresh();
				}
				
				if (FrmThread.labelInfo1.Text != labelInfo1Text)
				{
					FrmThread.labelInfo1.Text = labelInfo1Text;
					FrmThread.labelInfo1.Refresh();
				}
				
				// label 2
				if (FrmThread.labelInfo2.Visible != labelInfo2Visible)
				{
					FrmThread.labelInfo2.Visible = labelInfo2Visible;
					FrmThread.labelInfo2.Refresh();
				}
				
				if (FrmThread.labelInfo2.Text != labelInfo2Text)
				{
					FrmThread.labelInfo2.Text = labelInfo2Text;
					FrmThread.labelInfo2.Refresh();
				}
				
				// label general
				if (FrmThread.labelInfoGeneral.Visible != labelInfoGeneralVisible)
				{
					FrmThread.labelInfoGeneral.Visible = labelInfoGeneralVisible;
					FrmThread.labelInfoGeneral.Refresh();
				}
				
				if (FrmThread.labelInfoGeneral.Text != labelInfoGeneralText)
				{
					FrmThread.labelInfoGeneral.Text = labelInfoGeneralText;
					FrmThread.labelInfoGeneral.Refresh();
				}
				
				// bouton
				if (buttonCancelEnabled == false)
				{
					if (FrmThread.buttonCancel.Enabled != buttonCancelEnabled)
					{
						FrmThread.buttonCancel.Enabled = buttonCancelEnabled;
						FrmThread.buttonCancel.Refresh();
					}
					if (FrmThread.buttonCancel.Text != buttonCancelText)
					{
						FrmThread.buttonCancel.Text = buttonCancelText;
						FrmThread.buttonCancel.Refresh();
					}
				}
				
				// image 
				if ((NewImage == true) && (AffectImageEnCours == false) )
				{
					NewImage = false;
					try {
						AfficheImageEnCours = true;
						
						// The form holds its own copy, so the previous copy is disposed before it
						// is replaced.
						if (FrmThread.pictureBoxInfo.BackgroundImage != null)
							FrmThread.pictureBoxInfo.BackgroundImage.Dispose();
						FrmThread.pictureBoxInfo.BackgroundImage = null ;

						if (TheBackgroundImage != null) {
							// les bitmap provoquaient une erreur d'accès à l'objet dispose après la fermeture de l'instance
							FrmThread.pictureBoxInfo.BackgroundImage = new System.Drawing.Bitmap(TheBackgroundImage);
							FrmThread.pictureBoxInfo.Refresh();
						}
						AfficheImageEnCours = false;
					}catch { }

				}
				
				
				//bouton annuler de la requette
				if (FrmThread.CancelRequette == true)
				{
					CancelRequette = FrmThread.CancelRequette;
				}

			}
			// Resets the flag for the next Show, then closes and disposes the form on the thread
			// that created it, which is what Close's Join waits for.
			askExitLoop = false;
			FlagAppDoEvent = false;
			FrmThread.Close();
			FrmThread.Dispose();
		}
	}
}
