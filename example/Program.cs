using System;
using System.Windows.Forms;
using FishDevices40;

namespace FishPanelExample
{
	/// <summary>
	/// The library's example: a form with a FishPanel that shows and drives the interface on USB.
	/// </summary>
	static class Program
	{
		[STAThread]
		static void Main()
		{
			FishDevices fd = new FishDevices();
			fd.Connect(IFTypen.ftROBO_IF_USB, 0);

			Form form = new Form();
			form.Text = "FishPanel";
			FishPanel panel = new FishPanel();
			form.ClientSize = panel.Size;
			panel.Dock = DockStyle.Fill;
			form.Controls.Add(panel);
			form.FormClosed += delegate { fd.DisConnect(); };

			panel.Interface = fd;
			panel.Start();
			Application.Run(form);
		}
	}
}
