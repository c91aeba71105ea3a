using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in is one global state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>A run of the example host, in a fresh folder four deep (or the last one, for a next run).</summary>
public sealed class Play
{
	readonly StringWriter output = new StringWriter();

	public Play(bool nextRun = false, int screenWidth = 720)
	{
		if (!nextRun)
		{
			Directory.SetCurrentDirectory(Directory.CreateTempSubdirectory("game").CreateSubdirectory("a/b/c/d").FullName);
		}
		Session = new Session(output, screenWidth, 1280);
	}

	public Session Session { get; }

	/// <summary>A run after the final screen was reached once, on the mode menu.</summary>
	public static Play OnModeMenu()
	{
		new Play();
		PlayerPrefs.SetInt("firstPlay", 0);
		PlayerPrefs.Save();
		Play play = new Play(nextRun: true);
		play.Do("tap play");
		return play;
	}

	public string Output => output.ToString();

	/// <summary>Carries out the commands and returns what they printed.</summary>
	public string Do(params string[] commands)
	{
		int start = output.GetStringBuilder().Length;
		foreach (string command in commands)
		{
			Session.Do(command);
		}
		return output.ToString().Substring(start);
	}

	public string Show(string tag) => Do("show " + tag).Trim();

	public T Get<T>(string tag) => Session.Find(tag).GetComponent<T>();
}
