using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Security.Principal;
using System.Windows.Forms;
using Installer.MyResources;
using InstallPackageReader;

namespace Installer
{
	partial class Form1 : Form
	{
		private System.ComponentModel.IContainer components;

		private ListView listView1;
		private ColumnHeader columnHeader1;
		private Button buttonInstall;
		private ColumnHeader columnHeader4;
		private Label label1;
		private Label labelIsMT4RunningMessage;
		private Button buttonManuallyAddAnotherInstallation;
		private Panel panelExpertInstallation;
		private Button buttonIgnoreMt4Running;
		private Panel panelInitialPage;
		private Label labelInstallMethodTitle;
		private Label labelEasyInstallationDescriptions;
		private Button buttonExpertInstallation;
		private Button buttonEasyInstallation;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Button buttonUnselectAll;
		private System.Windows.Forms.Button buttonSelectAll;
		private System.Windows.Forms.Label labelNoMT4Found;
		private System.Windows.Forms.Panel panelNoMT4Found;
		private System.Windows.Forms.Button buttonTellMeHowToGetMT4;
		private System.Windows.Forms.Button buttonIHavePortableInstallations;
		private System.Windows.Forms.PictureBox pictureBox2;
		private System.Windows.Forms.Button buttonHelp;
		private System.Windows.Forms.Button buttonHelp2;
		private System.Windows.Forms.Button buttonInstallationVideo;
		private System.Windows.Forms.Label labelCloseAllIndicatorOrganizationCenterWindows;
		private Button buttonHistory;
		private System.Windows.Forms.ImageList smallIcons;
		private System.Windows.Forms.ImageList largeIcons;
        

		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
			this.listView1 = new System.Windows.Forms.ListView();
			this.columnHeader1 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
			this.columnHeader4 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
			this.largeIcons = new System.Windows.Forms.ImageList(this.components);
			this.smallIcons = new System.Windows.Forms.ImageList(this.components);
			this.buttonInstall = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.labelIsMT4RunningMessage = new System.Windows.Forms.Label();
			this.buttonManuallyAddAnotherInstallation = new System.Windows.Forms.Button();
			this.panelExpertInstallation = new System.Windows.Forms.Panel();
			this.buttonHelp2 = new System.Windows.Forms.Button();
			this.buttonUnselectAll = new System.Windows.Forms.Button();
			this.buttonSelectAll = new System.Windows.Forms.Button();
			this.buttonIgnoreMt4Running = new System.Windows.Forms.Button();
			this.panelInitialPage = new System.Windows.Forms.Panel();
			this.buttonHistory = new System.Windows.Forms.Button();
			this.buttonInstallationVideo = new System.Windows.Forms.Button();
			this.panelNoMT4Found = new System.Windows.Forms.Panel();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.buttonTellMeHowToGetMT4 = new System.Windows.Forms.Button();
			this.buttonIHavePortableInstallations = new System.Windows.Forms.Button();
			this.labelNoMT4Found = new System.Windows.Forms.Label();
			this.buttonHelp = new System.Windows.Forms.Button();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.labelInstallMethodTitle = new System.Windows.Forms.Label();
			this.labelEasyInstallationDescriptions = new System.Windows.Forms.Label();
			this.buttonExpertInstallation = new System.Windows.Forms.Button();
			this.buttonEasyInstallation = new System.Windows.Forms.Button();
			this.labelCloseAllIndicatorOrganizationCenterWindows = new System.Windows.Forms.Label();
			this.panelExpertInstallation.SuspendLayout();
			this.panelInitialPage.SuspendLayout();
			this.panelNoMT4Found.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			resources.ApplyResources(this.listView1, "listView1");
			this.listView1.CheckBoxes = true;
			this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader4});
			this.listView1.FullRowSelect = true;
			this.listView1.HideSelection = false;
			this.listView1.LargeImageList = this.largeIcons;
			this.listView1.Name = "listView1";
			this.listView1.SmallImageList = this.smallIcons;
			this.listView1.UseCompatibleStateImageBehavior = false;
			this.listView1.View = System.Windows.Forms.View.Details;
			this.listView1.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.listView1_ItemSelectionChanged);
			resources.ApplyResources(this.columnHeader1, "columnHeader1");
			resources.ApplyResources(this.columnHeader4, "columnHeader4");
			this.largeIcons.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			resources.ApplyResources(this.largeIcons, "largeIcons");
			this.largeIcons.TransparentColor = System.Drawing.Color.Transparent;
			this.smallIcons.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			resources.ApplyResources(this.smallIcons, "smallIcons");
			this.smallIcons.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// buttonInstall
			// 
			resources.ApplyResources(this.buttonInstall, "buttonInstall");
			this.buttonInstall.Name = "buttonInstall";
			this.buttonInstall.UseVisualStyleBackColor = true;
			this.buttonInstall.Click += new System.EventHandler(this.buttonInstall_Click);
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// labelIsMT4RunningMessage
			// 
			resources.ApplyResources(this.labelIsMT4RunningMessage, "labelIsMT4RunningMessage");
			this.labelIsMT4RunningMessage.Name = "labelIsMT4RunningMessage";
			this.labelIsMT4RunningMessage.Click += new System.EventHandler(this.labelIsMT4RunningMessage_Click);
			this.labelIsMT4RunningMessage.DoubleClick += new System.EventHandler(this.labelIsMT4RunningMessage_Click);
			// 
			// buttonManuallyAddAnotherInstallation
			// 
			resources.ApplyResources(this.buttonManuallyAddAnotherInstallation, "buttonManuallyAddAnotherInstallation");
			this.buttonManuallyAddAnotherInstallation.Name = "buttonManuallyAddAnotherInstallation";
			this.buttonManuallyAddAnotherInstallation.UseVisualStyleBackColor = true;
			this.buttonManuallyAddAnotherInstallation.Click += new System.EventHandler(this.buttonManuallyAddAnotherInstallation_Click);
			// 
			// panelExpertInstallation
			// 
			resources.ApplyResources(this.panelExpertInstallation, "panelExpertInstallation");
			this.panelExpertInstallation.Controls.Add(this.buttonHelp2);
			this.panelExpertInstallation.Controls.Add(this.buttonUnselectAll);
			this.panelExpertInstallation.Controls.Add(this.buttonSelectAll);
			this.panelExpertInstallation.Controls.Add(this.label1);
			this.panelExpertInstallation.Controls.Add(this.listView1);
			this.panelExpertInstallation.Controls.Add(this.buttonManuallyAddAnotherInstallation);
			this.panelExpertInstallation.Controls.Add(this.buttonInstall);
			this.panelExpertInstallation.Name = "panelExpertInstallation";
			// 
			// buttonHelp2
			// 
			resources.ApplyResources(this.buttonHelp2, "buttonHelp2");
			this.buttonHelp2.Name = "buttonHelp2";
			this.buttonHelp2.UseVisualStyleBackColor = true;
			this.buttonHelp2.Click += new System.EventHandler(this.buttonHelp_Click);
			// 
			// buttonUnselectAll
			// 
			resources.ApplyResources(this.buttonUnselectAll, "buttonUnselectAll");
			this.buttonUnselectAll.Name = "buttonUnselectAll";
			this.buttonUnselectAll.UseVisualStyleBackColor = true;
			this.buttonUnselectAll.Click += new System.EventHandler(this.buttonUnselectAll_Click);
			// 
			// buttonSelectAll
			// 
			resources.ApplyResources(this.buttonSelectAll, "buttonSelectAll");
			this.buttonSelectAll.Name = "buttonSelectAll";
			this.buttonSelectAll.UseVisualStyleBackColor = true;
			this.buttonSelectAll.Click += new System.EventHandler(this.buttonSelectAll_Click);
            // 
			// buttonIgnoreMt4Running
			// 
			resources.ApplyResources(this.buttonIgnoreMt4Running, "buttonIgnoreMt4Running");
			this.buttonIgnoreMt4Running.Name = "buttonIgnoreMt4Running";
			this.buttonIgnoreMt4Running.UseVisualStyleBackColor = true;
			this.buttonIgnoreMt4Running.Click += new System.EventHandler(this.buttonIgnoreMt4Running_Click);
            // 
			// panelInitialPage
			// 
			resources.ApplyResources(this.panelInitialPage, "panelInitialPage");
			this.panelInitialPage.Controls.Add(this.buttonHistory);
			this.panelInitialPage.Controls.Add(this.buttonInstallationVideo);
			this.panelInitialPage.Controls.Add(this.buttonHelp);
			this.panelInitialPage.Controls.Add(this.pictureBox1);
			this.panelInitialPage.Controls.Add(this.labelInstallMethodTitle);
			this.panelInitialPage.Controls.Add(this.labelEasyInstallationDescriptions);
			this.panelInitialPage.Controls.Add(this.buttonExpertInstallation);
			this.panelInitialPage.Controls.Add(this.buttonEasyInstallation);
			this.panelInitialPage.Name = "panelInitialPage";
			// 
			// buttonHistory
			// 
			resources.ApplyResources(this.buttonHistory, "buttonHistory");
			this.buttonHistory.Name = "buttonHistory";
			this.buttonHistory.UseVisualStyleBackColor = true;
			this.buttonHistory.Click += new System.EventHandler(this.buttonHistory_Click);
			// 
			// buttonInstallationVideo
			// 
			resources.ApplyResources(this.buttonInstallationVideo, "buttonInstallationVideo");
			this.buttonInstallationVideo.Name = "buttonInstallationVideo";
			this.buttonInstallationVideo.UseVisualStyleBackColor = true;
			this.buttonInstallationVideo.Click += new System.EventHandler(this.buttonInstallationVideo_Click);
			// 
			// panelNoMT4Found
			// 
			this.panelNoMT4Found.Controls.Add(this.pictureBox2);
			this.panelNoMT4Found.Controls.Add(this.buttonTellMeHowToGetMT4);
			this.panelNoMT4Found.Controls.Add(this.buttonIHavePortableInstallations);
			this.panelNoMT4Found.Controls.Add(this.labelNoMT4Found);
			resources.ApplyResources(this.panelNoMT4Found, "panelNoMT4Found");
			this.panelNoMT4Found.Name = "panelNoMT4Found";
			// 
			// pictureBox2
			// 
			this.pictureBox2.Image = global::Installer.Properties.Resources.ExclamationMark;
			resources.ApplyResources(this.pictureBox2, "pictureBox2");
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.TabStop = false;
			// 
			// buttonTellMeHowToGetMT4
			// 
			resources.ApplyResources(this.buttonTellMeHowToGetMT4, "buttonTellMeHowToGetMT4");
			this.buttonTellMeHowToGetMT4.Name = "buttonTellMeHowToGetMT4";
			this.buttonTellMeHowToGetMT4.UseVisualStyleBackColor = true;
			this.buttonTellMeHowToGetMT4.Click += new System.EventHandler(this.buttonTellMeHowToGetMT4_Click);
			// 
			// buttonIHavePortableInstallations
			// 
			resources.ApplyResources(this.buttonIHavePortableInstallations, "buttonIHavePortableInstallations");
			this.buttonIHavePortableInstallations.Name = "buttonIHavePortableInstallations";
			this.buttonIHavePortableInstallations.UseVisualStyleBackColor = true;
			this.buttonIHavePortableInstallations.Click += new System.EventHandler(this.buttonIHavePortableInstallations_Click);
			// 
			// labelNoMT4Found
			// 
			resources.ApplyResources(this.labelNoMT4Found, "labelNoMT4Found");
			this.labelNoMT4Found.Name = "labelNoMT4Found";
            // 
			// buttonHelp
			// 
			resources.ApplyResources(this.buttonHelp, "buttonHelp");
			this.buttonHelp.Name = "buttonHelp";
			this.buttonHelp.UseVisualStyleBackColor = true;
			this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
			// 
			// pictureBox1
			// 
			resources.ApplyResources(this.pictureBox1, "pictureBox1");
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.TabStop = false;
			// 
			// labelInstallMethodTitle
			// 
			resources.ApplyResources(this.labelInstallMethodTitle, "labelInstallMethodTitle");
			this.labelInstallMethodTitle.Name = "labelInstallMethodTitle";
			// 
			// labelEasyInstallationDescriptions
			// 
			resources.ApplyResources(this.labelEasyInstallationDescriptions, "labelEasyInstallationDescriptions");
			this.labelEasyInstallationDescriptions.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(255)))), ((int)(((byte)(220)))));
			this.labelEasyInstallationDescriptions.Name = "labelEasyInstallationDescriptions";
			// 
			// buttonExpertInstallation
			// 
			resources.ApplyResources(this.buttonExpertInstallation, "buttonExpertInstallation");
			this.buttonExpertInstallation.Name = "buttonExpertInstallation";
			this.buttonExpertInstallation.UseVisualStyleBackColor = true;
			this.buttonExpertInstallation.Click += new System.EventHandler(this.buttonExpertInstallation_Click);
			// 
			// buttonEasyInstallation
			// 
			resources.ApplyResources(this.buttonEasyInstallation, "buttonEasyInstallation");
			this.buttonEasyInstallation.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			this.buttonEasyInstallation.Name = "buttonEasyInstallation";
			this.buttonEasyInstallation.UseVisualStyleBackColor = false;
			this.buttonEasyInstallation.Click += new System.EventHandler(this.buttonEasyInstallation_Click);
			// 
			// labelCloseAllIndicatorOrganizationCenterWindows
			// 
			resources.ApplyResources(this.labelCloseAllIndicatorOrganizationCenterWindows, "labelCloseAllIndicatorOrganizationCenterWindows");
			this.labelCloseAllIndicatorOrganizationCenterWindows.Name = "labelCloseAllIndicatorOrganizationCenterWindows";
			// 
			// Form1
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.labelCloseAllIndicatorOrganizationCenterWindows);
			this.Controls.Add(this.labelIsMT4RunningMessage);
			this.Controls.Add(this.panelInitialPage);
			this.Controls.Add(this.panelNoMT4Found);
			this.Controls.Add(this.buttonIgnoreMt4Running);
			this.Controls.Add(this.panelExpertInstallation);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Form1";
			this.ShowIcon = false;
			this.panelExpertInstallation.ResumeLayout(false);
			this.panelExpertInstallation.PerformLayout();
			this.panelInitialPage.ResumeLayout(false);
			this.panelNoMT4Found.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);

		}
	}
}
