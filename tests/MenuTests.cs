using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void TheGameOpensOnTheMainMenuWithThePlayTime()
	{
		Play.Start(prefs: new Dictionary<string, float> { { "TotalTime", 7260 } });
		Host.Wait(1.5f);
		ObslMenu menu = Play.Find<ObslMenu>();
		Assert.True(menu.WMenu);
		Assert.True(menu.TouchG.activeSelf);
		Assert.True(menu.SMSource.audio.isPlaying);
		Assert.Equal("MuzaMMM", menu.SMSource.audio.clip.name);
		Assert.Equal("2", menu.timeLebHour.text);
		Assert.Equal("1", menu.timeLebMin.text);
		Play.NoScriptThrew();
	}
}
