using System;
using System.ComponentModel;
using System.Windows.Forms;
using SybeTia.Core;
using System.Drawing;

namespace SybeTia.WinForms
{
	public partial class BackgroundDataLoaderPanel : UserControl
	{
		BackgroundDataLoader loader = new BackgroundDataLoader();

		byte alpha=255;
		[DefaultValue( 255 ), RefreshProperties( RefreshProperties.Repaint )]
		public byte Alpha
		{
			get { return alpha; }
			// Only an opaque BackColor takes the alpha. One that is already translucent keeps its
			// own value.
			set
			{
				this.alpha = value;
				// Do not apply the alpha factor on background color if this color is
				// transparent, otherwise it will set it (along with the alpha value)
				// to its plain equivalent.
				if (this.BackColor.A == 255)
					this.BackColor = Color.FromArgb( alpha, this.BackColor );
			}
		}

		/// <summary>
		/// This shares the timer's interval, which the designer sets to 300 ms.
		/// </summary>
		[DefaultValue( 300 )]
		public int PopupDelay
		{
			get { return tmPopupDelay.Interval; }
			set { tmPopupDelay.Interval = value; }
		}

		public bool LoadingInProgress { get { return loader.LoadingInProgress; } }

		public long LastQueryDuration { get { return loader.LastQueryDuration; } }
   
		public event DataEventHandler DataNeeded
		{
			add { loader.DataNeeded += value; }
			remove { loader.DataNeeded -= value; }
		}
		public event DataEventHandler LoadingCompleted
		{
			add { loader.LoadingCompleted += value; }
			remove { loader.LoadingCompleted -= value; }
		}
		public event FailureEventHandler LoadingFailed
		{
			add { loader.LoadingFailed += value; }
			remove { loader.LoadingFailed -= value; }
		}
		public event EventHandler LoadingAborted
		{
			add { loader.LoadingAborted += value; }
			remove { loader.LoadingAborted -= value; }
		}

		public BackgroundDataLoaderPanel()
		{
			InitializeComponent();
			if (this.DesignMode)
				SetDelayedVisibility( false );
			else
			{
				progressBar1.Style = ProgressBarStyle.Marquee;
				this.Dock = DockStyle.Bottom;
				this.Visible = false;
			}

			loader.LoadingCompleted += new DataEventHandler( loader_LoadingCompleted );
			loader.LoadingFailed += new FailureEventHandler( loader_LoadingFailed );
			loader.LoadingAborted += new EventHandler( loader_LoadingAborted );
		}

		bool delayedVisibility;
		/// <summary>
		/// Restarts the timer, so Visible becomes the value of the latest call only after
		/// PopupDelay ms. A later call replaces a pending one, so a load that completes within the
		/// delay never shows the panel.
		/// </summary>
		public void SetDelayedVisibility( bool delayedVisibility )
		{
			this.delayedVisibility = delayedVisibility;
			tmPopupDelay.Enabled=false;
			tmPopupDelay.Enabled=true;
		}

		/// <summary>
		/// An aborted load is no failure: the panel hides as after a completed one.
		/// </summary>
		private void loader_LoadingAborted( object sender, EventArgs e )
		{
			this.SetDelayedVisibility( false );
		}

		private void VisualSetup( bool failed )
		{
			if (failed)
			{
				BackColor = Color.LightSalmon;
				label2.Text = "Loading failed";
				progressBar1.Visible = false;
				btAbort.Text = "Reload";
				btShowError.Visible = true;
			}
			else
			{
				// Since we are running in the main thread let's find out
				// whether this control has a parent calling from which we may
				// fetch the BackColor property. If the parent has the Alpha
				// set on its BackColor than we will inherit a semi-transparent
				// property from the parent.
				if (Parent!=null)
					BackColor = Parent.BackColor;
				else
					BackColor = Color.LightGray;
				label2.Text = "Loading...";
				progressBar1.Visible = true;
				btAbort.Text = "Abort";
				btShowError.Visible = false;
			}
		}

		public bool LastLoadingFailed;

		/// <summary>
		/// The flag must be set before the next click, which uses it to decide between reload and
		/// abort.
		/// </summary>
		private void loader_LoadingFailed( object sender, FailureEventArgs e )
		{
			LastLoadingFailed = true;
			VisualSetup( true );
			this.SetDelayedVisibility( true );
		}

		/// <summary>
		/// Hiding goes through the delay timer like showing does, so a quick load replaces the
		/// pending show.
		/// </summary>
		private void loader_LoadingCompleted( object sender, DataEventArgs e )
		{
			LastLoadingFailed = false;
			this.SetDelayedVisibility( false );
			VisualSetup( false );
		}

		public void LoadData()
		{
			SetDelayedVisibility( true );
			loader.LoadData(true);
		}

		public void LoadData(int? id)
		{
			SetDelayedVisibility(true);
			loader.LoadData( true, id );
		}

		public void LoadDataAsync()
		{
			SetDelayedVisibility( true );
			loader.LoadDataAsync(true);
		}

		public void LoadDataAsync(int? id)
		{
			SetDelayedVisibility(true);
			loader.LoadDataAsync( true, id );
		}

		public void AbortLoading()
		{
			loader.AbortLoading();
		}

		private void btShowError_Click( object sender, EventArgs e )
		{
			MessageBox.Show( loader.ErrorMessage );
		}

		/// <summary>
		/// After a failure this button reads "Reload" and starts a new asynchronous load instead of
		/// aborting; the panel then shows the loading state again, so a further click aborts.
		/// </summary>
		private void btAbort_Click( object sender, EventArgs e )
		{
			if (LastLoadingFailed)
			{
				LastLoadingFailed = false;
				VisualSetup( false );
				this.LoadDataAsync();
			}
			else
				loader.AbortLoading();
		}

		/// <summary>
		/// One-shot: the timer stops on its first tick and applies whatever visibility was
		/// requested last.
		/// </summary>
		private void tmPopupDelay_Tick( object sender, EventArgs e )
		{
			tmPopupDelay.Enabled = false;
			Visible = delayedVisibility;
		}
	}
}
