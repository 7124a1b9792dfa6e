using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Starts the game afresh the way the player does and drives it with the player's commands.
static class Play {
	static readonly StringWriter output = new StringWriter();

	public static string Begin() {
		Console.SetOut(output);
		Program.Begin();
		return Take();
	}

	// What the player printed, given this input.
	public static string Main(string input) {
		Console.SetOut(output);
		Console.SetIn(new StringReader(input));
		Program.Main();
		return Take();
	}

	// What the commands printed.
	public static string Run(params string[] commands) {
		foreach (string command in commands) {
			Program.Command(command);
		}
		return Take();
	}

	static string Take() {
		string printed = output.ToString();
		output.GetStringBuilder().Clear();
		return printed;
	}

	public static GameObject Find(string name) {
		return Engine.Objects.Last(o => o.name == name && o.activeInHierarchy);
	}

	// Out of the obstacles' way, where it neither falls nor dies.
	public static void KeepHeroAloft() {
		Rigidbody2D body = Get<Rigidbody2D>("hero");
		body.gravityScale = 0;
		body.velocity = new Vector3(0, 0, 0);
		body.transform.position = new Vector3(20, 0, 0);
	}

	public static T Get<T>(string name) where T : Component {
		return Find(name).GetComponent<T>();
	}
}
