/*
 * Draws one service as a fixed-size row: its name, its status text with a coloured icon, and three
 * buttons. The buttons only raise StartService, StopService or RestartService; the control never
 * acts on the service itself. Each event carries a new ServiceController built from the text in
 * the name label, so ServiceName must be set before a button can usefully be clicked. Setting
 * ServiceStatus updates the label and the icon together.
 */
using ElteraBase.Models;
using MagoWebLibrary.Properties;
using MaterialSkin.Controls;
using System;
using System.Drawing;
using System.ServiceProcess;
using System.Windows.Forms;

namespace MagoWebLibrary.UserControls
{
    /// <summary>
    /// One row of MagoWebServicesStatus: the service's name and state, and the Start, Stop and Restart
    /// buttons that ask the form to act on the service.
    /// </summary>
    public class MagoWebServiceStatusControl : UserControl
    {
        private readonly PictureBox _statusPicture;
        private readonly MaterialLabel _lblName;
        private readonly MaterialLabel _lblStatus;
        private readonly MaterialRaisedButton _btnStart;
        private readonly MaterialRaisedButton _btnStop;
        private readonly MaterialRaisedButton _btnRestart;
        private string _serviceStatus;

        public event EventHandler<ServiceControllerEventArgs> StartService;
        public event EventHandler<ServiceControllerEventArgs> StopService;
        public event EventHandler<ServiceControllerEventArgs> RestartService;

        public MagoWebServiceStatusControl()
        {
            // Children sit at absolute positions in this 474 by 64 box. The name and status share
            // the top row, and the buttons sit at y 30 in 150-pixel steps (27, 177, 327), each 140
            // pixels wide.
            Size = new Size(474, 64);
            _statusPicture = new PictureBox { Location = new Point(3, 5), Size = new Size(18, 18), SizeMode = PictureBoxSizeMode.StretchImage };
            _lblName = new MaterialLabel { Location = new Point(27, 3), Size = new Size(300, 22), AutoEllipsis = true };
            _lblStatus = new MaterialLabel { Location = new Point(330, 3), Size = new Size(140, 22) };
            // Each handler raises its event with this control as sender; with no subscriber a
            // click does nothing.
            _btnStart = AddButton(MagoWebLibraryResources.StartService, 27, (s, e) => StartService?.Invoke(this, NewEventArgs()));
            _btnStop = AddButton(MagoWebLibraryResources.StopService, 177, (s, e) => StopService?.Invoke(this, NewEventArgs()));
            _btnRestart = AddButton(MagoWebLibraryResources.RestartService, 327, (s, e) => RestartService?.Invoke(this, NewEventArgs()));
            // AddButton has already added the three buttons, so only the picture and the two
            // labels are added here.
            Controls.AddRange(new Control[] { _statusPicture, _lblName, _lblStatus });
        }

        public string ServiceName
        {
            get { return _lblName.Text; }
            set { _lblName.Text = value; }
        }

        /// <summary>The state's name; the picture is green while Running, red when Stopped, orange otherwise.</summary>
        public string ServiceStatus
        {
            get { return _serviceStatus; }
            set
            {
                _serviceStatus = value;
                _lblStatus.Text = value;
                // Matching is by the enum's name, for example "Running". Any other string,
                // including null or "StartPending", shows orange.
                if (value == ServiceControllerStatus.Running.ToString())
                    _statusPicture.Image = MagoWebLibraryResources.status_green;
                else if (value == ServiceControllerStatus.Stopped.ToString())
                    _statusPicture.Image = MagoWebLibraryResources.status_red;
                else
                    _statusPicture.Image = MagoWebLibraryResources.status_orange;
            }
        }

        private MaterialRaisedButton AddButton(string text, int left, EventHandler click)
        {
            var button = new MaterialRaisedButton { Text = text, Location = new Point(left, 30), Size = new Size(140, 28), Primary = true };
            button.Click += click;
            Controls.Add(button);
            return button;
        }

        /// <summary>
        /// Each click builds its own controller from the name shown at that moment, so renaming the
        /// row later does not change events already raised.
        /// </summary>
        private ServiceControllerEventArgs NewEventArgs()
        {
            return new ServiceControllerEventArgs(new ServiceController(ServiceName));
        }
    }
}
