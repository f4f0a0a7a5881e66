// The start: plays the engine's part for the game's scripts. Reads one command a line from standard
// input (see README.md); `touch` as an argument takes the touch platform instead of mouse and keys.
using System;
using UnityEngine;

if (args.Length > 0 && args[0] == "touch") Application.platform = RuntimePlatform.Android;
Console.SetOut(new RepeatFolder(Console.Out));
Runner.Load("MainMenu");
string line;
while ((line = Console.ReadLine()) != null)
{
	try
	{
		if (!Runner.Command(line)) break;
	}
	catch (Exception e)
	{
		Console.WriteLine("error: " + e.Message);
	}
}
if (!Application.quitting) Application.Quit(); // the input has ended: the program closes
Console.Out.Flush();

/// <summary>Writes a line that repeats the one before it only as a count, so a per-frame log stays short.</summary>
class RepeatFolder : System.IO.TextWriter
{
	readonly System.IO.TextWriter inner;
	string last;
	int repeats;

	public RepeatFolder(System.IO.TextWriter inner) { this.inner = inner; }
	public override System.Text.Encoding Encoding => inner.Encoding;

	public override void WriteLine(string value)
	{
		if (value == last) { repeats++; return; }
		Flush();
		inner.WriteLine(last = value);
	}

	public override void Flush()
	{
		if (repeats > 0) inner.WriteLine("  (the line above " + repeats + " more times)");
		repeats = 0;
		inner.Flush();
	}
}
