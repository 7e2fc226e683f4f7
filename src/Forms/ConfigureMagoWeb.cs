/*
 * A Windows Forms dialog that builds one input control per MagoWeb parameter, sorted by category
 * into six panels, and writes the configuration files once every value is valid and no chosen port
 * is in use. OnLoad subscribes to the static LogManager.LogToOutput event, loads the proxy
 * settings and fills the panels; OnClosing unsubscribes. Each control reports its error state into
 * the errors dictionary, which decides whether OK is enabled. On OK the port check runs first,
 * then the proxy is saved, and only then are the panel values collected and validated.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using GitElteraLibrary.Forms;
using GitElteraLibrary.Managers;
using GitElteraLibrary.UserControls;
using MagoWebLibrary.Properties;
using MagoWebLibrary.UserControls;
using ElteraBase.Managers;
using ElteraBase.Models;

namespace MagoWebLibrary.Forms
{

	public class ConfigureMagoWeb : MaterialFormBase
	{
		/// <summary>
		/// Passed to every LogManager.LogMessage call this form makes.
		/// </summary>
		private string _workspaceFolder;
		/// <summary>
		/// Created once per dialog with the workspace and "release"; its WorkspaceFolder is also
		/// what the log box receives.
		/// </summary>
		private readonly MagoWebConfigManager _magoWebConfigManager;
		/// <summary>
		/// The caller's model; after a successful OK its MagoWebParameters list is replaced by the
		/// one built from the panels.
		/// </summary>
		private MagoWebParametersModel _magoWebParameters;

		private System.ComponentModel.IContainer components;
		private MaterialSkin.Controls.MaterialRaisedButton btnOk;
		/// <summary>
		/// Keyed by parameter name; only the presence of a key matters, the bool stored is never
		/// read.
		/// </summary>
		private Dictionary<string, bool> errors = new Dictionary<string, bool>();
		private ToolTip toolTip1;
		private FlowLayoutPanel panelPorts;
		private MaterialSkin.Controls.MaterialRaisedButton btnCheckPort;
		private System.Windows.Forms.FlowLayoutPanel panelAppSettings;
		private MaterialSkin.Controls.MaterialRaisedButton btnCancel;
		private System.Windows.Forms.FlowLayoutPanel panelSmtp;
		private System.Windows.Forms.FlowLayoutPanel panelRabbit;
		private EnhancedGroupBox gbAppSettings;
		private EnhancedGroupBox gbRabbitSettings;
		private EnhancedGroupBox gbSmtpSettings;
		private EnhancedGroupBox gbPorts;
		private MaterialSkin.Controls.MaterialCheckBox chkUseProxy;
		private MaterialSkin.Controls.MaterialSingleLineTextField txtProxyAddress;
		private EnhancedGroupBox gbProxySettings;
		private EnhancedRichTextBox logger;
		private EnhancedGroupBox bgPostgresParameters;
		private System.Windows.Forms.FlowLayoutPanel panelPostgres;
		private EnhancedGroupBox gbNetwork;
		private System.Windows.Forms.FlowLayoutPanel panelNetwork;

		public ConfigureMagoWeb(MagoWebParametersModel magoWebParameters, string workspaceFolder)
		{
			InitializeComponent();
			_workspaceFolder = workspaceFolder;
			_magoWebConfigManager = new MagoWebConfigManager(workspaceFolder, "release");
			_magoWebParameters = magoWebParameters;
		}

		protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
		{
			base.OnClosing(e);
			// Removes the handler added in OnLoad so the static event stops calling into this
			// form.
			LogManager.LogToOutput -= LogManager_LogToOutput;
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// Subscribed here and removed in OnClosing, so log messages reach this form only while
			// it is open.
			LogManager.LogToOutput += LogManager_LogToOutput;
			chkUseProxy.Checked = SettingsManager.SettingsManagerInstance.UseProxy;
			txtProxyAddress.Text = SettingsManager.SettingsManagerInstance.ProxyUrl;
			// Same rule as chkUseProxy_CheckedChanged, applied once for the loaded value.
			txtProxyAddress.Enabled = chkUseProxy.Checked;

			FillPanels(_magoWebParameters);
		}

		void LogManager_LogToOutput(object sender, LogMessageToOutputEventArgs e)
		{
			// Forwards each logged message to the read-only log box at the bottom of the form.
			logger.LogOutput(e, _magoWebConfigManager.WorkspaceFolder);
		}

		private void FillPanels(MagoWebParametersModel magoWebParams)
		{
			// With no model, all six panels stay empty.
			if (magoWebParams == null)
			{
				return;
			}
			// Each panel gets only the parameters of its own category; a parameter that falls in
			// none of the six gets no control and so is absent from the list built on OK.
			FillPanel(panelAppSettings, MagoWebConfigManager.FilterByCategories(magoWebParams.MagoWebParameters, MagoWebConsts.categoryAppsettings));
			FillPanel(panelNetwork, MagoWebConfigManager.FilterByCategories(magoWebParams.MagoWebParameters, MagoWebConsts.categoryNetwork));
			FillPanel(panelPorts, MagoWebConfigManager.FilterByCategories(magoWebParams.MagoWebParameters, MagoWebConsts.categoryVariable));
			FillPanel(panelRabbit, MagoWebConfigManager.FilterByCategories(magoWebParams.MagoWebParameters, MagoWebConsts.categoryRabbit));
			FillPanel(panelPostgres, MagoWebConfigManager.FilterByCategories(magoWebParams.MagoWebParameters, MagoWebConsts.categoryPostgres));
			FillPanel(panelSmtp, MagoWebConfigManager.FilterByCategories(magoWebParams.MagoWebParameters, MagoWebConsts.categorySmtp));
		}

		private void FillPanel(FlowLayoutPanel panel, List<MagoWebParameter> magoWebParameters)
		{
			ISingleMagoWebParameter singleParameter;
			foreach (MagoWebParameter param in magoWebParameters)
			{
				singleParameter = SingleMagoWebParameterFactory.CreateMagoWebParameter(param);

				// Handlers are attached before Initialize, so any error or change event raised
				// while the control initializes already reaches this form.
				singleParameter.HasErrorChanged += SingleMagoWebParameter_HasErrorChanged;
				singleParameter.ParameterChanged += SingleMagoWebParameter_ParameterChanged;

				singleParameter.Initialize();
				panel.Controls.Add(singleParameter.GetUserControl());
			}
		}

		private void SingleMagoWebParameter_ParameterChanged(object sender, ParameterChangedEventArgs e)
		{
			// The name match here is case-sensitive, while the keys below are matched ignoring
			// case. Only "True" or "False" in any casing acts; other values (a word half typed)
			// leave the controls as they are.
			if (e.Parameter.Name == "MagoWebSecure" && bool.TryParse(e.Parameter.Value, out _))
			{
				// Only the network panel is searched. For example a value of "false" sets both
				// Enabled and Mandatory to false on the certificate path and HTTPS port controls;
				// "true" sets both to true.
				foreach (Control control in panelNetwork.Controls)
				{
					if (control is ISingleMagoWebParameter valueControl)
					{
						if (string.Compare(valueControl.Key, "CertificateFilePath", StringComparison.InvariantCultureIgnoreCase) == 0 ||
							string.Compare(valueControl.Key, MagoWebConsts.magoWebHttpsPort, StringComparison.InvariantCultureIgnoreCase) == 0)
						{
							valueControl.Enabled = bool.Parse(e.Parameter.Value);
							valueControl.Mandatory = bool.Parse(e.Parameter.Value);
						}
					}
				}
			}
		}

		private void SingleMagoWebParameter_HasErrorChanged(object sender, HasErrorEventArgs e)
		{
			// Adding a name that is already present is skipped, and removing one that is absent is
			// skipped, so repeated events for the same parameter leave a single entry.
			if (e.HasError)
			{
				if (!errors.TryGetValue(e.ParameterName, out _))
				{
					errors.Add(e.ParameterName, e.HasError);
				}
			}
			else
			{
				if (errors.TryGetValue(e.ParameterName, out _))
				{
					errors.Remove(e.ParameterName);
				}
			}
			// Example: two fields in error give a count of 2 and OK stays disabled; clearing one
			// leaves 1, clearing both enables it.
			UpdateInterface();
		}

		private void UpdateInterface()
		{
			btnOk.Enabled = errors.Count == 0;
		}

		private (List<MagoWebParameter>, bool) RetrieveFromPanels(FlowLayoutPanel panel)
		{
			List<MagoWebParameter> parameters = new List<MagoWebParameter>();

			bool areValid = true;
			// Cast assumes each child of the panel implements ISingleMagoWebParameter; any other
			// control would throw here.
			foreach (ISingleMagoWebParameter parameter in panel.Controls.Cast<ISingleMagoWebParameter>())
			{
				if (!parameter.IsValid)
				{
					areValid = false;
					// An invalid entry is left out of the list but marks the whole panel as
					// invalid.
					continue;
				}
				parameters.Add(parameter.GetMagoWebParameter());
			}
			return (parameters, areValid);
		}

		private MagoWebParametersModel RetrieveAllParameters()
		{
			var appSettingsParams = RetrieveFromPanels(panelAppSettings);
			var netParams = RetrieveFromPanels(panelNetwork);
			var portsParams = RetrieveFromPanels(panelPorts);
			var rabbitParams = RetrieveFromPanels(panelRabbit);
			var postgresParams = RetrieveFromPanels(panelPostgres);
			var smtpParams = RetrieveFromPanels(panelSmtp);


			// A single invalid entry in any of the six panels makes the whole result null.
			if (!appSettingsParams.Item2 || !netParams.Item2 || !portsParams.Item2 || !rabbitParams.Item2 || !smtpParams.Item2 || !postgresParams.Item2)
			{
				return null;
			}

			// The combined list follows panel order: app settings, network, ports, rabbit,
			// postgres, smtp.
			List<MagoWebParameter> allParameters = new List<MagoWebParameter>();
			allParameters.AddRange(appSettingsParams.Item1);
			allParameters.AddRange(netParams.Item1);
			allParameters.AddRange(portsParams.Item1);
			allParameters.AddRange(rabbitParams.Item1);
			allParameters.AddRange(postgresParams.Item1);
			allParameters.AddRange(smtpParams.Item1);

			return new MagoWebParametersModel { MagoWebParameters = allParameters };
		}


		private async void btnOk_Click(object sender, EventArgs e)
		{
			// Port conflicts stop the save before anything is written; the busy ports are already
			// logged and highlighted by the check.
			if (AreThereOccupiedPorts())
			{
				return; //if is free people can choose other ports
			}

			// The proxy is saved before the parameters are validated, so it stays applied even if
			// the method returns at the invalid-values check below.
			await ProxyManager.SetProxy(txtProxyAddress.Text, chkUseProxy.Checked);

			//checking all parameters and store if all are valid
			MagoWebParametersModel magoWebParameterModel = RetrieveAllParameters();
			if(magoWebParameterModel == null)
			{
				LogManager.LogMessage(MagoWebLibraryResources.OneOrMoreParametersWithInvalidValues, _workspaceFolder, LogMessageType.Error, "");
				return;
			}
			//if everything was okay, in case magoweb is already installed, overwrite params and generate config files.
			_magoWebParameters.MagoWebParameters = magoWebParameterModel.MagoWebParameters;
			bool generated = _magoWebConfigManager.GenerateConfigFiles(magoWebParameterModel, true);
			// DialogResult mirrors whether the files were generated; the form is closed here only
			// on success.
			this.DialogResult = generated ? DialogResult.OK : DialogResult.Cancel;

			if (generated)
			{
				Close();
			}
		}

		private void btnCheckPort_click(object sender, EventArgs e)
		{
			// Runs the same check as OK without saving; the result is not used, only the log
			// messages and highlights remain.
			AreThereOccupiedPorts();
		}

		private bool AreThereOccupiedPorts()
		{
			// Clears highlights left by the previous check in the ports and network panels.
			ResetPortErrors();
			//my task is to understand if any port is already taken
			var portsParams = RetrieveFromPanels(panelPorts);
			// Invalid entries are dropped by RetrieveFromPanels, so they take no part in the port
			// check.
			var netParams = RetrieveFromPanels(panelNetwork);
			//then I add the http and https ports
			var httpPortParam = netParams.Item1.Find((f) => f.Name == MagoWebConsts.magoWebHttpPort);
			var httpsPortParam = netParams.Item1.Find((f) => f.Name == MagoWebConsts.magoWebHttpsPort);
			portsParams.Item1.Add(httpPortParam);
			portsParams.Item1.Add(httpsPortParam);

			List<MagoWebParameter> portsInUseParameters = MagoWebUtils.CheckPorts(portsParams.Item1);
			HighlightPortErrors(portsInUseParameters);
			// The returned list holds the parameters whose ports are in use.
			return portsInUseParameters.Count > 0; //if 0, none is occupied

		}

		/// <summary>
		/// highlights the input fields with wrong ports typed by user.
		/// </summary>
		/// <param name="portsInUseParameters">paramters to be highlighted</param>
		private void HighlightPortErrors(List<MagoWebParameter> portsInUseParameters)
		{
			foreach (var parameter in portsInUseParameters)
			{
				// Each busy port produces one log line and at most one highlighted control.
				HighlightSinglePortError(parameter);
			}
		}

		private void HighlightSinglePortError(MagoWebParameter param)
		{
			LogManager.LogMessage(string.Format(MagoWebLibraryResources.PortForParamIsInUseChooseOther, param.Value, param.Title), _workspaceFolder, LogMessageType.Error, "");
			//searches the port in the ports panel
			if (!SearchAndHighlightErrorInPanel(panelPorts, param))
			{
				//if not found, searches the port in the network panel
				SearchAndHighlightErrorInPanel(panelNetwork, param);
			}
		}

		private bool SearchAndHighlightErrorInPanel(FlowLayoutPanel panel, MagoWebParameter param)
		{
			foreach (Control control in panel.Controls)
			{
				// Only number controls are considered, and the name comparison is case-sensitive;
				// the first match is marked and the search stops.
				if (control is SingleMagoWebNumberParameter numberBox && string.Compare(param.Name, numberBox.Key, StringComparison.InvariantCulture) == 0)
				{
					numberBox.HasError = true;
					return true;
				}
			}
			return false;
		}

		private void ResetPortErrors()
		{
			// Both panels that the check highlights; a control keeps only its own validation error.
			foreach (Control control in panelPorts.Controls.Cast<Control>().Concat(panelNetwork.Controls.Cast<Control>()))
			{
				if (control is SingleMagoWebTextboxParameter valueControl)
				{
					// A control of this type that is valid loses an earlier highlight, while an
					// invalid one keeps showing its own error.
					valueControl.HasError = !valueControl.IsValid;
				}
			}
		}

		private void btnAdvanced_Click(object sender, EventArgs e)
		{

			// Opened modally with this form as owner; nothing is read back from it here.
			AdvancedOptions advancedOptions = new AdvancedOptions();
			advancedOptions.ShowDialog(this);
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			// Closes without touching the configuration; proxy settings already applied by an
			// earlier OK attempt stay as they are.
			DialogResult = DialogResult.Cancel;
			Close();
		}

		private void chkUseProxy_CheckedChanged(object sender, EventArgs e)
		{
			// The address can be edited only while the proxy checkbox is ticked.
			txtProxyAddress.Enabled = chkUseProxy.Checked;
		}

		protected override void LocalizeText()
		{
			base.LocalizeText();
			btnCheckPort.Text = MagoWebLibraryResources.CheckPorts;
			// The OK button is labelled from the Start resource, replacing the designer text.
			btnOk.Text = MagoWebLibraryResources.Start;
			btnCancel.Text = MagoWebLibraryResources.Cancel;
			gbAppSettings.Text = MagoWebLibraryResources.GenericParameters;
			gbNetwork.Text = MagoWebLibraryResources.NetworkParameters;
			gbRabbitSettings.Text = MagoWebLibraryResources.RabbitParameters;
			bgPostgresParameters.Text = MagoWebLibraryResources.LocalPostgresParameters;
			gbSmtpSettings.Text = MagoWebLibraryResources.SmtpParameters;
			gbProxySettings.Text = MagoWebLibraryResources.ProxySettings;
			chkUseProxy.Text = MagoWebLibraryResources.UseProxy;
			gbPorts.Text = MagoWebLibraryResources.PortSettings;
			Text = MagoWebLibraryResources.Parameters;
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				// Disposes the container holding the tooltip created in InitializeComponent.
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigureMagoWeb));
			this.btnOk = new MaterialSkin.Controls.MaterialRaisedButton();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.panelPorts = new System.Windows.Forms.FlowLayoutPanel();
			this.btnCheckPort = new MaterialSkin.Controls.MaterialRaisedButton();
			this.panelAppSettings = new System.Windows.Forms.FlowLayoutPanel();
			this.btnCancel = new MaterialSkin.Controls.MaterialRaisedButton();
			this.panelSmtp = new System.Windows.Forms.FlowLayoutPanel();
			this.panelRabbit = new System.Windows.Forms.FlowLayoutPanel();
			this.gbAppSettings = new GitElteraLibrary.UserControls.EnhancedGroupBox();
			this.gbRabbitSettings = new GitElteraLibrary.UserControls.EnhancedGroupBox();
			this.gbSmtpSettings = new GitElteraLibrary.UserControls.EnhancedGroupBox();
			this.gbPorts = new GitElteraLibrary.UserControls.EnhancedGroupBox();
			this.chkUseProxy = new MaterialSkin.Controls.MaterialCheckBox();
			this.txtProxyAddress = new MaterialSkin.Controls.MaterialSingleLineTextField();
			this.gbProxySettings = new GitElteraLibrary.UserControls.EnhancedGroupBox();
			this.logger = new GitElteraLibrary.UserControls.EnhancedRichTextBox();
			this.bgPostgresParameters = new GitElteraLibrary.UserControls.EnhancedGroupBox();
			this.panelPostgres = new System.Windows.Forms.FlowLayoutPanel();
			this.gbNetwork = new GitElteraLibrary.UserControls.EnhancedGroupBox();
			this.panelNetwork = new System.Windows.Forms.FlowLayoutPanel();
			this.gbAppSettings.SuspendLayout();
			this.gbRabbitSettings.SuspendLayout();
			this.gbSmtpSettings.SuspendLayout();
			this.gbPorts.SuspendLayout();
			this.gbProxySettings.SuspendLayout();
			this.bgPostgresParameters.SuspendLayout();
			this.gbNetwork.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnOk
			// 
			this.btnOk.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnOk.Depth = 0;
			this.btnOk.Icon = null;
			this.btnOk.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnOk.Location = new System.Drawing.Point(1321, 595);
			this.btnOk.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
			this.btnOk.MouseState = MaterialSkin.MouseState.HOVER;
			this.btnOk.Name = "btnOk";
			this.btnOk.Primary = true;
			this.btnOk.Size = new System.Drawing.Size(125, 39);
			this.btnOk.TabIndex = 28;
			this.btnOk.Text = "Start";
			this.btnOk.UseVisualStyleBackColor = true;
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// panelPorts
			// 
			this.panelPorts.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
			this.panelPorts.AutoScroll = true;
			this.panelPorts.Location = new System.Drawing.Point(3, 21);
			this.panelPorts.Name = "panelPorts";
			this.panelPorts.Size = new System.Drawing.Size(475, 498);
			this.panelPorts.TabIndex = 76;
			// 
			// btnCheckPort
			// 
			this.btnCheckPort.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnCheckPort.Depth = 0;
			this.btnCheckPort.Icon = null;
			this.btnCheckPort.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnCheckPort.Location = new System.Drawing.Point(968, 29);
			this.btnCheckPort.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
			this.btnCheckPort.MouseState = MaterialSkin.MouseState.HOVER;
			this.btnCheckPort.Name = "btnCheckPort";
			this.btnCheckPort.Primary = true;
			this.btnCheckPort.Size = new System.Drawing.Size(225, 30);
			this.btnCheckPort.TabIndex = 77;
			this.btnCheckPort.Text = "Check Ports";
			this.btnCheckPort.UseVisualStyleBackColor = true;
			this.btnCheckPort.Click += new System.EventHandler(this.btnCheckPort_click);
			// 
			// panelAppSettings
			// 
			this.panelAppSettings.AutoScroll = true;
			this.panelAppSettings.Location = new System.Drawing.Point(3, 21);
			this.panelAppSettings.Name = "panelAppSettings";
			this.panelAppSettings.Size = new System.Drawing.Size(468, 147);
			this.panelAppSettings.TabIndex = 78;
			// 
			// btnCancel
			// 
			this.btnCancel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnCancel.Depth = 0;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Icon = null;
			this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnCancel.Location = new System.Drawing.Point(1321, 640);
			this.btnCancel.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
			this.btnCancel.MouseState = MaterialSkin.MouseState.HOVER;
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Primary = false;
			this.btnCancel.Size = new System.Drawing.Size(125, 39);
			this.btnCancel.TabIndex = 28;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// panelSmtp
			// 
			this.panelSmtp.AutoScroll = true;
			this.panelSmtp.Location = new System.Drawing.Point(3, 19);
			this.panelSmtp.Name = "panelSmtp";
			this.panelSmtp.Size = new System.Drawing.Size(475, 253);
			this.panelSmtp.TabIndex = 78;
			// 
			// panelRabbit
			// 
			this.panelRabbit.AutoScroll = true;
			this.panelRabbit.Location = new System.Drawing.Point(3, 21);
			this.panelRabbit.Name = "panelRabbit";
			this.panelRabbit.Size = new System.Drawing.Size(475, 119);
			this.panelRabbit.TabIndex = 79;
			// 
			// gbAppSettings
			// 
			this.gbAppSettings.Controls.Add(this.panelAppSettings);
			this.gbAppSettings.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.gbAppSettings.Location = new System.Drawing.Point(6, 69);
			this.gbAppSettings.Name = "gbAppSettings";
			this.gbAppSettings.Radious = 1;
			this.gbAppSettings.Size = new System.Drawing.Size(474, 172);
			this.gbAppSettings.TabIndex = 0;
			this.gbAppSettings.TabStop = false;
			this.gbAppSettings.Text = "GENERIC PARAMETERS";
			this.gbAppSettings.TitleBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.gbAppSettings.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 9.25F);
			this.gbAppSettings.TitleForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.gbAppSettings.TitleHatchStyle = System.Drawing.Drawing2D.HatchStyle.Percent05;
			// 
			// gbRabbitSettings
			// 
			this.gbRabbitSettings.Controls.Add(this.panelRabbit);
			this.gbRabbitSettings.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.gbRabbitSettings.Location = new System.Drawing.Point(484, 69);
			this.gbRabbitSettings.Name = "gbRabbitSettings";
			this.gbRabbitSettings.Radious = 1;
			this.gbRabbitSettings.Size = new System.Drawing.Size(481, 143);
			this.gbRabbitSettings.TabIndex = 80;
			this.gbRabbitSettings.TabStop = false;
			this.gbRabbitSettings.Text = "RABBIT PARAMETERS";
			this.gbRabbitSettings.TitleBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.gbRabbitSettings.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 9.25F);
			this.gbRabbitSettings.TitleForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.gbRabbitSettings.TitleHatchStyle = System.Drawing.Drawing2D.HatchStyle.Percent05;
			// 
			// gbSmtpSettings
			// 
			this.gbSmtpSettings.Controls.Add(this.panelSmtp);
			this.gbSmtpSettings.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.gbSmtpSettings.Location = new System.Drawing.Point(484, 316);
			this.gbSmtpSettings.Name = "gbSmtpSettings";
			this.gbSmtpSettings.Radious = 1;
			this.gbSmtpSettings.Size = new System.Drawing.Size(481, 275);
			this.gbSmtpSettings.TabIndex = 81;
			this.gbSmtpSettings.TabStop = false;
			this.gbSmtpSettings.Text = "SMTP PARAMETERS";
			this.gbSmtpSettings.TitleBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.gbSmtpSettings.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 9.25F);
			this.gbSmtpSettings.TitleForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.gbSmtpSettings.TitleHatchStyle = System.Drawing.Drawing2D.HatchStyle.Percent05;
			// 
			// gbPorts
			// 
			this.gbPorts.Controls.Add(this.panelPorts);
			this.gbPorts.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.gbPorts.Location = new System.Drawing.Point(968, 68);
			this.gbPorts.Name = "gbPorts";
			this.gbPorts.Radious = 1;
			this.gbPorts.Size = new System.Drawing.Size(481, 523);
			this.gbPorts.TabIndex = 82;
			this.gbPorts.TabStop = false;
			this.gbPorts.Text = "PORT SETTINGS";
			this.gbPorts.TitleBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.gbPorts.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 9.25F);
			this.gbPorts.TitleForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.gbPorts.TitleHatchStyle = System.Drawing.Drawing2D.HatchStyle.Percent05;
			// 
			// chkUseProxy
			// 
			this.chkUseProxy.Depth = 0;
			this.chkUseProxy.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.chkUseProxy.Location = new System.Drawing.Point(11, 23);
			this.chkUseProxy.Margin = new System.Windows.Forms.Padding(0);
			this.chkUseProxy.MouseLocation = new System.Drawing.Point(-1, -1);
			this.chkUseProxy.MouseState = MaterialSkin.MouseState.HOVER;
			this.chkUseProxy.Name = "chkUseProxy";
			this.chkUseProxy.Ripple = true;
			this.chkUseProxy.Size = new System.Drawing.Size(157, 28);
			this.chkUseProxy.TabIndex = 84;
			this.chkUseProxy.Text = "Use Proxy";
			this.chkUseProxy.UseVisualStyleBackColor = true;
			this.chkUseProxy.CheckedChanged += new System.EventHandler(this.chkUseProxy_CheckedChanged);
			// 
			// txtProxyAddress
			// 
			this.txtProxyAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.txtProxyAddress.BackColor = System.Drawing.Color.White;
			this.txtProxyAddress.Depth = 0;
			this.txtProxyAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
			this.txtProxyAddress.Hint = "";
			this.txtProxyAddress.Location = new System.Drawing.Point(14, 52);
			this.txtProxyAddress.MaxLength = 32767;
			this.txtProxyAddress.MouseState = MaterialSkin.MouseState.HOVER;
			this.txtProxyAddress.Name = "txtProxyAddress";
			this.txtProxyAddress.PasswordChar = '\0';
			this.txtProxyAddress.SelectedText = "";
			this.txtProxyAddress.SelectionLength = 0;
			this.txtProxyAddress.SelectionStart = 0;
			this.txtProxyAddress.Size = new System.Drawing.Size(452, 21);
			this.txtProxyAddress.TabIndex = 83;
			this.txtProxyAddress.TabStop = false;
			this.txtProxyAddress.UseSystemPasswordChar = false;
			// 
			// gbProxySettings
			// 
			this.gbProxySettings.Controls.Add(this.chkUseProxy);
			this.gbProxySettings.Controls.Add(this.txtProxyAddress);
			this.gbProxySettings.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.gbProxySettings.Location = new System.Drawing.Point(6, 505);
			this.gbProxySettings.Name = "gbProxySettings";
			this.gbProxySettings.Radious = 1;
			this.gbProxySettings.Size = new System.Drawing.Size(474, 86);
			this.gbProxySettings.TabIndex = 85;
			this.gbProxySettings.TabStop = false;
			this.gbProxySettings.Text = "PROXY SETTINGS";
			this.gbProxySettings.TitleBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.gbProxySettings.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 9.25F);
			this.gbProxySettings.TitleForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.gbProxySettings.TitleHatchStyle = System.Drawing.Drawing2D.HatchStyle.Percent05;
			// 
			// logger
			// 
			this.logger.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
			this.logger.BackColor = System.Drawing.Color.WhiteSmoke;
			this.logger.Category = null;
			this.logger.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
			this.logger.HideSelection = false;
			this.logger.Location = new System.Drawing.Point(6, 594);
			this.logger.Name = "logger";
			this.logger.ReadOnly = true;
			this.logger.Size = new System.Drawing.Size(1310, 98);
			this.logger.TabIndex = 86;
			this.logger.Text = "";
			this.logger.WordWrap = false;
			// 
			// bgPostgresParameters
			// 
			this.bgPostgresParameters.Controls.Add(this.panelPostgres);
			this.bgPostgresParameters.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.bgPostgresParameters.Location = new System.Drawing.Point(484, 212);
			this.bgPostgresParameters.Name = "bgPostgresParameters";
			this.bgPostgresParameters.Radious = 1;
			this.bgPostgresParameters.Size = new System.Drawing.Size(481, 106);
			this.bgPostgresParameters.TabIndex = 87;
			this.bgPostgresParameters.TabStop = false;
			this.bgPostgresParameters.Text = "LOCAL POSTGRES PARAMETERS";
			this.bgPostgresParameters.TitleBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.bgPostgresParameters.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 9.25F);
			this.bgPostgresParameters.TitleForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.bgPostgresParameters.TitleHatchStyle = System.Drawing.Drawing2D.HatchStyle.Percent05;
			// 
			// panelPostgres
			// 
			this.panelPostgres.AutoScroll = true;
			this.panelPostgres.Location = new System.Drawing.Point(3, 19);
			this.panelPostgres.Name = "panelPostgres";
			this.panelPostgres.Size = new System.Drawing.Size(475, 84);
			this.panelPostgres.TabIndex = 79;
			// 
			// gbNetwork
			// 
			this.gbNetwork.Controls.Add(this.panelNetwork);
			this.gbNetwork.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.gbNetwork.Location = new System.Drawing.Point(6, 249);
			this.gbNetwork.Name = "gbNetwork";
			this.gbNetwork.Radious = 1;
			this.gbNetwork.Size = new System.Drawing.Size(474, 244);
			this.gbNetwork.TabIndex = 79;
			this.gbNetwork.TabStop = false;
			this.gbNetwork.Text = "NETWORK PARAMETERS";
			this.gbNetwork.TitleBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.gbNetwork.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 9.25F);
			this.gbNetwork.TitleForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.gbNetwork.TitleHatchStyle = System.Drawing.Drawing2D.HatchStyle.Percent05;
			// 
			// panelNetwork
			// 
			this.panelNetwork.AutoScroll = true;
			this.panelNetwork.Location = new System.Drawing.Point(3, 21);
			this.panelNetwork.Name = "panelNetwork";
			this.panelNetwork.Size = new System.Drawing.Size(468, 222);
			this.panelNetwork.TabIndex = 78;
			// 
			// ConfigureMagoWeb
			// 
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(1455, 698);
			this.Controls.Add(this.gbNetwork);
			this.Controls.Add(this.bgPostgresParameters);
			this.Controls.Add(this.logger);
			this.Controls.Add(this.gbProxySettings);
			this.Controls.Add(this.gbPorts);
			this.Controls.Add(this.gbSmtpSettings);
			this.Controls.Add(this.gbRabbitSettings);
			this.Controls.Add(this.gbAppSettings);
			this.Controls.Add(this.btnCheckPort);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOk);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "ConfigureMagoWeb";
			this.Text = "Parameters";
			this.Controls.SetChildIndex(this.btnOk, 0);
			this.Controls.SetChildIndex(this.btnCancel, 0);
			this.Controls.SetChildIndex(this.btnCheckPort, 0);
			this.Controls.SetChildIndex(this.gbAppSettings, 0);
			this.Controls.SetChildIndex(this.gbRabbitSettings, 0);
			this.Controls.SetChildIndex(this.gbSmtpSettings, 0);
			this.Controls.SetChildIndex(this.gbPorts, 0);
			this.Controls.SetChildIndex(this.gbProxySettings, 0);
			this.Controls.SetChildIndex(this.logger, 0);
			this.Controls.SetChildIndex(this.bgPostgresParameters, 0);
			this.Controls.SetChildIndex(this.gbNetwork, 0);
			this.gbAppSettings.ResumeLayout(false);
			this.gbRabbitSettings.ResumeLayout(false);
			this.gbSmtpSettings.ResumeLayout(false);
			this.gbPorts.ResumeLayout(false);
			this.gbProxySettings.ResumeLayout(false);
			this.bgPostgresParameters.ResumeLayout(false);
			this.gbNetwork.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

	}

}
