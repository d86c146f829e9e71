using System.IO;
using System.Runtime.CompilerServices;
using UnityEngine;

// A stage with the example's scenes: the title menu, and the book opened from it as a user does.
public abstract class BookStage : Stage
{
	/// <summary>
	/// Set by OpenBook; CDTracks reads its cd_path, so OpenBook has to run first.
	/// </summary>
	protected EBookGameManager book;
	string folder;

	protected void OpenBook()
	{
		Scenes.Start();
		Frame();
		UIHost.Click(GameObject.Find("ButtonStudentBook"));
		// Two frames pass before the lookup, as in the menu test, where the title menu is gone by
		// then.
		Frame(2);
		book = GameObject.Find("EBookGameManager").GetComponent<EBookGameManager>();
	}

	// Goes to a page as a page's contents button does, and lets the page turn finish.
	protected void GoTo(int page)
	{
		book.GotoPage(page);
		Wait(0.5f);
	}

	// Points Application.dataPath at a folder of the test's own whose CD folder holds these track files, each
	// a copy of tests/silence.mp3 (39 silent MPEG-1 layer III frames, about 1 s).
	protected void CDTracks(params string[] files)
	{
		folder = Directory.CreateTempSubdirectory().FullName;
		Application.dataPath = folder;
		// cd_path is appended to the folder with no separator added, so it has to begin and end
		// with one for the track files to land inside it.
		Directory.CreateDirectory(folder + book.cd_path);
		foreach (string file in files)
			File.Copy(Silence(), folder + book.cd_path + file);
	}

	/// <summary>
	/// CallerFilePath fills in this source file's path at compile time, so silence.mp3 is found
	/// beside it whatever the working directory.
	/// </summary>
	static string Silence([CallerFilePath] string here = "") { return Path.Combine(Path.GetDirectoryName(here), "silence.mp3"); }

	public override void Dispose()
	{
		// Null when the test never called CDTracks: there is nothing to delete.
		if (folder != null)
			Directory.Delete(folder, true);
		base.Dispose();
	}
}
