using System;

// Builds the scenes, loads the menu and reads commands, one a line, until "quit" or end of input.
static class Program {

	static void Main () {
		Host.Start();
		string line;
		while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
			Host.Command(line);
	}
}
