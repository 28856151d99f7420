// Plays Unity's part: builds a scene from the game's scripts, runs its frames and feeds the mouse.
// Argument: the ad server's URL_BASE, e.g. http://127.0.0.1:8000/publi/
using UnityEngine;
using UnityEngine.SceneManagement;

GameObject manager = new GameObject( "Manager" );
AudioManager audio = manager.AddComponent<AudioManager>();
GetJSON publi = manager.AddComponent<GetJSON>();
// The ad server's base URL comes from the first command-line argument.
publi.URL_BASE = args[0];

GameObject input = new GameObject( "Input" );
// The provider has to be added before FingerGestures, because AddComponent runs Awake at once and
// FingerGestures.Awake looks the provider up there.
input.AddComponent<FGMouseInputProvider>();
input.AddComponent<FingerGestures>();
// The detector and the recognizer are added after FingerGestures, so their Update calls run after
// it has read the mouse in each frame.
input.AddComponent<FingerDownDetector>().OnFingerDown += e => Debug.Log( "OnFingerDown finger " + e.Finger.Index + " at " + e.Position );
input.AddComponent<DragRecognizer>().OnGesture += g => Debug.Log( "Drag " + g.Phase + " DeltaMove " + g.DeltaMove + " TotalMove " + g.TotalMove );

// These frames run Start once on each script and step any coroutine that Start returned.
for( int i = 0; i < 3; i++ )
	Engine.RunFrame();

audio.PlayButton();
audio.PlayError();
audio.PlayNivelPasado();
audio.PlayPista();
audio.PlayCarga();
audio.PlayRecarga();
audio.PlayBackground();
audio.StopBackground();
// The audio tests expect these notes to climb from 1 to 10, with the eleventh wrapping back to 1.
for( int i = 0; i < 11; i++ )
	audio.PlaySuccess();
audio.PlayTipSuccess();
audio.restartPoint();
audio.PlaySuccess();

Debug.Log( "Datas: " + string.Join( " | ", Datas.Instance.getData() ) );
Debug.Log( "Redes (" + publi.getNumRedes() + "): " + string.Join( ", ", publi.getRedesNombres() ) );
Debug.Log( "Cascada banner: " + string.Join( ":", publi.getCascadaBanner() ) + ", inter: " + string.Join( ":", publi.getCascadaInter() ) );
for( int i = 0; i < 3; i++ )
	Debug.Log( publi.getBanner() + " " + publi.getInterstitial() );

Input.mouseDown = true;
// The first frame only records where the press started, the second starts the drag and the third
// updates it.
foreach( Vector3 position in new[] { new Vector3( 10, 10, 0 ), new Vector3( 20, 8, 0 ), new Vector3( 25, 4, 0 ) } )
{
	Input.mousePosition = position;
	Engine.RunFrame();
}
Input.mouseDown = false;
// Releasing the button ends the drag.
Engine.RunFrame();

// The scene change destroys every object that was not kept by DontDestroyOnLoad.
SceneManager.LoadScene( "Juego" );
GameObject copy = new GameObject( "Manager" );
copy.AddComponent<AudioManager>();
// A destroyed object compares equal to null, so copy == null is true when the second manager has
// destroyed itself.
Debug.Log( "Second AudioManager destroyed: " + ( copy == null ) + ", first kept: " + ( AudioManager.instance == audio && manager != null ) );
