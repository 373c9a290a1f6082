using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Xunit;

// Runs the game as the README starts it, types the commands and returns all that it printed.
public static class Game
{
	public const string ToLevel1 = "press play\npress play\n";

	public static string Repeat(string command, int times)
	{
		return string.Concat(Enumerable.Repeat(command, times));
	}

	public static string Play(string commands, params string[] args)
	{
		var start = new ProcessStartInfo("dotnet", new[] { Path.Combine(AppContext.BaseDirectory, "example.dll") }.Concat(args))
		{
			RedirectStandardInput = true,
			RedirectStandardOutput = true
		};
		using var process = Process.Start(start);
		process.StandardInput.Write(commands);
		process.StandardInput.Close();
		string output = process.StandardOutput.ReadToEnd();
		process.WaitForExit();
		return output;
	}

	// Asserts that the parts stand in the output in this order.
	public static void InOrder(string output, params string[] parts)
	{
		int at = 0;
		foreach (var part in parts)
		{
			at = output.IndexOf(part, at, StringComparison.Ordinal);
			Assert.True(at >= 0, "not found in order: " + part);
			at += part.Length;
		}
	}
}
