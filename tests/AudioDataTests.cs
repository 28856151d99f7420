using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The engine stand-in is static state, so the tests run one at a time.
[assembly: CollectionBehavior( DisableTestParallelization = true )]

public class AudioDataTests
{
	// Each Play prints its clip's name.
	static (AudioManager, StringWriter) StartAudio()
	{
		// Clearing the static instance lets the new manager count as the first one instead of
		// destroying itself.
		AudioManager.instance = null;
		AudioManager audio = new GameObject( "Audio" ).AddComponent<AudioManager>();
		Engine.RunFrame();
		StringWriter played = new StringWriter { NewLine = "\n" };
		// The console is redirected only after the first frame, so the captured text holds the
		// Play lines from the calls that follow.
		Console.SetOut( played );
		return ( audio, played );
	}

	[Fact]
	public void FirstAudioManagerIsKeptAcrossScenesAndASecondDestroysItself()
	{
		AudioManager.instance = null;
		GameObject first = new GameObject( "Audio" );
		AudioManager kept = first.AddComponent<AudioManager>();
		// The scene change destroys every object that was not kept, so first staying non-null
		// shows that the manager kept itself.
		SceneManager.LoadScene( "Juego" );
		GameObject second = new GameObject( "Audio" );
		second.AddComponent<AudioManager>();

		Assert.True( first != null );
		// The second manager destroyed itself, and a destroyed object compares equal to null.
		Assert.True( second == null );
		Assert.Same( kept, AudioManager.instance );
	}

	[Fact]
	public void EachSoundPlaysItsClipAndTheBackgroundLoops()
	{
		var (audio, played) = StartAudio();
		audio.PlayButton();
		audio.PlayError();
		audio.PlayNivelPasado();
		audio.PlayPista();
		audio.PlayCarga();
		audio.PlayRecarga();
		audio.PlayBackground();

		Assert.Equal( "Play Click\nPlay Error\nPlay Nivel conseguido\nPlay Pista\nPlay Cargar\nPlay Undo\nPlay Ambiente fondo\n", played.ToString() );
		AudioSource background = audio.GetComponents<AudioSource>().Single( source => source.clip.name == "Ambiente fondo" );
		Assert.True( background.loop && background.isPlaying );
		audio.StopBackground();
		Assert.False( background.isPlaying );
	}

	[Fact]
	public void NotesRiseToTenThenWrapAndHintsShareTheRun()
	{
		var (audio, played) = StartAudio();
		for( int i = 0; i < 11; i++ )
			audio.PlaySuccess();
		audio.PlayTipSuccess();
		audio.restartPoint();
		audio.PlaySuccess();

		// Ten rising notes, then the eleventh wraps to 1; the hint plays note 2 as the next in the
		// run, and after restartPoint the run starts again at 1.
		string run = string.Concat( Enumerable.Range( 1, 10 ).Append( 1 ).Select( i => "Play Nota normal (" + i + ")\n" ) );
		Assert.Equal( run + "Play Nota pista (2)\nPlay Nota normal (1)\n", played.ToString() );
	}

	[Fact]
	public void GetDataReturnsTheLinesOfTheDataFile()
	{
		// Singleton creates the Datas object the first time it is asked for.
		Assert.Equal( new[] { "Nivel 1", "Nivel 2", "Nivel 3" }, Singleton<Datas>.Instance.getData() );
	}
}
