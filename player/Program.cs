// The start: does the Unity player's part and no more. It opens the Bootstrap scene, built from the
// scene table (Scenes.cs), then reads typed commands from stdin or from a file given as argument.
using System;
using System.IO;

public static class Program
{
	public static int Main(string[] args) {
		TextReader input = args.Length > 0 ? File.OpenText(args[0]) : Console.In;
		Commands.Boot();
		string line;
		while ((line = input.ReadLine()) != null) {
			string output = Commands.Run(line);
			if (output.Length > 0) {
				Console.Write(output);
			}
			if (Commands.Quitted) {
				return 0;
			}
		}
		Commands.Run("quit");
		return 0;
	}
}
