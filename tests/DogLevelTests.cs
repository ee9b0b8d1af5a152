using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Jobs J9 to J22: the dog levels on foot.</summary>
public class DogLevelTests : SceneTest
{
    /// <summary>A levelSelection with its eleven data objects, all shown as the test starts.</summary>
    static GameObject[] LevelContent(string level)
    {
        GameConstants.level = level;
        levelSelection selection = Add<levelSelection>("LevelSelection");
        GameObject[] data = Enumerable.Range(1, 11).Select(i => new GameObject("Level" + i + "Data")).ToArray();
        for (int i = 0; i < 11; i++) typeof(levelSelection).GetField("level" + (i + 1) + "Data").SetValue(selection, data[i]);
        Engine.Frame();
        return data;
    }

    [Fact]
    public void LevelContentShowsTheCurrentLevel()
    {
        GameObject[] data = LevelContent("Level4");
        Assert.True(data[3].activeSelf);
        Assert.DoesNotContain(data.Take(3), d => d.activeSelf);
        Assert.Equal(180, PlayerPrefs.GetInt("Level Time"));
        Assert.Equal("Level4", PlayerPrefs.GetString("Level"));
        Assert.False(Object.FindObjectOfType<levelSelection>().isSuspiousActivity);
    }
}
