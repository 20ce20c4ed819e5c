/*
 * Loads the menu or race scene on a reset state, runs five seconds and expects Engine to have
 * logged no errors.
 */
using System;
using UnityEngine;
using Xunit;

public class SceneTests
{
    [Theory]
    [InlineData("menu")]
    [InlineData("race")]
    public void Each_scene_loads_and_runs_five_seconds_without_an_exception(string scene)
    {
        TestScene.Reset();
        Engine.Load(scene == "menu" ? (Action)Scenes.Menu : Scenes.Race);
        Engine.Run(5);
        Assert.Empty(Engine.errors);
    }
}
