using System;
using System.Diagnostics;
using System.IO;
using UnityEngine;
using Xunit;

// The survey screen quits 2 s after a click; the survey link is read from BFsurveyLink.xml in the working folder or the default.
public class SurveyQuitTests : World
{
	[Fact]
	public void AClickAfterTheFirstSecondQuitsTheProgramTwoSecondsLater()
	{
		Directory.CreateDirectory(dataPath);
		string commands = Path.Combine(dataPath, "commands.txt");
		File.WriteAllLines(commands, new[] { "scene survey_scene", "click surveyLink", "wait 1", "click surveyLink", "wait 1.9", "show surveyLink", "wait 0.2", "show surveyLink" });
		ProcessStartInfo info = new ProcessStartInfo("dotnet", "\"" + typeof(Program).Assembly.Location + "\" \"" + commands + "\"") { RedirectStandardOutput = true };
		info.Environment["GAME_DATA_PATH"] = dataPath;
		Process game = Process.Start(info);
		string[] lines = game.StandardOutput.ReadToEnd().Trim().Split('\n');
		game.WaitForExit();
		Assert.Single(lines, "sound mus_surv/buttons: audio1");
		Assert.Single(lines, "surveyLink (0, 0, 0)");
		Assert.Equal("quit", lines[lines.Length - 1]);
	}

	[Theory]
	[InlineData(null, null)]
	[InlineData("<link>http://example.org/survey</link>", "url http://example.org/survey")]
	public void TheLinkIsReadFromTheFileOrTheDefaultAndWrittenAsTheDefault(string file, string quitting)
	{
		Directory.CreateDirectory(dataPath);
		string was = Directory.GetCurrentDirectory();
		Directory.SetCurrentDirectory(dataPath);
		try {
			if (file != null) File.WriteAllText("BFsurveyLink.xml", file);
			Do("scene survey_scene");
			surveyLink link = (surveyLink)Engine.Find("surveyLink").GetComponent(typeof(surveyLink));
			quit q = (quit)Engine.Find("quit").GetComponent(typeof(quit));
			link.LoadLinkFromXml();
			q.LoadLinkFromXml();
			link.WriteLinkToXml();
			q.LoadLinkFromXml();
			System.Collections.Generic.List<string> urls = Engine.lines.FindAll(l => l.StartsWith("url "));
			string last = urls[urls.Count - 1];
			// The survey opens the file's link, else the default, which the write puts in the file; quit opens none with no file.
			Assert.Equal(file == null ? new[] { last, last } : new[] { quitting, quitting, last }, urls);
			Assert.StartsWith("url http", last);
			Assert.NotEqual("url http://example.org/survey", last);
		} finally {
			Directory.SetCurrentDirectory(was);
		}
	}
}
