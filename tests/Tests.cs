/*
 * These tests run the example town under xUnit and check by simulated time that the lamp follows
 * dusk and dawn, that the other owner's plot is grey and ignores clicks while the player's own
 * brings the window forward, and that building grows stage by stage.
 */
using UnityEngine;
using Xunit;

public class Tests
{
    [Fact]
    public void LampsComeOnAtDuskAndGoOutAtDawn()
    {
        Example town = new Example();
        town.Run(13);
        Assert.False(town.lamp.activeSelf);
        town.Run(14);
        Assert.True(town.lamp.activeSelf);
        // Run carries on from the time already reached, so the three calls step 130, 10 and 1125
        // frames.
        town.Run(126.5f);
        Assert.False(town.lamp.activeSelf);
    }

    [Fact]
    public void OtherOwnersPlotIsGreyAndIgnoresClicks()
    {
        Example town = new Example();
        town.Run(1);
        Assert.Equal(new Color(0.25f, 0.25f, 0.25f), town.other.MainRenderer.material.color);
        Example.Click(town.other);
        Assert.False(town.WindowInFront);
        Example.Click(town.own);
        Assert.True(town.WindowInFront);
    }

    /// <summary>
    /// Every time here is shifted by late, so the lights are expected off at 11.5 s with late 0 but
    /// on at 15.5 s with late 4.
    /// </summary>
    [Theory]
    [InlineData(0)]
    [InlineData(4)]
    public void BuildButtonGrowsThePlotStageByStage(float late)
    {
        Example town = new Example();
        town.Run(1 + late);
        Example.Click(town.own);
        GrawBuild build = town.own.GetComponent<GrawBuild>();
        town.window.BuildByButton();
        town.Run(5.5f + late);
        Assert.Equal(0, build.place.transform.childCount);
        town.Run(6.5f + late);
        Assert.Equal(1, build.place.transform.childCount);
        town.Run(11.5f + late);
        Assert.Equal(late > 0, town.WindowLightsLit);
        town.Run(14 + late);
        Assert.True(town.WindowLightsLit);
        Assert.Null(town.own.GetComponent<GrawBuild>());
    }
}
