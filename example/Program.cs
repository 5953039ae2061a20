// The start: builds the game's scene, runs its frames and prints what the game does. With no
// arguments it brings up the main menu, taps Play and waits on the map. Otherwise each argument is
// a step: a number of seconds to run, Escape to press the back key, Tool>Item for a contact, or
// the name of an active object to tap.
using System;
using System.Globalization;
using UnityEngine;

public static class Program
{
	public static void Main(string[] args)
	{
		if(args.Length == 0)
			args = new string[] { "1", "Play", "1.5" };
		Scene.Build();
		Host.Step();
		foreach(string step in args)
		{
			Console.WriteLine("> " + step);
			float seconds;
			if(float.TryParse(step, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds))
			{
				Host.Run(seconds);
				continue;
			}
			try
			{
				if(step == "Escape")
					Host.Press(KeyCode.Escape);
				else if(step.Contains(">"))
					Host.Touch(Host.Find(step.Split('>')[0]), Host.Find(step.Split('>')[1]));
				else
					Host.Tap(step);
			}
			catch(ArgumentException e)
			{
				// A step that names nothing on screen is a typing slip: say so and go on.
				Console.WriteLine(e.Message);
				continue;
			}
			Host.Step();
		}
	}
}
