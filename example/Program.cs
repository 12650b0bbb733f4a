// Does the host's part: Example.exe GROUP [KEY=VALUE ...] seeds driver 1's settings, opens the page for
// GROUP in a window and, once the window is closed, prints the stored settings, summaries and inquiries.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using BradeVel.BaseClasses.EditDriver;

static class Program
{
	[STAThread]
	static int Main(string[] args)
	{
		// Without a group, the usage line goes to stderr and the exit code is 2. A group the
		// driver has no page for exits with 1 further down.
		if (args.Length < 1)
		{
			Console.Error.WriteLine("usage: Example.exe GROUP [KEY=VALUE ...]");
			return 2;
		}
		BradeVel.Drivers.SAIA_SIO.DriverProperty driver = new BradeVel.Drivers.SAIA_SIO.DriverProperty();
		Hashtable api = driver.DriverAPIs(1);
		for (int i = 1; i < args.Length; i++)
		{
			// Arguments without '=', or starting with it, are skipped. The value runs from the
			// first '=', so A=B=C stores "B=C" under A.
			int eq = args[i].IndexOf('=');
			if (eq > 0)
				api[args[i].Substring(0, eq)] = args[i].Substring(eq + 1);
		}
		Console.WriteLine("Name: " + driver.GetPropertyName(1));
		Console.WriteLine("Maker: " + driver.GetPropertyMakerName(1));
		IDriverControl page = driver.NewGUI(1, args[0]);
		if (page == null)
		{
			Console.Error.WriteLine("no page for group " + args[0]);
			return 1;
		}
		// Loads the seeded settings into the page's controls before the window appears.
		page.UpdateData(false);

		Form form = new Form();
		form.Text = args[0];
		Control ctl = (Control)page;
		Button ok = new Button();
		ok.Text = "OK";
		// Puts OK 8 pixels below the page, with its right edge lined up with the page's right
		// edge.
		ok.Location = new Point(ctl.Width - ok.Width, ctl.Height + 8);
		// OK closes the window only when saving returns 0. A refused entry, which the tests show
		// as 65535, keeps the window open.
		ok.Click += delegate { if (page.UpdateData(true) == 0) form.Close(); };
		// A page can close itself through Closed, as a device page does on Ent.
		page.Closed += delegate { form.Close(); };
		form.Controls.Add(ctl);
		form.Controls.Add(ok);
		form.ClientSize = new Size(ctl.Width, ok.Bottom + 8);
		Application.Run(form);

		ArrayList keys = new ArrayList(api.Keys);
		keys.Sort();
		foreach (string key in keys)
			Console.WriteLine("{0}={1}", key, api[key]);
		Console.Write("[node,summary]\n{0}[sio,summary]\n{1}", driver.GetPropertySummary(1, "[node,summary]"),
			driver.GetPropertySummary(1, "[sio,summary]"));
		foreach (string key in keys)
			Console.WriteLine("InQuiry({0}) = {1}", key, driver.InQuiry(1, key));
		return 0;
	}
}
