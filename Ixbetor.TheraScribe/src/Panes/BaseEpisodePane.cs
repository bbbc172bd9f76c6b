/*
 * Ties a layout pane to the episode held by an EpisodeSubject. Assigning Subject subscribes to the
 * subject's DataChanged event and runs the handler at once. The handler rebinds
 * episodeBindingSource, shows the patient's name on the main form and starts a new access log when
 * the episode changes. The access log is static, so every episode pane shares it. LoadPane records
 * screen visits into it, and CanChange saves it only after the episode itself has been validated
 * and saved.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using FENRERA.BLL;
using FENRERA.Configuration;
using FENRERA.Data;
using FENRERA.Data.BusinessObjects;
using FENRERA.Windows;
using FENRERA.Windows.Forms;
using FENRERA.Windows.Patterns;
using Ixbetor.Common.Patterns;
using Ixbetor.TheraScribe.BLL;
using Field = Ixbetor.TheraScribe.BLL.Field;
using FieldCollection = Ixbetor.TheraScribe.BLL.FieldCollection;

namespace Ixbetor.TheraScribe.Panes
{
	public class BaseEpisodePane : BaseLayoutPane, IObserver
	{
        #region Private Declarations

		private IContainer components;
		
        #endregion
        
        #region Protected Declarations

		protected BindingSource episodeBindingSource;
		protected EpisodeSubject _subject;
        /// <summary>
        /// Kept across pane instances; it is replaced only when the bound episode's ID differs from
        /// the one it was created for.
        /// </summary>
        private static AccessLog _accessLog;

        #endregion

		#region Constructor(s)

		public BaseEpisodePane()
		{
			InitializeComponent();
		}

		#endregion

        #region Public Methods

        public Episode CurrentEpisode
        {
            get
            {
                // Read from the host form rather than from _subject, so it does not depend on
                // Subject having been assigned.
                return ((MainForm)BaseHostForm.Instance).CurrentEpisode;
            }
        }

		public override void LoadPane()
		{
			base.LoadPane();
            // No visit is recorded until an episode has been bound. The screen is recorded under
            // the navigation item whose link code equals this pane's Name.
            if (_accessLog != null)
            {
                NavigationItem item = ((MainForm)BaseHostForm.Instance).FindNavigationItemByLinkCode(this.Name);
                _accessLog.VisitedScreen(item.Name);
            }
		}

		public override bool CanChange()
		{
			// The base call moves focus off the active editor; its result, always true, is not
			// used.
			base.CanChange();
            // With no episode bound there is nothing to validate or save, so leaving is allowed.
            if (_subject.CurrentEpisode == null)
            {
                return true;
            }

			// Moving focus to the second child control takes it off the active editor before
			// EndEdit commits the binding.
			if (Controls.Count > 1)
			{
				Controls[1].Focus();
			}

			episodeBindingSource.EndEdit();
			
			// An invalid episode blocks the change and shows its broken rules; nothing is saved.
			if (!_subject.CurrentEpisode.IsValid)
			{
				MessageBox.Show(_subject.CurrentEpisode.BrokenRules.ToString(),
					Application.ProductName);
				return false;
			}
			
			try
			{
				_subject.CurrentEpisode.Save();
			}
			catch (Exception ex)
			{
				// A failed save keeps the user on the pane, and the access log is not saved
				// either.
				Common.LogAndDisplayError(ex, "There was an error saving information");
				return false;
			}

            if (_accessLog != null)
            {
                // Pending window messages are processed before the access log is written.
                Application.DoEvents();
                _accessLog.Save();
            }
			return true;
		}

		/// <summary>
		/// Returns the episode members already bound by the designer's controls. LoadLayoutControls
		/// uses this list to skip those columns.
		/// </summary>
		public override StringCollection GetFieldsUsed()
		{
			StringCollection stringCollection = new StringCollection();
			foreach (Binding binding in episodeBindingSource.CurrencyManager.Bindings)
			{
				stringCollection.Add(binding.BindingMemberInfo.BindingField);
			}
			return stringCollection;
		}

		public override BindingSource PaneBindingSource
		{
			get { return episodeBindingSource; }
		}

        public override FieldCollection Fields
        {
            get
            {
                // The custom fields defined for the Episode category, which supply the pane's
                // extra editors.
                return Field.GetByClass(CategoryClass.Episode);
            }
        }

		public ISubject Subject
		{
			get { return _subject; }
			// A subject that is not an EpisodeSubject throws on this cast. The direct call binds
			// the current episode without waiting for the first DataChanged event.
			set {
				_subject = (EpisodeSubject)value;
				_subject.DataChanged += new DataChangedEventHandler(_subject_DataChanged);
				_subject_DataChanged(null, null);
			}
		}

		protected virtual void _subject_DataChanged(object sender, EventArgs e)
		{
			// While the source still lists only the designer's type, the episode is added as its row
			// first: under Mono a source bound to one of its members (Sessions) fails otherwise.
			if (episodeBindingSource.DataSource is Type && _subject.CurrentEpisode != null)
			{
				episodeBindingSource.Add(_subject.CurrentEpisode);
			}
			// Null leaves the pane unbound, which CanChange treats as nothing to save.
			episodeBindingSource.DataSource = _subject.CurrentEpisode;

			// Stays empty when no episode is bound, which clears the patient name shown on the
			// main form.
			string name = "";
			
			if(_subject.CurrentEpisode != null)
			{
				name =  _subject.CurrentEpisode.FullName;
			}

			(HostForm as MainForm).PatientName = name;

            // A new log starts only when the episode changes, so returning to the same episode
            // keeps the first access time. With no current provider, the access is logged as
            // Administrator.
            if (_subject.CurrentEpisode != null && 
                (_accessLog == null || _accessLog.EpisodeID != _subject.CurrentEpisode.EpisodeID))
            {
                _accessLog = new AccessLog();
                _accessLog.EpisodeID = _subject.CurrentEpisode.EpisodeID;
                _accessLog.WhenAccessed = DateTime.Now;
                Provider currentProvider = BLL.Common.CurrentProvider;
                if (currentProvider == null)
                {
                    _accessLog.Provider = "Administrator";
                }
                else
                {
                    _accessLog.Provider = currentProvider.FullName;
                }
            }
        }
		
		#endregion

        #region Dispose/Initialize Component Methods

		/// <summary>
		/// Disposing the designer container also releases episodeBindingSource, which was created
		/// inside it.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Designer setup. The binding source starts with the Episode type as its data source, and
		/// _subject_DataChanged checks for this to detect the first binding.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.episodeBindingSource = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.episodeBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // episodeBindingSource
            // 
            this.episodeBindingSource.DataSource = typeof(Ixbetor.TheraScribe.BLL.Episode);
            // 
            // BaseEpisodePane
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "BaseEpisodePane";
            this.Size = new System.Drawing.Size(537, 333);
            ((System.ComponentModel.ISupportInitialize)(this.episodeBindingSource)).EndInit();
            this.ResumeLayout(false);

		}
		
		#endregion
	}
}
