/*
 * Drives the LevelOnMap scene with SceneTest's Open and Do and checks what its scripts leave
 * behind: positions and facing, clip names, camera angles, the last frame's GUI lines and printed
 * text. Controller.gameOver is static and survives a load, so the tests that read it set it false
 * first. A wait runs 30 frames a second, so "wait 2" runs 60.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests : SceneTest
{
	static readonly string[] Walkers = { "Boar", "Lion", "Panther", "Rabbit" };

	/// <summary>
	/// The waypoints other than the one named stand where the animal is, so that it arrives there at once
	/// and draws again until it draws the one named.
	/// </summary>
	[Fact]
	public void AnimalsWalkToEachWaypointInTurnOnTheGround()
	{
		Open("LevelOnMap");
		Do("show");
		// far copies the waypoint positions as placed, because the loop below moves the transforms
		// themselves.
		var points = Walkers.Select(w => Enumerable.Range(0, 4).Select(i => Named(w + " waypoint " + i).transform).ToArray()).ToArray();
		var far = points.Select(p => p.Select(t => t.position).ToArray()).ToArray();
		// Visiting 0, 1, 2, 3 and then 0 again checks that the walk wraps from the last waypoint
		// back to the first.
		foreach (int k in new[] { 0, 1, 2, 3, 0 })
		{
			var before = new float[4];
			for (int w = 0; w < 4; w++)
			{
				var body = Named(Walkers[w]).transform;
				for (int i = 0; i < 4; i++)
					points[w][i].position = i == k ? far[w][k] : body.position;
				// Cleared so that the clip asserted below must have been set during this wait.
				body.animation.clip = null;
				before[w] = (far[w][k] - body.position).magnitude;
			}
			Do("wait 2");
			for (int w = 0; w < 4; w++)
			{
				var body = Named(Walkers[w]).transform;
				Assert.True((far[w][k] - body.position).magnitude < before[w] - 2, Walkers[w] + " to " + k);
				// w % 3 == 0 holds for index 0, Boar, and index 3, Rabbit, which are expected to
				// play "run".
				Assert.Equal(w % 3 == 0 ? "run" : "Walk", body.animation.clip);
				Assert.InRange(body.position.y - Terrain.activeTerrain.SampleHeight(body.position), -0.2f, 0.2f);
				// Boar and Rabbit pitch toward a waypoint up or down the slope; Lion and Panther stay level.
				Assert.Equal(w % 3 == 0, Math.Abs(body.forward.y) > 0.01f);
			}
		}
	}

	[Fact]
	public void TheTigerPlaysTheClipThatNumberNames()
	{
		Open("LevelOnMap");
		var tiger = Find<Tiger_Idle>();
		string[] clips = { "Clean", "Eat", "Hiss", "Stealth_Idle" };
		for (int number = 0; number < 4; number++)
		{
			tiger.number = number;
			Do("show");
			Assert.Equal(clips[number], tiger.animation.clip);
		}
		// The tiger is expected to stand 0.05 above the sampled ground, to three decimals.
		Assert.Equal(Terrain.activeTerrain.SampleHeight(tiger.transform.position) + 0.05f, tiger.transform.position.y, 3);
	}

	[Fact]
	public void TheMouseTurnsTheCameraAndPitchStopsAtItsLimit()
	{
		Open("LevelOnMap");
		var look = Find<MouseLook>();
		var camera = look.transform;
		look.axes = MouseLook.RotationAxes.MouseX;
		// This gives axis X 1 and Y 10 for one frame; in MouseX mode only yaw moves, by 15 degrees
		// for each unit.
		Do("mouse 1 10");
		Assert.Equal(15, camera.localEulerAngles.y, 2);
		Assert.Equal(0, camera.localEulerAngles.x, 2);
		look.axes = MouseLook.RotationAxes.MouseXAndY;
		Do("mouse 1 0");
		Assert.Equal(30, camera.localEulerAngles.y, 2);
		Do("mouse 0 10");
		// A Y of 10 would take pitch to -150 degrees, but it stops at -60, read back as 300; the Y
		// of -1 then brings it to -45, read as 315.
		Assert.Equal(300, camera.localEulerAngles.x, 2);
		Do("mouse 0 -1");
		Assert.Equal(315, camera.localEulerAngles.x, 2);
		Assert.Equal(30, camera.localEulerAngles.y, 2);
		look.axes = MouseLook.RotationAxes.MouseY;
		Do("mouse 1 10");
		// In MouseY mode the X of 1 is ignored, and pitch is held at the limit again.
		Assert.Equal(300, camera.localEulerAngles.x, 2);
		Assert.Equal(30, camera.localEulerAngles.y, 2);
	}

	[Fact]
	public void TheCountdownRunsTotalMintsMinutesThenEndsTheGame()
	{
		Controller.gameOver = false;
		Open("LevelOnMap");
		Do("show");
		Assert.True(Drawn("label def \"01:59\""));
		Do("wait 90");
		Assert.True(Drawn("label danger \"00:29\""));
		// 1 + 2700 + 891 frames come to about 119.73 s, short of 2 minutes; the next 12 frames
		// reach about 120.13 s.
		Do("wait 29.7");
		Assert.False(Controller.gameOver);
		Do("wait 0.4");
		Assert.True(Controller.gameOver);
		for (int frame = 0; frame < 2; frame++)
		{
			Do("show");
			Assert.True(Drawn("label danger \"00:00\"") && Drawn("texture"));
		}
	}

	[Fact]
	public void TheMissionIsCompleteOnceNoEnemyIsLeft()
	{
		Controller.gameOver = false;
		Open("LevelOnMap");
		Do("wait 0.2");
		// The four walkers and the tiger are the five Enemy-tagged objects.
		Assert.Contains("Enemy Total :5", Printed);
		Assert.False(MissionCompletion.IsMissionComplete);
		Do("hide Boar", "hide Lion", "hide Panther", "hide Rabbit", "hide Tiger", "show");
		Assert.True(MissionCompletion.IsMissionComplete);
		Assert.True(Controller.gameOver);
		Assert.Contains("Enemy Left :0", Printed);
	}

	[Fact]
	public void AnEmptyMapIsNotCompleteBeforeTheWait()
	{
		Controller.gameOver = false;
		Open("LevelOnMap");
		Do("hide Boar", "hide Lion", "hide Panther", "hide Rabbit", "hide Tiger", "show");
		Assert.False(MissionCompletion.IsMissionComplete);
		Assert.False(Controller.gameOver);
		Do("wait 0.2");
		Assert.True(MissionCompletion.IsMissionComplete);
	}
}
