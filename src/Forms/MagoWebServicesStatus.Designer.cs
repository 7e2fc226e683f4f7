namespace MagoWebLibrary.Forms
{
    partial class MagoWebServicesStatus
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MagoWebServicesStatus));
            this.btnOk = new MaterialSkin.Controls.MaterialRaisedButton();
            this.label1 = new MaterialSkin.Controls.MaterialLabel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnRefresh = new MaterialSkin.Controls.MaterialRaisedButton();
            this.flpServices = new System.Windows.Forms.FlowLayoutPanel();
            this.bntRestartAllService = new MaterialSkin.Controls.MaterialRaisedButton();
            this.BtnStopStartAllServices = new MaterialSkin.Controls.MaterialRaisedButton();
            this.loadingPicture = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.loadingPicture)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnOk.Depth = 0;
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnOk.Icon = null;
            this.btnOk.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOk.Location = new System.Drawing.Point(416, 752);
            this.btnOk.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.btnOk.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnOk.Name = "btnOk";
            this.btnOk.Primary = true;
            this.btnOk.Size = new System.Drawing.Size(97, 37);
            this.btnOk.TabIndex = 28;
            this.btnOk.Text = "Close";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.BtnOk_Click);
            // 
            // label1
            // 
            this.label1.Depth = 0;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label1.Location = new System.Drawing.Point(5, 84);
            this.label1.MouseState = MaterialSkin.MouseState.HOVER;
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(162, 24);
            this.label1.TabIndex = 29;
            this.label1.Text = "Status for all services";
            // 
            // btnRefresh
            // 
            this.btnRefresh.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnRefresh.Depth = 0;
            this.btnRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRefresh.Icon = ((System.Drawing.Image)(resources.GetObject("btnRefresh.Icon")));
            this.btnRefresh.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRefresh.Location = new System.Drawing.Point(469, 87);
            this.btnRefresh.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Primary = true;
            this.btnRefresh.Size = new System.Drawing.Size(40, 34);
            this.btnRefresh.TabIndex = 3;
            this.toolTip1.SetToolTip(this.btnRefresh, "Refresh status of all services");
            this.btnRefresh.Click += new System.EventHandler(this.BtnRefresh_Click);
            // 
            // flpServices
            // 
            this.flpServices.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flpServices.AutoScroll = true;
            this.flpServices.BackColor = System.Drawing.Color.Transparent;
            this.flpServices.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpServices.Location = new System.Drawing.Point(9, 125);
            this.flpServices.Name = "flpServices";
            this.flpServices.Size = new System.Drawing.Size(504, 623);
            this.flpServices.TabIndex = 76;
            this.flpServices.WrapContents = false;
            // 
            // bntRestartAllService
            // 
            this.bntRestartAllService.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.bntRestartAllService.Depth = 0;
            this.bntRestartAllService.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bntRestartAllService.Icon = ((System.Drawing.Image)(resources.GetObject("bntRestartAllService.Icon")));
            this.bntRestartAllService.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.bntRestartAllService.Location = new System.Drawing.Point(179, 68);
            this.bntRestartAllService.MouseState = MaterialSkin.MouseState.HOVER;
            this.bntRestartAllService.Name = "bntRestartAllService";
            this.bntRestartAllService.Primary = true;
            this.bntRestartAllService.Size = new System.Drawing.Size(242, 25);
            this.bntRestartAllService.TabIndex = 1;
            this.bntRestartAllService.Text = "Restart all services";
            this.bntRestartAllService.Click += new System.EventHandler(this.BntRestartAllService_Click);
            // 
            // BtnStopStartAllServices
            // 
            this.BtnStopStartAllServices.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BtnStopStartAllServices.Depth = 0;
            this.BtnStopStartAllServices.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnStopStartAllServices.Icon = ((System.Drawing.Image)(resources.GetObject("BtnStopStartAllServices.Icon")));
            this.BtnStopStartAllServices.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.BtnStopStartAllServices.Location = new System.Drawing.Point(179, 97);
            this.BtnStopStartAllServices.MouseState = MaterialSkin.MouseState.HOVER;
            this.BtnStopStartAllServices.Name = "BtnStopStartAllServices";
            this.BtnStopStartAllServices.Primary = true;
            this.BtnStopStartAllServices.Size = new System.Drawing.Size(242, 24);
            this.BtnStopStartAllServices.TabIndex = 2;
            this.BtnStopStartAllServices.Text = "Stop/Start all services";
            this.BtnStopStartAllServices.Click += new System.EventHandler(this.BtnStopStartAllServices_Click);
            // 
            // loadingPicture
            // 
            this.loadingPicture.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.loadingPicture.Image = ((System.Drawing.Image)(resources.GetObject("loadingPicture.Image")));
            this.loadingPicture.Location = new System.Drawing.Point(373, 753);
            this.loadingPicture.Name = "loadingPicture";
            this.loadingPicture.Size = new System.Drawing.Size(37, 37);
            this.loadingPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.loadingPicture.TabIndex = 78;
            this.loadingPicture.TabStop = false;
            this.loadingPicture.Visible = false;
            // 
            // MagoWebServicesStatus
            // 
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnOk;
            this.ClientSize = new System.Drawing.Size(521, 793);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.BtnStopStartAllServices);
            this.Controls.Add(this.bntRestartAllService);
            this.Controls.Add(this.loadingPicture);
            this.Controls.Add(this.flpServices);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnOk);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(480, 600);
            this.Name = "MagoWebServicesStatus";
            this.Text = "MagoWeb Services Status";
            this.Controls.SetChildIndex(this.btnOk, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.flpServices, 0);
            this.Controls.SetChildIndex(this.loadingPicture, 0);
            this.Controls.SetChildIndex(this.bntRestartAllService, 0);
            this.Controls.SetChildIndex(this.BtnStopStartAllServices, 0);
            this.Controls.SetChildIndex(this.btnRefresh, 0);
            ((System.ComponentModel.ISupportInitialize)(this.loadingPicture)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private MaterialSkin.Controls.MaterialRaisedButton btnOk;
        private MaterialSkin.Controls.MaterialLabel label1;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.FlowLayoutPanel flpServices;
        private System.Windows.Forms.PictureBox loadingPicture;
        private MaterialSkin.Controls.MaterialRaisedButton bntRestartAllService;
        private MaterialSkin.Controls.MaterialRaisedButton BtnStopStartAllServices;
        private MaterialSkin.Controls.MaterialRaisedButton btnRefresh;
    }
}
