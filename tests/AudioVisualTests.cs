/*
 * Scene tests that drive the music, volume, motion and mesh-swapping components on the Host frame
 * clock. Each test places components with Put and sets static Main_Menu values before the first
 * Host.Frame. It then checks the AudioSource, transform or mesh after a set number of frames or
 * seconds of simulated time.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using StandIn;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

/// <summary>Audio and visuals.</summary>
public class AudioVisualTests : SceneTest
{
	[Fact]
	public void MusicChangesTracksFollowsVolumeAndStaysSingle()
	{
		OpenMenu();
		Host.Frame();
		var music = (Music)Object.FindObjectOfType(typeof(Music));
		var first = music.audio.clip;
		Assert.True(music.audio.isPlaying && first != null);
		// The volume changes while the track is paused. After 1.9 s the track is still silent but
		// already at 0.3, and 0.2 s more (2.1 s in all) starts a different clip.
		Main_Menu.musicVolume = 0.3f;
		music.audio.Pause();
		Host.Run(1.9f);
		Assert.False(music.audio.isPlaying);
		Assert.Equal(0.3f, music.audio.volume);
		Host.Run(0.2f);
		Assert.True(music.audio.isPlaying && music.audio.clip != first);
		// Leaving for another scene and coming back must keep the same Music instance and must not
		// create a second Music or Loading_Screen.
		Application.LoadLevel("RI Capillary");
		Host.Frame();
		Application.LoadLevel("Main Menu");
		Host.Frame(2);
		Assert.Same(music, Object.FindObjectsOfType(typeof(Music)).Single());
		Assert.Single(Object.FindObjectsOfType(typeof(Loading_Screen)));
	}

	[Fact]
	public async Task MusicWithOneTrackPlaysItAgain()
	{
		var music = Put<Music>(set: m => { m.gameObject.AddComponent<AudioSource>(); m.music = new[] { Clip("only") }; m.delay = 0.5f; });
		Host.Frame();
		music.audio.Pause();
		// Host.Run happens on a worker task with a five-second limit. If a one-clip track loops
		// forever, WaitAsync throws a timeout instead of hanging the test run.
		await Task.Run(() => Host.Run(1)).WaitAsync(TimeSpan.FromSeconds(5));
		Assert.True(music.audio.isPlaying && music.audio.clip.name == "only");
	}

	[Fact]
	public void AudioStartAndAdjustVolumes()
	{
		(Main_Menu.soundFXVolume, Main_Menu.musicVolume) = (0.4f, 0.7f);
		var effect = Put<AudioSource>();
		var adjust = Put<Adjust_Volumes>(set: a => a.gameObject.AddComponent<AudioSource>());
		// Audio_Start must not play its clip until the static start flag is set, which the two
		// frames below check.
		var hum = Put<Audio_Start>(set: a => a.audio.clip = new AudioClip("hum", 60)).audio;
		Host.Frame();
		Assert.Equal((0.4f, 0.7f), (effect.volume, adjust.audio.volume));
		Assert.False(hum.isPlaying);
		Audio_Start.start = true;
		Host.Frame();
		Assert.True(hum.isPlaying);
	}

	[Fact]
	public void Movers()
	{
		var spin = Put<Rotation>(set: r => r.ey = 2);
		var flow = Put<Bloodflow>(set: b => { b.FlowRate = 0.1f; b.transform.rotation = Quaternion.Euler(0, 90, 0); });
		var start = Put<PositionInitializer>(at: new Vector3(9, 9, 9), set: p => { p.posX = 1; p.posY = 2; });
		// Placement alone, before any frame, replaces x and y with posX and posY and leaves z at
		// 0, even though the object was put at (9, 9, 9).
		Near(new Vector3(1, 2, 0), start.transform.position);
		Host.Frame(10);
		// Ten frames at ey = 2 reach 20 degrees about y. FlowRate 0.1 over the same ten frames
		// moves one unit, and the 90 degree yaw turns that motion onto +x.
		Assert.Equal(20, spin.transform.eulerAngles.y, 2);
		Near(new Vector3(1, 0, 0), flow.transform.position);
	}

	[Fact]
	public void LowPolyModeSwapsEveryOtherMesh()
	{
		Mesh plane = new Mesh(), low = new Mesh(), cell = new Mesh();
		var filters = new[] { plane, low, cell }.Select(mesh => Put<MeshFilter>(set: f => f.sharedMesh = mesh)).ToArray();
		Put<LowPolyMode>(set: l => { l.planeMesh = plane; l.lowPolyMesh = low; });
		Host.Frame();
		// Only the filter that holds planeMesh keeps it. The other two, including the one that
		// started with an unrelated mesh, end up with lowPolyMesh.
		Assert.Equal(new[] { plane, low, low }, filters.Select(f => f.sharedMesh));
	}
}
