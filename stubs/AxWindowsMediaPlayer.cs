// Stand-in for Windows Media Player's ActiveX control (AxWMPLib.AxWindowsMediaPlayer), a Windows
// player that does not exist here. It plays nothing: it shows the file name of its URL so a user
// sees which file each side holds, and has just the members FormPreview and FormImageCheck use.
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace AxWMPLib
{
    public class _WMPOCXEvents_MediaChangeEvent : EventArgs
    {
    }

    public class PlayerControls
    {
        public double currentPosition { get; set; }
        public void play() { }
        public void pause() { }
        public void stop() { }
    }

    public class AxWindowsMediaPlayer : Control, ISupportInitialize
    {
        private string _URL;

        public event EventHandler<_WMPOCXEvents_MediaChangeEvent> MediaChange;
        public event EventHandler ErrorEvent;

        public AxWindowsMediaPlayer()
        {
            BackColor = Color.Black;
            ForeColor = Color.White;
        }

        public PlayerControls Ctlcontrols { get; } = new PlayerControls();
        public string uiMode { get; set; }
        public AxHost.State OcxState { get; set; }

        /// <summary>
        /// A new file is announced through MediaChange, or through ErrorEvent when it does not exist.
        /// </summary>
        public string URL
        {
            get { return _URL ?? ""; }
            set
            {
                _URL = value;
                Text = string.IsNullOrEmpty(value) ? "" : Path.GetFileName(value);
                Invalidate();
                if (string.IsNullOrEmpty(value))
                    return;
                if (File.Exists(value))
                    MediaChange?.Invoke(this, new _WMPOCXEvents_MediaChangeEvent());
                else
                    ErrorEvent?.Invoke(this, EventArgs.Empty);
            }
        }

        public void close()
        {
            URL = null;
        }

        public void BeginInit() { }
        public void EndInit() { }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, ForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
        }
    }
}
