/*
 * Drives a FishPanel on a shown form against fd. It checks that the panel colours the input and
 * motor labels from the interface, shows the analog values, runs motors on presses and clicks,
 * marks a lost link, and shrinks when Slave and Analog are switched off. Controls are found by
 * name, and user input is raised by invoking Control's protected On methods through reflection.
 */
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace FishDevices40.Tests
{
	public class PanelTests : Connected
	{
		[Fact]
		public void FishPanel_ShowsTheInterface_DrivesItsMotors_AndLaysItselfOut()
		{
			Form form = new Form();
			FishPanel panel = new FishPanel();
			form.Controls.Add(panel);
			form.Show();
			Stand.Input(3, true);
			Stand.stand_SetAnalog(1, 123);
			Stand.stand_SetAnalog(2, 456);
			new Motor(fd, Out.M2).Right();
			panel.Interface = fd;
			// Input 3 and motor M2 right are set before Start, so the panel's first refresh must
			// show them.
			panel.Start();

			// The labels change only after the panel has refreshed, so the first one is awaited
			// before the rest are read.
			Assert.True(Stand.Until(() => Find(panel, "lblEingabe03").BackColor == Color.LightGreen));
			for (int i = 1; i <= 16; i++)
			{
				Assert.Equal(i == 3 ? Color.LightGreen : Color.Gray, Find(panel, "lblEingabe" + i.ToString("00")).BackColor);
				// Each motor has two lblDreh labels, so M2 right lights lblDreh04, the second of
				// 03 and 04.
				Assert.Equal(i == 4 ? Color.LightGreen : Color.Gray, Find(panel, "lblDreh" + i.ToString("00")).BackColor);
			}
			Assert.Equal("123", Find(panel, "lblAnalogX").Text);
			Assert.Equal("456", Find(panel, "lblAnalogY").Text);

			Label m3Left = Find(panel, "lblDreh05");
			MouseEventArgs press = new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0);
			Raise(m3Left, "OnMouseDown", press);
			// Holding lblDreh05 runs M3 left, which writes 1 << 4 next to M2's 2 << 2, and
			// releasing it clears that bit.
			Assert.Equal(1 << 4 | 2 << 2, Stand.Outputs);
			Raise(m3Left, "OnMouseUp", press);
			Assert.Equal(2 << 2, Stand.Outputs);
			// A click on the motor label switches M2 off.
			Raise(Find(panel, "lblMotor2"), "OnClick", System.EventArgs.Empty);
			Assert.Equal(0, Stand.Outputs);

			Stand.Attached(false);
			Assert.True(Stand.Until(() => Find(panel, "lblReady").BackColor == Color.Red));
			Stand.Attached(true);
			panel.Stop();

			panel.Slave = false;
			Assert.False(Find<Panel>(panel, "pnlIn2").Visible);
			Assert.False(Find<Panel>(panel, "pnlMot2").Visible);
			// Hiding the second input and motor panels gives a height of 256, and hiding the
			// analog part takes another 44.
			Assert.Equal(256, panel.Height);
			panel.Analog = false;
			Assert.Equal(212, panel.Height);
			form.Dispose();
		}

		static Label Find(Control panel, string name) { return Find<Label>(panel, name); }

		static T Find<T>(Control panel, string name) where T : Control
		{
			// The search includes nested controls, and indexing [0] throws when no control has the
			// name, which fails the test.
			return (T)panel.Controls.Find(name, true)[0];
		}

		/// <summary>Raises a control's event through its protected On… method, as a user's press would.</summary>
		static void Raise(Control control, string method, System.EventArgs e)
		{
			typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
		}
	}
}
