using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraScheduler;

namespace Ixbetor.TheraScribe.Panes
{
    partial class SchedulerPane
    {
        private System.ComponentModel.IContainer components;
        public System.Windows.Forms.Panel sidePanel;
        private DevExpress.XtraScheduler.DateNavigator dateNavigator;
        private System.Windows.Forms.BindingSource eventBindingSource;
        private System.Windows.Forms.BindingSource providerBindingSource;
        public DevExpress.XtraScheduler.SchedulerControl scheduler;
        public DevExpress.XtraScheduler.SchedulerStorage schedulerStorage;
        private System.Windows.Forms.Panel warningPanel;
        private System.Windows.Forms.Label warningLabel;
        private System.Windows.Forms.Label label2;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraScheduler.TimeRuler timeRuler1 = new DevExpress.XtraScheduler.TimeRuler();
            DevExpress.XtraScheduler.TimeRuler timeRuler2 = new DevExpress.XtraScheduler.TimeRuler();
            this.scheduler = new DevExpress.XtraScheduler.SchedulerControl();
            this.schedulerStorage = new DevExpress.XtraScheduler.SchedulerStorage(this.components);
            this.eventBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.providerBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.sidePanel = new System.Windows.Forms.Panel();
            this.dateNavigator = new DevExpress.XtraScheduler.DateNavigator();
            this.warningPanel = new System.Windows.Forms.Panel();
            this.warningLabel = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.scheduler)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.schedulerStorage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eventBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.providerBindingSource)).BeginInit();
            this.sidePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateNavigator)).BeginInit();
            this.warningPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // scheduler
            // 
            this.scheduler.Appearance.HeaderCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.scheduler.Appearance.HeaderCaption.Options.UseFont = true;
            this.scheduler.Appearance.Selection.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.scheduler.Appearance.Selection.ForeColor = System.Drawing.Color.Black;
            this.scheduler.Appearance.Selection.Options.UseFont = true;
            this.scheduler.Appearance.Selection.Options.UseForeColor = true;
            this.scheduler.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scheduler.GroupType = DevExpress.XtraScheduler.SchedulerGroupType.Resource;
            this.scheduler.Location = new System.Drawing.Point(0, 15);
            this.scheduler.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.scheduler.Name = "scheduler";
            this.scheduler.OptionsBehavior.SelectOnRightClick = true;
            this.scheduler.OptionsBehavior.ShowRemindersForm = false;
            this.scheduler.OptionsCustomization.AllowAppointmentCopy = DevExpress.XtraScheduler.UsedAppointmentType.None;
            this.scheduler.OptionsCustomization.AllowAppointmentDelete = DevExpress.XtraScheduler.UsedAppointmentType.Custom;
            this.scheduler.OptionsCustomization.AllowAppointmentDrag = DevExpress.XtraScheduler.UsedAppointmentType.Custom;
            this.scheduler.OptionsCustomization.AllowAppointmentDragBetweenResources = DevExpress.XtraScheduler.UsedAppointmentType.None;
            this.scheduler.OptionsCustomization.AllowAppointmentEdit = DevExpress.XtraScheduler.UsedAppointmentType.Custom;
            this.scheduler.OptionsCustomization.AllowAppointmentResize = DevExpress.XtraScheduler.UsedAppointmentType.Custom;
            this.scheduler.OptionsCustomization.AllowInplaceEditor = DevExpress.XtraScheduler.UsedAppointmentType.None;
            this.scheduler.OptionsView.ShowOnlyResourceAppointments = true;
            this.scheduler.Size = new System.Drawing.Size(807, 185);
            this.scheduler.Start = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.scheduler.Storage = this.schedulerStorage;
            this.scheduler.TabIndex = 0;
            this.scheduler.Text = "schedulerControl";
            this.scheduler.Views.DayView.ResourcesPerPage = 4;
            this.scheduler.Views.DayView.TimeRulers.Add(timeRuler1);
            this.scheduler.Views.DayView.TimeSlots.Add(new DevExpress.XtraScheduler.TimeSlot(System.TimeSpan.Parse("01:00:00"), "60 Minutes", "6&0 Minutes"));
            this.scheduler.Views.DayView.TimeSlots.Add(new DevExpress.XtraScheduler.TimeSlot(System.TimeSpan.Parse("00:30:00"), "30 Minutes", "&30 Minutes"));
            this.scheduler.Views.DayView.TimeSlots.Add(new DevExpress.XtraScheduler.TimeSlot(System.TimeSpan.Parse("00:15:00"), "15 Minutes", "&15 Minutes"));
            this.scheduler.Views.DayView.TimeSlots.Add(new DevExpress.XtraScheduler.TimeSlot(System.TimeSpan.Parse("00:10:00"), "10 Minutes", "10 &Minutes"));
            this.scheduler.Views.DayView.TimeSlots.Add(new DevExpress.XtraScheduler.TimeSlot(System.TimeSpan.Parse("00:05:00"), "5 Minutes", "&5 Minutes"));
            this.scheduler.Views.MonthView.AppointmentDisplayOptions.EndTimeVisibility = DevExpress.XtraScheduler.AppointmentTimeVisibility.Never;
            this.scheduler.Views.MonthView.ResourcesPerPage = 4;
            this.scheduler.Views.TimelineView.Enabled = false;
            this.scheduler.Views.WeekView.Appearance.CellHeaderCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.scheduler.Views.WeekView.Appearance.CellHeaderCaption.Options.UseFont = true;
            this.scheduler.Views.WeekView.Appearance.TodayCellHeaderCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.scheduler.Views.WeekView.Appearance.TodayCellHeaderCaption.Options.UseFont = true;
            this.scheduler.Views.WeekView.ResourcesPerPage = 4;
            this.scheduler.Views.WorkWeekView.ResourcesPerPage = 4;
            this.scheduler.Views.WorkWeekView.TimeRulers.Add(timeRuler2);
            this.scheduler.ActiveViewChanged += new System.EventHandler(this.scheduler_ActiveViewChanged);
            this.scheduler.InitAppointmentImages += new DevExpress.XtraScheduler.AppointmentImagesEventHandler(this.scheduler_InitAppointmentImages);
            this.scheduler.AllowAppointmentDrag += new DevExpress.XtraScheduler.AppointmentOperationEventHandler(this.scheduler_AllowAppointmentDrag);
            this.scheduler.AllowAppointmentResize += new DevExpress.XtraScheduler.AppointmentOperationEventHandler(this.scheduler_AllowAppointmentEdit);
            this.scheduler.AllowAppointmentDelete += new DevExpress.XtraScheduler.AppointmentOperationEventHandler(this.scheduler_AllowAppointmentEdit);
            this.scheduler.AllowAppointmentCreate += new DevExpress.XtraScheduler.AppointmentOperationEventHandler(this.scheduler_AllowAppointmentEdit);
            this.scheduler.AppointmentDrag += new DevExpress.XtraScheduler.AppointmentDragEventHandler(this.scheduler_AppointmentDrag);
            this.scheduler.AppointmentResized += new DevExpress.XtraScheduler.AppointmentResizeEventHandler(this.scheduler_AppointmentResized);
            this.scheduler.PopupMenuShowing += new DevExpress.XtraScheduler.PopupMenuShowingEventHandler(this.scheduler_PopupMenuShowing);
            this.scheduler.EditAppointmentFormShowing += new DevExpress.XtraScheduler.AppointmentFormEventHandler(this.scheduler_EditAppointmentFormShowing);
            // 
            // schedulerStorage
            // 
            this.schedulerStorage.Appointments.CustomFieldMappings.Add(new DevExpress.XtraScheduler.AppointmentCustomFieldMapping("Note", "Note"));
            this.schedulerStorage.Appointments.CustomFieldMappings.Add(new DevExpress.XtraScheduler.AppointmentCustomFieldMapping("UniqueID", "UniqueID"));
            this.schedulerStorage.Appointments.DataSource = this.eventBindingSource;
            this.schedulerStorage.Appointments.Mappings.AllDay = "IsAllDayEvent";
            this.schedulerStorage.Appointments.Mappings.End = "End";
            this.schedulerStorage.Appointments.Mappings.Label = "LabelCode";
            this.schedulerStorage.Appointments.Mappings.ResourceId = "ProviderID";
            this.schedulerStorage.Appointments.Mappings.Start = "Start";
            this.schedulerStorage.Appointments.Mappings.Subject = "Subject";
            this.schedulerStorage.EnableReminders = false;
            this.schedulerStorage.Resources.DataSource = this.providerBindingSource;
            this.schedulerStorage.Resources.Mappings.Caption = "FullName";
            this.schedulerStorage.Resources.Mappings.Id = "ProviderID";
            this.schedulerStorage.AppointmentChanging += new DevExpress.XtraScheduler.PersistentObjectCancelEventHandler(this.schedulerStorage_AppointmentChanging);
            this.schedulerStorage.AppointmentsChanged += new DevExpress.XtraScheduler.PersistentObjectsEventHandler(this.schedulerStorage_AppointmentsChanged);
            this.schedulerStorage.AppointmentDeleting += new DevExpress.XtraScheduler.PersistentObjectCancelEventHandler(this.schedulerStorage_AppointmentDeleting);
            this.schedulerStorage.AppointmentsDeleted += new DevExpress.XtraScheduler.PersistentObjectsEventHandler(this.schedulerStorage_AppointmentsDeleted);
            this.schedulerStorage.FetchAppointments += new DevExpress.XtraScheduler.FetchAppointmentsEventHandler(this.schedulerStorage_FetchAppointments);
            // 
            // eventBindingSource
            // 
            this.eventBindingSource.DataSource = typeof(Ixbetor.TheraScribe.BLL.Event);
            // 
            // providerBindingSource
            // 
            this.providerBindingSource.DataSource = typeof(Ixbetor.TheraScribe.BLL.Provider);
            // 
            // sidePanel
            // 
            this.sidePanel.BackColor = System.Drawing.Color.White;
            this.sidePanel.Controls.Add(this.dateNavigator);
            this.sidePanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.sidePanel.Location = new System.Drawing.Point(629, 15);
            this.sidePanel.Name = "sidePanel";
            this.sidePanel.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.sidePanel.Size = new System.Drawing.Size(178, 185);
            this.sidePanel.TabIndex = 2;
            // 
            // dateNavigator
            // 
            this.dateNavigator.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dateNavigator.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dateNavigator.HotDate = null;
            this.dateNavigator.Location = new System.Drawing.Point(0, 10);
            this.dateNavigator.Name = "dateNavigator";
            this.dateNavigator.SchedulerControl = this.scheduler;
            this.dateNavigator.ShowWeekNumbers = false;
            this.dateNavigator.Size = new System.Drawing.Size(178, 175);
            this.dateNavigator.TabIndex = 2;
            // 
            // warningPanel
            // 
            this.warningPanel.AutoScroll = true;
            this.warningPanel.AutoSize = true;
            this.warningPanel.Controls.Add(this.warningLabel);
            this.warningPanel.Controls.Add(this.label2);
            this.warningPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.warningPanel.Location = new System.Drawing.Point(0, 0);
            this.warningPanel.MaximumSize = new System.Drawing.Size(0, 80);
            this.warningPanel.Name = "warningPanel";
            this.warningPanel.Padding = new System.Windows.Forms.Padding(2, 2, 0, 0);
            this.warningPanel.Size = new System.Drawing.Size(807, 15);
            this.warningPanel.TabIndex = 3;
            this.warningPanel.Visible = false;
            // 
            // warningLabel
            // 
            this.warningLabel.AutoSize = true;
            this.warningLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.warningLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.warningLabel.Location = new System.Drawing.Point(233, 2);
            this.warningLabel.Name = "warningLabel";
            this.warningLabel.Size = new System.Drawing.Size(28, 13);
            this.warningLabel.TabIndex = 5;
            this.warningLabel.Text = "test";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Dock = System.Windows.Forms.DockStyle.Left;
            this.label2.Location = new System.Drawing.Point(2, 2);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(231, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "Episodes with two or fewer authorized sessions:";
            // 
            // SchedulerPane
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            // The scheduler comes first so that it is docked last and fills the room the side panel leaves.
            this.Controls.Add(this.scheduler);
            this.Controls.Add(this.sidePanel);
            this.Controls.Add(this.warningPanel);
            this.Name = "SchedulerPane";
            this.Size = new System.Drawing.Size(807, 200);
            ((System.ComponentModel.ISupportInitialize)(this.scheduler)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.schedulerStorage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eventBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.providerBindingSource)).EndInit();
            this.sidePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dateNavigator)).EndInit();
            this.warningPanel.ResumeLayout(false);
            this.warningPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
